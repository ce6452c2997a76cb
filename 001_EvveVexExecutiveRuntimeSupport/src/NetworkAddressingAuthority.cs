using System;
using static System.Buffer;
using System.Security.Cryptography;
using System.Text;

namespace EvveVex.Executive.RuntimeSupport
{
    public static class NetworkAddressingAuthority
    {
        const string HASH_SECRET_KEY = "EvveVex";

        // Create an identifier from a fixed prefix, the current time and a MAC of the disk name.
        // The disk name is hashed with MACTripleDES using a fixed key.
        public static byte[] CreateId(string diskName, Predicate<byte[]> IsIdUnique)
        {
            byte[] toRet = new byte[16];
            toRet[0] = 0x60;
            toRet[1] = 0x03;
            toRet[2] = 0x0D;
            toRet[3] = 0x90;
            BlockCopy(
                BitConverter.GetBytes(Convert.ToInt32(DateTime.Now.ToString("hmmssfff")))
                , 0,
                toRet,
                4,
                4);

            // Create the 8-byte identifier
            var mac = new MACTripleDES(Encoding.Unicode.GetBytes(HASH_SECRET_KEY.PadRight(8)));
            byte[] hw = mac.ComputeHash(Encoding.Unicode.GetBytes(diskName));
            BlockCopy(
                hw,
                0,
                toRet,
                8,
                8);                        


            // Change the hash part until the identifier is reported as unique
            if (IsIdUnique != null)
                while (!IsIdUnique(toRet))
                {
                    // Increment the first byte of the hash; 0xFF wraps around to 0
                    IncrementAtIndex(hw, 0);
                    BlockCopy(
                        hw,
                        0,
                        toRet,
                        8,
                        8);
                }

            return toRet;
        }

        static void IncrementAtIndex(byte[] array, int index)
        {
            if (array[index] == 0xFF)
            {
                array[index] = 0;

                // Overflow
                if (index > 0)
                    IncrementAtIndex(array, index - 1);
            }
            else
                array[index]++;
        }


    }
}

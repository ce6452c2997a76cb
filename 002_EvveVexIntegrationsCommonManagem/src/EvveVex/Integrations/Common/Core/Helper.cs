using System;
using System.Security.Cryptography;

namespace EvveVex.Integrations.Common.Core
{
    public static class Helper
    {
        private const string Numbers = "0123456789";
        private const string Punctuations = "*$-+?_&=!%{}/";
        private const string LowerChars = "abcdefghijklmnopqrstuvwxyz";
        private const string UpperChars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        private const int LowerCharCount = 3;
        private const int UpperCharCount = 2;
        private const int NumberCount = 2;
        private const int PunctuationCount = 1;

        /// <summary>
        /// Default is 3 lower, 2 upper, 2 digits and 1 punctuation, 8 characters in all.
        /// </summary>
        public static string GeneratePassword()
        {
            return GeneratePassword(LowerCharCount, UpperCharCount, NumberCount, PunctuationCount);
        }


        /// <summary>
        /// Each class gets exactly its count. Every character is inserted at a random spot among
        /// those already placed, so the order of the loops does not show in the result. A count of
        /// zero or less adds nothing from that class.
        /// </summary>
        public static string GeneratePassword(int lowerCharCount, int upperCharCount, int numberCount, int punctuationCount)
        {
            // Every choice is drawn from a CSPRNG.
            using (var rng = new RNGCryptoServiceProvider())
            {
                var password = string.Empty;

                for (var i = 0; i < lowerCharCount; i++)
                {
                    // position of insertion in string
                    var position = NextInt(rng, password.Length + 1);
                    var value = NextInt(rng, LowerChars.Length);

                    password = password.Insert(position, LowerChars[value].ToString());
                }

                for (var i = 0; i < numberCount; i++)
                {
                    var position = NextInt(rng, password.Length + 1);
                    var value = NextInt(rng, Numbers.Length);

                    password = password.Insert(position, Numbers[value].ToString());
                }

                for (var i = 0; i < punctuationCount; i++)
                {
                    var position = NextInt(rng, password.Length + 1);
                    var value = NextInt(rng, Punctuations.Length);

                    password = password.Insert(position, Punctuations[value].ToString());
                }

                for (var i = 0; i < upperCharCount; i++)
                {
                    var position = NextInt(rng, password.Length + 1);
                    var value = NextInt(rng, UpperChars.Length);

                    password = password.Insert(position, UpperChars[value].ToString());
                }

                return password;
            }
        }

        /// <summary>
        /// Returns a uniform value in [0, maxValue). A maxValue of 1 or less returns 0 without
        /// drawing.
        /// </summary>
        private static int NextInt(RandomNumberGenerator rng, int maxValue)
        {
            if (maxValue <= 1)
            {
                return 0;
            }
            var bytes = new byte[4];
            // Draws at or above limit are retried so every remainder is equally likely. For
            // maxValue 26, limit is 4294967274 = 26 × 165191049.
            uint limit = uint.MaxValue - (uint.MaxValue % (uint)maxValue);
            uint value;
            do
            {
                rng.GetBytes(bytes);
                value = BitConverter.ToUInt32(bytes, 0);
            } while (value >= limit);
            return (int)(value % (uint)maxValue);
        }
    }
}

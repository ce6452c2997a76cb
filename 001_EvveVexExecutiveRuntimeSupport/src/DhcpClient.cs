/*
 * Wraps the Windows DHCP client API to read one DHCP option for a network adapter. The constructor
 * initializes the API and Dispose cleans it up, so an instance should be created, used for
 * DhcpRequestParams calls, and then disposed. GetDhcpInterfaces is a separate static filter that
 * lists the adapters worth asking: Ethernet adapters with IPv4 that have DHCP enabled.
 * DhcpRequestParams marshals a single-option request into unmanaged memory and asks synchronously.
 * It retries with a larger buffer whenever the API reports that the data did not fit, then copies
 * the option bytes into a managed array.
 */
using System.Net.NetworkInformation;
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Collections.Generic;

namespace EvveVex.Executive.RuntimeSupport
{
    // Wrapper for dhcpcsvc.dll methods
    public class DhcpClient : IDisposable
    {
        /// <summary>
        /// A nonzero result from initialization is turned into a Win32Exception, so no instance
        /// exists unless the API started successfully.
        /// </summary>
        public DhcpClient()
        {
            var resultCode = NativeMethods.DhcpCApiInitialize(out uint version);
            if (resultCode != 0)
                throw new Win32Exception(resultCode);
        }

        /// <summary>
        /// Pairs with the initialization in the constructor, and should run once per instance when
        /// it is no longer needed.
        /// </summary>
        public void Dispose()
        {
            NativeMethods.DhcpCApiCleanup();
        }

        /// <summary>
        /// This is a lazy iterator, so the interfaces are read and filtered only as the caller
        /// enumerates them. Each check skips an adapter rather than failing.
        /// </summary>
        public static IEnumerable<NetworkInterface> GetDhcpInterfaces()
        {
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (ni.NetworkInterfaceType != NetworkInterfaceType.Ethernet)
                    continue;

                if (!ni.Supports(NetworkInterfaceComponent.IPv4))
                    continue;

                var p = ni.GetIPProperties();
                if (p == null)
                    continue;

                var pv4 = p.GetIPv4Properties();
                if (pv4 == null)
                    continue;

                if (pv4.IsDhcpEnabled)
                    yield return ni;
            }
        }

        /// <summary>
        /// Returns the raw bytes of the option, or null when the call succeeds but provides no data
        /// pointer. Any error other than "more data" is thrown as a Win32Exception.
        /// </summary>
        public byte[] DhcpRequestParams(string adapterName, uint optionId)
        {
            const uint ERROR_MORE_DATA = 124;

            // Starts at 1024 bytes. Each "more data" answer doubles whatever value the call left
            // in bufferSize, for example 1024, then 2048, then 4096, until the reply fits.
            uint bufferSize = 1024;
            IntPtr buffer;
            while (true)
            {
                // Allocate the initial buffer
                buffer = Marshal.AllocHGlobal((int)bufferSize);

                // The buffer is freed at the end of every pass, including retries, and a new one
                // of the current size is allocated at the top of the next pass.
                try
                {
                    // Prepare a request with one parameter
                    // (old data list is null, removed data list is null)
                    var nullData = new NativeMethods.DHCPCAPI_PARAMS_ARRAY();
                    nullData.nParams = 0;
                    nullData.Params = IntPtr.Zero;

                    // The option's data fields start empty. The API fills them in the unmanaged
                    // copy, which is why the structure is read back from ptrReqData after the
                    // call.
                    var reqData = new NativeMethods.DHCPCAPI_PARAMS();
                    reqData.Flags = 0;
                    reqData.OptionId = optionId;
                    reqData.IsVendor = false;
                    reqData.Data = IntPtr.Zero;
                    reqData.nBytesData = 0;

                    // We need to pass a pointer to a DHCPCAPI_PARAMS structure
                    IntPtr ptrReqData = Marshal.AllocHGlobal(Marshal.SizeOf(reqData));

                    try
                    {
                        // Copy the request parameter to the pointer
                        Marshal.StructureToPtr(reqData, ptrReqData, false);

                        // Wrap it in a structure
                        var reqList = new NativeMethods.DHCPCAPI_PARAMS_ARRAY();
                        // The API takes a count plus a pointer to the parameter array, and here
                        // that array holds just one marshalled DHCPCAPI_PARAMS.
                        reqList.nParams = 1;
                        reqList.Params = ptrReqData;

                        // Issue the request!
                        int ret = NativeMethods.DhcpRequestParams(
                            NativeMethods.DhcpRequestFlags.DHCPCAPI_REQUEST_SYNCHRONOUS,
                            IntPtr.Zero,
                            adapterName,
                            IntPtr.Zero,
                            nullData,
                            reqList,
                            buffer,
                            ref bufferSize,
                            null);

                        // The data may not fit in the given buffer
                        if (ret == ERROR_MORE_DATA)
                        {
                            // Retry with a larger buffer
                            bufferSize *= 2;
                        }  
                        else if (ret != 0)
                        {
                            throw new Win32Exception(ret);
                        }
                        else
                        {
                            // Read the returned data from the pointer
                            reqData = (NativeMethods.DHCPCAPI_PARAMS)Marshal.PtrToStructure(ptrReqData, typeof(NativeMethods.DHCPCAPI_PARAMS));

                            // The bytes are copied here, still inside both try blocks, so the copy
                            // is complete before the finally blocks free ptrReqData and buffer.
                            if (reqData.Data == IntPtr.Zero)
                                return null;

                            var result = new byte[reqData.nBytesData];
                            Marshal.Copy(reqData.Data, result, 0, (int)reqData.nBytesData);

                            return result;
                        }
                    }
                    finally
                    {
                        Marshal.FreeHGlobal(ptrReqData);
                    }
                }
                finally
                {
                    Marshal.FreeHGlobal(buffer);
                }
            }
        }
    }
}

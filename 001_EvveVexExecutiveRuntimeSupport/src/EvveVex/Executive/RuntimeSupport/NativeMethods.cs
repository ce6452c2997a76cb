/*
 * Declares the Windows DHCP client API in dhcpcsvc.dll for platform invoke. DhcpRequestParams
 * takes the requested options as DHCPCAPI_PARAMS entries reached through DHCPCAPI_PARAMS_ARRAY,
 * whose sequential layouts must match the native structs.
 */
using System;
using System.Runtime.InteropServices;

namespace EvveVex.Executive.RuntimeSupport
{
    /// <summary>
    /// DHCP client API of dhcpcsvc.dll (Windows only), used by <see cref="DhcpClient"/>.
    /// </summary>
    internal static class NativeMethods
    {
        private const string DHCP_DLL = "dhcpcsvc.dll";

        [Flags]
        public enum DhcpRequestFlags : uint
        {
            /// <summary>
            /// Asks for the options to be fetched and returned within the call.
            /// </summary>
            DHCPCAPI_REQUEST_SYNCHRONOUS = 0x02
        }

        /// <summary>
        /// One requested option; on return Data points into the caller's buffer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct DHCPCAPI_PARAMS
        {
            public uint Flags;
            public uint OptionId;
            [MarshalAs(UnmanagedType.Bool)]
            public bool IsVendor;
            /// <summary>
            /// Data and nBytesData describe the option's bytes inside the buffer given to
            /// DhcpRequestParams.
            /// </summary>
            public IntPtr Data;
            public uint nBytesData;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct DHCPCAPI_PARAMS_ARRAY
        {
            public uint nParams;
            /// <summary>
            /// Points to nParams consecutive DHCPCAPI_PARAMS in unmanaged memory.
            /// </summary>
            public IntPtr Params;
        }

        /// <summary>
        /// Called before requests, with DhcpCApiCleanup after them.
        /// </summary>
        [DllImport(DHCP_DLL, SetLastError = false)]
        public static extern int DhcpCApiInitialize(out uint version);

        [DllImport(DHCP_DLL, SetLastError = false)]
        public static extern void DhcpCApiCleanup();

        /// <summary>
        /// Reports failure through its returned status code rather than the last error; size is
        /// passed by reference, so the call can change it.
        /// </summary>
        [DllImport(DHCP_DLL, CharSet = CharSet.Unicode, SetLastError = false)]
        public static extern int DhcpRequestParams(DhcpRequestFlags flags, IntPtr reserved, string adapterName, IntPtr classId,
            DHCPCAPI_PARAMS_ARRAY sendParams, DHCPCAPI_PARAMS_ARRAY recdParams, IntPtr buffer, ref uint size, string requestIdStr);
    }
}

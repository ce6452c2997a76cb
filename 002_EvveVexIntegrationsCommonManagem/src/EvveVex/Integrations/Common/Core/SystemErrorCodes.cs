using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Runtime.CompilerServices;

namespace EvveVex.Integrations.Common.Core
{
    /// <summary>
    /// Win32 error codes as HRESULTs. The high word 0x8007 marks a Win32 failure and the low word
    /// holds the code, so 0x8007_0005 carries code 5.
    /// </summary>
    public class SystemErrorCodes
    {
        /// <summary>
        /// unchecked keeps the bit pattern. Cast an int HResult to uint before comparing.
        /// </summary>
        public const uint ERROR_INVALID_FUNCTION = unchecked((uint)0x8007_0001);
        public const uint ERROR_FILE_NOT_FOUND = unchecked((uint)0x8007_0002);
        public const uint ERROR_PATH_NOT_FOUND = unchecked((uint)0x8007_0003);
        public const uint ERROR_TOO_MANY_OPEN_FILES = unchecked((uint)0x8007_0004);
        public const uint ERROR_ACCESS_DENIED = unchecked((uint)0x8007_0005);

        public const uint RPC_S_SERVER_UNAVAILABLE = unchecked((uint)0x8007_06BA);
        public const uint RPC_S_CALL_FAILED = unchecked((uint)0x8007_06BE);
    }
}

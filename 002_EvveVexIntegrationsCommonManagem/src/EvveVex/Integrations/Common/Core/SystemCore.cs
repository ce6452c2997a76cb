/*
 * Declares Win32 entry points from kernel32 and advapi32, together with the enumerations and
 * structures they marshal. Each import sets SetLastError, so after a failure a caller can read the
 * code through Marshal.GetLastWin32Error or a parameterless Win32Exception. Token functions take
 * and return SafeAccessTokenHandle, while process creation fills a PROCESS_INFORMATION holding raw
 * handles that are closed with CloseHandle.
 */
using System;
using System.Security.Principal;
using System.Management;
using Microsoft.Win32.SafeHandles;
using System.Text;
using System.Runtime.InteropServices;

namespace EvveVex.Integrations.Common.Core
{
  public class SystemCore
  {
    /// <summary>
    /// GetExitCodeProcess reports 259 while a process is still running, so a process that really
    /// exits with 259 cannot be told apart from one that has not finished.
    /// </summary>
    internal static int STILL_ACTIVE = 0x00000103;  // 0x103 = 259

    [DllImport("kernel32.dll", SetLastError = true)]
    internal static extern bool CloseHandle(IntPtr hObject);

    /// <summary>
    /// The command line is a StringBuilder because the Unicode form of CreateProcess may write into
    /// that buffer.
    /// </summary>
    [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
    internal static extern bool CreateProcess(string lpApplicationName, StringBuilder lpCommandLine, SECURITY_ATTRIBUTES lpProcessAttributes,
                   SECURITY_ATTRIBUTES lpThreadAttributes, bool bInheritHandles, int dwCreationFlags, IntPtr lpEnvironment,
                   string lpCurrentDirectory, STARTUPINFO lpStartupInfo, PROCESS_INFORMATION lpProcessInformation);

    [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
    internal static extern bool CreateProcessAsUser(SafeAccessTokenHandle hToken, string lpApplicationName, StringBuilder lpCommandLine,
      SECURITY_ATTRIBUTES lpProcessAttributes, SECURITY_ATTRIBUTES lpThreadAttributes, bool bInheritHandles, int dwCreationFlags, IntPtr lpEnvironment,
      string lpCurrentDirectory, STARTUPINFO lpStartupInfo, PROCESS_INFORMATION lpProcessInformation);

    [DllImport("kernel32.dll", SetLastError = true)]
    public static extern bool FreeConsole();

    /// <summary>
    /// Turns an existing token, for example one from LogonUser, into a new token of the requested
    /// type and impersonation level.
    /// </summary>
    [DllImport("advapi32.dll", SetLastError = true)]
		internal static extern bool DuplicateTokenEx(SafeAccessTokenHandle hExistingToken, int dwDesiredAccess, SECURITY_ATTRIBUTES lpTokenAttributes,
      SECURITY_IMPERSONATION_LEVEL ImpersonationLevel, TOKEN_TYPE TokenType, out SafeAccessTokenHandle phNewToken);

    [DllImport("kernel32.dll", SetLastError = true)]
    internal static extern bool GetExitCodeProcess(SafeProcessHandle hProcess, out int lpExitCode);

    [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
    internal static extern bool LogonUser(string pszUserName, string pszDomain, string pszPassword, int dwLogonType, int dwLogonProvider, out SafeAccessTokenHandle phToken);

    /// <summary>
    /// Marshalled as int, so the members are 0 to 3 in declaration order; reordering them changes
    /// the values sent.
    /// </summary>
    internal enum SECURITY_IMPERSONATION_LEVEL
    {
        SecurityAnonymous,
        SecurityIdentification,
        SecurityImpersonation,
        SecurityDelegation
    }

    /// <summary>
    /// TokenPrimary starts at 1, which makes TokenImpersonation 2.
    /// </summary>
    internal enum TOKEN_TYPE
    {
        TokenPrimary = 1,
        TokenImpersonation
    }

    /// <summary>
    /// These structures are declared as classes, so they are passed by reference and a null
    /// argument reaches the native call as a null pointer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal class SECURITY_ATTRIBUTES
    {
        public int nLength;
        public IntPtr lpSecurityDescriptor;
        public int bInheritHandle;

        public SECURITY_ATTRIBUTES()
        {
          // nLength must hold the structure's own size; Marshal.SizeOf gives the size of the
          // unmanaged layout.
          nLength = Marshal.SizeOf(this);
        }
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal class STARTUPINFO
    {
        public int cb;
        public string lpReserved;
        public string lpDesktop;
        public string lpTitle;
        public int dwX;
        public int dwY;
        public int dwXSize;
        public int dwYSize;
        public int dwXCountChars;
        public int dwYCountChars;
        public int dwFillAttribute;
        public int dwFlags;
        public short wShowWindow;
        public short cbReserved2;
        public IntPtr lpReserved2;
        public IntPtr hStdInput;
        public IntPtr hStdOutput;
        public IntPtr hStdError;

        public STARTUPINFO()
        {
          // cb is set to the marshalled size, which depends on pointer width and so differs
          // between 32-bit and 64-bit processes.
          cb = Marshal.SizeOf(this);
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    internal class PROCESS_INFORMATION
    {
        /// <summary>
        /// hProcess and hThread are raw handles that the caller closes with CloseHandle.
        /// </summary>
        public IntPtr hProcess;
        public IntPtr hThread;
        public int dwProcessId;
        public int dwThreadId;
    }
  }
}

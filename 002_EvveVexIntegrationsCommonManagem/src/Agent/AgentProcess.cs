using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;
using System.Threading;
using Microsoft.Win32.SafeHandles;
using EvveVex.Integrations.Common.Core;

namespace EvveVex.Integrations.Common.Management.Agent
{
    /// <summary>
    /// Owns the native handle of a process started by the agent. Exit state is read through the
    /// handle, not the id, so it stays readable after the process ends.
    /// </summary>
    internal class AgentProcess : IDisposable
    {
        private bool _disposed;
        protected SafeProcessHandle Handle;
        private bool _hasExited;
        private int? _exitCode;

        public int Id { get; protected set; }

        /// <summary>
        /// Throws InvalidOperationException while the process is still running. Once read, the exit
        /// code is cached.
        /// </summary>
        public int ExitCode
        {
            get
            {
                if (HasExited)
                {
                    if (_exitCode.HasValue)
                    {
                        return _exitCode.Value;
                    }
                    if (!SystemCore.GetExitCodeProcess(Handle, out int exitCode))
                    {
                        throw new Win32Exception(Marshal.GetLastWin32Error());
                    }
                    _exitCode = exitCode;
                }
                else
                {
                    throw new InvalidOperationException("AGENT_PROCESS_STILL_ACTIVE");
                }
                return _exitCode.Value;
            }
        }

        /// <summary>
        /// WaitOne(0) only checks whether the handle is signaled, so this never blocks. A true
        /// result is cached, since an exited process cannot run again.
        /// </summary>
        public bool HasExited
        {
            get
            {
                if (!_hasExited)
                {
                    // The wait handle wraps the same raw handle with ownsHandle false, so
                    // disposing it does not close Handle.
                    using (var waitHandle = new ProcessWaitHandle(Handle))
                    {
                        _hasExited = waitHandle.WaitOne(0, false);
                    }
                }
                return _hasExited;
            }
        }

        protected AgentProcess()
        {
        }

        /// <summary>
        /// Starts the process under the agent's own account. commandLine carries both program and
        /// arguments. It goes in a StringBuilder because CreateProcess may write into the buffer.
        /// </summary>
        public static AgentProcess StartProcess(string commandLine)
        {
            var si = new SystemCore.STARTUPINFO();
            var pi = new SystemCore.PROCESS_INFORMATION();
            bool ret = SystemCore.CreateProcess(
                null,   // App name should be null if specified in the commandLine.
                new StringBuilder(commandLine),
                null,       // Process handle not inheritable.
                null,       // Thread handle not inheritable.
                true,   // standard input of the new process should be same with parent process.
                0,          // creation flags.
                IntPtr.Zero,
                Environment.CurrentDirectory,
                si,
                pi);
            if (!ret)
            {
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }
            // Only the process handle is kept, owned by SafeProcessHandle. The unused thread
            // handle is closed at once so each start does not leak one.
            SystemCore.CloseHandle(pi.hThread);
            return new AgentProcess { Handle = new SafeProcessHandle(pi.hProcess, true), Id = pi.dwProcessId };
        }

        /// <summary>
        /// Starts the process as the given user. CreateProcessAsUser requires a primary token, so
        /// the supplied token is first duplicated as TokenPrimary.
        /// </summary>
        public static AgentProcess StartProcess(string commandLine, SafeAccessTokenHandle token)
        {
            if (!SystemCore.DuplicateTokenEx(token, 0x02000000 /* MAXIMUM_ALLOWED */, null, SystemCore.SECURITY_IMPERSONATION_LEVEL.SecurityImpersonation, SystemCore.TOKEN_TYPE.TokenPrimary, out SafeAccessTokenHandle dupToken))
            {
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }
            // The duplicate is needed only for the call and is released when this block ends.
            using (dupToken)
            {
                var si = new SystemCore.STARTUPINFO();
                var pi = new SystemCore.PROCESS_INFORMATION();
                bool ret = SystemCore.CreateProcessAsUser(
                    dupToken,
                    null,   // App name should be null if specified in the commandLine.
                    new StringBuilder(commandLine),
                    null,       // Process handle not inheritable.
                    null,       // Thread handle not inheritable.
                    true,   // standard input of the new process should be same with parent process.
                    0,          // creation flags.
                    IntPtr.Zero,
                    Environment.CurrentDirectory,
                    si,
                    pi);
                if (!ret)
                {
                    throw new Win32Exception(Marshal.GetLastWin32Error());
                }
                SystemCore.CloseHandle(pi.hThread);
                return new AgentProcess
                {
                    Handle = new SafeProcessHandle(pi.hProcess, true),
                    Id = pi.dwProcessId
                };
            }
        }

        /// <summary>
        /// Goes through the process id, not the held handle. GetProcessById throws
        /// ArgumentException once no process has that id.
        /// </summary>
        public void Kill()
        {
            using (var process = Process.GetProcessById(Id)) process.Kill();
        }

        /// <summary>
        /// Repeated calls do nothing. Handle is released only on explicit Dispose.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    Handle.Dispose();
                }
                _disposed = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Lets a process handle be tested through the WaitHandle API.
        /// </summary>
        protected class ProcessWaitHandle : WaitHandle
        {
            public ProcessWaitHandle(SafeProcessHandle handle) : this(handle.DangerousGetHandle(), false)
            {
            }

            public ProcessWaitHandle(IntPtr handle, bool ownsHandle)
            {
                SafeWaitHandle = new SafeWaitHandle(handle, ownsHandle);
            }
        }
    }
}

using System;
using System.Net;
using System.Security.Principal;
using System.ComponentModel;
using EvveVex.Integrations.Common.Core;
using Microsoft.Win32.SafeHandles;

namespace EvveVex.Integrations.Common.Authentication
{
  /// <summary>
  /// Enables the programmatic switching of user security credentials.
  /// </summary>
  public class ImpersonationContext : IDisposable
  {
    /// <summary>
    /// Value 3 is the network logon type, which the main constructor refuses with
    /// NotSupportedException.
    /// </summary>
    private const int LogonTypeNetwork = 0x00000003;

    private bool _disposed = false;
    private readonly SafeAccessTokenHandle _handle;
    private readonly WindowsImpersonationContext _context;

    public ImpersonationContext(string userName, string password)
      : this(userName, null, password, LogonType.NewCredentials, LogonProvider.WINNT50)
    { }

    public ImpersonationContext(string userName, string domain, string password)
      : this(userName, domain, password, LogonType.NewCredentials, LogonProvider.WINNT50)
    { }

    public ImpersonationContext(string userName, string domain, string password, LogonType logonType, LogonProvider logonProvider)
      : this(userName, domain, password, (int)logonType, (int)logonProvider)
    { }

    public ImpersonationContext(string userName, string domain, string password, int logonType, int logonProvider)
    {
      if (logonType == LogonTypeNetwork)
				throw new NotSupportedException();

			// The parameterless Win32Exception reads the last error that LogonUser set, so no
			// other native call may run between the failed call and the throw.
			if (!SystemCore.LogonUser(userName, domain, password, logonType, logonProvider, out _handle))
				throw new Win32Exception();

			// Impersonation stays in effect on the calling thread until _context is disposed.
			_context = WindowsIdentity.Impersonate(_handle.DangerousGetHandle());
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Handle and context are released only when disposing is true; any later call returns at once
    /// because _disposed is set.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if (_disposed)
        return;

      if (disposing)
      {
        _handle.Dispose();
        _context.Dispose();
      }

      _disposed = true;
    }

    /// <summary>
    /// Invoke a method with impersonation.
    /// </summary>
    /// <param name="credential"></param>
    /// <param name="method"></param>
    /// <param name="args"></param>
    /// <returns></returns>
    public static object Run(NetworkCredential credential, Delegate method, params object[] args)
    {
      return Run(credential, LogonType.NewCredentials, LogonProvider.WINNT50, method, args);
    }

    /// <summary>
    /// Invoke a method with impersonation.
    /// </summary>
    /// <param name="credential"></param>
    /// <param name="logonType"></param>
    /// <param name="logonProvider"></param>
    /// <param name="method"></param>
    /// <param name="args"></param>
    /// <returns></returns>
    public static object Run(NetworkCredential credential, LogonType logonType, LogonProvider logonProvider, Delegate method, params object[] args)
    {
      // Example: user name "DOM\svc" with domain "X" becomes user "svc" and domain "DOM"; a name
      // without a backslash keeps the credential's own domain.
      NetworkCredential domainCredential = credential.ToDomainCredential();

      // The using block ends impersonation even when the delegate throws; DynamicInvoke wraps such
      // an exception in TargetInvocationException.
      using (new ImpersonationContext(domainCredential.UserName, domainCredential.Domain, domainCredential.Password, logonType, logonProvider))
        return method.DynamicInvoke(args);
    }
  }
}

using System;
using System.Runtime.InteropServices;
using System.Linq;
using System.Security;

namespace EvveVex.Integrations.Common.Core
{
  /// <summary>
  /// <see cref="SecureString" /> extention methods.
  /// </summary>
	public static class SecureStringExtention
	{
    /// <summary>
    /// Convert this instance of <see cref="SecureString" /> into a <see cref="String" />.
    /// </summary>
    /// <param name="secureString"></param>
    /// <returns></returns>
    /// <exception cref="ArgumentNullException">
    /// Argument <paramref name="secureString" /> is <see langword="null" />.
    /// </exception>
		public static string ToUnsecureString(this SecureString secureString)
    {
      // A null argument is rejected up front so the marshal calls below never see it.
      if (secureString == null)
        throw new ArgumentNullException("secureString");

      // Starts at zero so the finally block can tell whether unmanaged memory was ever allocated.
      IntPtr unmanagedString = IntPtr.Zero;

      try
      {
        // Copies the secret into unmanaged memory; the managed string returned below stays in
        // memory until collected.
        unmanagedString = Marshal.SecureStringToGlobalAllocUnicode(secureString);
        return Marshal.PtrToStringUni(unmanagedString);
      }
      finally
      {
        // The unmanaged copy is zeroed before it is freed, even if the string conversion throws.
        if (unmanagedString != IntPtr.Zero)
          Marshal.ZeroFreeGlobalAllocUnicode(unmanagedString);
      }
    }

    /// <summary>
    /// Convert this <see cref="String" /> instance into a <see cref="SecureString" />.
    /// </summary>
    /// <param name="unsecureString"></param>
    /// <returns></returns>
    /// <exception cref="ArgumentNullException">
    /// Argument <paramref name="unsecureString" /> is <see langword="null" />.
    /// </exception>
    public static SecureString ToSecureString(this string unsecureString)
    {
      // Null is rejected; an empty string yields an empty read-only SecureString.
      if (unsecureString == null)
        throw new ArgumentNullException("unsecureString");

      SecureString secureString = new SecureString();

      // Characters are appended one by one because SecureString has no constructor that takes a
      // managed string.
      Array.ForEach(unsecureString.ToArray(), secureString.AppendChar);
      // Sealed so callers cannot change the secret after it is handed out.
      secureString.MakeReadOnly();

      return secureString;
    }
	}
}

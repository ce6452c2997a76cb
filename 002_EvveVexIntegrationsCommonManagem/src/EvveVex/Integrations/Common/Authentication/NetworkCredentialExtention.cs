using System;
using System.Net;

namespace EvveVex.Integrations.Common.Authentication
{
  /// <summary>
  /// <see cref="NetworkCredential" /> extention methods.
  /// </summary>
	public static class NetworkCredentialExtention
	{
    /// <summary>
    /// Convert this instance of <see cref="NetworkCredential" /> into a <see cref="NetworkCredential" /> with explicit Domain name.
    /// </summary>
    /// <param name="credential"></param>
    /// <returns></returns>
    /// <exception cref="ArgumentNullException">
    /// Argument <paramref name="credential" /> is <see langword="null" />.
    /// </exception>
		public static NetworkCredential ToDomainCredential(this NetworkCredential credential)
    {
      // A null argument is rejected; the input credential is never modified.
      if (credential == null)
        throw new ArgumentNullException("credential");

      int slashIndex = credential.UserName.IndexOf('\\');

      // Only the first backslash is used: "CORP\jdoe" gives user "jdoe" and domain "CORP".
      if (slashIndex == -1)
        return new NetworkCredential(credential.UserName, credential.Password, credential.Domain);
      else
        return new NetworkCredential(credential.UserName.Remove(0, slashIndex + 1), credential.Password, credential.UserName.Remove(slashIndex));
    }
	}
}

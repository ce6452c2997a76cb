using System;
using System.IO;

namespace EvveVex.Integrations.Common.Core
{
  /// <summary>
  /// <see cref="Uri" /> extension methods.
  /// </summary>
	public static class UriExtention
	{
    /// <summary>
    /// Convert a local path to a UNC path within this <see cref="Uri"/> instance.
    /// </summary>
    /// <param name="uri"></param>
    /// <param name="host"></param>
    /// <exception cref="ArgumentNullException">
    /// Argument <paramref name="uri" /> is <see langword="null" />.
    /// </exception>
    /// <exception cref="InvalidOperationException">
    /// Current instance of <paramref name="uri" /> is invalid.
    /// </exception>
    /// <returns></returns>
		public static Uri ToAdminShare(this Uri uri, string host = null)
    {
      if (uri == null)
        throw new ArgumentNullException("uri");

      // A remote file URI or a non-file URI has no drive letter to turn into an admin share.
      if (!uri.IsAbsoluteUri || !uri.IsFile || !uri.IsLoopback)
        throw new InvalidOperationException();

      UriBuilder requestBuilder = new UriBuilder(uri);

      // Without a host name the share points back at the local machine.
      requestBuilder.Host = !string.IsNullOrWhiteSpace(host) ? host : "localhost";

      // Swaps the first colon in the path for '$': /C:/data becomes /C$/data, giving
      // \\host\C$\data.
      char[] requestPathChars = requestBuilder.Path.ToCharArray();
      requestPathChars[requestBuilder.Path.IndexOf(':')] = '$';

      requestBuilder.Path = new string(requestPathChars);

      return requestBuilder.Uri;
    }
	}
}

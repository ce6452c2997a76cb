using System;
using System.IO;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;

namespace EvveVex.Integrations.Common.Management
{
  /// <summary>
  /// Local file helpers.
  /// </summary>
  public static class IOService
  {
    /// <summary>
    /// Computes the MD5 checksum of a local file as lower-case hex, reading it asynchronously.
    /// </summary>
    /// <exception cref="OperationCanceledException">The token was cancelled.</exception>
    public static async Task<string> GetMd5CheksumAsync(string path, CancellationToken cancellationToken)
    {
      using (var md5 = MD5.Create())
      using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read, 81920, true))
      {
        var buffer = new byte[81920];
        int read;
        while ((read = await stream.ReadAsync(buffer, 0, buffer.Length, cancellationToken).ConfigureAwait(false)) > 0)
        {
          cancellationToken.ThrowIfCancellationRequested();
          md5.TransformBlock(buffer, 0, read, null, 0);
        }
        md5.TransformFinalBlock(buffer, 0, 0);
        return BitConverter.ToString(md5.Hash).Replace("-", string.Empty).ToLowerInvariant();
      }
    }
  }
}

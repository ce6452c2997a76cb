using System.Linq;

namespace EvveVex.Integrations.Common.Core
{
  /// <summary>
  /// World Wide Name.
  /// </summary>
	public class WorldWideName
	{
    /// <summary>
    /// Format array of characters.
    /// </summary>
    /// <param name="name"></param>
    /// <param name="separator"></param>
    /// <returns></returns>
    public static string FormatName(byte[] name, string separator = "-")
    {
      // Each byte becomes two lowercase hex digits, e.g. {0x10,0xAB} gives "10-ab"; the separator
      // is trimmed from both ends. An empty array gives "".
      return name.Aggregate("", (c, b) => string.Format("{0}{1}{2}", c, separator, b.ToString("x2"))).Trim(separator.ToCharArray());
    }
	}
}

using System.Collections.Generic;
using System.Text;

namespace EvveVex.Executive.BasicTypes
{
    /// <summary>
    /// Cuts strings to a byte size in a given encoding, never inside a character.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// The longest start of the string whose encoded size is at most byteLimit.
        /// </summary>
        public static string Limit(this string value, Encoding encoding, int byteLimit)
        {
            if (value == null || encoding.GetByteCount(value) <= byteLimit)
                return value;
            return value.Substring(0, FitLength(value, 0, encoding, byteLimit));
        }

        /// <summary>
        /// Splits the string into parts of at most byteLimit bytes (marks included). Each part but
        /// the last ends with endMark, each but the first starts with startMark.
        /// </summary>
        public static string[] Split(this string value, Encoding encoding, int byteLimit, string endMark, string startMark)
        {
            if (value == null || encoding.GetByteCount(value) <= byteLimit)
                return new[] { value };

            var parts = new List<string>();
            int start = 0;
            while (start < value.Length)
            {
                string prefix = start == 0 ? string.Empty : startMark;
                int room = byteLimit - encoding.GetByteCount(prefix);
                if (encoding.GetByteCount(value.Substring(start)) <= room)
                {
                    parts.Add(prefix + value.Substring(start));
                    break;
                }
                int length = System.Math.Max(1, FitLength(value, start, encoding, room - encoding.GetByteCount(endMark)));
                parts.Add(prefix + value.Substring(start, length) + endMark);
                start += length;
            }
            return parts.ToArray();
        }

        // Number of characters from start that fit in byteLimit bytes; surrogate pairs stay whole.
        private static int FitLength(string value, int start, Encoding encoding, int byteLimit)
        {
            int bytes = 0, i = start;
            while (i < value.Length)
            {
                int n = char.IsHighSurrogate(value[i]) && i + 1 < value.Length ? 2 : 1;
                int size = encoding.GetByteCount(value.ToCharArray(i, n));
                if (bytes + size > byteLimit)
                    break;
                bytes += size;
                i += n;
            }
            return i - start;
        }
    }
}

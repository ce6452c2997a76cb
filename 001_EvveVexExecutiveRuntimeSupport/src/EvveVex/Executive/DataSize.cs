using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;

namespace EvveVex.Executive
{
    /// <summary>
    /// A size in bytes, written as a number with an optional unit ("512", "128MB", "20 GB").
    /// Units are binary: KB is 1024 bytes.
    /// </summary>
    [DataContract]
    public struct DataSize : IComparable<DataSize>
    {
        private static readonly string[] Units = { "B", "KB", "MB", "GB", "TB", "PB" };

        [DataMember]
        public ulong Value { get; private set; }

        public DataSize(ulong bytes)
        {
            Value = bytes;
        }

        /// <summary>
        /// Parses a size such as "20GB"; a number without a unit is bytes.
        /// </summary>
        public DataSize(string text)
        {
            var match = Regex.Match(text ?? string.Empty, @"^\s*(\d+(?:\.\d+)?)\s*([KMGTP]?B)?\s*$", RegexOptions.IgnoreCase);
            if (!match.Success)
            {
                throw new FormatException($"'{text}' is not a data size.");
            }
            var unit = match.Groups[2].Success ? Array.IndexOf(Units, match.Groups[2].Value.ToUpperInvariant()) : 0;
            Value = (ulong)(decimal.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture) * (decimal)Math.Pow(1024, unit));
        }

        public static explicit operator DataSize(ulong bytes) => new DataSize(bytes);

        public static explicit operator DataSize(uint bytes) => new DataSize(bytes);

        public static explicit operator DataSize(long bytes) => new DataSize(checked((ulong)bytes));

        public static explicit operator ulong(DataSize size) => size.Value;

        public static explicit operator uint(DataSize size) => checked((uint)size.Value);

        public static ulong operator /(DataSize size, DataSize divisor) => size.Value / divisor.Value;

        public static bool operator >(DataSize left, DataSize right) => left.Value > right.Value;

        public static bool operator <(DataSize left, DataSize right) => left.Value < right.Value;

        public int CompareTo(DataSize other) => Value.CompareTo(other.Value);

        /// <summary>
        /// The size in the largest unit that keeps it whole, such as "128MB".
        /// </summary>
        public override string ToString()
        {
            var unit = 0;
            var value = Value;
            while (unit < Units.Length - 1 && value >= 1024 && value % 1024 == 0)
            {
                value /= 1024;
                unit++;
            }
            return value.ToString(CultureInfo.InvariantCulture) + Units[unit];
        }
    }
}

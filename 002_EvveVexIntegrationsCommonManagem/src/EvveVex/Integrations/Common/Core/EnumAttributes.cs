using System;
using System.ComponentModel;
using System.Linq;

namespace EvveVex.Integrations.Common.Core
{
    /// <summary>
    /// Maps enum values to and from their [Description] text.
    /// </summary>
    public static class EnumAttributes
    {
        public static string GetDescription(this Enum value)
        {
            return GetEnumDescription(value);
        }

        /// <summary>
        /// Matching is case-insensitive, and the first matching value wins. When nothing matches,
        /// default(T) is returned: the zero value, which may not be a defined member.
        /// </summary>
        public static T GetValueByDescription<T>(string description)
        {
            var type = typeof(T);
            if (!type.IsEnum)
            {
                throw new ArgumentException();
            }
            foreach (var value in Enum.GetValues(type))
            {
                if (string.Equals(GetEnumDescription((Enum)value), description, StringComparison.OrdinalIgnoreCase))
                {
                    return (T)value;
                }
            }
            return default(T);
        }

        private static string GetEnumDescription(Enum value)
        {
            // The value must be a single defined member, because the lookup goes through the field
            // with the value's name.
            var attributes = (DescriptionAttribute[])value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);

            // A member without the attribute falls back to its name, so GetValueByDescription also
            // accepts member names.
            if (!attributes.Any())
            {
                return value.ToString();
            }

            return attributes.First().Description;
        }
    }
}

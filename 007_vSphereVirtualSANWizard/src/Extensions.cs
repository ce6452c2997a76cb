using System;
using System.Collections.Generic;
using System.Linq;

namespace vSphereVirtualSANWizard
{
    public static class Extensions
    {
        /// <summary>
        /// True for null or no elements (a string with no characters, a dictionary with no entries).
        /// </summary>
        public static bool IsNullOrEmpty<T>(this IEnumerable<T> source)
        {
            return source == null || !source.Any();
        }

        public static TOutput[] ConvertAll<TInput, TOutput>(this TInput[] array, Converter<TInput, TOutput> converter)
        {
            return Array.ConvertAll(array, converter);
        }
    }
}

/*
 * Thin extension methods that let an array or a string call Array.ConvertAll and
 * string.IsNullOrEmpty in method-call form.
 */
using System;

namespace vSphereVirtualSANWizard
{
    public static class Extensions
    {
        public static TOutput[] ConvertAll<TInput, TOutput>(this TInput[] array, Converter<TInput, TOutput> converter)
        {
            return Array.ConvertAll(array, converter);
        }

        public static bool IsNullOrEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }
    }
}

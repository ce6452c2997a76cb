/*
 * Copies a collection into a new array of the same length, casting each element with as, so
 * elements that are not a TTo become null.
 */
using System.Collections.Generic;

namespace EvveVex.Executive.RuntimeSupport
{
    public static class ArrayConverter<TFrom, TTo> where TFrom : class where TTo : class
    {
        public static TTo[] ToArray(ICollection<TFrom> coll)
        {
            var res = new TTo[coll.Count];
            int i = 0;
            foreach (var e in coll)
                res[i++] = e as TTo;

            return res;
        }
    }
}

/*
 * SortedList that caches its values, converted by ArrayConverter, as a TArrayValue array in key
 * order. Add, Remove, RemoveAt and Clear through this type drop the array, and the next Array read
 * rebuilds it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace EvveVex.Executive.RuntimeSupport
{
    public class CachedSortedList<TKey, TListValue, TArrayValue> : SortedList<TKey, TListValue> where TListValue : class where TArrayValue : class
    {
        [IgnoreDataMember]
        private TArrayValue[] mArray;

        public CachedSortedList()
            : base()
        { }

        public CachedSortedList(int capacity)
            : base(capacity)
        { }

        public new void Add(TKey key, TListValue value)
        {
            base.Add(key, value);
            mArray = null;
        }

        /// <summary>
        /// The base result is discarded, and the cache is dropped whether or not the key existed.
        /// </summary>
        public new void Remove(TKey key)
        {
            base.Remove(key);
            mArray = null;
        }

        public new void RemoveAt(int index)
        {
            base.RemoveAt(index);
            mArray = null;
        }

        public new void Clear()
        {
            base.Clear();
            mArray = null;
        }

        public TArrayValue[] Array
        {
            get
            {
                if (mArray == null)
                    mArray = ArrayConverter<TListValue, TArrayValue>.ToArray(this.Values);
                return mArray;
            }
        }
    }
}

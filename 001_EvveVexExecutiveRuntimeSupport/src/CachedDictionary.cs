/*
 * Dictionary that also exposes its values as a TArrayValue array, built by ArrayConverter on the
 * first read of Array. Add, the indexer setter, Remove and Clear drop that array, and the next
 * read rebuilds it. These members hide the base ones rather than override them, so the array is
 * dropped only when calls go through a CachedDictionary reference.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace EvveVex.Executive.RuntimeSupport
{
    public class CachedDictionary<TKey, TDictValue, TArrayValue> : Dictionary<TKey, TDictValue> where TDictValue : class where TArrayValue : class
    {
        /// <summary>
        /// Null means the array must be rebuilt. It is ignored by data contract serialization, so a
        /// deserialized instance rebuilds it on first read.
        /// </summary>
        [IgnoreDataMember]
        private TArrayValue[] mArray;

        public CachedDictionary()
            : base()
        { }

        public CachedDictionary(int capacity)
            : base(capacity)
        { }

        public new void Add(TKey key, TDictValue value)
        {
            base.Add(key, value);
            mArray = null;
        }

        public new TDictValue this[TKey key]
        {
            get
            {
                return base[key];
            }
            set
            {
                base[key] = value;
                mArray = null;
            }
        }

        public new bool Remove(TKey key)
        {
            var r = base.Remove(key);
            mArray = null;
            return r;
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
                    mArray = ArrayConverter<TDictValue, TArrayValue>.ToArray(this.Values);
                return mArray;
            }
        }
    }
}

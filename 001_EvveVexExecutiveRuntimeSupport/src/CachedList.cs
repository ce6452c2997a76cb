/*
 * List that caches its items, converted by ArrayConverter, as a TArrayValue array built on the
 * first read of Array. Each hiding mutator drops that array: Add, Insert, Remove, Reverse, Sort,
 * Clear and their range forms. Only calls made through a CachedList reference reach these members.
 * Calls through List<T> or an interface go to the base methods and leave the cache as it was.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace EvveVex.Executive.RuntimeSupport
{
    public class CachedList<TListValue, TArrayValue> : List<TListValue> where TListValue : class where TArrayValue : class
    {
        /// <summary>
        /// Null means stale. It is skipped by data contract serialization, so it is rebuilt after
        /// deserialization.
        /// </summary>
        [IgnoreDataMember]
        private TArrayValue[] mArray;

        public CachedList()
            : base()
        { }

        public CachedList(int capacity)
            : base(capacity)
        { }

        public new void Add(TListValue item)
        {
            base.Add(item);
            mArray = null;
        }

        public new void AddRange(IEnumerable<TListValue> collection)
        {
            base.AddRange(collection);
            mArray = null;
        }

        public new void Insert(int index, TListValue item)
        {
            base.Insert(index, item);
            mArray = null;
        }

        public new void InsertRange(int index, IEnumerable<TListValue> collection)
        {
            base.InsertRange(index, collection);
            mArray = null;
        }

        public new bool Remove(TListValue item)
        {
            // Cleared before the base call, so the cache is dropped even when the item is not
            // found and false is returned.
            mArray = null;
            return base.Remove(item);
        }

        public new int RemoveAll(Predicate<TListValue> match)
        {
            // Also cleared before the call, even when no item matches and zero is returned.
            mArray = null;
            return base.RemoveAll(match);
        }

        public new void RemoveAt(int index)
        {
            base.RemoveAt(index);
            mArray = null;
        }

        public new void RemoveRange(int index, int count)
        {
            base.RemoveRange(index, count);
            mArray = null;
        }

        public new void Reverse()
        {
            base.Reverse();
            mArray = null;
        }

        public new void Reverse(int index, int count)
        {
            base.Reverse(index, count);
            mArray = null;
        }

        public new void Sort()
        {
            base.Sort();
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
                // Converts a snapshot copy of the items, in list order.
                if (mArray == null)
                    mArray = ArrayConverter<TListValue, TArrayValue>.ToArray(this.ToArray());
                return mArray;
            }
        }
    }
}

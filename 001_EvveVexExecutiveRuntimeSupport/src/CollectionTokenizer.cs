/*
 * Splits a collection into consecutive arrays of at most TokenLength items, produced lazily by a
 * nested enumerator that pulls from one underlying enumerator. TokenLength is read on every
 * MoveNext, so changing it during enumeration resizes the later chunks;
 * ThrottledCollectionEnumerator relies on this. A null collection or a TokenLength of zero yields
 * no chunks.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace EvveVex.Executive.RuntimeSupport
{
    public class CollectionTokenizer<T> : IEnumerable<T[]>
    {
        private ICollection<T> mCollection;
        public uint TokenLength { get; set; }

        public CollectionTokenizer(ICollection<T> collection, uint tokenLength)
        {
            mCollection = collection;
            TokenLength = tokenLength;
        }

        public IEnumerator<T[]> GetEnumerator()
        {
            return new TokenEnumerator(this);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return new TokenEnumerator(this);
        }

        private class TokenEnumerator : IEnumerator<T[]>
        {
            #region Private variables

            private CollectionTokenizer<T> mCollectionTokenizer;
            private IEnumerator<T> mCollectionEnumerator;
            /// <summary>
            /// Number of items already taken from the collection across all chunks. It also tells
            /// whether enumeration has started.
            /// </summary>
            private uint mCurrentPosition;
            private T[] mCurrent;

            #endregion

            public TokenEnumerator(CollectionTokenizer<T> collectionTokenizer)
            {
                mCollectionTokenizer = collectionTokenizer;
                Reset();
            }

            public void Dispose()
            {
                Reset();
            }
            public T[] Current { get { return mCurrent; } }

            object IEnumerator.Current
            {
                get
                {
                    if (mCollectionTokenizer.mCollection == null) return null;

                    // Position zero means MoveNext has not yet produced a chunk. The generic
                    // Current returns null in that state instead of throwing.
                    if (mCurrentPosition <= 0 || mCurrentPosition > mCollectionTokenizer.mCollection.Count)
                        throw new InvalidOperationException("Enumeration has either not started or has already finished.");

                    return mCurrent;
                }
            }

            public bool MoveNext()
            {
                if (mCollectionTokenizer.mCollection == null) return false;

                // Example: Count 7 and TokenLength 3 give chunks of 3, 3 and 1. At position 6,
                // min(7 - 6, 3) is 1. At position 7 the size is 0 and enumeration ends.
                uint tokenSize = (uint)mCollectionTokenizer.mCollection.Count - mCurrentPosition;
                tokenSize = Math.Min(tokenSize, mCollectionTokenizer.TokenLength);

                if (tokenSize == 0) return false;

                if (mCollectionEnumerator == null)
                    mCollectionEnumerator = mCollectionTokenizer.mCollection.GetEnumerator();

                mCurrent = new T[tokenSize];
                for (int i = 0; i < tokenSize; i++, mCurrentPosition++)
                {
                    // The underlying enumerator ran out before Count items were read, meaning the
                    // collection shrank after enumeration began.
                    if (!mCollectionEnumerator.MoveNext())
                        throw new InvalidOperationException("Collection changed while enumerating");

                    mCurrent[i] = mCollectionEnumerator.Current;
                }

                return true;
            }

            public void Reset()
            {
                if (mCollectionEnumerator != null)
                    mCollectionEnumerator.Dispose();
                mCollectionEnumerator = null;
                mCurrentPosition = 0;
                mCurrent = null;
            }
        }
    }
}

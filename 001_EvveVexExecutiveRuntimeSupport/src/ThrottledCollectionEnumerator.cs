/*
 * Walks several input collections in order and passes the callback batches whose total item count
 * never exceeds mMaxItemCount. Each batch has one slot per input collection, null where that
 * collection adds nothing. A shrinking limit fed to CollectionTokenizer makes each chunk fill the
 * room earlier collections left, and a callback fires as soon as a chunk fills it.
 */
using System;
using System.Collections.Generic;
using EvveVex;

namespace EvveVex.Executive.RuntimeSupport
{
    public class ThrottledCollectionEnumerator<T>
    {
        public class ThrottledCollections
        {
            public int Count { get { return mCollections.Count; } }
            public T[] this[int index]
            {
                get { return mCollections[index]; }
                internal set { mCollections[index] = value; }
            }

            private List<T[]> mCollections = new List<T[]>();

            public ThrottledCollections(int size)
            {
                mCollections = new List<T[]>(size);
                for (int i = 0; i < size; i++)
                {
                    mCollections.Add(null);
                }
            }

            private ThrottledCollections()
            {
            }

            public ThrottledCollections Clone()
            {
                // The private constructor leaves an empty list, so AddRange gives the clone the
                // same slot count. The arrays are shared; only the slot list is new.
                ThrottledCollections clone = new ThrottledCollections();
                clone.mCollections.AddRange(mCollections);
                return clone;
            }

            public void Clear()
            {
                for (int i = 0; i < mCollections.Count; i++)
                {
                    mCollections[i] = null;
                }
            }

            public bool IsEmpty()
            {
                for (int i = 0; i < mCollections.Count; i++)
                {
                    if (mCollections[i] != null)
                        return false;
                }
                return true;
            }
        }

        #region Private variables

        private List<ICollection<T>> mInputCollections = new List<ICollection<T>>();
        private uint mMaxItemCount;
        private ThrottledCollections mThrottledCollections;
        private uint mCurrentItemsLimit;
        Action<ThrottledCollections> mCallback;

        #endregion

        public ThrottledCollectionEnumerator(uint maxItemCount)
        {
            mMaxItemCount = maxItemCount;
        }

        public void AddCollection(ICollection<T> input)
        {
            mInputCollections.Add(input);
        }

        public void ResetInput()
        {
            mInputCollections.Clear();
        }

        public void Enumerate(Action<ThrottledCollections> callback)
        {
            // Example with a maximum of 5 and inputs of 3 and 4 items: slot 0 takes 3 items,
            // leaving room 2. The second input's first chunk of 2 sends {3, 2} and resets the room
            // to 5. Its last 2 items fill slot 1, and the final callback sends {null, 2}.
            mThrottledCollections = new ThrottledCollections(mInputCollections.Count);
            mCurrentItemsLimit = mMaxItemCount;
            mCallback = callback;

            for (int i = 0; i < mInputCollections.Count; i++)
            {
                EnumerateInputCollections(i);
            }

            if (!mThrottledCollections.IsEmpty())
            {
                ExecuteCallback();
            }
        }

        private void EnumerateInputCollections(int index)
        {
            CollectionTokenizer<T> tokenizer = new CollectionTokenizer<T>(mInputCollections[index], mCurrentItemsLimit);
            foreach (T[] pages in tokenizer)
            {
                mThrottledCollections[index] = pages;
                // A chunk equal to the token length used all the remaining room, so the batch is
                // sent and later chunks get the full maximum.
                if (pages.Length == tokenizer.TokenLength)
                {
                    // we will have more pages - already accumulated pages with pages so far are already a maximum throttled collection.
                    ExecuteCallback();
                    mCurrentItemsLimit = mMaxItemCount;
                    tokenizer.TokenLength = mMaxItemCount;
                }
            }
            // Only a last chunk that did not fill the room is still in its slot, and its length
            // shrinks the room for the next collection.
            if (mThrottledCollections[index] != null)
                mCurrentItemsLimit -= (uint)mThrottledCollections[index].Length; // adjust remaining number of pages for the next input collection
        }

        private void ExecuteCallback()
        {
            // Cloned before Clear, so the callback keeps its slots after they are reset here.
            mCallback(mThrottledCollections.Clone());
            mThrottledCollections.Clear();
        }
    }
}

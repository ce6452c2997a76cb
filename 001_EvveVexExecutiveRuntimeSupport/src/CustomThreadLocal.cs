/*
 * Keeps one value per calling thread for each instance, keyed by the id of that thread's
 * ManagedThreadWrapper, in a per-instance concurrent dictionary. A static map, one per closed type
 * T, links each thread id to the set of instance dictionaries holding a value for it. When
 * ConcurrencyMonitor raises ThreadsCollected, the static handler uses that map to drop the listed
 * threads' entries from every linked dictionary. Dispose unlinks the instance from each thread it
 * holds a value for, then nulls the dictionary so later reads and writes throw
 * ObjectDisposedException.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace EvveVex.Executive.RuntimeSupport
{
    class CustomThreadLocal<T>
    {
        #region Static Members
        /// <summary>
        /// Static fields are separate for each closed generic type, so a
        /// CustomThreadLocal&lt;int&gt; and a CustomThreadLocal&lt;string&gt; never share this map.
        /// Each inner HashSet is not thread-safe and is only changed or copied while locked on the
        /// set itself.
        /// </summary>
        static readonly ConcurrentDictionary<long, HashSet<ConcurrentDictionary<long, T>>> sThreadToInstancesRelations =
            new ConcurrentDictionary<long, HashSet<ConcurrentDictionary<long, T>>>();

        /// <summary>
        /// Runs once per closed type T, so the handler is subscribed once per T rather than once
        /// per instance.
        /// </summary>
        static CustomThreadLocal()
        {
            ConcurrencyMonitor.ThreadsCollected += ReleasePerThreadStorage;
        }

        /// <summary>
        /// A null or empty list returns at once; thread ids that never stored a value have no set
        /// and are skipped.
        /// </summary>
        static void ReleasePerThreadStorage(List<long> threadsToRemove)
        {
            if (threadsToRemove == null ||
                threadsToRemove.Count == 0)
            {
                return;
            }

            foreach (var threadId in threadsToRemove)
            {
                HashSet<ConcurrentDictionary<long, T>> threadInstances;
                // Removing the thread's set first means later registrations for that id start from
                // a fresh set.
                if (!sThreadToInstancesRelations.TryRemove(threadId, out threadInstances))
                {
                    continue;
                }

                ConcurrentDictionary<long, T>[] dictSnapshot;
                // Copying under the lock lets the per-dictionary removals below run without
                // holding the set's lock.
                lock (threadInstances)
                {
                    dictSnapshot = new ConcurrentDictionary<long, T>[threadInstances.Count];
                    threadInstances.CopyTo(dictSnapshot);
                }
                T outVal;
                foreach (var dict in dictSnapshot)
                {
                    // TryRemove simply returns false when a dictionary has no entry for this
                    // thread, so sets that are out of date do no harm.
                    dict.TryRemove(threadId, out outVal);
                }
            }
        }
        #endregion

        /// <summary>
        /// Maps thread id to that thread's value; set to null by Dispose, which every accessor
        /// checks first.
        /// </summary>
        ConcurrentDictionary<long, T> mThreadLocalInstances;
        /// <summary>
        /// Stays null with the parameterless constructor, in which case a first read yields
        /// default(T).
        /// </summary>
        readonly Func<T> mValueFactory;

        public CustomThreadLocal()
        {
            mThreadLocalInstances = new ConcurrentDictionary<long, T>();
        }

        public CustomThreadLocal(Func<T> valueFactory)
            : this()
        {
            if (valueFactory == null)
            {
                throw new ArgumentNullException(nameof(valueFactory));
            }
            mValueFactory = valueFactory;
        }

        public bool IsValueCreated
        {
            get
            {
                if (mThreadLocalInstances == null)
                {
                    throw new ObjectDisposedException("The object was disposed.");
                }
                // Becomes true only after this thread's first Value get or set; checking it never
                // runs the factory.
                return mThreadLocalInstances.ContainsKey(CurrentThreadId);
            }
        }

        public T Value
        {
            get
            {
                if (mThreadLocalInstances == null)
                {
                    throw new ObjectDisposedException("The object was disposed.");
                }
                T retVal;
                var threadId = CurrentThreadId;
                if (mThreadLocalInstances.TryGetValue(threadId, out retVal) == false)
                {
                    // The relation is registered before the value is added so the ThreadsCollected
                    // handler can find this dictionary for the thread.
                    RegisterRelation(threadId);
                    retVal = mValueFactory == null ? default(T) : mValueFactory.Invoke();
                    mThreadLocalInstances.TryAdd(threadId, retVal);
                }
                return retVal;
            }
            set
            {
                if (mThreadLocalInstances == null)
                {
                    throw new ObjectDisposedException("The object was disposed.");
                }
                var curThreadId = CurrentThreadId;
                // The relation is only registered for a thread's first write; the indexer below
                // then adds or overwrites.
                if (!mThreadLocalInstances.ContainsKey(curThreadId))
                {
                    RegisterRelation(curThreadId);
                }
                mThreadLocalInstances[curThreadId] = value;
            }
        }

        long CurrentThreadId => ManagedThreadWrapper.GetThreadStaticInstance().Id;

        /// <summary>
        /// GetOrAdd creates an empty set the first time a thread id is seen; adding the same
        /// dictionary twice leaves the set unchanged.
        /// </summary>
        void RegisterRelation(long threadID)
        {
            var relations = sThreadToInstancesRelations.GetOrAdd(threadID, key => new HashSet<ConcurrentDictionary<long, T>>());
            lock (relations)
            {
                relations.Add(mThreadLocalInstances);
            }
        }

        #region IDisposable Support
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Calling this a second time returns at once because the dictionary is already null. Its
        /// keys are exactly the threads holding a value, so only those threads' sets are touched.
        /// </summary>
        void Dispose(bool disposing)
        {
            if (mThreadLocalInstances == null)
            {
                return;
            }

            // remove this instance from all threads
            foreach (var relationKVP in mThreadLocalInstances)
            {
                HashSet<ConcurrentDictionary<long, T>> threadRelations;
                if (sThreadToInstancesRelations.TryGetValue(relationKVP.Key, out threadRelations))
                {
                    lock (threadRelations)
                    {
                        threadRelations.Remove(mThreadLocalInstances);
                    }
                }
            }
            mThreadLocalInstances = null;
        }

        /// <summary>
        /// The finalizer runs the same unlinking, so an undisposed instance still leaves the static
        /// map when collected.
        /// </summary>
        ~CustomThreadLocal()
        {
            Dispose(false);
        }
        #endregion
    }    
}

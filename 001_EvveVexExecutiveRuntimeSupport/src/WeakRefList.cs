/*
 * Holds objects through weak references tagged with a numeric id, so entries do not keep their
 * targets alive. A ReaderWriterLockSlim guards the list: inserts take the write lock, and
 * snapshots take the read lock and return the targets that are still alive. Collect scans under an
 * upgradeable read lock, upgrades only if dead entries exist, removes them, and returns their ids.
 * An interlocked flag lets only one Collect run at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace EvveVex.Executive.RuntimeSupport
{
    /// <summary>
    /// Stores the target's ToString at construction, so the description survives after the target
    /// is collected; a null target leaves the description null.
    /// </summary>
    class WeakRefListItem<T> where T : class
    {
        public WeakReference WeakRef;
        public readonly long Id;
        public readonly uint SecondaryId;
        readonly string mDescr;

        public WeakRefListItem(long id, T theObject)
        {
            WeakRef = new WeakReference(theObject);
            Id = id;
            if (theObject != null)
            {
                mDescr = theObject.ToString();
            }
        }
        public WeakRefListItem(long id, uint secondaryId, T theObject)
        {
            WeakRef = new WeakReference(theObject);
            Id = id;
            SecondaryId = secondaryId;
            if (theObject != null)
            {
                mDescr = theObject.ToString();
            }
        }

        public override string ToString()
        {
            return mDescr;
        }
    }

    class WeakRefList<T>
        where T : class
    {
        readonly List<WeakRefListItem<T>> mList = new List<WeakRefListItem<T>>();
        readonly ReaderWriterLockSlim mGuard = new ReaderWriterLockSlim();

        /// <summary>
        /// 0 when idle and 1 while a Collect is running; changed only through Interlocked.
        /// </summary>
        int mCollectRunning;

        public void InsertItem(long objId, T obj)
        {
            var newItem = new WeakRefListItem<T>(objId, obj);
            InsertItem(newItem);
        }

        public void InsertItem(long objId, uint secondaryId, T obj)
        {
            var newItem = new WeakRefListItem<T>(objId, secondaryId, obj);
            InsertItem(newItem);
        }

        /// <summary>
        /// The write lock is needed because List&lt;T&gt; does not support concurrent modification.
        /// </summary>
        public void InsertItem(WeakRefListItem<T> item)
        {
            mGuard.EnterWriteLock();
            try
            {
                mList.Add(item);
            }
            finally
            {
                mGuard.ExitWriteLock();
            }
        }

        internal List<T> GetListSnapshot()
        {
            mGuard.EnterReadLock();
            try
            {
                // Target is read once per item, so anything collected during the scan is filtered
                // out; the returned list holds strong references that keep those objects alive
                // while the caller keeps it.
                return mList.Select(weakItem => weakItem.WeakRef.Target as T).Where(item => item != null).ToList();
            }
            finally
            {
                mGuard.ExitReadLock();
            }
        }

        public List<long> Collect()
        {
            // CompareExchange returns the previous value, so a result of 1 means another Collect
            // is running and this call returns null, unlike an empty list, which means nothing was
            // dead.
            if (Interlocked.CompareExchange(ref mCollectRunning, 1, 0) == 1)
            {
                return null;
            }

            try
            {
                // An upgradeable lock allows concurrent readers during the scan but admits only
                // one upgradeable holder, and it can move to the write lock without releasing.
                mGuard.EnterUpgradeableReadLock();
                try
                {
                    var toRemove = mList.Where(weakItem => weakItem.WeakRef.IsAlive == false).Select(weakItem => weakItem.Id).ToList();
                    if (toRemove.Count > 0)
                    {
                        mGuard.EnterWriteLock();
                        try
                        {
                            // Each dead id removes the first item carrying that id; for example,
                            // dead ids [3, 5] make two passes over the list.
                            toRemove.ForEach(id => mList.Remove(mList.FirstOrDefault(weakItem => weakItem.Id == id)));
                        }
                        finally
                        {
                            mGuard.ExitWriteLock();
                        }
                    }

                    return toRemove;
                }
                finally
                {
                    mGuard.ExitUpgradeableReadLock();
                }
            }
            finally
            {
                // The flag is reset in finally so an exception during collection does not block
                // later Collect calls.
                Interlocked.Exchange(ref mCollectRunning, 0);
            }
        }
    }
}

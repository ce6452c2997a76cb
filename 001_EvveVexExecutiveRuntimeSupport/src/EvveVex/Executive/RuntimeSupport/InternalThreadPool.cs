/*
 * Runs queued delegates on dedicated background threads, each item after its own due time.
 * QueueWorkItemAfter inserts a WorkItem into mItems, kept sorted by due time, starts threads while
 * queued items outnumber idle threads and MaxThreads allows, then pulses mSync. Each thread loops
 * through WaitForItem, which under mSync takes the first due item and counts the thread active,
 * then runs the item outside the lock and counts itself idle again. The lists and counters are
 * shared under mSync, and each limit setter pulses it so waiting threads re-check their limits and
 * timeouts.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace EvveVex.Executive.RuntimeSupport
{
    /// <summary>
    /// An asynchronous operation that can be cancelled before it starts.
    /// </summary>
    public interface ICancelableAsyncResult : IAsyncResult
    {
        /// <summary>
        /// Cancels the operation if it has not started; returns true if it was cancelled.
        /// </summary>
        bool Cancel();
    }

    /// <summary>
    /// The engine of <see cref="CustomThreadPool"/>: between MinThreads and MaxThreads background
    /// threads run the queued items in order of their due time; a thread idle for MaxIdleTime ms
    /// ends while more than MinThreads are left.
    /// </summary>
    internal class InternalThreadPool : IDisposable
    {
        /// <summary>
        /// Source under which failures of work items and their callbacks are logged.
        /// </summary>
        private static readonly LogSource LOG_SOURCE = new LogSource("CustomThreadPool", LogSourceType.Utility, "CustomThreadPool");

        /// <summary>
        /// Guards mItems, mThreads, mActiveThreads and mThreadCounter, and is the monitor idle
        /// threads wait on and are pulsed through.
        /// </summary>
        private readonly object mSync = new object();
        /// <summary>
        /// Sorted by DueTime ascending, so the head is the next item to become due.
        /// </summary>
        private readonly List<WorkItem> mItems = new List<WorkItem>();
        /// <summary>
        /// Threads started and not yet ended; a thread removes itself when it leaves WaitForItem
        /// or, on an exception, in ThreadLoop's finally.
        /// </summary>
        private readonly List<Thread> mThreads = new List<Thread>();
        private readonly ThreadPriority mPriority;
        /// <summary>
        /// mActiveThreads counts threads between taking an item and finishing it; mThreadCounter
        /// only grows and numbers thread names. The constructor clamps the limits, while the
        /// setters store them as given.
        /// </summary>
        private int mMinThreads, mMaxThreads, mMaxIdleTime, mActiveThreads, mThreadCounter;
        /// <summary>
        /// Volatile so QueueWorkItemAfter can read it without taking the lock.
        /// </summary>
        private volatile bool mShutdown;

        public InternalThreadPool(string name, ThreadPriority priority, int minThreads, int maxThreads, int maxIdleTime)
        {
            Name = name;
            mPriority = priority;
            // At least one thread may run, and the minimum lies between zero and the maximum:
            // minThreads 5 with maxThreads 2 gives a minimum of 2, and maxThreads 0 gives a
            // maximum of 1.
            mMaxThreads = Math.Max(1, maxThreads);
            mMinThreads = Math.Min(Math.Max(0, minThreads), mMaxThreads);
            mMaxIdleTime = maxIdleTime;
            lock (mSync)
            {
                // StartThread needs mSync held, so the minimum threads start under the lock.
                while (mThreads.Count < mMinThreads)
                    StartThread();
            }
        }

        public string Name { get; }

        public int MinThreads
        {
            get { return mMinThreads; }
            // Starts threads up to the smaller of the new minimum and MaxThreads; the pulse lets
            // idle threads that waited without a timeout recompute one when the minimum is
            // lowered.
            set { lock (mSync) { mMinThreads = value; while (mThreads.Count < Math.Min(mMinThreads, mMaxThreads)) StartThread(); Monitor.PulseAll(mSync); } }
        }

        public int MaxThreads
        {
            get { return mMaxThreads; }
            // Raising the maximum starts no thread by itself; new threads come with later queued
            // items. After lowering it, idle threads find too many threads in WaitForItem and end.
            set { lock (mSync) { mMaxThreads = value; Monitor.PulseAll(mSync); } }
        }

        public int MaxIdleTime
        {
            get { return mMaxIdleTime; }
            // The pulse makes waiting threads recompute their remaining idle time.
            set { lock (mSync) { mMaxIdleTime = value; Monitor.PulseAll(mSync); } }
        }

        /// <summary>
        /// Once set, threads end after their current item and queued items are not run.
        /// </summary>
        public bool Shutdown
        {
            get { return mShutdown; }
            // Set before the pulse, so each woken thread sees the flag and leaves its wait loop.
            set { mShutdown = value; lock (mSync) Monitor.PulseAll(mSync); }
        }

        public void SetThreadsNumber(int numThreads)
        {
            lock (mSync)
            {
                // The maximum is set first so the MinThreads setter, which re-enters mSync, starts
                // threads up to numThreads: with one thread and numThreads 4, three threads are
                // started.
                mMaxThreads = numThreads;
                MinThreads = numThreads;
            }
        }

        public int GetActiveThreads() { lock (mSync) return mActiveThreads; }

        public int GetTotalThreads() { lock (mSync) return mThreads.Count; }

        /// <summary>
        /// Threads started and not running an item, including ones about to end.
        /// </summary>
        public int GetReadyThreads() { lock (mSync) return mThreads.Count - mActiveThreads; }

        /// <summary>
        /// These overloads pass a null state or callback and a delay of 0 to the full
        /// QueueWorkItemAfter.
        /// </summary>
        public ICancelableAsyncResult QueueWorkItem(Delegate target, object[] parameters) => QueueWorkItemAfter(target, parameters, null, null, 0);

        public ICancelableAsyncResult QueueWorkItem(Delegate target, object[] parameters, AsyncCallback callback) => QueueWorkItemAfter(target, parameters, null, callback, 0);

        public ICancelableAsyncResult QueueWorkItem(Delegate target, object[] parameters, object state, AsyncCallback callback) => QueueWorkItemAfter(target, parameters, state, callback, 0);

        public ICancelableAsyncResult QueueWorkItemAfter(Delegate target, object[] parameters, long executeAfterMillis) => QueueWorkItemAfter(target, parameters, null, null, executeAfterMillis);

        public ICancelableAsyncResult QueueWorkItemAfter(Delegate target, object[] parameters, AsyncCallback callback, long executeAfterMillis) => QueueWorkItemAfter(target, parameters, null, callback, executeAfterMillis);

        /// <summary>
        /// Queues target(parameters) to run after executeAfterMillis ms; callback gets the result
        /// object when it has run.
        /// </summary>
        public ICancelableAsyncResult QueueWorkItemAfter(Delegate target, object[] parameters, object state, AsyncCallback callback, long executeAfterMillis)
        {
            if (target == null)
                throw new ArgumentNullException(nameof(target));
            // After shutdown no item is queued; the exception names the pool.
            if (mShutdown)
                throw new ObjectDisposedException(Name ?? nameof(CustomThreadPool));

            // A negative delay counts as 0, so the item is due at once.
            var item = new WorkItem(target, parameters, state, callback, DateTime.UtcNow.AddMilliseconds(Math.Max(0, executeAfterMillis)));
            lock (mSync)
            {
                // Items stay ordered by due time; equal times keep their queueing order.
                int index = mItems.FindLastIndex(i => i.DueTime <= item.DueTime) + 1;
                // FindLastIndex gives -1 when every queued item is due later, so the new item goes
                // first. With due times 10, 20, 20, 30 and a new 20, the last match is at 2 and
                // the item goes to index 3, after both earlier 20s.
                mItems.Insert(index, item);
                // A thread just started is idle until it takes an item.
                while (mItems.Count > mThreads.Count - mActiveThreads && mThreads.Count < mMaxThreads)
                    StartThread();
                // With three queued items, one idle thread and MaxThreads 4, the loop above starts
                // two threads. The pulse wakes idle threads to take the item, or to shorten their
                // wait if it is due before the old head.
                Monitor.PulseAll(mSync);
            }
            // The WorkItem is the handle; Cancel on it succeeds only until a thread starts it.
            return item;
        }

        public void Dispose()
        {
            Thread[] threads;
            lock (mSync)
            {
                // Under the lock, so no thread takes a cleared item after shutdown is set.
                mShutdown = true;
                mItems.Clear();
                // A copy, because ending threads remove themselves from mThreads while the joins
                // run.
                threads = mThreads.ToArray();
                Monitor.PulseAll(mSync);
            }
            // Joins outside the lock, since each ending thread needs mSync to leave; the current
            // thread is skipped so Dispose called from a work item does not wait for itself.
            foreach (var thread in threads)
                if (thread != Thread.CurrentThread)
                    thread.Join();
        }

        // Caller holds mSync.
        private void StartThread()
        {
            // Background threads do not keep the process alive.
            var thread = new Thread(ThreadLoop) { IsBackground = true, Priority = mPriority };
            thread.Name = (Name ?? nameof(CustomThreadPool)) + " #" + (++mThreadCounter);
            // Added before it starts, so the loop in QueueWorkItemAfter counts it as an idle
            // thread at once.
            mThreads.Add(thread);
            thread.Start();
        }

        private void ThreadLoop()
        {
            try
            {
                WorkItem item;
                // WaitForItem has already counted the thread active, so it is counted idle again
                // once the item has run.
                while ((item = WaitForItem()) != null)
                {
                    item.Execute();
                    lock (mSync) mActiveThreads--;
                }
            }
            finally
            {
                // Matters when the loop ends by an exception; after a normal exit the thread has
                // already removed itself, and List.Remove then finds nothing.
                lock (mSync) mThreads.Remove(Thread.CurrentThread);
            }
        }

        /// <summary>
        /// The next due item, or null when this thread is to end.
        /// </summary>
        private WorkItem WaitForItem()
        {
            // Taken once per call, so wakeups that found nothing do not reset the idle time; it
            // restarts after each item.
            DateTime idleSince = DateTime.UtcNow;
            lock (mSync)
            {
                // A thread also leaves when there are more threads than MaxThreads (at least one);
                // each leaver removes itself, so the count drops until it fits.
                while (!mShutdown && mThreads.Count <= Math.Max(mMaxThreads, 1))
                {
                    // Cancelled items are dropped here so they never hold the head or reach
                    // Execute.
                    mItems.RemoveAll(i => i.IsCanceled);
                    DateTime now = DateTime.UtcNow;
                    if (mItems.Count > 0 && mItems[0].DueTime <= now)
                    {
                        WorkItem item = mItems[0];
                        mItems.RemoveAt(0);
                        // Counted before the lock is released, so QueueWorkItemAfter and
                        // GetReadyThreads see the thread as busy.
                        mActiveThreads++;
                        return item;
                    }

                    // With MaxIdleTime 60000 and 45 s waited, 15 s are left.
                    TimeSpan idleLeft = idleSince.AddMilliseconds(mMaxIdleTime) - now;
                    // A thread ends only with an empty queue, its idle time spent and more threads
                    // than the minimum; items not yet due keep it waiting.
                    if (mItems.Count == 0 && idleLeft <= TimeSpan.Zero && mThreads.Count > mMinThreads)
                        break;

                    // With items queued the thread sleeps until the head is due, otherwise until
                    // its idle time runs out.
                    TimeSpan wait = mItems.Count > 0 ? mItems[0].DueTime - now : idleLeft;
                    if (mItems.Count == 0 && mThreads.Count <= mMinThreads)
                        wait = Timeout.InfiniteTimeSpan;
                    // Monitor.Wait rejects negative timeouts other than Timeout.InfiniteTimeSpan,
                    // so an overdue head or spent idle time waits zero and loops again.
                    Monitor.Wait(mSync, wait < TimeSpan.Zero && wait != Timeout.InfiniteTimeSpan ? TimeSpan.Zero : wait);
                }

                // Leaves the list here, so threads that check after this one see the new count.
                mThreads.Remove(Thread.CurrentThread);
                return null;
            }
        }

        /// <summary>
        /// The queued call and its handle. mState moves only by compare-exchange from 0, so of
        /// Cancel and Execute exactly one wins.
        /// </summary>
        private sealed class WorkItem : ICancelableAsyncResult
        {
            private readonly Delegate mTarget;
            private readonly object[] mParameters;
            private readonly AsyncCallback mCallback;
            /// <summary>
            /// Set when the item is cancelled or has run, before the callback is called.
            /// </summary>
            private readonly ManualResetEvent mDone = new ManualResetEvent(false);
            private int mState; // 0 queued, 1 running, 2 cancelled

            public WorkItem(Delegate target, object[] parameters, object state, AsyncCallback callback, DateTime dueTime)
            {
                mTarget = target;
                mParameters = parameters;
                AsyncState = state;
                mCallback = callback;
                DueTime = dueTime;
            }

            public DateTime DueTime { get; }
            public object AsyncState { get; }
            public WaitHandle AsyncWaitHandle => mDone;
            public bool CompletedSynchronously => false;
            public bool IsCompleted { get; private set; }
            public bool IsCanceled => mState == 2;

            public bool Cancel()
            {
                // Fails once the item is running, has run or was cancelled; mState stays 1 after a
                // run, so a finished item cannot be cancelled.
                if (Interlocked.CompareExchange(ref mState, 2, 0) != 0)
                    return false;
                // A cancelled item counts as completed, but its callback is never invoked.
                IsCompleted = true;
                mDone.Set();
                return true;
            }

            public void Execute()
            {
                // A cancelled item is not run.
                if (Interlocked.CompareExchange(ref mState, 1, 0) != 0)
                    return;
                try
                {
                    // DynamicInvoke wraps exceptions of the target in a TargetInvocationException,
                    // unwrapped below through InnerException; errors of the call itself, such as a
                    // wrong argument count, have no inner exception and are logged as they are.
                    mTarget.DynamicInvoke(mParameters);
                }
                catch (Exception ex)
                {
                    Logger.LogError(LOG_SOURCE, "Work item failed", ex.InnerException ?? ex);
                }
                // Marked completed even when the target failed; its return value is not kept.
                IsCompleted = true;
                mDone.Set();
                try
                {
                    // Runs on the pool thread; its failures are logged and do not end the thread.
                    mCallback?.Invoke(this);
                }
                catch (Exception ex)
                {
                    Logger.LogError(LOG_SOURCE, "Work item callback failed", ex);
                }
            }
        }
    }
}

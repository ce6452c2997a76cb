using System.Threading;
using EvveVex.Executive.RuntimeSupport;
using System;

namespace EvveVex.Executive.RuntimeSupport
{
    /// <summary>
    /// This is a custom thead pool class. The purpose is to be able to timeout idle threads.
    /// When this class is instantiated, it assigns a number of threads (maxThreads) to the
    /// pool. All threads within this pool will vanish if idle for maxIdleTime milliseconds.
    /// This will maintain a low overhead in the event that worker threads are created and
    /// destroyed in large numbers during uneven periods of time. Although this breaks from
    /// the standrad implementation of thread pools, this would be beneficial within servers
    /// and/or services that inherently have varied workloads over the course of operation.
    /// </summary>
    public class CustomThreadPool : IDisposable
    {
        /// <summary>
        /// Defaults for the parameterless and name-only constructors; DEFAULT_IDLE_TIME is in
        /// milliseconds, 2 * 60 * 1000 = 120000.
        /// </summary>
        public const int DEFAULT_MIN_THREADS = 2;
        public const int DEFAULT_MAX_THREADS = 10;
        public const int DEFAULT_IDLE_TIME = 2 * 60 * 1000;     // 2 minutes
        public const ThreadPriority DEFAULT_THREAD_PRIORITY = ThreadPriority.Normal;

        /// <summary>
        /// Every member forwards to this inner pool; this class adds only constructor defaults and
        /// disposal.
        /// </summary>
        private readonly InternalThreadPool mThreadPool;


        /// <summary>
        /// Unnamed pool at normal priority; maxIdleTime is the idle time in milliseconds.
        /// </summary>
        public CustomThreadPool(int minThreads, int maxThreads, int maxIdleTime)
            : this(null, ThreadPriority.Normal, minThreads, maxThreads, maxIdleTime)
        {
        }

        /// <summary>
        /// idleTime here plays the same role as maxIdleTime in the unnamed overload.
        /// </summary>
        public CustomThreadPool(string name, int minThreads, int maxThreads, int idleTime)
            : this(name, ThreadPriority.Normal, minThreads, maxThreads, idleTime)
        {
        }

        /// <summary>
        /// The only constructor that builds the inner pool; every other overload chains here,
        /// passing a null name and ThreadPriority.Normal when none is given.
        /// </summary>
        public CustomThreadPool(string name, ThreadPriority threadPriority, int minThreads, int maxThreads, int idleTime)
        {
            mThreadPool = new InternalThreadPool(name, threadPriority, minThreads, maxThreads, idleTime);
        }

        /// <summary>
        /// Constructs the thread pool with default properties
        /// </summary>
        public CustomThreadPool()
            : this(null, ThreadPriority.Normal, 
            DEFAULT_MIN_THREADS, DEFAULT_MAX_THREADS, DEFAULT_IDLE_TIME)
        {
        }

        /// <summary>
        /// Named pool with the defaults: at least 2 threads, at most 10, idle time 120000 ms.
        /// </summary>
        public CustomThreadPool(string name)
            : this(name, ThreadPriority.Normal,
            DEFAULT_MIN_THREADS, DEFAULT_MAX_THREADS, DEFAULT_IDLE_TIME)
        {
        }

        /// <summary>
        /// Fixed size: min and max are both numThreads, so new CustomThreadPool(4) asks for 4 and 4
        /// with the default idle time.
        /// </summary>
        public CustomThreadPool(int numThreads)
            : this(null, ThreadPriority.Normal, numThreads, numThreads, DEFAULT_IDLE_TIME)
        {
        }

        public CustomThreadPool(string name, int numThreads)
            : this(name, ThreadPriority.Normal, numThreads, numThreads, DEFAULT_IDLE_TIME)
        {
        }

        /// <summary>
        /// The minimum amount of threads allotted to the thread pool
        /// </summary>
        public int MinThreads
        {
            // No validation here; the value goes straight to the inner pool, as do MaxThreads and
            // MaxIdleTime.
            get { return mThreadPool.MinThreads; }
            set { mThreadPool.MinThreads = value; }
        }

        /// <summary>
        /// The maximum amount of thread allotted to the thread pool
        /// </summary>
        public int MaxThreads
        {
            get { return mThreadPool.MaxThreads; }
            set { mThreadPool.MaxThreads = value; }
        }

        /// <summary>
        /// The amount of time (in milliseconds) a thread may be idle
        /// before it is destroyed
        /// </summary>
        public int MaxIdleTime
        {
            get { return mThreadPool.MaxIdleTime; }
            set { mThreadPool.MaxIdleTime = value; }
        }

        /// <summary>
        /// The name of the current instance of the custom thread pool.
        /// </summary>
        public string Name
        {
            // Set only at construction; null for the overloads that take no name.
            get { return mThreadPool.Name; }
        }

        /// <summary>
        /// Change the min and max number of threads for the pool.
        /// </summary>
        /// <param name="numThreads">Number of threads to have</param>
        public void SetThreadsNumber(int numThreads)
        {
            mThreadPool.SetThreadsNumber(numThreads);
        }

        /// <summary>
        /// Each count is a separate read from the inner pool, so values from two calls may not
        /// describe the same moment.
        /// </summary>
        public int GetActiveThreads()
        {
            return mThreadPool.GetActiveThreads();
        }

        public int GetTotalThreads()
        {
            return mThreadPool.GetTotalThreads();
        }

        public int GetReadyThreads()
        {
            return mThreadPool.GetReadyThreads();
        }

        /// <summary>
        /// Adds a work item to the queue
        /// </summary>
        /// <param name="target">A system callback.</param>
        /// <param name="parameters">Parameters to be passed to the target delegate.</param>
        public void QueueWorkItem(Delegate target, object[] parameters)
        {
            // The parameters array is passed through as given, unlike the WaitCallback overloads,
            // which build it.
            mThreadPool.QueueWorkItem(target, parameters);
        }

        /// <summary>
        /// Adds a work item to the queue
        /// </summary>
        /// <param name="target">A system callback.</param>
        /// <param name="parameters">Parameters to be passed to the target delegate.</param>
        public ICancelableAsyncResult QueueWorkItem(Delegate target, object[] parameters, AsyncCallback callback)
        {
            return mThreadPool.QueueWorkItem(target, parameters, callback);
        }

        /// <summary>
        /// Adds a work item to the queue
        /// </summary>
        /// <param name="target">A system callback.</param>
        /// <param name="parameters">Parameters to be passed to the target delegate.</param>
        public ICancelableAsyncResult QueueWorkItem(Delegate target, object[] parameters, object state, AsyncCallback callback)
        {
            return mThreadPool.QueueWorkItem(target, parameters, state, callback);
        }

        /// <summary>
        /// Adds a work item to the queue
        /// </summary>
        /// <param name="target">A system callback. Usually a delegate or lambda function.</param>
        public void QueueWorkItem(WaitCallback target)
        {
            // WaitCallback takes one argument, so the state is wrapped in a one-element array;
            // overloads without state pass a single null rather than an empty array.
            mThreadPool.QueueWorkItem(target, new[] { null as object });
        }

        /// <summary>
        /// Adds a work item to the queue
        /// </summary>
        /// <param name="target">A system callback. Usually a delegate or lambda function.</param>
        /// <param name="waitCallbackState">Parameters to be passed to the target delegate.</param>
        public void QueueWorkItem(WaitCallback target, object waitCallbackState)
        {
            mThreadPool.QueueWorkItem(target, new object[] { waitCallbackState });
        }

        /// <summary>
        /// Adds a work item to the queue
        /// </summary>
        /// <param name="target">A system callback. Usually a delegate or lambda function.</param>
        public ICancelableAsyncResult QueueWorkItem(WaitCallback target, AsyncCallback callback)
        {
            return mThreadPool.QueueWorkItem(target, new[] { null as object }, callback);
        }

        /// <summary>
        /// Adds a work item to the queue
        /// </summary>
        /// <param name="target">A system callback. Usually a delegate or lambda function.</param>
        /// <param name="waitCallbackState">Parameters to be passed to the target delegate.</param>
        public ICancelableAsyncResult QueueWorkItem(WaitCallback target, object waitCallbackState, AsyncCallback callback)
        {
            return mThreadPool.QueueWorkItem(target, new object[] { waitCallbackState }, callback);
        }

        /// <summary>
        /// Adds a work item to the queue that will not be executed until a specified time has passed
        /// </summary>
        /// <param name="target">A system callback. Usually a delegate or lambda function.</param>
        /// <param name="parameters">Parameters to be passed to the target delegate.</param>
        /// <param name="executeAfterMillis">Amount of milliseconds to wait before executing the provided callback. Must be greater than 0.</param>
        public void QueueWorkItemAfter(Delegate target, object[] parameters, long executeAfterMillis)
        {
            // In every delayed overload the delay comes last, after the callback and state, and is
            // passed on unchanged.
            mThreadPool.QueueWorkItemAfter(target, parameters, executeAfterMillis);
        }

        /// <summary>
        /// Adds a work item to the queue that will not be executed until a specified time has passed
        /// </summary>
        /// <param name="target">A system callback. Usually a delegate or lambda function.</param>
        /// <param name="parameters">Parameters to be passed to the target delegate.</param>
        /// <param name="executeAfterMillis">Amount of milliseconds to wait before executing the provided callback. Must be greater than 0.</param>
        public ICancelableAsyncResult QueueWorkItemAfter(Delegate target, object[] parameters, AsyncCallback callback, long executeAfterMillis)
        {
            return mThreadPool.QueueWorkItemAfter(target, parameters, callback, executeAfterMillis);
        }

        /// <summary>
        /// Adds a work item to the queue that will not be executed until a specified time has passed
        /// </summary>
        /// <param name="target">A system callback. Usually a delegate or lambda function.</param>
        /// <param name="parameters">Parameters to be passed to the target delegate.</param>
        /// <param name="executeAfterMillis">Amount of milliseconds to wait before executing the provided callback. Must be greater than 0.</param>
        public ICancelableAsyncResult QueueWorkItemAfter(Delegate target, object[] parameters, object state, AsyncCallback callback, long executeAfterMillis)
        {
            return mThreadPool.QueueWorkItemAfter(target, parameters, state, callback, executeAfterMillis);
        }

        /// <summary>
        /// Adds a work item to the queue that will not be executed until a specified time has passed
        /// </summary>
        /// <param name="target">A system callback. Usually a delegate or lambda function.</param>
        /// <param name="executeAfterMillis">Amount of milliseconds to wait before executing the provided callback. Must be greater than 0.</param>
        public void QueueWorkItemAfter(WaitCallback target, long executeAfterMillis)
        {
            mThreadPool.QueueWorkItemAfter(target, new[] { null as object }, executeAfterMillis);
        }

        /// <summary>
        /// Adds a work item to the queue that will not be executed until a specified time has passed
        /// </summary>
        /// <param name="target">A system callback. Usually a delegate or lambda function.</param>
        /// <param name="waitCallbackState">Parameters to be passed to the target delegate.</param>
        /// <param name="executeAfterMillis">Amount of milliseconds to wait before executing the provided callback. Must be greater than 0.</param>
        public void QueueWorkItemAfter(WaitCallback target, object waitCallbackState, long executeAfterMillis)
        {
            mThreadPool.QueueWorkItemAfter(target, new object[] { waitCallbackState }, executeAfterMillis);
        }

        /// <summary>
        /// Adds a work item to the queue that will not be executed until a specified time has passed
        /// </summary>
        /// <param name="target">A system callback. Usually a delegate or lambda function.</param>
        /// <param name="executeAfterMillis">Amount of milliseconds to wait before executing the provided callback. Must be greater than 0.</param>
        public ICancelableAsyncResult QueueWorkItemAfter(WaitCallback target, AsyncCallback callback, long executeAfterMillis)
        {
            return mThreadPool.QueueWorkItemAfter(target, new[] { null as object }, callback, executeAfterMillis);
        }

        /// <summary>
        /// Adds a work item to the queue that will not be executed until a specified time has passed
        /// </summary>
        /// <param name="target">A system callback. Usually a delegate or lambda function.</param>
        /// <param name="waitCallbackState">Parameters to be passed to the target delegate.</param>
        /// <param name="executeAfterMillis">Amount of milliseconds to wait before executing the provided callback. Must be greater than 0.</param>
        public ICancelableAsyncResult QueueWorkItemAfter(WaitCallback target, object waitCallbackState, AsyncCallback callback, long executeAfterMillis)
        {
            return mThreadPool.QueueWorkItemAfter(target, new object[] { waitCallbackState }, callback, executeAfterMillis);
        }

        /// <summary>
        /// Used for removing threads from the thread pool.
        /// </summary>
        ~CustomThreadPool()
        {
            // Passes false, so the finalizer only sets the Shutdown flag; the inner pool is
            // disposed only by an explicit Dispose.
            Dispose(false);
        }

        public void Dispose()
        {
            // The finalizer stays registered after Dispose, so Shutdown is set a second time when
            // it runs; that repeat must stay harmless.
            Dispose(true);
        }

        /// <summary>
        /// Public, so a caller can pass false to raise the shutdown flag without disposing the
        /// inner pool.
        /// </summary>
        public void Dispose(bool disposing)
        {
            // Shutdown is set on both paths, and before the inner pool is disposed.
            mThreadPool.Shutdown = true;
            if (disposing)
            {
                mThreadPool.Dispose();
            }
        }
    }
}

/*
 * Wraps a SmartLock with a 2.5-minute timeout so that one thread at a time owns the context. It
 * records which thread and which ContextLock hold the lock and how deeply entries are nested. Lock
 * and TryEnter first warn if the lock is already timed out, capture the caller's stack text as the
 * source line, enter, then set the owner fields. Unlock unwinds the count and clears those fields
 * on the last exit. Post, AwaitAction and AwaitFunc hand work to a
 * SingleThreadSynchronizationContext created for this instance.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;

namespace EvveVex.Executive.RuntimeSupport
{
    /// <summary>
    /// 
    /// Provides facility to perform non-blocking wait on task/async method completion
    /// while synchronizing all continuation execution via a given lock.
    /// 
    /// </summary>
    public class ContextLock : ILockable, IAsyncExecutionScheduler, IDisposable
    {
        /// <summary>
        /// 1 + 1 + 0.5 minutes gives a 2.5-minute timeout.
        /// </summary>
        private readonly SmartLock mLock = new SmartLock(TimeSpan.FromMinutes(1 + 1 + 0.5), nameof(mLock));

        #region Static fields

        /// <summary>
        /// Thread-static: each thread sees the ContextLock it last entered, and null after its
        /// outermost Unlock.
        /// </summary>
        [ThreadStatic]
        private static ContextLock sThreadContext;
        /// <summary>
        /// Static and shared by every ContextLock instance; Dispose on any instance resets it to
        /// zero.
        /// </summary>
        private static int sLockContention;

        #endregion

        #region Instance fields      

        private readonly SingleThreadSynchronizationContext mSyncContext;

        /// <summary>
        /// Nesting depth of the current owner; it changes only while mLock is held.
        /// </summary>
        private int mLockCount;
        /// <summary>
        /// Increments on every successful entry, nested ones included.
        /// </summary>
        private int mIteration;
        private Thread mThread;

        private const int MAX_FRAME_DEPTH = 10;
        /// <summary>
        /// Stack index read by GetCallingStackFrame, where frame 0 is that method itself.
        /// </summary>
        private const int CALLING_FRAME_DEPTH = 4;

        #endregion

        #region Factory management

        public ContextLock()
        {
            mSyncContext = new SingleThreadSynchronizationContext(this);
        }

        public void Dispose()
        {
            sLockContention = 0;
            mSyncContext.Dispose();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the number of threads that are currently waiting to take on context lock.
        /// </summary>
        /// <remarks>
        /// NOTE:
        ///     I know, it is not accurate, since in fact, it shows how many <see cref="ILockable.Lock"/> function calls are currently in progress.
        ///     However, the number of actually simultaneous waiting is likely to be the same in most circumstances.           
        /// </remarks>
        public static int LockContention => sLockContention;

        #endregion

        #region Implementation
        private string GetLockSource()
        {
            // Starts null; the first += turns it into a string.
            string lockingPoint = null;
            StackTrace stackTrace = new StackTrace();
            int currDepth = 0;

            foreach (StackFrame frame in stackTrace.GetFrames())
            {
                // Stops after frames 0 through 10, so at most 11 lines are written.
                if (currDepth > MAX_FRAME_DEPTH) break;

                string frameInfo = string.Empty;

                // Frames with a file name show file and line, and the rest fall back to the
                // declaring type and method. A frame with neither still adds an empty line.
                if (frame.GetFileName() != null)
                {
                    frameInfo = string.Format("     File: {0} ({1})", frame.GetFileName(), frame.GetFileLineNumber());
                }
                else if (frame.GetMethod() != null)
                {
                    MethodBase method = frame.GetMethod();
                    frameInfo = string.Format("     Class: {0}, method [{1}]", method.DeclaringType, method);
                }

                lockingPoint += frameInfo + "\n";

                currDepth++;
            }

            return lockingPoint;
        }

        public string GetCallingStackFrame()
        {
            StackTrace stackTrace = new StackTrace();
            int currDepth = 0;

            StackFrame[] frames = stackTrace.GetFrames();
            string frameInfo = string.Empty;

            foreach (StackFrame frame in frames)
            {
                // Only the frame at index 4 is examined; if it has neither a file name nor a
                // method, nothing else matches and the result is empty. Example: called through
                // Lock without inlining, the frames are this method, LogLockTimeoutMessage, Lock,
                // Lock's caller, and index 4 is that caller's caller.
                if (currDepth == CALLING_FRAME_DEPTH)
                {
                    if (frame.GetFileName() != null)
                    {
                        frameInfo = string.Format("File: {0} line {1}", frame.GetFileName(), frame.GetFileLineNumber());
                        break;
                    }
                    else if (frame.GetMethod() != null)
                    {
                        MethodBase method = frame.GetMethod();
                        frameInfo = string.Format("Class: {0}, method [{1}]", method.DeclaringType, method);
                        break;
                    }
                }

                currDepth++;
            }

            return frameInfo;
        }

        public void LogLockTimeoutMessage()
        {
            // No warning is logged unless the lock is currently timed out.
            if (!mLock.IsTimedOut()) return;

            string level1 = mLock.HeldByCurrentThread() ?
                    string.Format("Attempting to acquire the ContextLock at - {0}, it is held by the CURRENT thread but is timed out.\n", GetCallingStackFrame()):
                    string.Format("Attempting to acquire the ContextLock at - {0}, it is held by a DIFFERENT thread and is timed out.\n", GetCallingStackFrame());            
            string level2 = level1 + mLock.GetLockTimeoutMessage();
            Logger.LogWarning(new LogSource(), level2);
        }
        #endregion
        #region ILockable Members

        public void Lock(string lockContextInfo = null)
        {
            // The warning is logged before the contention increment and before blocking. It says
            // whether the timed-out lock is held by this thread or another.
            LogLockTimeoutMessage();
            Interlocked.Increment(ref sLockContention);
            // A non-empty lockContextInfo goes on its own indented line above the stack lines.
            string sourceLine = lockContextInfo.IsNullOrEmpty() ? GetLockSource() : string.Format("     {0}\n{1}", lockContextInfo, GetLockSource());
           
            // Blocks until entered; the owner fields below are set only after that.
            mLock.Enter(sourceLine);

            sThreadContext = this;
            mThread = Thread.CurrentThread;

            // Example: an outer Lock raises the counter to 1 and keeps it there until the last
            // Unlock. A nested Lock raises it to 2, sees mLockCount already at 1, and drops it
            // back to 1. Each holder therefore counts once.
            if (mLockCount++ > 0)
                Interlocked.Decrement(ref sLockContention);

            mIteration++;
        }

        public bool TryEnter(int timeout, bool throwOnTimeout = false)
        {
            LogLockTimeoutMessage();
            Interlocked.Increment(ref sLockContention);

            // No caller text is passed here, unlike in Lock.
            bool result = mLock.TryEnter(timeout, GetLockSource());

            if (!result)
                Interlocked.Decrement(ref sLockContention);

            // The counter was already restored above, so a timed-out TryEnter leaves contention
            // unchanged whether or not it throws.
            if (!result & throwOnTimeout)
            {
                throw new InvalidObjectStateException($"Timed out acquiring context lock - calling thread id {Thread.CurrentThread.ManagedThreadId} \n{mLock.GetLockTimeoutMessage()}");
            }

            if (result)
            {
                if (mLockCount++ > 0)
                    Interlocked.Decrement(ref sLockContention);

                sThreadContext = this;
                mThread = Thread.CurrentThread;

                mIteration++;
            }

            return result;
        }

        public void Unlock()
        {
            // Only the outermost Unlock releases the contention slot and clears the owner fields.
            // Clearing them before mLock.Exit keeps this thread from overwriting the fields of the
            // next owner.
            if (--mLockCount == 0)
            {
                Interlocked.Decrement(ref sLockContention);

                sThreadContext = null;
                mThread = null;
            }

            mLock.Exit();
        }

        public void Post(SendOrPostCallback callback, object state)
        {
            mSyncContext.Post(callback, state);
        }

        public void AwaitAction(Action action)
        {
            mSyncContext.AwaitAction(action);
        }

        public TResult AwaitFunc<TResult>(Func<TResult> func)
        {
            return mSyncContext.AwaitFunc(func);
        }

        /// <summary>
        /// True while any thread holds the lock, whereas Locked is true only on the owning thread.
        /// </summary>
        public bool IsLockHeld => mLockCount > 0;

        public bool Locked => mThread == Thread.CurrentThread;

        public int Iteration => mIteration;

        public Thread Thread => mThread;

        public static ContextLock Current => sThreadContext;

        #endregion

    }
}

/*
 * Gives each managed thread that reaches it one wrapper, created lazily in thread-static storage
 * and registered with ConcurrencyMonitor at construction. The wrapper carries a sequential Id, the
 * OS thread id, and an immutable ThreadEntryState holding the id of the lock the thread waits on,
 * or -1. ConcurrencyMonitor forwards lock events here. An enter timeout marks the thread as
 * waiting on that lock, and the other events clear the mark. GetLockStateSnapshot reads these
 * states to build the wait graph.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;

namespace EvveVex.Executive.RuntimeSupport
{
    /// <summary>
    /// Managed thread wrapper.
    /// Simply encpsulates thread specific information, i.e. the thread that's described by this instance of the class.
    /// </summary>
    internal class ManagedThreadWrapper
    {
        [ThreadStatic]
        private static ManagedThreadWrapper sPerThreadInstance;
        /// <summary>
        /// Ids start at 1, because Interlocked.Increment returns the incremented value.
        /// </summary>
        private static long sThreadCounter;

        public readonly Thread TheThread;
        public readonly long Id;
        public readonly uint WindowsThreadId;

        /// <summary>
        /// Replaced with a new object on each change rather than mutated, so a reader on another
        /// thread sees either the old or the new WaitsOnLockId.
        /// </summary>
        private ThreadEntryState mState;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ManagedThreadWrapper(Thread theThread, int callDepth)
        {
            TheThread = theThread;
            // GetCurrentThreadId reports the thread running the constructor. That is the wrapped
            // thread, since construction happens only in GetThreadStaticInstance. Other platforms
            // use the managed id instead.
            WindowsThreadId = Environment.OSVersion.Platform == PlatformID.Win32NT ? GetCurrentThreadId() : (uint)theThread.ManagedThreadId;
            Id = Interlocked.Increment(ref sThreadCounter);
            mState = new ThreadEntryState();

            ConcurrencyMonitor.ThreadRegister(this, callDepth + 1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ManagedThreadWrapper GetThreadStaticInstance()
        {
            // Each thread builds its own instance on its first call; later calls on that thread
            // return the same one.
            return sPerThreadInstance ?? (sPerThreadInstance = new ManagedThreadWrapper(Thread.CurrentThread, 0));
        }

        public static long CurrentThreadId
        {
            get { return GetThreadStaticInstance().Id; }
        }

        public ThreadEntryState GetState()
        {
            return mState;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnLockEnterTimedOut(SmartLockBase theLock, int callDepth)
        {
            AssertNotWaitingOnDifferentLock(theLock);

            // After a timed-out enter, the thread is recorded as waiting on theLock until a later
            // taken, released or wait-exit event clears it.
            mState = new ThreadEntryState(theLock);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnLockTaken(SmartLockBase theLock, int callDepth)
        {
            AssertNotWaitingOnDifferentLock(theLock);
            mState = new ThreadEntryState((SmartLockBase)null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnLockReleased(SmartLockBase theLock, int callDepth)
        {
            AssertNotWaitingOnDifferentLock(theLock);
            mState = new ThreadEntryState((SmartLockBase)null);
        }

        public void OnLockWaitExitted(SmartLockBase theLock, int callDepth)
        {
            AssertNotWaitingOnDifferentLock(theLock);
            mState = new ThreadEntryState((SmartLockBase)null);
        }

        private void AssertNotWaitingOnDifferentLock(SmartLockBase theLock)
        {
            if (mState.WaitsOnLockId != theLock.Id && mState.WaitsOnLockId != -1)
            {
                mState = new ThreadEntryState((SmartLockBase)null);
            }
        }

        public override string ToString()
        {
            return string.Format("ThreadId_{0} [ManagedThreadId_{1}]", Id, TheThread.ManagedThreadId);
        }

        [DllImport("kernel32.dll")]
        public static extern uint GetCurrentThreadId();

        internal class ThreadEntryState
        {
            public readonly long WaitsOnLockId;

            public ThreadEntryState(SmartLockBase waitsOn)
            {
                // -1 marks no awaited lock, which is how DeadlockChecker and GetLockStateSnapshot
                // read it.
                WaitsOnLockId = waitsOn == null ? -1 : waitsOn.Id;
            }

            public ThreadEntryState()
            {
                WaitsOnLockId = -1;
            }
        }
    }
}

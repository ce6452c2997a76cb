/*
 * Wraps a recursion-enabled ReaderWriterLockSlim and pairs every acquire and release with the base
 * class's RegisterLock/UnregisterLock bookkeeping. Public entry points capture the caller's
 * member, file and line through caller-info attributes, format them with SOURCE_LINE_FORMAT as the
 * lock source, and pass callDepth 0 inward. Each inner layer adds 1 before calling the base class
 * or ConcurrencyMonitor, and NoInlining keeps each of those methods as its own stack frame. A
 * blocking acquire that waits past 5000 ms is reported to ConcurrencyMonitor, and a deadlock check
 * runs before the final unbounded wait.
 */
using System;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using System.Threading;

namespace EvveVex.Executive.RuntimeSupport
{
    public sealed class SmartReaderWriterLock : SmartLockBase
    {
        /// <summary>
        /// Returned by ReadLock so a using block releases the read lock on dispose; one instance is
        /// shared by every acquisition of the parent lock.
        /// </summary>
        public class DisposableReadLock : IDisposable
        {
            readonly SmartReaderWriterLock mParentLock;

            internal DisposableReadLock(SmartReaderWriterLock parentLock)
            {
                mParentLock = parentLock;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Dispose()
            {
                mParentLock.ExitReadLockImpl(0);
            }
        }

        /// <summary>
        /// Write-side counterpart of DisposableReadLock; disposing it exits one level of the
        /// parent's write lock.
        /// </summary>
        public class DisposableWriteLock : IDisposable
        {
            readonly SmartReaderWriterLock mParentLock;

            internal DisposableWriteLock(SmartReaderWriterLock parentLock)
            {
                mParentLock = parentLock;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Dispose()
            {
                mParentLock.ExitWriteLockImpl(0);
            }
        }

        /// <summary>
        /// Created once in the constructor and handed out on every ReadLock call, so acquiring
        /// through using allocates nothing per call.
        /// </summary>
        readonly DisposableReadLock mDisposableReadLock;
        readonly DisposableWriteLock mDisposableWriteLock;
        /// <summary>
        /// SupportsRecursion lets a thread re-enter a lock it already holds; each entry still needs
        /// its own exit.
        /// </summary>
        readonly ReaderWriterLockSlim mLock = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SmartReaderWriterLock([CallerMemberName] string memberName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0)
            : this(TimeSpan.FromMilliseconds(5000), 0, memberName, filePath, lineNumber)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SmartReaderWriterLock(int millisecondsTimeout, [CallerMemberName] string memberName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0)
            : this(TimeSpan.FromMilliseconds(millisecondsTimeout), 0, memberName, filePath, lineNumber)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SmartReaderWriterLock(TimeSpan timeout, [CallerMemberName] string memberName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0)
            : this(timeout, 0, memberName, filePath, lineNumber)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        SmartReaderWriterLock(TimeSpan timeout, int callDepth, [CallerMemberName] string memberName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0)
            : base(timeout, callDepth + 1, memberName, filePath, lineNumber)
        {
            mDisposableReadLock = new DisposableReadLock(this);
            mDisposableWriteLock = new DisposableWriteLock(this);
            ConcurrencyMonitor.LockRegister(this, callDepth + 1);
        }

        #region ReadLock methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IDisposable ReadLock([CallerMemberName] string memberName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0)
        {
            EnterReadLockImpl(0, string.Format(SOURCE_LINE_FORMAT, filePath, memberName, lineNumber));
            return mDisposableReadLock;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool TryEnterReadLock()
        {
            return TryEnterReadLockImpl(0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        bool TryEnterReadLockImpl(int callDepth, string lockSource = null)
        {
            // A zero timeout makes one attempt and returns false without blocking when the lock is
            // busy.
            if (mLock.TryEnterReadLock(0) == false)
            {
                return false;
            }

            try
            {
                RegisterLock(callDepth + 1, lockSource);
            }
            catch
            {
                mLock.ExitReadLock();
                throw;
            }

            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool TryEnterReadLock(int timeout, [CallerMemberName] string memberName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0)
        {
            return TryEnterReadLockImpl(timeout, 0, string.Format(SOURCE_LINE_FORMAT, filePath, memberName, lineNumber));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        bool TryEnterReadLockImpl(int timeout, int callDepth, string lockSource = null)
        {
            // Only Timeout.Infinite (-1) is accepted among negative values; for example, -5 throws
            // ArgumentException.
            if (timeout < 0 && timeout != Timeout.Infinite)
            {
                throw new ArgumentException("Invalid timeout parameter! Should be non-negative or equal to Timeout.Infinite.", nameof(timeout));
            }

            if (timeout == Timeout.Infinite)
            {
                // An infinite timeout takes the blocking path, including its slow-wait reporting
                // and deadlock check.
                EnterReadLockImpl(callDepth + 1);
                return true;
            }
            else
            {
                if (mLock.TryEnterReadLock(timeout) == false)
                {
                    return false;
                }

                try
                {
                    RegisterLock(callDepth + 1, lockSource);
                }
                catch
                {
                    mLock.ExitReadLock();
                    throw;
                }

                return true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EnterReadLock([CallerMemberName] string memberName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0)
        {
            EnterReadLockImpl(0, string.Format(SOURCE_LINE_FORMAT, filePath, memberName, lineNumber));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void EnterReadLockImpl(int callDepth, string lockSource = null)
        {
            // Waits up to 5000 ms first; after that it reports a slow acquire, waits up to
            // mTryEnterTimeout more, then checks for deadlock and waits without limit.
            if (mLock.TryEnterReadLock(5000) == false)
            {
                ConcurrencyMonitor.LockEnterTimedOut(this, callDepth + 1);
                if (mLock.TryEnterReadLock(mTryEnterTimeout) == false)
                {
                    try
                    {
                        ConcurrencyMonitor.CheckDeadlock(this, callDepth + 1);
                        mLock.EnterReadLock();
                    }
                    catch (ThreadInterruptedException)
                    {
                        ConcurrencyMonitor.LockReleased(this, callDepth + 1);
                        throw;
                    }
                    catch
                    {                        
                        ConcurrencyMonitor.ClearLockWaitState(this, callDepth + 1);
                        throw;
                    }
                }
            }

            try
            {
                RegisterLock(callDepth + 1, lockSource);
            }
            catch
            {
                mLock.ExitReadLock();
                throw;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ExitReadLock()
        {
            ExitReadLockImpl(0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ExitReadLockImpl(int callDepth)
        {
            // UnregisterLock runs first, but the finally ensures the underlying read lock is
            // released even if bookkeeping throws.
            try
            {
                UnregisterLock(callDepth + 1);
            }
            finally
            {
                mLock.ExitReadLock();
            }
        }

        #endregion

        #region WriteLock methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IDisposable WriteLock([CallerMemberName] string memberName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0)
        {
            EnterWriteLockImpl(0, string.Format(SOURCE_LINE_FORMAT, filePath, memberName, lineNumber));
            return mDisposableWriteLock;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool TryEnterWriteLock([CallerMemberName] string memberName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0)
        {
            return TryEnterWriteLockImpl(0, string.Format(SOURCE_LINE_FORMAT, filePath, memberName, lineNumber));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        bool TryEnterWriteLockImpl(int callDepth, string lockSource = null)
        {
            // Makes one non-blocking attempt; false means another thread holds a conflicting lock.
            if (mLock.TryEnterWriteLock(0) == false)
            {
                return false;
            }

            try
            {
                RegisterLock(callDepth + 1, lockSource);
            }
            catch
            {
                mLock.ExitWriteLock();
                throw;
            }

            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool TryEnterWriteLock(int timeout, [CallerMemberName] string memberName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0)
        {
            return TryEnterWriteLockImpl(timeout, 0, string.Format(SOURCE_LINE_FORMAT, filePath, memberName, lineNumber));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        bool TryEnterWriteLockImpl(int timeout, int callDepth, string lockSource = null)
        {
            // Same timeout rule as the read side: non-negative milliseconds or Timeout.Infinite.
            if (timeout < 0 && timeout != Timeout.Infinite)
            {
                throw new ArgumentException("Invalid timeout parameter! Should be non-negative or equal to Timeout.Infinite.", nameof(timeout));
            }

            if (timeout == Timeout.Infinite)
            {
                EnterWriteLockImpl(callDepth + 1);
                return true;
            }
            else
            {
                if (mLock.TryEnterWriteLock(timeout) == false)
                {
                    return false;
                }

                try
                {
                    RegisterLock(callDepth + 1, lockSource);
                }
                catch
                {
                    mLock.ExitWriteLock();
                    throw;
                }

                return true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EnterWriteLock([CallerMemberName] string memberName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0)
        {
            EnterWriteLockImpl(0, string.Format(SOURCE_LINE_FORMAT, filePath, memberName, lineNumber));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void EnterWriteLockImpl(int callDepth, string lockSource = null)
        {
            // Same staged wait as EnterReadLockImpl: 5000 ms, then mTryEnterTimeout after
            // reporting, then a deadlock check and an unbounded wait.
            if (mLock.TryEnterWriteLock(5000) == false)
            {
                ConcurrencyMonitor.LockEnterTimedOut(this, callDepth + 1);
                if (mLock.TryEnterWriteLock(mTryEnterTimeout) == false)
                {
                    try
                    {
                        ConcurrencyMonitor.CheckDeadlock(this, callDepth + 1);
                        mLock.EnterWriteLock();
                    }
                    catch (ThreadInterruptedException)
                    {
                        ConcurrencyMonitor.LockReleased(this, callDepth + 1);
                        throw;
                    }
                    catch
                    {
                        ConcurrencyMonitor.ClearLockWaitState(this, callDepth + 1);
                        throw;
                    }
                }
            }

            try
            {
                RegisterLock(callDepth + 1, lockSource);
            }
            catch
            {
                mLock.ExitWriteLock();
                throw;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ExitWriteLock()
        {
            ExitWriteLockImpl(0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ExitWriteLockImpl(int callDepth)
        {
            // Bookkeeping is undone before the lock is released; the finally still frees the lock
            // if UnregisterLock throws.
            try
            {
                UnregisterLock(callDepth + 1);
            }
            finally
            {
                mLock.ExitWriteLock();
            }
        }

        #endregion

        /// <summary>
        /// Yields, for example, "SmartReaderWriterLock_7, Created at: &lt;source line&gt;", using
        /// the id and source line held by the base class.
        /// </summary>
        public override string ToString()
        {
            string descr;
            if (mSourceLine != null)
            {
                descr = "Created at: " + mSourceLine;
            }
            else
            {
                descr = "No source line available.";
            }
            return string.Format("{0}_{1}, {2}", nameof(SmartReaderWriterLock), mId, descr);
        }
    }

    class ThreadLockStatus
    {
        public int LockCount;

        public long TimeAcquired;
    }
}

using System;
using System.Threading;

namespace EvveVex.Executive.RuntimeSupport
{
    /// <summary>
    /// What to do when a concurrency check (deadlock detection or prevention) fails.
    /// </summary>
    public enum LockConcurrencyCheckFailedPolicy
    {
        None,
        Assert,
        ThrowException,
        KillProcess,
        LogWarning,
        LogError
    }

    /// <summary>
    /// What to do when a lock is held longer than its timeout.
    /// </summary>
    public enum LockTimedOutPolicy
    {
        None,
        Assert,
        LogWarning,
        LogError
    }

    /// <summary>
    /// A check run on a lock that could not be taken in time.
    /// </summary>
    public interface ILockConcurrencyChecker
    {
        void Check(SmartLockBase theLock, int callDepth);
    }

    /// <summary>
    /// An object that can be locked by one thread at a time.
    /// </summary>
    public interface ILockable
    {
        void Lock(string lockContextInfo = null);
        bool TryEnter(int timeout, bool throwOnTimeout = false);
        void Unlock();
        bool IsLockHeld { get; }
    }

    /// <summary>
    /// Runs work on its own execution context.
    /// </summary>
    public interface IAsyncExecutionScheduler
    {
        /// <summary>Queues the callback and returns at once.</summary>
        void Post(SendOrPostCallback callback, object state);
        /// <summary>Runs the action and waits for it.</summary>
        void AwaitAction(Action action);
        /// <summary>Runs the function and waits for its result.</summary>
        TResult AwaitFunc<TResult>(Func<TResult> func);
    }

    /// <summary>
    /// Thrown when an object is not in the state an operation needs.
    /// </summary>
    public class InvalidObjectStateException : Exception
    {
        public InvalidObjectStateException(string message) : base(message) { }
    }

    /// <summary>
    /// Builds the full name of a log data store from its folder and storage name.
    /// </summary>
    public delegate string CalcFullNameHandler(string folderName, string storageName);
}

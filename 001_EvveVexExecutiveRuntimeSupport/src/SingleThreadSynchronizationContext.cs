/*
 * Runs posted callbacks one at a time, in order, on a single long-running consumer task that
 * drains a blocking queue. It holds the optional ILockable around each callback and discards any
 * exception a callback throws. Send, AwaitAction and AwaitFunc instead block the caller with this
 * context installed as current. When a lock target exists, they yield so the work goes through the
 * same queue under the lock. Complete stops new posts, and Dispose also waits for queued callbacks
 * to finish.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.ServiceModel;

namespace EvveVex.Executive.RuntimeSupport
{
    public sealed class SingleThreadSynchronizationContext : SynchronizationContext, IAsyncExecutionScheduler, IDisposable
    {
        readonly ILockable mLockTarget;
        readonly BlockingCollection<KeyValuePair<SendOrPostCallback, object>> mQueue = new BlockingCollection<KeyValuePair<SendOrPostCallback, object>>();


        private Task mContinuationConsumer;



        public SingleThreadSynchronizationContext()
        {
            mLockTarget = null;
            Init();
        }

        public SingleThreadSynchronizationContext(ILockable lockTarget)
        {
            mLockTarget = lockTarget;
            Init();
        }

        private void Init()
        {
            // The consumer occupies a thread of TaskScheduler.Current for the context's whole
            // lifetime, since its loop blocks waiting for items.
            mContinuationConsumer = Task.Factory.StartNew(RunContinuationConsumer, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Current);
        }

        private void RunContinuationConsumer()
        {
            // Makes awaits inside callbacks resume through this context's queue.
            SynchronizationContext.SetSynchronizationContext(this);
            // Blocks while the queue is empty, and ends only after Complete is called and every
            // queued item has run.
            foreach (KeyValuePair<SendOrPostCallback, object> enqueued in mQueue.GetConsumingEnumerable())
            {
                if (mLockTarget != null)
                    mLockTarget.Lock(null);
                try
                {
                    enqueued.Key(enqueued.Value);
                }
                catch
                {
                    // Ignore any exceptions.
                }
                finally
                {
                    if (mLockTarget != null)
                        mLockTarget.Unlock();
                }
            }
        }
        

        public override void Post(SendOrPostCallback callback, object state)
        {
            if (callback == null)
                throw new ArgumentNullException(nameof(callback));
            // After Complete, posts are dropped silently.
            if (this.mQueue.IsAddingCompleted) return;
            this.mQueue.Add(new KeyValuePair<SendOrPostCallback, object>(callback, state));
        }


        public override void Send(SendOrPostCallback callback, object state)
        {
            if (callback == null)
                throw new ArgumentNullException(nameof(callback));

            AwaitAction(() => callback(state));
        }
        
        public void AwaitAction(Action action)
        {
            AwaitFunc(() =>
            {
                action();
                return 0;
            });
        }
        

        public TResult AwaitFunc<TResult>(Func<TResult> func)
        {
            return AwaitAsyncFunc(async () =>
            {
                // Without a lock target, func runs inline on the calling thread. With one, this
                // context is Current at the await, so Task.Yield posts the rest of the lambda to
                // mQueue. Func then runs on the consumer under the lock while the caller blocks in
                // GetResult.
                if (mLockTarget != null)
                {
                    OperationContext savedWcfOperationContext = OperationContext.Current;

                    // Yield to force the execution onto a thread allocated by the task scheduler.
                    await Task.Yield();

                    // Restore the saved WCF operation context.
                    OperationContext.Current = savedWcfOperationContext;
                }

                return func();
            });
        }


        private TResult AwaitAsyncFunc<TResult>(Func<Task<TResult>> func)
        {
            // GetResult blocks until the task finishes and rethrows its exception unwrapped.
            return AwaitOnContext(() => ExecuteTask(func).GetAwaiter().GetResult());
        }



        private TResult AwaitOnContext<TResult>(Func<TResult> func)
        {
            // Restored in finally, so the caller's context comes back even when func throws.
            SynchronizationContext oldContext = Current;
            SetSynchronizationContext(this);
            try
            {
                return func();
            }
            finally
            {
                SetSynchronizationContext(oldContext);
            }
        }

        private static TTask ExecuteTask<TTask>(Func<TTask> func) where TTask : Task
        {
            TTask task = func();
            if (task == null)
                throw new InvalidOperationException("No task provided.");

            return task;
        }
        
        public void Complete()
        {
            mQueue.CompleteAdding();
        }

        public void Dispose()
        {
            Complete();
            mContinuationConsumer.Wait();
        }
    }
}

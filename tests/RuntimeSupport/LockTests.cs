/*
 * Tests the executive's lock types: SmartLock's per-thread re-entry counts, timeout detection and
 * Wait/Pulse; SmartReaderWriterLock's shared reads and refused writers; deadlock reports from
 * ConcurrencyMonitor under a static policy; and one-at-a-time ordering in ContextLock and
 * SingleThreadSynchronizationContext. Probes that must see a lock from outside run through
 * OnOtherThread, which bounds them to 5 s. A probe that blocks therefore fails the test instead of
 * hanging it.
 */
namespace EvveVex.Tests.RuntimeSupport
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using EvveVex.Executive.RuntimeSupport;
    using Xunit;

    public class LockTests
    {
        private static void OnOtherThread(Action action)
        {
            // A background thread cannot keep the test process alive if the probe stays blocked.
            var thread = new Thread(() => action()) { IsBackground = true };
            thread.Start();
            Assert.True(thread.Join(5000), "the other thread is blocked");
        }

        [Fact]
        public void SmartLockTimesOutOtherThreadsAndKeepsCountsPerThread()
        {
            // The test sleeps 200 ms below, which is longer than the 100 passed here, before
            // IsTimedOut has to turn true.
            var lck = new SmartLock(100);
            using (lck.Lock())
            {
                // Re-entering on the same thread raises the count to 2, and leaving the inner
                // scope drops it back.
                using (lck.Lock())
                    Assert.Equal(2, lck.LockCount);

                // The sentinels hold the opposite of the expected results, so the asserts fail if
                // the probe never ran.
                int otherCount = -1;
                bool otherGot = true;
                // Another thread reads a LockCount of 0 while this thread holds 1, so counts are
                // kept per thread. Both the immediate and the 100 ms attempt fail.
                OnOtherThread(() => { otherCount = lck.LockCount; otherGot = lck.TryEnter() || lck.TryEnter(100); });
                Assert.Equal(0, otherCount);
                Assert.False(otherGot);

                // 200 ms held exceeds the 100 given to the constructor, which makes the lock count
                // as timed out.
                Thread.Sleep(200);
                Assert.True(lck.IsTimedOut());
                Assert.Contains("ThreadId - ", lck.GetLockTimeoutMessage());
            }
            // After the using block ends, the lock is neither held nor timed out.
            Assert.False(lck.HeldByCurrentThread());
            Assert.False(lck.IsTimedOut());

            // Wait gives the lock up until another thread pulses.
            bool pulsed = false;
            // The lock is taken outside a using block, so the pulser can only get in while Wait
            // has released it.
            lck.Enter();
            var pulser = new Thread(() => { using (lck.Lock()) { pulsed = true; lck.Pulse(); } }) { IsBackground = true };
            pulser.Start();
            // Wait returns true once pulsed and takes the lock back, restoring the count of 1
            // checked below.
            Assert.True(lck.Wait(5000));
            Assert.True(pulsed);
            Assert.Equal(1, lck.LockCount);
            lck.Exit();
            Assert.True(pulser.Join(5000));
        }

        [Fact]
        public void SmartReaderWriterLockSharesReadsAndTimesOutWriters()
        {
            // The sentinels on the next line are again the opposite of the expected results.
            var rw = new SmartReaderWriterLock(1000);
            bool read = false, write = true, timedWrite = true;
            using (rw.ReadLock())
            {
                OnOtherThread(() =>
                {
                    // Reads are shared, so a second reader gets in while this thread reads. It
                    // leaves at once so it holds nothing afterwards.
                    read = rw.TryEnterReadLock(100);
                    if (read) rw.ExitReadLock();
                    // A writer is refused both immediately and after 100 ms while a read is held.
                    write = rw.TryEnterWriteLock();
                    timedWrite = rw.TryEnterWriteLock(100);
                });
            }
            Assert.True(read);
            Assert.False(write);
            Assert.False(timedWrite);

            // While this thread writes, another thread cannot read.
            using (rw.WriteLock())
                OnOtherThread(() => read = rw.TryEnterReadLock());
            Assert.False(read);

            // Once every lock is released, the other thread takes and releases the write lock.
            OnOtherThread(() => { write = rw.TryEnterWriteLock(); rw.ExitWriteLock(); });
            Assert.True(write);
        }

        [Fact]
        public void DeadlockBetweenTwoThreadsIsReportedByPolicy()
        {
            var a = new SmartLock();
            var b = new SmartLock();
            // The policy is static and shared, so it is saved here and restored in finally.
            LockConcurrencyCheckFailedPolicy policy = ConcurrencyMonitor.DeadlockDetectedAction;
            // ThrowException makes CheckDeadlock throw DeadlockDetectedException instead of only
            // logging.
            ConcurrencyMonitor.DeadlockDetectedAction = LockConcurrencyCheckFailedPolicy.ThrowException;
            // The barrier lets each thread take its first lock before asking for its second. t1
            // then holds a and wants b, while t2 holds b and wants a.
            var bothHold = new Barrier(2);
            Thread t1 = TakeBoth(a, b, bothHold), t2 = TakeBoth(b, a, bothHold);
            try
            {
                // Each thread counts as waiting once its first 5 s attempt has failed.
                DeadlockDetectedException detected = null;
                // Polls until a check finds the cycle, since detection only succeeds once both
                // threads count as waiting.
                Assert.True(TestSupport.WaitFor(() =>
                {
                    try { ConcurrencyMonitor.CheckDeadlock(a, 0); }
                    catch (DeadlockDetectedException ex) { detected = ex; }
                    return detected != null;
                }));
                // The report names both locks in the cycle as "Lock_" followed by their Id.
                Assert.Contains("Lock_" + a.Id, detected.AdditionalInfo);
                Assert.Contains("Lock_" + b.Id, detected.AdditionalInfo);

                // With another policy the check only logs.
                ConcurrencyMonitor.DeadlockDetectedAction = LockConcurrencyCheckFailedPolicy.LogWarning;
                // Under LogWarning the same check must return without throwing.
                ConcurrencyMonitor.CheckDeadlock(a, 0);
            }
            finally
            {
                // Ends the two threads (an interrupt does not reach a lock wait on Mono).
                t1.Abort();
                t2.Abort();
                // Both threads must end within 5 s each before the policy is restored.
                Assert.True(t1.Join(5000) && t2.Join(5000));
                ConcurrencyMonitor.DeadlockDetectedAction = policy;
            }
        }

        /// <summary>
        /// Starts a background thread that takes first, meets the other thread at the barrier, then
        /// blocks asking for second. An abort is caught and reset so the thread ends quietly.
        /// </summary>
        private static Thread TakeBoth(SmartLock first, SmartLock second, Barrier bothHold)
        {
            var thread = new Thread(() =>
            {
                try
                {
                    using (first.Lock())
                    {
                        // Neither thread asks for its second lock until both hold their first,
                        // which makes the deadlock certain.
                        bothHold.SignalAndWait();
                        using (second.Lock()) { }
                    }
                }
                catch (ThreadAbortException) { Thread.ResetAbort(); }
            }) { IsBackground = true };
            thread.Start();
            return thread;
        }

        [Fact]
        public void ContextLockAndSingleThreadContextRunPostedWorkOneAtATime()
        {
            // running and maxRunning measure overlap, and underLock counts items that saw the
            // context's lock held.
            int running = 0, maxRunning = 0, underLock = 0;
            var order = new List<int>();
            using (var context = new ContextLock())
            {
                for (int i = 0; i < 20; i++)
                {
                    // The copy gives each closure its own value, since all closures would
                    // otherwise share the single loop variable.
                    int n = i;
                    context.Post(_ =>
                    {
                        int now = Interlocked.Increment(ref running);
                        // maxRunning stays 1 only if no two items ever run at once.
                        maxRunning = Math.Max(maxRunning, now);
                        // Counts items that ran with the lock held and with ContextLock.Current
                        // set to this context.
                        if (context.IsLockHeld && ContextLock.Current == context) underLock++;
                        lock (order) order.Add(n);
                        // The short sleep widens the window in which an overlap would show in
                        // maxRunning.
                        Thread.Sleep(2);
                        Interlocked.Decrement(ref running);
                    }, null);
                }

                // Runs on the consumer, under the lock, after the posted work.
                Assert.Equal(20, context.AwaitFunc(() => context.Locked ? order.Count : -1));

                // Work posted while another thread holds the lock waits for it.
                bool ran = false;
                // This thread holds the lock, so the work posted next cannot run until Unlock.
                context.Lock();
                context.Post(_ => ran = true, null);
                Thread.Sleep(100);
                Assert.False(ran);
                context.Unlock();
                Assert.True(TestSupport.WaitFor(() => ran));
            }
            // The 20 items ran in the order they were posted, one at a time, and all of them under
            // the lock.
            Assert.Equal(Enumerable.Range(0, 20), order);
            Assert.Equal(1, maxRunning);
            Assert.Equal(20, underLock);

            // Without a lock target Send runs on the caller; posts run in order on the consumer.
            var seen = new List<int>();
            var single = new SingleThreadSynchronizationContext();
            for (int i = 0; i < 5; i++)
            {
                int n = i;
                // Each post appends its own number, so seen records the order in which the posts
                // ran.
                single.Post(_ => seen.Add(n), null);
            }
            Thread sender = null;
            single.Send(_ => sender = Thread.CurrentThread, null);
            single.Dispose();
            single.Post(_ => seen.Add(6), null);
            // No wait happens between Dispose and this check, yet all five earlier posts have run,
            // in order, and the post made after Dispose has not added 6.
            Assert.Equal(Enumerable.Range(0, 5), seen);
            Assert.Same(Thread.CurrentThread, sender);
        }
    }
}

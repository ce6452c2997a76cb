/*
 * Keeps weak registries of SmartLock instances and per-thread wrappers, and forwards each lock
 * event to the calling thread's ManagedThreadWrapper. A watchdog routine repeatedly drops dead
 * entries and reports locks held past their timeout. Deadlock checks go to a single
 * DeadlockChecker, which reads the combined view built by GetLockStateSnapshot: for each thread
 * the lock it waits on, and for each lock the threads holding it. The policy properties decide
 * whether a timeout or a deadlock is only logged or handled more severely. The logging helpers
 * push Logger calls onto background tasks and discard any exception those calls throw.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace EvveVex.Executive.RuntimeSupport
{
    /// <summary>
    /// Runs periodic deadlock and lock timeout check routine. Allows to set predefined actions on the check results. Logs the errors.
    /// All the methods are thread-safe.
    /// </summary>
    public static class ConcurrencyMonitor
    {
        /// <summary>
        /// Raised by the watchdog with the ids returned from collecting the thread registry, so
        /// subscribers can drop entries tied to those threads.
        /// </summary>
        public static event Action<List<long>> ThreadsCollected;

        /// <summary>
        /// The deadlock-detected and lock-timeout defaults are assigned to their properties in the
        /// static constructor.
        /// </summary>
        public const LockConcurrencyCheckFailedPolicy DEFAULT_DEADLOCK_PREVENTION_POLICY = LockConcurrencyCheckFailedPolicy.KillProcess;
        public const LockConcurrencyCheckFailedPolicy DEFAULT_DEADLOCK_DETECTED_POLICY = LockConcurrencyCheckFailedPolicy.KillProcess;
        public const LockTimedOutPolicy DEFAULT_LOCK_TIMEOUT_POLICY = LockTimedOutPolicy.LogWarning;

        private static readonly LogSource LOG_SOURCE = new LogSource("ConcurrencyMonitor", LogSourceType.Utility, "ConcurrencyMonitor");

        /// <summary>
        /// Prefix shared by the warning and error forms of the timeout report, so either form can
        /// be found by searching for the same text.
        /// </summary>
        public const string LOCK_TIMEOUT_DETECTED_STRING = "A lock timeout detected.";

        /// <summary>
        /// Serializes GetStackTrace so that concurrent callers do not interleave their captures of
        /// other threads' stacks.
        /// </summary>
        private static readonly object sStackTraceGuard = new object();
        /// <summary>
        /// Encapsulates the thread/lock history database 
        /// </summary>
        private static readonly WeakRefList<ManagedThreadWrapper> sThreads = new WeakRefList<ManagedThreadWrapper>();

        /// <summary>
        /// Encapsulates the thread/lock history database 
        /// </summary>
        private static readonly WeakRefList<SmartLockBase> sLocks = new WeakRefList<SmartLockBase>();

        /// <summary>
        /// One checker instance is shared by all callers; CheckDeadlock is its only entry point
        /// here.
        /// </summary>
        private static readonly DeadlockChecker sDeadlockChecker = new DeadlockChecker();

        static ConcurrencyMonitor()
        {
            DeadlockDetectedAction = DEFAULT_DEADLOCK_DETECTED_POLICY;
            LockTimedOutAction = DEFAULT_LOCK_TIMEOUT_POLICY;

            // Registers WatchdogRoutine with the watchdog, passing 10 seconds for both timing
            // arguments. Because this runs in the static constructor, the check starts on first
            // use of any static member of the class.
            Watchdog.AddCheck(WatchdogRoutine, TimeSpan.FromSeconds(10), TimeSpan.FromSeconds(10));
        }

        public static LockConcurrencyCheckFailedPolicy DeadlockPreventionAction { get; set; }
        public static LockConcurrencyCheckFailedPolicy DeadlockDetectedAction { get; set; }

        public static LockTimedOutPolicy LockTimedOutAction { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckDeadlock(SmartLockBase theLock, int callDepth)
        {
            // Adds one to callDepth for this frame before handing off. NoInlining keeps the method
            // as a real stack frame, so the count matches the stack.
            sDeadlockChecker.Check(theLock, callDepth + 1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Conditional("LOCK_PREVENTION")]
        public static void CheckLockOrder(SmartLockBase theLock, int callDepth)
        {
        }

        /// <summary>
        /// Adjacency data for the wait-for graph. LockTakenByThread maps a lock id to its holding
        /// thread ids. ThreadWaitingOnLock maps a thread id to the lock it awaits, or -1 when it
        /// waits on none.
        /// </summary>
        internal struct LockStateSnapshotData
        {
            public Dictionary<long, List<long>> LockTakenByThread;
            public Dictionary<long, long> ThreadWaitingOnLock;
        }


        /// <summary>
        /// Performs health check routine.
        /// </summary>
        /// <returns></returns>
        private static bool WatchdogRoutine()
        {
            // Threads are collected before locks, and ThreadsCollected is raised before the
            // timeout scan. This lets subscribers clear the state of threads that died since the
            // last run before any report is made.
            List<long> collectedThreadIds = sThreads.Collect();

            sLocks.Collect();

            // invoke the subscribers in order the new dead threads to be cleaned from the thread-related lists
            ThreadsCollected.Raise(collectedThreadIds);

            // Ticks are 100-nanosecond units, the same scale that LockWaitTimeout and TimeAcquired
            // are compared in later.
            long now = DateTime.UtcNow.Ticks;

            // assure the current timeout policy is not None
            if (LockTimedOutAction != LockTimedOutPolicy.None)
            {
                foreach (var lck in sLocks.GetListSnapshot())
                {
                    TimeSpan lockTimeoutTime;
                    long holdingThreadId;
                    // The TrackingDisabledThreadId test here is a cheap pre-filter.
                    // ReportLockTimedOut repeats it inside the state change, because the state can
                    // move between the two reads.
                    if (lck.IsTimedOut(now, out lockTimeoutTime, out holdingThreadId) && lck.GetState().TrackingDisabledThreadId < 0)
                    {
                        ReportLockTimedOut(lck, now, holdingThreadId, lockTimeoutTime);
                    }
                }
            }

            // Returns true whatever the scan found.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ThreadRegister(ManagedThreadWrapper theThreadEntry, int callDepth)
        {
            // Threads are keyed by both the sequential wrapper Id and the OS thread id.
            sThreads.InsertItem(theThreadEntry.Id, theThreadEntry.WindowsThreadId, theThreadEntry);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LockRegister(SmartLockBase lck, int callDepth)
        {
            sLocks.InsertItem(lck.Id, lck);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LockTaken(SmartLockBase lck, int callDepth)
        {
            // GetThreadStaticInstance creates and registers the calling thread's wrapper on its
            // first use, so a thread enters the registry the first time it reaches one of these
            // events.
            ManagedThreadWrapper.GetThreadStaticInstance().OnLockTaken(lck, callDepth + 1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LockReleased(SmartLockBase lck, int callDepth)
        {
            ManagedThreadWrapper.GetThreadStaticInstance().OnLockReleased(lck, callDepth + 1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LockEnterTimedOut(SmartLockBase lck, int callDepth)
        {
            ManagedThreadWrapper.GetThreadStaticInstance().OnLockEnterTimedOut(lck, callDepth + 1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearLockWaitState(SmartLockBase lck, int callDepth)
        {
            ManagedThreadWrapper.GetThreadStaticInstance().OnLockWaitExitted(lck, callDepth + 1);
        }

        /// <summary>
        /// Logs the lock timeout error.
        /// All the exceptions are ignored.
        /// </summary>
        /// <param name="lck"></param>
        /// <param name="now"></param>
        /// <param name="holdingThreadId"></param>
        /// <param name="timeHeld"></param>
        private static void ReportLockTimedOut(SmartLockBase lck, long now, long holdingThreadId, TimeSpan timeHeld)
        {
            // Repeats the policy check, because the property can change after WatchdogRoutine
            // tested it.
            if (LockTimedOutAction == LockTimedOutPolicy.None)
                return;

            // Filled inside the ChangeState callback through the closure and read after it
            // returns. It supplies the SourceLine of the holder whose timeout is being reported.
            SmartLockBase.LockHolderInfo holdingLock = new SmartLockBase.LockHolderInfo();

            // update the lock state to the reported timeout value
            // exit if already reported        
            // do not report when tracking is disabled
            if (lck.ChangeState((SmartLockBase.SmartLockState oldState) =>
            {
                // The callback returns null to leave the state unchanged. Reporting continues only
                // when ChangeState returns true.
                var newHoldingTreads = oldState.HoldingThreadsCopy;
                var newReportedTimeouts = oldState.ReportedTimeoutsCopy;

                if (oldState.TrackingDisabledThreadId >= 0)
                    return null;

                if (newHoldingTreads.TryGetValue(holdingThreadId, out holdingLock))
                {
                    // confirmed that the lock is held by the thread that holds if for a long time
                    // but we have to check whether the timout should be reported
                    // No Lock Timeouts                        
                    if (lck.LockWaitTimeout < 0 || now - holdingLock.TimeAcquired < lck.LockWaitTimeout)
                        return null;

                    // already reported
                    if (newReportedTimeouts != null && newReportedTimeouts.Contains(holdingThreadId))
                        return null;

                    // mark this timeout as reported to eliminate the subsequent reports
                    if (newReportedTimeouts == null)
                        newReportedTimeouts = new HashSet<long>();

                    // Recording the holder's id means later watchdog passes find it in
                    // ReportedTimeouts and return null, so the same holder is not reported again.
                    newReportedTimeouts.Add(holdingThreadId);

                    return new SmartLockBase.SmartLockState(-1, newHoldingTreads, newReportedTimeouts);
                }
                else
                {
                    // the lock is not held by the thread that was holding it by the moment of the change callback call
                    return null;
                }
            }) == false)
                return;

            string lockWaitInfo = holdingLock.SourceLine;
            // Held time is rounded up, so 12.1 s prints as 13.
            string details = string.Format("{0}" + Environment.NewLine + "Held for {1} sec. (the timeout is defined to be {2} sec).",
                                           lck,
                                           Math.Ceiling(timeHeld.TotalSeconds),
                                           TimeSpan.FromTicks(lck.LockWaitTimeout).TotalSeconds);

            switch (LockTimedOutAction)
            {
                case LockTimedOutPolicy.None:
                    {
                        break;
                    }
                case LockTimedOutPolicy.Assert:
                    {
                        break;
                    }
                // The warning is logged synchronously through Logger. The holder's stack trace is
                // then logged with the SourceLine it recorded when taking the lock.
                case LockTimedOutPolicy.LogWarning:
                    {
                        Logger.LogWarning(LOG_SOURCE, "{0}" + Environment.NewLine + "{1}", LOCK_TIMEOUT_DETECTED_STRING,  details);

                        StackTraceUtilities.LogStackTrace(LOG_SOURCE, holdingThreadId, lockWaitInfo);

                        break;
                    }
                default:
                    {
                        // Any other policy value logs an error, queued on a background task
                        // through LogError, followed by the same stack trace.
                        LogError(LogVisibility.IgnoreDBFltr, LOCK_TIMEOUT_DETECTED_STRING + " {0}", details);

                        StackTraceUtilities.LogStackTrace(LOG_SOURCE, holdingThreadId, lockWaitInfo);

                        break;
                    }
            }
        }

        internal static List<ManagedThreadWrapper> GetThreadsListSnapshot()
        {
            return sThreads.GetListSnapshot();
        }

        internal static List<SmartLockBase> GetSmartLocksListSnapshot()
        {
            return sLocks.GetListSnapshot();
        }

        /// <summary>
        /// Extracts the current snapshot of the locking state.
        /// Whether deadlock exists in the application, could be determined from the state snapshot.
        /// </summary>
        /// <returns></returns>
        internal static LockStateSnapshotData GetLockStateSnapshot()
        {            
            // The thread and lock lists are taken one after the other, not atomically, so the
            // result can mix states from slightly different moments. DeadlockChecker re-checks
            // when it finds the two inconsistent.
            LockStateSnapshotData result = new LockStateSnapshotData()
            {
                LockTakenByThread = new Dictionary<long, List<long>>(),
                ThreadWaitingOnLock = new Dictionary<long, long>()
            };

            var allThreads = GetThreadsListSnapshot();
            var allLocks = GetSmartLocksListSnapshot();

            // copy and dig out the information about "which lock is holding by which thread"
            // from the SmartLock current local states
            foreach (var thread in allThreads)
            {
                var threadState = thread.GetState();

                // Dictionary.Add requires unique ids; an id appearing twice in a snapshot would
                // throw ArgumentException.
                result.ThreadWaitingOnLock.Add(thread.Id, threadState.WaitsOnLockId);
            }

            foreach (var lck in allLocks)
            {
                Dictionary<long, SmartLockBase.LockHolderInfo> holdingThreads = lck.GetState().HoldingThreadsCopy;

                // Only holder ids are kept, so a lock with no holders maps to an empty list.
                result.LockTakenByThread.Add(lck.Id, new List<long>(holdingThreads.Keys));
            }

            return result;
        }

        public static string GetStackTrace(IEnumerable<Thread> path)
        {
            lock (sStackTraceGuard)
            {
                // Threads with no trace or zero frames add nothing. If no thread has a trace, the
                // result is an empty string.
                string result = "";

                foreach (var thread in path)
                {
                    StackTrace trace = StackTraceUtilities.GetStackTrace(thread);
                    if (trace == null || trace.FrameCount <= 0)
                        continue;

                    result += string.Format("Thread_{0} -> Stack trace:\n", thread.ManagedThreadId);

                    // Each thread's section is the trace text, a dashed separator, then one line
                    // per frame naming its method.
                    result += Indent(1) + string.Format(trace.ToString()) + "\n";

                    result += Indent(1) + string.Format("---------------------------------\n");

                    StackFrame[] frames = trace.GetFrames();

                    if (frames == null || frames.Length == 0)
                        continue;

                    foreach (StackFrame frame in frames)
                    {
                        // A frame whose method is unknown still produces an indented empty line.
                        result += Indent(1) + frame.GetMethod()?.ToString() + "\n";
                    }
                }

                return result;
            }
        }


        private static string Indent(int i)
        {
            // Four spaces per level, so Indent(2) gives eight spaces.
            return new string(' ', i * 4);
        }

        internal static void LogError(LogVisibility visibility, string message, params object[] args)
        {
            // The args array is captured by the closure and formatted later on the task. Its
            // elements are therefore read at that later point, not at the call.
            InvokeAsync(() => Logger.LogError(LOG_SOURCE, visibility, false, message, args));
        }
        
        internal static void LogError(string prefix, Exception ex)
        {
            InvokeAsync(() => Logger.LogError(LOG_SOURCE, prefix, ex));
        }

        internal static void LogWarning(string prefix, Exception ex)
        {
            InvokeAsync(() => Logger.LogWarning(LOG_SOURCE, prefix, ex));
        }

        internal static void LogWarning(LogVisibility visibility, string message, params object[] args)
        {
            InvokeAsync(() => Logger.LogWarning(LOG_SOURCE, visibility, false, message, args));
        }
               
        /// <summary>
        /// Invokes an action exception safe.
        /// All the exceptions are ignored. 
        /// The action is executed on a different thread.
        /// </summary>
        /// <param name="action"></param>
        private static void InvokeAsync(Action action)
        {
            // Returns without waiting for the task. Messages queued this way can be written out of
            // order with each other and with direct Logger calls.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    action();
                }
                catch
                {
                    // ignored
                }
            });
        }
    }
}

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;

namespace EvveVex.Executive.RuntimeSupport
{
    internal class DeadlockChecker : ILockConcurrencyChecker
    {
        private static LockConcurrencyCheckFailedPolicy FailAction
        {
            get { return ConcurrencyMonitor.DeadlockDetectedAction; }
        }

        /// <summary>
        /// If deadlock exists - calls fail route.
        /// </summary>                
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Check(SmartLockBase theLock, int callDepth)
        {
            // A corrupted graph is rebuilt and checked at most twice. After that the check gives
            // up without failing.
            const int MAX_CHECK_ITERATIONS_COUNT = 2; // max. number of re-checks due to detected inconsistent/corrupted history graphs

            int currItterationIndex = 0;
                        
            while (currItterationIndex < MAX_CHECK_ITERATIONS_COUNT) // if iteration on corrupted graph happened - rebuild graph and recheck
            {
                currItterationIndex++; // increase iteration index

                // Every iteration takes a fresh snapshot, because the locking state may have moved
                // on since the last one.
                var history = ConcurrencyMonitor.GetLockStateSnapshot();

                // The snapshot always creates both maps, so this return is only a guard.
                if (history.LockTakenByThread == null || history.ThreadWaitingOnLock == null)
                    return;

                List<long> path;
                bool corruptedHistoryGraphDetected;

                // check for deadlock
                if (HasDeadlock(theLock.Id, history, out path, out corruptedHistoryGraphDetected))
                {
                    if(corruptedHistoryGraphDetected)
                    {
                        // wrong history graph detected - do not fail, but RE-CHECK for deadlock (due to some state change race condition might've occurred) 
                        if (currItterationIndex < MAX_CHECK_ITERATIONS_COUNT)
                        {
                            ConcurrencyMonitor.LogWarning(LogVisibility.IgnoreDBFltr, "Corrupted SmartLock history graph detected. Restarting deadlock evaluation process...");
                        }
                        // logging the warning on the last iteration
                        else
                        {                            
                            ConcurrencyMonitor.LogWarning(LogVisibility.IgnoreDBFltr, "Corrupted SmartLock history graph detected. Aborting deadlock check after {0} attempts", currItterationIndex);
                        }
                    }
                    else
                    {
                        // DEADLOCK detected
                        Fail(theLock.Id, history, path);                        
                    }
                }
                else // nothing detected - no need to look further
                {
                    return;
                }
            }                     
        }        

        /// <summary>
        /// Checks if deadlock exists.
        /// </summary>
        /// <param name="lockId">ID of the initiator lock - the one that its attepmt to acquire caused the check routine invokation</param>
        /// <param name="history"></param>
        /// <param name="path"></param>
        /// <param name="corruptedGraphDetected">Was a corrupted/inconsistent graph detected. If true, the deadlock check result is meaningless and can't be trusted.</param>
        /// <returns>true if deadlock found</returns>
        static bool HasDeadlock(long lockId, ConcurrencyMonitor.LockStateSnapshotData history, out List<long> path, out bool corruptedGraphDetected)
        {
            corruptedGraphDetected = false;

            path = new List<long>();

            var holdingThreads = history.LockTakenByThread[lockId];

            foreach (long holdingThreadId in holdingThreads)
            {
                if (!CheckRecursive(ref history, path, holdingThreadId, out corruptedGraphDetected))
                {
                    // The holder is added again, so the path closes the cycle. Example: holder 3
                    // waits on a lock held by 5, which waits on lockId, giving the path [3, 5, 3].
                    path.Add(holdingThreadId);
                    return true;
                }
            }

            path = null;
            return false;
        }

        /// <summary>
        /// Checks if the <paramref name="path"/> has a repetition, which would mean - deadlock.
        /// Otherwise it passes the circulating to the recursive invocation of <see cref="CheckRecursive"/>.
        /// </summary>
        /// <param name="history"></param>
        /// <param name="path"></param>
        /// <param name="checkedThreadId"></param>
        /// <param name="corruptedGraphDetected">Was a corrupted/inconsistent graph detected. If true, the deadlock check result is meaningless and can't be trusted.</param>
        /// <returns></returns>
        static bool CheckRecursive(ref ConcurrencyMonitor.LockStateSnapshotData history, List<long> path, long checkedThreadId, out bool corruptedGraphDetected)
        {
            // Reaching a thread that is already on the path is a cycle, which means a deadlock.
            if(path.Contains(checkedThreadId))
            {
                corruptedGraphDetected = false;
                return false;
            }

            path.Add(checkedThreadId);

            if(history.ThreadWaitingOnLock.ContainsKey(checkedThreadId))
            {
                long waitedLockId = history.ThreadWaitingOnLock[checkedThreadId];
                if(waitedLockId != -1)
                {
                    // A thread that waits on a lock it already holds is treated as corrupted
                    // history, because the two maps were read at different moments.
                    if(history.LockTakenByThread[waitedLockId].Contains(checkedThreadId))
                    {
                        corruptedGraphDetected = true;
                        return false;
                    }
                    else
                    {
                        foreach (long holdingThreadId in history.LockTakenByThread[waitedLockId])
                        {
                            if (!CheckRecursive(ref history, path, holdingThreadId, out corruptedGraphDetected))
                            {
                                return false;
                            }
                        }
                    }
                }
            }

            // Backtracks so the path only holds the current chain. Threads that are reached twice
            // through different branches are explored again, with no memoisation.
            path.RemoveAt(path.Count - 1);

            corruptedGraphDetected = false;
            return true;
        }

        /// <summary>
        /// Deadlock detected indeed.
        /// I.e. the locking ordering is proven to be corrupted and so the deadlock exists.
        /// </summary>
        /// <param name="initiatorLockId"></param>
        /// <param name="history"></param>
        /// <param name="path"></param>
        private static void Fail(long initiatorLockId, ConcurrencyMonitor.LockStateSnapshotData history, List<long> path)
        {
            //** log the common "deadlock detected" message, to be found easily
            ConcurrencyMonitor.LogError(LogVisibility.IgnoreDBFltr, "Deadlock detected!");
                        
            //** print the locks info
            string lockDependency = GetDeadlockPathInfo(initiatorLockId, history, path);
            lockDependency += "--------------------\n";
            lockDependency += ConcurrencyMonitor.GetSmartLocksListSnapshot().Aggregate("", (s, lck) => s + lck.ToString() + "\n"); // <<-- "" is a neutral element for the Concat
            
            //** print the stack traces
            string stackTraces = ConcurrencyMonitor.GetStackTrace(ConcurrencyMonitor.GetThreadsListSnapshot().Select(threadWrapper => threadWrapper.TheThread));
                       
            //** exception preparation done, call the error route
            var exception = new DeadlockDetectedException("Deadlock detected!", lockDependency, stackTraces);            
            // Assert and ThrowException both throw on the thread that ran the check, which is
            // normally the thread trying to acquire the lock.
            switch (FailAction)
            {
                case LockConcurrencyCheckFailedPolicy.None:
                    {
                        ConcurrencyMonitor.LogError("Deadlock detected!", exception);
                        break;
                    }
                case LockConcurrencyCheckFailedPolicy.Assert:
                    {
                        throw exception;                        
                    }
                case LockConcurrencyCheckFailedPolicy.ThrowException:
                    {
                        throw exception;
                    }
                case LockConcurrencyCheckFailedPolicy.KillProcess:
                    {
                        // Logger.Close is attempted so the queued log tasks can flush. Kill in the
                        // finally runs even if logging throws. The logging itself is asynchronous,
                        // so messages may still be lost.
                        try
                        {
                            ConcurrencyMonitor.LogError("Deadlock detected!", exception);
                            ConcurrencyMonitor.LogError(LogVisibility.IgnoreDBFltr, "Killing server...");
                            Logger.Close();
                        }
                        finally
                        {
                            Process.GetCurrentProcess().Kill();
                        }
                        break;
                    }
                case LockConcurrencyCheckFailedPolicy.LogWarning:
                    {
                        ConcurrencyMonitor.LogWarning("Deadlock detected!", exception);
                        break;
                    }
                default:
                    {                        
                        ConcurrencyMonitor.LogError("Deadlock detected!", exception);
                        break;
                    }
            }
        }

        private static string GetDeadlockPathInfo(long initiatorLockId, ConcurrencyMonitor.LockStateSnapshotData history, List<long> path)
        {
            string result = string.Format("Lock_{0}", initiatorLockId);
            foreach (long threadId in path)
            {
                long waitedLockId = history.ThreadWaitingOnLock[threadId];
                // The path ends by repeating its first thread, so the text starts and ends on the
                // same thread.
                result += string.Format(", taken by ..\nThread_{0}{1}", threadId, waitedLockId >= 0 ? string.Format(", blocked on ..\nLock_{0}", waitedLockId) : ", running\n");
            }
            result += "\n\n";
            return result;
        }      
    }
}

using System;
using System.Collections.Generic;
using System.Threading;

namespace EvveVex.Executive.RuntimeSupport
{
    /// <summary>
    /// Runs registered health checks periodically on background timers.
    /// </summary>
    public static class Watchdog
    {
        /// <summary>
        /// Keeps the timers alive while their checks are registered.
        /// </summary>
        private static readonly HashSet<Timer> sTimers = new HashSet<Timer>();

        /// <summary>
        /// Runs check first after firstDelay, then every period after the previous run ended.
        /// The check stays registered while it returns true; an exception counts as true.
        /// </summary>
        public static void AddCheck(Func<bool> check, TimeSpan period, TimeSpan firstDelay)
        {
            Timer timer = null;
            timer = new Timer(_ =>
            {
                bool keep = true;
                try
                {
                    keep = check();
                }
                catch (Exception ex)
                {
                    Debug.EmitError(check.Target, check.Method.Name, "Watchdog check failed", ex.ToString());
                }

                lock (sTimers)
                {
                    if (keep)
                    {
                        timer.Change(period, Timeout.InfiniteTimeSpan);
                    }
                    else
                    {
                        sTimers.Remove(timer);
                        timer.Dispose();
                    }
                }
            });

            lock (sTimers)
            {
                sTimers.Add(timer);
                timer.Change(firstDelay, Timeout.InfiniteTimeSpan);
            }
        }
    }
}

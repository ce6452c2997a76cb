/*
 * Captures the stack trace of a thread, which may be another thread, and writes stack traces to
 * the log in size-limited chunks. To read another thread's stack, the code starts a helper thread,
 * suspends the target, and builds a StackTrace for it. While the caller has not signalled that it
 * is done, the helper keeps calling Resume on the target every 200 ms, so a capture that blocks
 * cannot leave the target frozen for good. Each attempt uses fresh wait handles and is retried up
 * to 50 times, after which null is returned. The logging half splits a trace into lines, cuts each
 * line to at most 2048 characters, and groups lines into warnings no longer than that.
 */
using System.Diagnostics;
using System.Threading;
using System;

namespace EvveVex.Executive.RuntimeSupport
{
    public static class StackTraceUtilities
    {
        #region Stack trace generation

        /// <summary>
        /// Caps the number of capture attempts. Each attempt creates and joins its own helper
        /// thread when the target is not the current thread.
        /// </summary>
        const int GET_STACK_TRACE_MAX_RETRIES = 50;

        /// <summary>
        /// Public entry point that runs without debug counters.
        /// </summary>
        public static StackTrace GetStackTrace(Thread targetThread)
        {
            return GetStackTrace(targetThread, context: null);
        }

        /// <summary>
        /// Returns null on Mono when the target is not the current thread, or when every attempt
        /// fails.
        /// </summary>
        internal static StackTrace GetStackTrace(Thread targetThread, GetStackTraceContext context)
        {
            // Mono cannot read another thread's stack (and leaves a suspended thread behind).
            if (Type.GetType("Mono.Runtime") != null && targetThread != Thread.CurrentThread)
                return null;

            // One LocalContext is shared by all retries of this call and by the helper threads
            // that read it.
            var localContext = new LocalContext()
            {
                Context = context,
                DirectHit = true,
                ThreadSuspended = false
            };

            // Multiple attempts in case of unpleasant accidents (GetStackTrace rarely fails when timing is very unlucky)
            int retryCount = 0;
            while (retryCount++ < GET_STACK_TRACE_MAX_RETRIES)
            {
                // The handles are disposed only after TryGetStackTraceSafe has joined the helper
                // thread, so the helper never touches a disposed handle.
                using (var _fallbackThreadStarted = new ManualResetEventSlim()) 
                using (var _exitedSafety = new ManualResetEventSlim())
                {
                    if (TryGetStackTraceSafe(targetThread, _fallbackThreadStarted, _exitedSafety, localContext, out StackTrace st))
                        return st;
                }
            }

            // No luck, this is about the StackTrace class failing...
            return null;
        }

        /// <summary>
        /// Returns true with a trace, or false after the cleanup in finally. It throws only what
        /// the steps themselves let through, such as an exception other than ThreadStateException
        /// from the StackTrace constructor.
        /// </summary>
        private static bool TryGetStackTraceSafe(
            Thread targetThread,
            ManualResetEventSlim fallbackThreadStarted,
            ManualResetEventSlim exitedSafety,
            LocalContext localContext,
            out StackTrace trace)
        {
            Thread fallbackThread = null;
            try
            {
                // For the current thread no suspension or helper thread is needed, and the trace
                // is taken directly.
                if (targetThread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
                {
                    // Create and start the fallback thread.
                    // Fallback exists to reduce the risk of deadlock between when calling suspend and resume.
                    fallbackThread = CreateFallbackThread(
                        targetThread,
                        exitedSafety: exitedSafety,
                        fallbackThreadStarted: fallbackThreadStarted,
                        localContext: localContext);

                    // thread.Suspend is still prone to deadlock as it internally suspends other managed threads
                    // creating a deadlock with the StackTrace ctor LoadClass if those other managed threads are
                    // in loader lock, protecting the module load event.
                    SuspendThreadIgnoringExceptions(
                        targetThread: targetThread,
                        fallbackThread: fallbackThread,
                        fallbackThreadStarted: fallbackThreadStarted,
                        localContext: localContext);
                }

                // The target is resumed here only when Suspend succeeded; a Resume on a thread
                // that is not suspended raises ThreadStateException, which that helper ignores.
                if (TryGetStackTrace(targetThread, localContext, out trace))
                {
                    if (localContext.ThreadSuspended)
                        ResumeThreadIgnoringThreadStateException(targetThread, localContext);
                    return true;
                }
            }
            finally
            {
                // Tell the fallback thread we exited safety and it doesn't need the extra push to finish
                exitedSafety.Set();
                // exitedSafety must be set before Join. The helper's loop ends only when that
                // event is signalled, so reversing the order would make Join wait forever.
                fallbackThread?.Join(); // Wait for fallback thread to avoid problems up the stack
            }

            return false;
        }

        /// <summary>
        /// The StackTrace constructor that takes a thread throws ThreadStateException when the
        /// thread is not suspended. That case is reported as a failed attempt so the caller can
        /// retry.
        /// </summary>
        private static bool TryGetStackTrace(Thread targetThread, LocalContext localContext, out StackTrace trace)
        {
            try
            {
                trace = new StackTrace(targetThread, needFileInfo: true);
            }
            catch (ThreadStateException)
            {
                trace = null;
                return false;
            }
            return true;
        }

        // The fallback thread keeps resuming the target thread until the caller signals that it is done
        private static Thread CreateFallbackThread(
            Thread targetThread,
            ManualResetEventSlim exitedSafety,
            ManualResetEventSlim fallbackThreadStarted,
            LocalContext localContext)
        {
            // The thread is only created here. SuspendThreadIgnoringExceptions starts it.
            return new Thread(() =>
            {
                fallbackThreadStarted.Set();
                // Wait returns true as soon as exitedSafety is set, which ends the loop. Until
                // then, each 200 ms timeout triggers another Resume on the target.
                while (!exitedSafety.Wait(200))
                    ResumeThreadIgnoringExceptions(targetThread, localContext);
            })
            { Name = "GetStackFallbackThread" };
        }

        /// <summary>
        /// Expects the helper thread not to have been started yet, because Start is called here.
        /// </summary>
        private static void SuspendThreadIgnoringExceptions(
            Thread targetThread,
            Thread fallbackThread,
            ManualResetEventSlim fallbackThreadStarted,
            LocalContext localContext)
        {
            // Waiting for the started signal makes sure the resume loop is already running before
            // the target is suspended.
            fallbackThread.Start();
            fallbackThreadStarted.Wait();
            try
            {
                targetThread.Suspend();
                // Set only after Suspend returns, so a failed Suspend leaves ThreadSuspended
                // unchanged and the later resume is skipped.
                localContext.ThreadSuspended = true;
            }
            catch (Exception)
            {
                // Eat the exception. We already have a fallback mechanism in any case.
            }
        }

        /// <summary>
        /// Used by the helper loop, where most calls find the target not suspended and throw; every
        /// exception is swallowed so the loop keeps going.
        /// </summary>
        private static void ResumeThreadIgnoringExceptions(Thread targetThread, LocalContext localContext)
        {
            try { targetThread.Resume(); }
            catch(Exception)
            {
                // Eat the exception.
            }
        }

        /// <summary>
        /// Only ThreadStateException is swallowed here; any other exception from Resume reaches
        /// TryGetStackTraceSafe's caller.
        /// </summary>
        private static void ResumeThreadIgnoringThreadStateException(Thread targetThread, LocalContext localContext)
        {
            try { targetThread.Resume(); }
            catch (ThreadStateException)
            {
                // Eat
            }
        }

        #endregion

        #region Counters for success and failure

        /// <summary>
        /// Conditional("DEBUG") removes calls to these counter methods from builds without DEBUG
        /// defined, and each one does nothing without a context.
        /// </summary>
        [Conditional("DEBUG")]
        static void IncTotalCallCount(LocalContext localContext)
        {
            if (localContext.Context == null)
                return;

            localContext.Context.TotalCalls++;
        }

        [Conditional("DEBUG")]
        static void IncDirectCallCount(LocalContext localContext)
        {
            if (localContext.Context == null)
                return;

            if(localContext.DirectHit)
                localContext.Context.DirectHits++;
        }

        /// <summary>
        /// Each failure counter first clears DirectHit, so an attempt that needed any fallback is
        /// no longer counted as a direct hit.
        /// </summary>
        [Conditional("DEBUG")]
        static void IncFailCount1(LocalContext localContext)
        {
            localContext.DirectHit = false;
            if (localContext.Context == null)
                return;

            localContext.Context.FailCount1++;
        }

        [Conditional("DEBUG")]
        static void IncFailCount2(LocalContext localContext)
        {
            localContext.DirectHit = false;
            if (localContext.Context == null)
                return;

            localContext.Context.FailCount3++;
        }

        [Conditional("DEBUG")]
        static void IncFailCount3(LocalContext localContext)
        {
            localContext.DirectHit = false;
            if (localContext.Context == null)
                return;

            localContext.Context.FailCount2++;
        }

        /// <summary>
        /// Prints the counters on a single console line. Like the counters, calls to it exist only
        /// in DEBUG builds.
        /// </summary>
        [Conditional("DEBUG")]
        internal static void PrintContext(GetStackTraceContext context)
        {
            if(context == null)
                return;

            Console.WriteLine(
                "Total calls:{0}  Direct hits:{1}  Fail_1:{2}  Fail_2:{3}  Fail_3:{4}",
                context.TotalCalls,
                context.DirectHits,
                context.FailCount1,
                context.FailCount2,
                context.FailCount3
            );
        }

        #endregion

        /// <summary>
        /// Counters shared across calls through the context argument of GetStackTrace, and updated
        /// only by the DEBUG-only helpers.
        /// </summary>
        internal class GetStackTraceContext
        {
            public int TotalCalls;
            public int DirectHits;
            public int FailCount1;
            public int FailCount2;
            public int FailCount3;
        }

        /// <summary>
        /// Per-call state shared between the retries of one GetStackTrace call and its helper
        /// threads.
        /// </summary>
        private class LocalContext
        {
            public GetStackTraceContext Context;
            public bool DirectHit;
            public bool ThreadSuspended;
        }

        /// <summary>
        /// Logs a stack trace that is already a string, labelled with the given thread id.
        /// </summary>
        public static void LogStackTrace(LogSource logSource, long threadId, string stackString)
        {
            string logHeaderMessage = string.Format("The stack trace of the calling thread [Thread_{0}] is:", threadId);
            string logContinueMessage = ">>>>>>>>>>>>>>>> Stack trace - continued: >>>>>>>>>>>>>>>>";

            // An empty or null string logs nothing, not even the header.
            if (stackString.IsNullOrEmpty())
                return;

            // RemoveEmptyEntries drops blank lines, so a string made only of newlines gives an
            // empty array and nothing is logged.
            string[] frames = stackString.Split(
                new string[] { Environment.NewLine },
                StringSplitOptions.RemoveEmptyEntries);

            LogStringArray(logSource, frames, logHeaderMessage, logContinueMessage);
        }

        public static void LogStackTrace(LogSource logSource, Thread thread, StackTrace stackTrace)
        {

            string logHeaderMessage = string.Format("The stack trace of the calling thread [Thread_{0}] is:", thread.ManagedThreadId);
            string logContinueMessage = ">>>>>>>>>>>>>>>> Stack trace - continued: >>>>>>>>>>>>>>>>";

            if (stackTrace == null)
                return;

            string[] frames = stackTrace.ToString().Split(
                new string[] { Environment.NewLine },
                StringSplitOptions.RemoveEmptyEntries);

            LogStringArray(logSource, frames, logHeaderMessage, logContinueMessage);
        }

        /// <summary>
        /// Builds the message line by line and calls ExecuteLog whenever adding the next line would
        /// pass MAX_TRACE. The header starts the first message and continueLine starts later ones,
        /// and whatever text is left after the loop is logged once more.
        /// </summary>
        public static void LogStringArray(LogSource logSource, string[] stringArray, string firstLine, string continueLine)
        {
            if (stringArray.Length == 0)
                return;

            string trace = null;

            foreach (string f in stringArray)
            {
                // Each line is cut first, so a single line can never by itself go over MAX_TRACE.
                string line = GetLine(f);

                if (trace == null)
                {
                    trace = GetLine(firstLine);
                }
                else
                {
                    // When the current text is full it is logged, and the next message starts with
                    // the continue line.
                    trace = Trace(logSource, trace, line, GetLine(continueLine));
                }

                // A second check covers the header or continue line plus this line being too long
                // together. In that case the short text is logged alone and the message restarts
                // empty.
                trace = Trace(logSource, trace, line, string.Empty);

                // The newline goes only between entries, so a message that was just reset to empty
                // does not start with a blank line.
                if (trace.Length > 0)
                    trace += Environment.NewLine;
                trace += line;
            }

            ExecuteLog(logSource, trace);
        }

        /// <summary>
        /// Lines longer than MAX_TRACE keep their first 2045 characters followed by "...". For
        /// example, a 3000-character frame becomes exactly 2048 characters.
        /// </summary>
        private static string GetLine(string frame)
        {
            string result = frame;
            if (result.Length > MAX_TRACE)
                result = result.Substring(0, MAX_TRACE - 3) + "...";
            return result;
        }

        /// <summary>
        /// The size check counts two newlines on top of the current text and the line. With a
        /// two-character newline, text of 2000 characters plus a 100-character line gives 2104,
        /// which is over 2048, so the text is logged and replaced by continueLine.
        /// </summary>
        private static string Trace(LogSource logSource, string trace, string line, string continueLine)
        {
            if (trace.Length + Environment.NewLine.Length + line.Length + Environment.NewLine.Length > MAX_TRACE)
            {
                ExecuteLog(logSource, trace);
                trace = continueLine;
            }
            return trace;
        }

        /// <summary>
        /// Every chunk is written as a warning for the given log source.
        /// </summary>
        private static void ExecuteLog(LogSource logSource, string trace)
        {
            Logger.LogWarning(logSource, trace);
        }

        /// <summary>
        /// Upper bound in characters for a single logged line and for the size check on each chunk.
        /// </summary>
        const int MAX_TRACE = 2048;

    }
}

/*
 * Defines the exceptions used for lock timeouts and deadlocks. LockTimedOutException and
 * DeadlockException keep optional text beside the message and append it to ToString under labelled
 * sections. The two DeadlockException subclasses add only their own default messages, so callers
 * can tell prevention from detection by type. DeadlockChecker builds a DeadlockDetectedException
 * from the lock dependency text and the stack traces of all threads.
 */
using System;

namespace EvveVex.Executive.RuntimeSupport
{
    /// <summary>
    /// This exception is thrown when a locking process takes place for extended time
    /// </summary>    
    public class LockTimedOutException : Exception
    {
        private const string DEFAULT_MSG = "Lock timed out exception";

        /// <summary>
        /// Null unless the two-argument constructor is used, in which case ToString adds no
        /// section.
        /// </summary>
        private readonly string mDetails;

        public LockTimedOutException()
            : this(DEFAULT_MSG)
        {
        }

        public LockTimedOutException(string msg)
            : base(msg)
        {
        }

        public LockTimedOutException(string msg, string details)
            : base(msg)
        {
            mDetails = details;
        }

        public override string ToString()
        {
            string description = base.ToString();

            // Sections use CRLF line ends, with a dashed underline and a blank line before the
            // text.
            if (!string.IsNullOrEmpty(mDetails))
            { 
                description += "\r\n";
                description += "Additional info:\r\n";
                description += "----------------\r\n";
                description += "\r\n";
                description += mDetails;
            }

            return description;
        }
    }

    /// <summary>
    /// This exception is thrown when deadlock detection routine detects a deadlock
    /// </summary>   
    public class DeadlockException : Exception
    {
        private const string DEFAULT_MSG = "Deadlock exception";

        /// <summary>
        /// DeadlockChecker passes the per-thread traces produced by
        /// ConcurrencyMonitor.GetStackTrace here.
        /// </summary>
        private readonly string mFullStackTrace;

        /// <summary>
        /// DeadlockChecker passes the wait path followed by a list of all locks here.
        /// </summary>
        private readonly string mAdditionalInfo;

        public DeadlockException()
            : this(DEFAULT_MSG)
        {
        }

        public DeadlockException(string msg)
            : base(msg)
        {
        }

        public DeadlockException(string msg, string additionalInfo, string fullStackTrace)
            : base(msg)
        {
            mFullStackTrace = fullStackTrace;
            mAdditionalInfo = additionalInfo;
        }

        public string AdditionalInfo => mAdditionalInfo;
        public string FullStackTrace => mFullStackTrace;
        
        public override string ToString()
        {
            string stringRepresentation = base.ToString();            

            if (!string.IsNullOrEmpty(mAdditionalInfo))
            {
                stringRepresentation += "\r\n";
                stringRepresentation += "Additional info:\r\n";
                stringRepresentation += "----------------\r\n";
                stringRepresentation += "\r\n";
                stringRepresentation += mAdditionalInfo;
            }

            // The stack traces follow the additional info. Either section is left out when its
            // text is null or empty.
            if (!string.IsNullOrEmpty(mFullStackTrace))
            {
                stringRepresentation += "\r\n";
                stringRepresentation += "Stack traces:\r\n";
                stringRepresentation += "----------------\r\n";
                stringRepresentation += "\r\n";
                stringRepresentation += mFullStackTrace;
            }


            return stringRepresentation;
        }
    }

    /// <summary>
    /// This exception is thrown when deadlock prevention routine notifies that a lock is taken acquired in "wrong" order.
    /// </summary>
    public class DeadlockPreventionException : DeadlockException
    {
        private const string DEFAULT_MSG = "Deadlock prevention exception";

        /// <summary>
        /// Passes this class's own default message to the base one-argument constructor instead of
        /// falling back to the base default.
        /// </summary>
        public DeadlockPreventionException()
            : base(DEFAULT_MSG)
        {
        }

        public DeadlockPreventionException(string msg)
            : base(msg)
        {
        }

        public DeadlockPreventionException(string msg, string additionalInfo, string fullStackTrace)
            : base(msg, additionalInfo, fullStackTrace)
        {
        }
    }

    /// <summary>
    /// This exception is thrown when deadlock detection routine detects a deadlock
    /// </summary> 
    public class DeadlockDetectedException : DeadlockException
    {
        private const string DEFAULT_MSG = "Deadlock detected!";

        public DeadlockDetectedException()
            : base(DEFAULT_MSG)
        {
        }

        public DeadlockDetectedException(string msg)
            : base(msg)
        {
        }

        public DeadlockDetectedException(string msg, string additionalInfo, string fullStackTrace)
            : base(msg, additionalInfo, fullStackTrace)
        {
        }
    }
}

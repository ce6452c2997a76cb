using System;
using System.Management;

namespace EvveVex.Integrations.Common.Management
{
    /// <summary>
    /// From MSDN
    ///
    ///The value of RunState in a Job object can be the one of the following:
    ///
    ///New (2) – Job is in a new state. Job is waiting to be executed. 
    ///Starting (3) – Job is starting. Job is initializing code and actually beginning to execute the job. 
    ///Running (4) – Job is running. 
    ///Suspended (5) – Job is suspended. Will not be executed until a user starts the job again. 
    ///Shutting Down (6) – The job is stopping. 
    ///Completed (7) – Job is finished executing. 
    ///Terminated (8) – Job is finished executing but abnormally. 
    ///Killed (9) – Job is terminated. 
    ///Exception (10) – Job is not executing because of an exception that occurred. 
    ///Completed with Warnings (32768) – Job is finished executing but has one or more warnings. 
    ///
    /// </summary>
    public enum JobState
    {
        /// <summary>
        /// Job is in a new state. Job is waiting to be executed. 
        /// </summary>
        New = 2,
        /// <summary>
        /// Job is starting. Job is initializing code and actually beginning to execute the job. 
        /// </summary>
        Starting = 3,
        /// <summary>
        /// Job is running.
        /// </summary>
        Running = 4,
        /// <summary>
        /// Job is suspended. Will not be executed until a user starts the job again.
        /// </summary>
        Suspended = 5,
        /// <summary>
        /// The job is stopping.
        /// </summary>
        ShuttingDown = 6,
        /// <summary>
        /// Job is finished executing.
        /// </summary>
        Completed = 7,
        /// <summary>
        /// Job is finished executing but abnormally.
        /// </summary>
        Terminated = 8,
        /// <summary>
        /// Job is terminated.
        /// </summary>
        Killed = 9,
        /// <summary>
        /// Job is not executing because of an exception that occurred. 
        /// </summary>
        Exception = 10,
        /// <summary>
        /// Job is finished executing but has one or more warnings. 
        /// </summary>
        CompletedWithWarnings = 0x8000
    }
}

using System;

namespace EvveVex.SmartDeployment.Common.Entity
{
    /// <summary>
    /// What an action reports back: its state and, when it failed, why.
    /// </summary>
    public class ActionResult
    {
        public ResultState State { get; set; }

        public string FailReason { get; set; }

        public Exception Exception { get; set; }
    }
}

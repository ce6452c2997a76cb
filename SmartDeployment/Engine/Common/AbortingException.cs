using System;

namespace EvveVex.SmartDeployment.Engine.Common
{
    /// <summary>
    /// Thrown to abort the running work as a whole rather than fail a single action.
    /// </summary>
    public class AbortingException : Exception
    {
        public AbortingException(string message)
            : base(message)
        {
        }
    }
}

using System;
using EvveVex.SmartDeployment.Common.Entity;
using EvveVex.SmartDeployment.Engine.Common;

namespace EvveVex.SmartDeployment.Actions
{
    /// <summary>
    /// An action the program runs with <see cref="Execute"/>. A failure comes back in the result
    /// (Failed, its reason and its exception) rather than as an exception, unless the action is set
    /// to throw it.
    /// </summary>
    public abstract class ActionBase<TResult> where TResult : ActionResult, new()
    {
        public TResult Execute()
        {
            var result = new TResult();
            try
            {
                Run(result);
                result.State = ResultState.Success;
            }
            catch (Exception exception)
            {
                result.State = ResultState.Failed;
                result.FailReason = exception.Message;
                result.Exception = exception;
                Log.LogError($"{GetType().Name} failed: {exception.Message}");
                if (ThrowsOnFailure)
                {
                    throw;
                }
            }
            return result;
        }

        /// <summary>
        /// Whether Execute throws a failure instead of returning it.
        /// </summary>
        protected virtual bool ThrowsOnFailure => false;

        /// <summary>
        /// Does the work and fills the result; throws when the work fails.
        /// </summary>
        protected abstract void Run(TResult result);
    }
}

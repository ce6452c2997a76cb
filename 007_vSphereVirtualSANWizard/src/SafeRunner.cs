/*
 * Runs an action and turns any failure into a false result, logged at the chosen level. An
 * AbortingException is logged as an error and rethrown, so the caller still stops.
 */
using EvveVex.SmartDeployment.Engine.Common;
using System;

namespace vSphereVirtualSANWizard
{
    public enum SafeRunnerLogLevel { Error, Warning, Info }

    public class SafeRunner { 
        public static bool Run(Action action, SafeRunnerLogLevel logLevel = SafeRunnerLogLevel.Warning)
        {
            bool done = false;
            try
            {
                action.Invoke();
                done = true;
            }
            catch (AbortingException e)
            {
                Log.LogError(e);
                throw e;
            }
            catch (Exception e)
            {
                // Error logs the whole exception; Warning and Info log only its message.
                if (logLevel == SafeRunnerLogLevel.Error)
                    Log.LogError(e);
                else if (logLevel == SafeRunnerLogLevel.Warning)
                    Log.LogWarning(e.Message);
                else
                    Log.LogInfo(e.Message);
                
            }
            return done;
        }
    }
}

/*
 * Records whether an entity is healthy and, if not, the exception whose message describes the
 * problem.
 */
namespace vSphereVirtualSANWizard
{
    using System;

    public class DataCenterHealth
    {
        public bool IsHealthy { get; set; }

        public Exception Exception { get; set; }

        public string ProblemDisplayString 
        { 
            get 
            { 
                // Empty when healthy or when no exception was recorded.
                return this.IsHealthy || this.Exception == null ? 
                    string.Empty : 
                    this.Exception.Message; 
            } 
        }
    }
}

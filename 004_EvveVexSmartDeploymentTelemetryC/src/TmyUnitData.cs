namespace EvveVex.SmartDeployment.Telemetry.Common
{
    /// <summary>
    /// Data with telemetry event informations.
    /// </summary>
    public abstract class TmyUnitData
    {
        /// <summary>
        /// Filled from Constants application and component names when Tools writes events.
        /// </summary>
        public string Application { get; set; }
        public string Component { get; set; }
    }
}

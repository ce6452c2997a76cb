/*
 * One stored event: source application and component, its type and time, and its named parameters.
 */
namespace EvveVex.SmartDeployment.Telemetry.Common
{
    using System.Collections.Generic;

    public class TmyEventData : TmyUnitData
    {
        public Event Event { get; set; }

        public IEnumerable<TmyEventParam> Params { get; set; }
    }

    public class Event
    {
        public string EventType { get; set; }
        
        public System.DateTime Time { get; set; }
    }
}

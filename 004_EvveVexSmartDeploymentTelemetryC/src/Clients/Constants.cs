/*
 * Holds the shared strings for telemetry events: application and component names, parameter names
 * and values, and event-type labels. Tools.WriteTelemetryLog stamps every event with
 * HDW_APPLICATION_NAME and the current UI_COMPONENT_NAME.
 */
namespace EvveVex.SmartDeployment.Telemetry.Common.Clients
{
    public static class Constants
    {
        public const string HDW_APPLICATION_NAME = "HDW";
        public const string VDW_APPLICATION_NAME = "VDW";
        public const string UI = "UI";
        public const string UNATTENDED = "UNATTENDED";

        /// <summary>
        /// Settable at run time and read on each WriteTelemetryLog call, so a change applies to
        /// every event written afterwards; it starts as UI.
        /// </summary>
        public static string UI_COMPONENT_NAME { get; set; } = UI;

        /// <summary>
        /// Names and values for the TmyEventParam entries attached to events.
        /// </summary>
        public static class ParamNames
        {
            public const string REASON = "Reason";
            public const string VERSION = "Version";
            public const string SELECTED_TEMPLATE = "Template";
            public const string EXCEPTION = "Exception";
            public const string SECTION = "Section";
            public const string DETAILS = "Details";
        }

        public static class ParamValues
        {
            public const string CANCELLED_BY_USER = "Cancelled by the user";
        }

        /// <summary>
        /// Readable labels of the kind WriteTelemetryLog stores in Event.EventType.
        /// </summary>
        public static class TmyEventTypes
        {
            public const string DEPLOY_STOPPED = "Deploy stopped";
            public const string APP_START = "Application started";
            public const string SCENARIO_SELECTED = "Scenario selected";
            public const string CONFIGURATION_SELECTED = "Configuration selected";
            public const string DEFAULT_CONFIGURATION_GENERATED = "Default configuration generated";
            public const string SECTION_EDIT = "Section edited";
            public const string DEPLOY_PRESSED = "Deploy pressed";
            public const string WIZARD_FINISHED = "Wizard finished";
            public const string MESSAGE_BOX_SHOWN = "Message Box is shown";
            public const string UPDATE_STOPPED = "Update stopped";
        }
    }
}

/*
 * Turns an object's public instance properties into telemetry parameters, skipping those marked
 * with this attribute.
 */
namespace EvveVex.SmartDeployment.Telemetry.Common
{
    using System;
    using System.Reflection;

    public class TelemetryIgnoreAttribute : Attribute
    {
        public static TmyEventParam[] GetInstanceProperties(object instance)
        {
            var array = instance.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
            var instanceParams = new TmyEventParam[array.Length];
            // Ignored properties leave null at their index: three properties with the middle one
            // ignored give [param, null, param].
            for (var i = 0; i < array.Length; i++)
            {
                var p = array[i];
                if (!Attribute.IsDefined(p, typeof(TelemetryIgnoreAttribute)))
                {
                    instanceParams[i] = new TmyEventParam() { Name = p.Name, Value = p.GetValue(instance) };
                }
            }

            return instanceParams;
        }
    }
}

using System.Collections.Generic;
using EvveVex.SmartDeployment.Engine.Model;

namespace EvveVex.SmartDeployment.Templates.Test
{
    /// <summary>
    /// Methods for the test templates that complete without reaching a host.
    /// </summary>
    internal static class TestMethods
    {
        /// <summary>
        /// Sets each named method to one that records "name tag" and succeeds.
        /// </summary>
        public static void Record(TemplateBase template, List<string> requests, params string[] names)
        {
            foreach (var name in names)
            {
                template.SetMethod(name, (parent, e) =>
                {
                    lock (requests)
                    {
                        requests.Add($"{name} {parent.Tag}".Trim());
                    }
                    return OperationActionResult.Success;
                });
            }
        }
    }
}

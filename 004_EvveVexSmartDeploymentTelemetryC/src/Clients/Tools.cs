/*
 * Keeps a capped local telemetry log and builds change summaries between two parameter sets.
 * WriteTelemetryLog and ExportTelemetryLog load whole event lists through TmyFileDataStore, delete
 * the file and write the events back one at a time, under one in-process lock, while each store
 * call also takes the store's cross-process mutex. TmyCompareChangedParams pairs old and new
 * parameters by name and hands each pair to ComputeIsChanged. ComputeIsChanged sends Networks and
 * Switches to their own comparers and marks every other entry with a "True" or "False" string.
 */
namespace EvveVex.SmartDeployment.Telemetry.Common.Clients
{
    using EvveVex.SmartDeployment.Telemetry.Common;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;

    public static class Tools
    {
        /// <summary>
        /// Shared by WriteTelemetryLog and ExportTelemetryLog so their read, delete and rewrite
        /// steps on the log never interleave within one process.
        /// </summary>
        private static readonly object fileLock = new object();

        public const string NETWORKS = "Networks";

        public const string SWITCHES = "Switches";

        /// <summary>
        /// WriteTelemetryLog keeps the newest 999 old events and adds one, so the log holds at most
        /// 1000.
        /// </summary>
        public const int MAX_EVENT_COUNT = 1000;

        public const string DEFAULT_FILE_NAME = "tmyData.log";

        /// <summary>
        /// The log sits beside the entry assembly, so each executable keeps its own tmyData.log.
        /// </summary>
        private static string TmyLogFilePath => Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), DEFAULT_FILE_NAME);

        public static void WriteTelemetryLog(string eventType, params TmyEventParam[] value)
        {
            lock (fileLock)
            {
                var eventList = new List<TmyEventData>();
                var fs = new TmyFileDataStore(TmyLogFilePath);
                // Read yields an empty list for a file it can't read or parse; the file is still
                // deleted, leaving only the new event.
                if (File.Exists(TmyLogFilePath))
                {
                    eventList.AddRange(fs.Read());
                    File.Delete(TmyLogFilePath);
                    fs = new TmyFileDataStore(TmyLogFilePath);
                }

                // Reverse, Take, Reverse keeps the newest 999 events in their original order; 1200
                // stored events drop the oldest 201. Each Write rereads and rewrites the whole
                // file.
                eventList.AsEnumerable().Reverse().Take(MAX_EVENT_COUNT - 1).Reverse().ToList().ForEach(e =>
                {
                    fs.Write(e);
                });

                fs.Write(new TmyEventData()
                {
                    Application = Constants.HDW_APPLICATION_NAME,
                    Component = Constants.UI_COMPONENT_NAME,
                    Event = new EvveVex.SmartDeployment.Telemetry.Common.Event { EventType = eventType, Time = DateTime.UtcNow },
                    Params = value
                });
            }
        }

        /// <summary>
        /// The target's existing events come first, then the log's, with no MAX_EVENT_COUNT cap; if
        /// neither file exists, the target is not created.
        /// </summary>
        public static void ExportTelemetryLog(FileInfo file)
        {
            lock (fileLock)
            {
                var eventList = new List<TmyEventData>();
                var fs = new TmyFileDataStore(file.FullName);
                if (file.Exists)
                {
                    eventList.AddRange(fs.Read());
                    file.Delete();
                    fs = new TmyFileDataStore(file.FullName);
                }

                if (File.Exists(TmyLogFilePath))
                {
                    eventList.AddRange(new TmyFileDataStore(TmyLogFilePath).Read());
                }

                eventList.ForEach(e => fs.Write(e));

                // The log is removed only after all its events reached the target; a throwing
                // Write leaves it in place.
                if (File.Exists(TmyLogFilePath))
                {
                    File.Delete(TmyLogFilePath);
                }
            }
        }

        /// <summary>
        /// One entry per old parameter in old order, then one per name found only in newParams,
        /// marked "True". Example: old {A,B}, new {B,C} gives A (True, no match), B (compared), C
        /// (True).
        /// </summary>
        public static TmyEventParam[] TmyCompareChangedParams(TmyEventParam[] oldParams, TmyEventParam[] newParams)
        {
            var result = new List<TmyEventParam>(capacity: oldParams.Length);

            result.AddRange(oldParams
                .Select(tmyEventParam => new
                {
                    tmyEventParam,
                    newParam = newParams.FirstOrDefault(p => p.Name.Equals(tmyEventParam.Name))
                })
                .Select(b => ComputeIsChanged(b.tmyEventParam, b.newParam))
                .ToList());

            result.AddRange(newParams
                .Where(p => !oldParams.Any(o => o.Name == p.Name))
                .Select(p => new TmyEventParam() { Name = p.Name, Value = new { IsChanged = Boolean.TrueString } })
                .ToList());

            return result.ToArray();
        }

        private static TmyEventParam ComputeIsChanged(TmyEventParam tmyEventParam, TmyEventParam newParam)
        {
            // A missing newParam turns the key into null, forcing the default branch, so a removed
            // Networks or Switches entry never reaches a comparer that needs both sides.
            switch (newParam == null ? null : tmyEventParam.Name)
            {
                case NETWORKS:
                    return ComputeIsChangedForNetworks(tmyEventParam, newParam);

                case SWITCHES:
                    return ComputeIsChangedForSwitches(tmyEventParam, newParam);

                default:
                    return new TmyEventParam()
                    {
                        Name = tmyEventParam.Name,
                        Value = new
                        {
                            IsChanged = newParam?.Value == null || tmyEventParam?.Value == null
                                ? Boolean.TrueString : !tmyEventParam.Value.Equals(newParam.Value)
                                    ? Boolean.TrueString : false.ToString()
                        }
                    };
            }
        }

        /// <summary>
        /// Both values must be TmyEventParam arrays, or Select throws on the null cast result. A
        /// new switch is unchanged only if some old switch has identical ToString text; switches
        /// only in the old array produce no entry.
        /// </summary>
        public static TmyEventParam ComputeIsChangedForSwitches(TmyEventParam tmyEventParam, TmyEventParam newParam)
        {
            var switches = newParam.Value as TmyEventParam[];
            var netDataBase = tmyEventParam.Value as TmyEventParam[];

            return new TmyEventParam()
            {
                Name = tmyEventParam.Name,
                Value = switches.Select(n => new
                {
                    Name = n.Name,
                    IsChanged = netDataBase.Any(b => b.ToString().Equals(n.ToString())) ? Boolean.FalseString : Boolean.TrueString
                }).ToArray()
            };
        }

        /// <summary>
        /// Both values must be NetParamsForTmyHolder arrays, paired by exact Name. Unpaired old
        /// networks are Deleted, pairs with differing fields are Changed with those field names,
        /// new-only names are New, and unchanged pairs are left out; Deleted and New use the key
        /// AppliedStatus, Changed uses Status.
        /// </summary>
        public static TmyEventParam ComputeIsChangedForNetworks(TmyEventParam tmyEventParam, TmyEventParam newParam)
        {
            var networks = newParam.Value as NetParamsForTmyHolder[];
            var oldNets = tmyEventParam.Value as NetParamsForTmyHolder[];

            var result = new List<TmyEventParam>();

            foreach (var net in oldNets)
            {
                var neNet = networks.FirstOrDefault(x => x.Name.Equals(net.Name));
                if (neNet == null)
                {
                    result.Add(new TmyEventParam()
                    {
                        Name = net.Name,
                        Value = new { AppliedStatus = "Deleted", net.NetworkType }
                    });
                    continue;
                }

                var changedFields = GetChangedFields(net, neNet);
                if (changedFields.Any())
                {
                    result.Add(new TmyEventParam()
                    {
                        Name = net.Name,
                        Value = new { Status = "Changed", ParametersChangeStatus = changedFields }
                    });
                }
            }

            foreach (var newNet in networks.Where(x => !oldNets.Select(y => y.Name).Contains(x.Name)))
            {
                result.Add(new TmyEventParam()
                {
                    Name = newNet.Name,
                    Value = new { AppliedStatus = "New", newNet.NetworkType }
                });
            }

            return new TmyEventParam()
            {
                Name = tmyEventParam.Name,
                Value = result.ToArray()
            };
        }

        /// <summary>
        /// Returns only the differing property names, each mapped to true; VlanId 10 against 20 and
        /// nothing else gives {VlanId: true}.
        /// </summary>
        private static Dictionary<string, bool> GetChangedFields(NetParamsForTmyHolder oldNet, NetParamsForTmyHolder newNet)
        {
            var result = new Dictionary<string, bool>();

            foreach (var property in typeof(NetParamsForTmyHolder).GetProperties().ToList())
            {
                object oldValue = property.GetMethod.Invoke(oldNet, null);
                object newValue = property.GetMethod.Invoke(newNet, null);
                var isChanged = DidParameterChange(oldValue, newValue);
                if (bool.Parse(isChanged))
                {
                    result.Add(property.Name, true);
                }
            }
            return result;
        }

        private static string DidParameterChange(object oldObject, object newObject)
        {
            // String arrays such as DnsServers count as IEnumerable<object>, and Except both ways
            // ignores order and duplicates, so [a,b] and [b,a,a] are unchanged; strings, numbers
            // and bools fall through to Equals.
            var oldValue = oldObject as IEnumerable<object>;
            var newValue = newObject as IEnumerable<object>;
            if (oldValue != null && newValue != null)
            {
                if (oldValue.Except(newValue).Count() == 0 && newValue.Except(oldValue).Count() == 0) return false.ToString();
                else return true.ToString();
            }
            // Two nulls are unchanged, exactly one null is a change; a null against an array also
            // lands here.
            if (oldObject == null)
            {
                if (newObject == null) return false.ToString();
                else return true.ToString();
            }
            else
            {
                if(newObject == null) return true.ToString();
                if (oldObject.Equals(newObject)) return false.ToString();
                return true.ToString();
            }
        }

        /// <summary>
        /// GetChangedFields reflects over all 11 properties, so a property added here is compared
        /// automatically.
        /// </summary>
        public class NetParamsForTmyHolder
        {
            public byte Cidr { get; set; }
            public string DefaultGateway { get; set; }
            public string[] DnsServers { get; set; }
            public string Name { get; set; }
            public string Netmask { get; set; }
            public string Network { get; set; }
            public string NetworkType { get; set; }
            public int PortsPerNetwork { get; set; }
            public bool UseDhcp { get; set; }
            public int VlanId { get; set; }
            public string Switch { get; set; }

            public override string ToString()
            {
                // A null DnsServers prints as empty instead of making string.Join throw.
                return $@"
                    {nameof(this.Cidr)}: {this.Cidr}
                    {nameof(this.DefaultGateway)}: {this.DefaultGateway}
                    {nameof(this.DnsServers)}: {string.Join(",", this.DnsServers ?? new string[0])}
                    {nameof(this.Name)}: {this.Name}
                    {nameof(this.Netmask)}: {this.Netmask}
                    {nameof(this.Network)}: {this.Network}
                    {nameof(this.NetworkType)}: {this.NetworkType}
                    {nameof(this.PortsPerNetwork)}: {this.PortsPerNetwork}
                    {nameof(this.UseDhcp)}: {this.UseDhcp}
                    {nameof(this.VlanId)}: {this.VlanId}
                    {nameof(this.Switch)}: {this.Switch}
                        ";
            }
        }

        public class HypervizorComputerName
        {
            public string Id { get; set; }
            public string ComputerName { get; set; }

            public override string ToString()
            {
                return $"\r\nId: {this.Id}\r\nComputerName: {this.ComputerName}\r\n";
            }
        }
    }
}

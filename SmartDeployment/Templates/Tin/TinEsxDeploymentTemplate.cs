/*
 * Deploys the TIN VM on a single ESX host through EsxSession. Each step opens its own session and
 * disposes of it when done. ValidateEnvironment reads only the unauthenticated service content,
 * and the other steps log in through Connect. The steps pass data on through the configuration:
 * Query fills Inventory and Networks with "[datastore] path" image names and port-group names,
 * CreateVirtualMachine stores the new VM's reference value, and StartVirtualMachine powers on that
 * reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvveVex.SmartDeployment.Engine.Common.Validation;
using Vim25Api;

namespace EvveVex.SmartDeployment.Templates.Tin
{
    /// <summary>
    /// A TIN deployment on an ESX host: the images are the ISO files at the top of its datastores, the networks
    /// its port groups.
    /// </summary>
    public class TinEsxDeploymentConfiguration : TinDeploymentConfiguration<TinEsxDeploymentConfiguration>
    {
        public string EsxConnectionHost { get; set; }

        public string EsxConnectionUserName { get; set; }

        public string EsxConnectionPassword { get; set; }

        /// <summary>
        /// EsxConnectionPassword is not checked, so an empty password passes validation and is sent
        /// to Login as given.
        /// </summary>
        public override IEnumerable<ValidationResult> Validate()
        {
            foreach (var result in base.Validate())
                yield return result;
            if (string.IsNullOrWhiteSpace(EsxConnectionHost))
                yield return new ValidationResult(nameof(EsxConnectionHost), "The ESX host is missing.");
            if (string.IsNullOrWhiteSpace(EsxConnectionUserName))
                yield return new ValidationResult(nameof(EsxConnectionUserName), "The ESX user name is missing.");
        }
    }

    public class TinEsxDeploymentTemplate : TinDeploymentTemplate<TinEsxDeploymentConfiguration>
    {
        /// <summary>
        /// Bounds each wait on a host task: a datastore search, the VM creation and the power-on.
        /// </summary>
        private static readonly TimeSpan TaskTimeout = TimeSpan.FromMinutes(10);

        public override string[] Meta => new[] { "TIN ESX Deployment" };

        /// <summary>
        /// The host answers as an ESX host (not a vCenter).
        /// </summary>
        protected override string ValidateEnvironment()
        {
            using (var session = new EsxSession(Configuration.EsxConnectionHost))
            {
                var about = session.Content.about;
                // The vim25 API reports "HostAgent" for a standalone host. Any other apiType stops
                // the deployment here, before any login.
                if (about.apiType != "HostAgent")
                {
                    throw new InvalidOperationException($"{Configuration.EsxConnectionHost} is {about.name}, not an ESX host.");
                }
                return $"{Configuration.EsxConnectionHost} is {about.name} {about.version}.";
            }
        }

        /// <summary>
        /// The account can log in to the host.
        /// </summary>
        protected override string PrepareEnvironment()
        {
            // Opening and disposing of a logged-in session proves the credentials. Login failure
            // surfaces as the exception Connect rethrows.
            using (Connect())
            {
                return $"Logged in to {Configuration.EsxConnectionHost} as {Configuration.EsxConnectionUserName}.";
            }
        }

        protected override Tuple<string[], string[]> Query()
        {
            using (var session = Connect())
            {
                // The datastore browser of the first HostSystem is used for every datastore. First
                // throws when the host reports no HostSystem.
                var browser = (ManagedObjectReference)EsxSession.Property(session.Find("HostSystem", "datastoreBrowser").First(), "datastoreBrowser");
                var images = new List<string>();
                foreach (var datastore in session.Find("Datastore", "name").Select(d => (string)EsxSession.Property(d, "name")))
                {
                    // Searching "[name]" looks only at the datastore's top folder for files
                    // matching *.iso.
                    var search = session.Client.SearchDatastore_Task(browser, $"[{datastore}]", new HostDatastoreBrowserSearchSpec { matchPattern = new[] { "*.iso" } });
                    var found = (HostDatastoreBrowserSearchResults)session.Wait(search, TaskTimeout);
                    // Builds each image in the datastore path form. With folderPath
                    // "[datastore1]", the name is "[datastore1] tin.iso". With "[datastore1]
                    // isos/", the trailing slash is trimmed and the name becomes "[datastore1]
                    // isos/tin.iso". A null file list adds nothing.
                    images.AddRange((found.file ?? new FileInfo[0]).Select(f => $"{found.folderPath.TrimEnd('/')}{(found.folderPath.EndsWith("]") ? " " : "/")}{f.path}"));
                }
                // Network names are read from all Network objects and become the choices QueryData
                // offers for SelectedNetwork.
                var networks = session.Find("Network", "name").Select(n => (string)EsxSession.Property(n, "name")).ToArray();
                return Tuple.Create(images.ToArray(), networks);
            }
        }

        /// <summary>
        /// Makes the VM in the folder of the image's datastore, with the image in its CD drive and a network
        /// adapter on the chosen port group.
        /// </summary>
        protected override string CreateVirtualMachine()
        {
            using (var session = Connect())
            {
                // Uses the first host, the first datacenter's VM folder and the first compute
                // resource's pool. These fit a standalone ESX host, which has one of each.
                var host = session.Find("HostSystem").First().obj;
                var folder = (ManagedObjectReference)EsxSession.Property(session.Find("Datacenter", "vmFolder").First(), "vmFolder");
                var pool = (ManagedObjectReference)EsxSession.Property(session.Find("ComputeResource", "resourcePool").First(), "resourcePool");
                var image = Configuration.SelectedInventoryItem;
                var connected = new VirtualDeviceConnectInfo { startConnected = true, connected = true };
                // vmPathName keeps only the datastore part of the image. "[datastore1] tin.iso"
                // gives "[datastore1]", so the VM's files go on the image's datastore. Validation
                // requires the image to be one Query built, so it always has the bracketed prefix.
                var spec = new VirtualMachineConfigSpec
                {
                    name = Configuration.VmName,
                    guestId = "otherGuest64",
                    numCPUs = Configuration.CpuCount, numCPUsSpecified = true,
                    memoryMB = Configuration.RamSizeMb, memoryMBSpecified = true,
                    files = new VirtualMachineFileInfo { vmPathName = image.Substring(0, image.IndexOf(']') + 1) },
                    deviceChange = new[]
                    {
                        new VirtualDeviceConfigSpec
                        {
                            // The negative keys (-1 and -2) mark the CD drive and the network
                            // adapter as new devices within this spec. Both connect at power-on
                            // through the shared connect info.
                            operation = VirtualDeviceConfigSpecOperation.add, operationSpecified = true,
                            device = new VirtualCdrom { key = -1, controllerKey = 200, controllerKeySpecified = true, unitNumber = 0, unitNumberSpecified = true,
                                backing = new VirtualCdromIsoBackingInfo { fileName = image }, connectable = connected }
                        },
                        new VirtualDeviceConfigSpec
                        {
                            operation = VirtualDeviceConfigSpecOperation.add, operationSpecified = true,
                            device = new VirtualVmxnet3 { key = -2, backing = new VirtualEthernetCardNetworkBackingInfo { deviceName = Configuration.SelectedNetwork }, connectable = connected }
                        }
                    }
                };
                // CreateVM_Task ends with the new VM's reference. Only its Value is kept as
                // VirtualMachineId.
                var vm = (ManagedObjectReference)session.Wait(session.Client.CreateVM_Task(folder, spec, pool, host), TaskTimeout);
                return vm.Value;
            }
        }

        protected override void StartVirtualMachine()
        {
            using (var session = Connect())
            {
                // The reference is rebuilt with type "VirtualMachine" from the stored id. A null
                // host lets the VM power on where it is registered.
                session.Wait(session.Client.PowerOnVM_Task(new ManagedObjectReference { type = "VirtualMachine", Value = Configuration.VirtualMachineId }, null), TaskTimeout);
            }
        }

        /// <summary>
        /// Returns a logged-in session that the caller must dispose of. On a failed login, the
        /// session is disposed of here and the error rethrown, so the caller never gets a session
        /// it has to clean up.
        /// </summary>
        private EsxSession Connect()
        {
            var session = new EsxSession(Configuration.EsxConnectionHost);
            try
            {
                session.Login(Configuration.EsxConnectionUserName, Configuration.EsxConnectionPassword);
                return session;
            }
            catch
            {
                session.Dispose();
                throw;
            }
        }
    }
}

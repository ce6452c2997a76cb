namespace vSphereVirtualSANWizard
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Threading;
    using EvveVex.SmartDeployment.Engine.Common;
    using Vim25Api;

    /// <summary>
    /// The vCenter reads and writes that go beyond one SOAP call: managed objects' properties through the property
    /// collector, waiting for tasks, and files on a datastore through vCenter's /folder HTTP endpoint. Built once
    /// SvcConnection has logged in; it uses that connection's client and session.
    /// </summary>
    public class VimSupportLib
    {
        private static readonly TimeSpan TaskPollInterval = TimeSpan.FromSeconds(1);

        private readonly SvcConnection _connection;
        private readonly VCenterLoginData _loginData;

        public VimSupportLib(SvcConnection connection, VCenterLoginData loginData)
        {
            _connection = connection ?? throw new ArgumentNullException(nameof(connection));
            _loginData = loginData ?? throw new ArgumentNullException(nameof(loginData));
        }

        private VimPortTypeClient VimService => _connection.VimService;

        private ServiceContent ServiceContent => _connection.ServiceContent;

        /// <summary>
        /// The session's id, the value of the session cookie without its quotes, as the SMS and PBM services take it.
        /// </summary>
        public string VimSessionId => _connection.SessionCookie.Split('=')[1].Trim('"');

        public Dictionary<ManagedObjectReference, Dictionary<string, object>> getEntitiesByType(string type, string[] properties)
        {
            return getEntitiesInContainerByType(ServiceContent.rootFolder, type, properties);
        }

        /// <summary>
        /// Every object of the type anywhere below the container, with the given properties; an empty list asks for
        /// all of them.
        /// </summary>
        public Dictionary<ManagedObjectReference, Dictionary<string, object>> getEntitiesInContainerByType(ManagedObjectReference container, string type, string[] properties)
        {
            ManagedObjectReference view = VimService.CreateContainerView(ServiceContent.viewManager, container, new[] { type }, true);
            try
            {
                var traversal = new TraversalSpec { type = "ContainerView", path = "view", skip = false, skipSpecified = true };
                var objects = new ObjectSpec { obj = view, skip = true, skipSpecified = true, selectSet = new SelectionSpec[] { traversal } };
                return Retrieve(new PropertySpec { type = type, all = properties.Length == 0, allSpecified = true, pathSet = properties }, objects)
                    .ToDictionary(content => content.obj, ToDictionary);
            }
            finally
            {
                VimService.DestroyView(view);
            }
        }

        /// <summary>
        /// The properties of one object by path; a property the object does not have (unset) is left out.
        /// </summary>
        public Dictionary<string, object> GetDynamicPropertyDict(ManagedObjectReference mor, string[] properties)
        {
            var content = Retrieve(new PropertySpec { type = mor.type, pathSet = properties }, new ObjectSpec { obj = mor }).FirstOrDefault();
            return content == null ? new Dictionary<string, object>() : ToDictionary(content);
        }

        /// <summary>
        /// One property of an object by path (such as "config.network"), or null when it is unset.
        /// </summary>
        public object GetDynamicProperty(ManagedObjectReference mor, string property)
        {
            GetDynamicPropertyDict(mor, new[] { property }).TryGetValue(property, out object value);
            return value;
        }

        public ManagedObjectReference GetMoRefProp(ManagedObjectReference mor, string property)
        {
            return (ManagedObjectReference)GetDynamicProperty(mor, property);
        }

        /// <summary>
        /// The first object of the type with the name below root (the inventory's root folder when null), or null.
        /// </summary>
        public ManagedObjectReference GetDecendentMoRef(ManagedObjectReference root, string type, string name)
        {
            return getEntitiesInContainerByType(root ?? ServiceContent.rootFolder, type, new[] { "name" })
                .FirstOrDefault(entity => name.Equals(entity.Value["name"])).Key;
        }

        /// <summary>
        /// Waits until the task ends and returns "success". A task that fails with a fault throws an exception with
        /// the server's message that carries the fault under Data["fault"], so that a caller can tell the fault's kind;
        /// one that fails without a fault returns its error text.
        /// </summary>
        public string WaitForTask(ManagedObjectReference task)
        {
            while (true)
            {
                var info = (TaskInfo)GetDynamicProperty(task, "info");
                if (info.state == TaskInfoState.success)
                {
                    return "success";
                }

                if (info.state == TaskInfoState.error)
                {
                    string message = info.error?.localizedMessage ?? "Task " + task.Value + " failed.";
                    if (info.error?.fault == null)
                    {
                        return message;
                    }

                    var exception = new Exception(message);
                    exception.Data["fault"] = info.error.fault;
                    throw exception;
                }

                Thread.Sleep(TaskPollInterval);
            }
        }

        /// <summary>
        /// The managed object a finished task produced (the VM CreateVM_Task made), or null while there is none.
        /// </summary>
        public ManagedObjectReference GetManagedObjectFromTask(ManagedObjectReference task)
        {
            return GetDynamicProperty(task, "info.result") as ManagedObjectReference;
        }

        /// <summary>
        /// Puts the local file at remotePath on the datastore (an HTTP PUT to vCenter's /folder endpoint with the
        /// session cookie). Unless overwrite is set, a file already there is kept and nothing is sent.
        /// </summary>
        public void UploadFileToDatastore(string hostName, string datacenterName, string datastoreName, string remotePath, string localPath, bool overwrite = false)
        {
            string url = FolderUrl(datacenterName, datastoreName, remotePath);
            if (!overwrite && DatastoreFileExists(url))
            {
                Log.LogInfo($"UploadFileToDatastore {remotePath} already exists on {datastoreName}, not uploaded again.");
                return;
            }

            Log.LogInfo($"UploadFileToDatastore {localPath} -> [{datastoreName}] {remotePath} for host {hostName}");
            var request = FolderRequest(url, "PUT");
            request.ContentType = "application/octet-stream";
            request.AllowWriteStreamBuffering = false;
            request.Timeout = Timeout.Infinite;
            using (var file = File.OpenRead(localPath))
            {
                request.ContentLength = file.Length;
                using (var body = request.GetRequestStream())
                {
                    file.CopyTo(body);
                }
            }
            request.GetResponse().Dispose();
        }

        /// <summary>
        /// Deletes the folder and what it holds from the datastore (the file manager's DeleteDatastoreFile_Task).
        /// </summary>
        public void DeleteFolderFromDatastore(string datastoreName, string folder, ManagedObjectReference datacenter)
        {
            var task = VimService.DeleteDatastoreFile_Task(ServiceContent.fileManager, "[" + datastoreName + "] " + folder, datacenter);
            string result = WaitForTask(task);
            if (!"success".Equals(result))
            {
                throw new Exception(result);
            }
        }

        private ObjectContent[] Retrieve(PropertySpec properties, ObjectSpec objects)
        {
            var filter = new PropertyFilterSpec { propSet = new[] { properties }, objectSet = new[] { objects } };
            return VimService.RetrieveProperties(ServiceContent.propertyCollector, new[] { filter }) ?? new ObjectContent[0];
        }

        private static Dictionary<string, object> ToDictionary(ObjectContent content)
        {
            return (content.propSet ?? new DynamicProperty[0]).ToDictionary(p => p.name, p => Unwrap(p.val));
        }

        /// <summary>
        /// An array property comes wrapped (ArrayOfX, with the items in its one field); callers take the array.
        /// </summary>
        private static object Unwrap(object value)
        {
            var type = value?.GetType();
            return type != null && type.Name.StartsWith("ArrayOf") ? type.GetFields().Single().GetValue(value) : value;
        }

        private string FolderUrl(string datacenterName, string datastoreName, string remotePath)
        {
            string path = string.Join("/", remotePath.Split('/').Select(Uri.EscapeDataString));
            return new Uri(new Uri(_loginData.SvcUrl), "/folder/" + path) + "?dcPath=" + Uri.EscapeDataString(datacenterName) + "&dsName=" + Uri.EscapeDataString(datastoreName);
        }

        private HttpWebRequest FolderRequest(string url, string method)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method;
            request.Headers.Add(HttpRequestHeader.Cookie, _connection.SessionCookie);
            return request;
        }

        private bool DatastoreFileExists(string url)
        {
            try
            {
                FolderRequest(url, "HEAD").GetResponse().Dispose();
                return true;
            }
            catch (WebException e) when ((e.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.NotFound)
            {
                return false;
            }
        }
    }
}

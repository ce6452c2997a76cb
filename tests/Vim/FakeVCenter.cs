/*
 * Runs an in-process SOAP and file server for the vSphere client code under test. The constructor
 * starts the shared listener, adds a /folder/ prefix, seeds a root folder and an empty custom
 * fields manager, and starts a background loop that hands each request to Serve in turn until
 * Dispose closes the listener. Serve records the request and then either stores or checks a
 * /folder/ file, or answers a SOAP call. For a SOAP call it takes the test's entry in Replies, or
 * falls back to Answer, and wraps the result in an envelope. Answer gives container views ids of
 * the form container|type, which RetrieveProperties turns back into the matching Objects entries.
 */
namespace EvveVex.Tests.Vim
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Reflection;
    using System.ServiceModel;
    using System.Text;
    using System.Threading.Tasks;
    using System.Xml.Linq;
    using vSphereVirtualSANWizard;
    using Vim25Api;

    /// <summary>
    /// A vCenter on 127.0.0.1 (SoapListener's listener) for the program's vSphere code. It holds managed objects with
    /// their properties and answers the property collector through container views, custom fields and /folder file
    /// requests from them; a test sets other replies by operation name. Every request is recorded.
    /// </summary>
    public sealed class FakeVCenter : IDisposable
    {
        public static readonly XNamespace Vim = "urn:vim25";

        private readonly HttpListener _listener;

        /// <summary>Objects by id: type, the containers they are in, and each property's reply (a val element).</summary>
        public readonly Dictionary<string, (string type, string[] containers, Dictionary<string, Func<string>> props)> Objects = new Dictionary<string, (string, string[], Dictionary<string, Func<string>>)>();
        /// <summary>
        /// Keyed by the operation's local name and checked before Answer; the function gets the
        /// operation element and returns the inner XML of the response, and any exception it throws
        /// becomes a SOAP fault with status 500.
        /// </summary>
        public readonly Dictionary<string, Func<XElement, string>> Replies = new Dictionary<string, Func<XElement, string>>();
        /// <summary>
        /// Filled on the listener thread and read by the tests, hence a concurrent queue; url is
        /// the path plus query, and cookie is the raw Cookie header.
        /// </summary>
        public readonly ConcurrentQueue<(string method, string url, string cookie, string body)> Requests = new ConcurrentQueue<(string, string, string, string)>();
        /// <summary>
        /// Uploaded bodies keyed by path and query, so the same file name under another datacenter
        /// or datastore is a separate entry.
        /// </summary>
        public readonly ConcurrentDictionary<string, string> Files = new ConcurrentDictionary<string, string>();

        public FakeVCenter()
        {
            _listener = SoapListener.Listen(out var url);
            // The same listener also takes /folder/ paths, where datastore file transfers go.
            _listener.Prefixes.Add(url.Replace("/sdk/", "/folder/"));
            SdkUrl = url;
            // group-d1 is the root folder returned by RetrieveServiceContent and the default
            // container for Add.
            Add("Folder", "group-d1");
            Add("CustomFieldsManager", "CustomFieldsManager", new string[0], ("field", Val("ArrayOfCustomFieldDef", "")));
            Task.Run(() =>
            {
                // Requests are served one at a time; GetContext throws once Dispose closes the
                // listener, which ends the loop.
                while (true)
                {
                    HttpListenerContext context;
                    try { context = _listener.GetContext(); } catch (Exception) { return; }
                    Serve(context);
                }
            });
        }

        public string SdkUrl { get; }

        /// <summary>
        /// The connection SvcConnection.Connect leaves after logging in with the given session cookie. Connect itself
        /// does not run under Mono (its WCF throws NotImplementedException on the certificate setting Connect makes,
        /// and gives no reply headers to read the cookie from), so the tests set its result.
        /// </summary>
        public SvcConnection Connection(string cookie = "vmware_soap_session=\"52c1e0f5\"")
        {
            var connection = new SvcConnection();
            // The raised MaxReceivedMessageSize keeps large property replies from being rejected
            // by the binding's default limit.
            var client = new VimPortTypeClient(new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue }, new EndpointAddress(SdkUrl));
            void Set(string property, object value) => typeof(SvcConnection).GetProperty(property).SetValue(connection, value);
            Set(nameof(SvcConnection.VimService), client);
            // This is a real call to this server, so ServiceContent holds the references that
            // Answer returns for RetrieveServiceContent.
            Set(nameof(SvcConnection.ServiceContent), client.RetrieveServiceContent(new ManagedObjectReference { type = "ServiceInstance", Value = "ServiceInstance" }));
            Set(nameof(SvcConnection.SessionCookie), cookie);
            return connection;
        }

        public VimSupportLib SupportLib(SvcConnection connection) => new VimSupportLib(connection, new VCenterLoginData { SvcUrl = SdkUrl });

        /// <summary>
        /// Each property reply is a function returning a fixed string, which a test can swap for
        /// one that changes per request; adding an id again replaces the earlier entry.
        /// </summary>
        public void Add(string type, string id, string[] containers = null, params (string name, string val)[] props)
        {
            Objects[id] = (type, containers ?? new[] { "group-d1" }, props.ToDictionary(p => p.name, p => (Func<string>)(() => p.val)));
        }

        /// <summary>
        /// inner is inserted unescaped, so it must already be valid XML.
        /// </summary>
        public static string Val(string xsiType, string inner) => $"<val xsi:type=\"{xsiType}\">{inner}</val>";

        /// <summary>
        /// Only POST bodies are parsed, so file PUTs and GETs are skipped; each request yields the
        /// first element of that name in the vim namespace, if it has one.
        /// </summary>
        public IEnumerable<XElement> SoapRequests(string operation) =>
            Requests.Where(r => r.method == "POST").Select(r => XElement.Parse(r.body).Descendants(Vim + operation).FirstOrDefault()).Where(e => e != null);

        public void Dispose() => _listener.Close();

        private void Serve(HttpListenerContext context)
        {
            var request = context.Request;
            string body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                body = reader.ReadToEnd();
            string path = request.Url.PathAndQuery;
            Requests.Enqueue((request.HttpMethod, path, request.Headers["Cookie"], body));

            string reply = "";
            if (path.StartsWith("/folder/"))
            {
                // A PUT stores the body; any other method on a path that was never put gets 404.
                if (request.HttpMethod == "PUT") Files[path] = body;
                else if (!Files.ContainsKey(path)) context.Response.StatusCode = 404;
            }
            else
            {
                // The operation is the single child of the SOAP Body, found by local name so the
                // envelope's prefix does not matter.
                var operation = XElement.Parse(body).Descendants().First(e => e.Name.LocalName == "Body").Elements().Single();
                try
                {
                    string name = operation.Name.LocalName;
                    string answer = Replies.TryGetValue(name, out var custom) ? custom(operation) : Answer(operation);
                    reply = $"<{name}Response xmlns=\"urn:vim25\">{answer}</{name}Response>";
                }
                catch (Exception e)
                {
                    // Any failure, including an unknown object id in RetrieveProperties, returns a
                    // ServerFaultCode fault, so the client sees a SOAP fault rather than a normal
                    // reply.
                    context.Response.StatusCode = 500;
                    reply = $"<soapenv:Fault><faultcode>ServerFaultCode</faultcode><faultstring>{e.Message}</faultstring></soapenv:Fault>";
                }
                reply = "<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" " +
                        $"xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"><soapenv:Body>{reply}</soapenv:Body></soapenv:Envelope>";
                context.Response.ContentType = "text/xml; charset=utf-8";
            }
            var bytes = Encoding.UTF8.GetBytes(reply);
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private string Answer(XElement request)
        {
            string Arg(string name) => (string)request.Element(Vim + name);
            switch (request.Name.LocalName)
            {
                case "RetrieveServiceContent":
                    return "<returnval><rootFolder type=\"Folder\">group-d1</rootFolder><propertyCollector type=\"PropertyCollector\">propertyCollector</propertyCollector>" +
                           "<viewManager type=\"ViewManager\">ViewManager</viewManager><about><apiVersion>7.0.3.0</apiVersion></about>" +
                           "<customFieldsManager type=\"CustomFieldsManager\">CustomFieldsManager</customFieldsManager><fileManager type=\"FileManager\">FileManager</fileManager></returnval>";
                // The view id packs the container and the type, for example group-d1|HostSystem,
                // for RetrieveProperties to unpack.
                case "CreateContainerView":
                    return $"<returnval type=\"ContainerView\">{Arg("container")}|{Arg("type")}</returnval>";
                case "RetrieveProperties":
                    var spec = request.Element(Vim + "specSet");
                    var propSpec = spec.Element(Vim + "propSet");
                    var obj = ((string)spec.Element(Vim + "objectSet").Element(Vim + "obj")).Split('|');
                    // With two parts, as in group-d1|HostSystem, it picks each object of that type
                    // that lists that container; otherwise the id is used as it is. Only the first
                    // specSet, objectSet and propSet are read.
                    var ids = obj.Length == 2 ? Objects.Where(o => o.Value.type == obj[1] && o.Value.containers.Contains(obj[0])).Select(o => o.Key) : obj;
                    // When all is true every property is sent; otherwise only the listed paths are
                    // sent, and a path an object lacks is just left out.
                    var paths = (bool?)propSpec.Element(Vim + "all") == true ? null : propSpec.Elements(Vim + "pathSet").Select(p => p.Value).ToArray();
                    // Each property function runs at reply time, so a changed value shows up on
                    // the next request.
                    return string.Concat(ids.Select(id => $"<returnval><obj type=\"{Objects[id].type}\">{id}</obj>" + string.Concat(
                        Objects[id].props.Where(p => paths == null || paths.Contains(p.Key)).Select(p => $"<propSet><name>{p.Key}</name>{p.Value()}</propSet>")) + "</returnval>"));
                case "AddCustomFieldDef":
                    // Replaces the whole field list with this one definition under key 201,
                    // dropping any earlier ones.
                    Objects["CustomFieldsManager"].props["field"] = () => Val("ArrayOfCustomFieldDef", $"<CustomFieldDef><key>201</key><name>{Arg("name")}</name></CustomFieldDef>");
                    return $"<returnval><key>201</key><name>{Arg("name")}</name></returnval>";
                case "SetField":
                    // XText.ToString escapes the value so it can sit inside the value element.
                    var value = new XText(Arg("value")).ToString();
                    Objects[Arg("entity")].props["customValue"] = () => Val("ArrayOfCustomFieldValue", $"<CustomFieldValue xsi:type=\"CustomFieldStringValue\"><key>{Arg("key")}</key><value>{value}</value></CustomFieldValue>");
                    return "";
                default:
                    return "";
            }
        }
    }
}

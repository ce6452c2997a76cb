/*
 * Reaches an ESX host's vim25 SOAP API for the TIN templates. The constructor opens the endpoint
 * and reads the service content, which gives the managers every later call needs. Login must come
 * before any call that needs a session. Find lists objects through a temporary container view,
 * Property picks one value out of a result, and Wait polls a task until it ends. Dispose closes
 * the channel.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using Vim25Api;

namespace EvveVex.SmartDeployment.Templates.Tin
{
    /// <summary>
    /// A connection to an ESX host's vim25 API (https://host/sdk unless a URL is given) through the vim25 proxy; the
    /// session cookie the login sets is kept by the binding.
    /// </summary>
    internal sealed class EsxSession : IDisposable
    {
        public EsxSession(string host)
        {
            var url = new Uri(host.Contains("://") ? host : $"https://{host}/sdk");
            // Transport security is used only when the scheme is https. The large
            // MaxReceivedMessageSize stops big property results from exceeding WCF's default 64 KB
            // limit.
            var binding = new BasicHttpBinding(url.Scheme == Uri.UriSchemeHttps ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None)
            {
                AllowCookies = true,
                MaxReceivedMessageSize = int.MaxValue
            };
            Client = new VimPortTypeClient(binding, new EndpointAddress(url));
            // The ServiceInstance object is read before any login. It holds sessionManager,
            // viewManager, propertyCollector, rootFolder and about, which Login, Find, Wait and
            // callers use.
            Content = Client.RetrieveServiceContent(new ManagedObjectReference { type = "ServiceInstance", Value = "ServiceInstance" });
        }

        public VimPortTypeClient Client { get; }

        public ServiceContent Content { get; }

        public void Login(string userName, string password)
        {
            Client.Login(Content.sessionManager, userName, password, null);
        }

        /// <summary>
        /// The objects of the type anywhere below the root folder, with the properties named.
        /// </summary>
        public ObjectContent[] Find(string type, params string[] properties)
        {
            // The view is recursive, so it takes in objects of the type at any depth below the
            // root folder.
            var view = Client.CreateContainerView(Content.viewManager, Content.rootFolder, new[] { type }, true);
            try
            {
                // skip=true leaves the view object itself out of the result, and the "view"
                // traversal returns the objects it contains. A null result, as when nothing
                // matches, becomes an empty array.
                return Client.RetrieveProperties(Content.propertyCollector, new[]
                {
                    new PropertyFilterSpec
                    {
                        propSet = new[] { new PropertySpec { type = type, pathSet = properties } },
                        objectSet = new[] { new ObjectSpec { obj = view, skip = true, skipSpecified = true, selectSet = new SelectionSpec[] { new TraversalSpec { name = "view", type = "ContainerView", path = "view" } } } }
                    }
                }) ?? new ObjectContent[0];
            }
            finally
            {
                // The view is destroyed even when the property call throws, so no server-side view
                // is left behind.
                Client.DestroyView(view);
            }
        }

        public static object Property(ObjectContent content, string name)
        {
            // Returns null when the result has no property set or no property of that name.
            return content.propSet?.FirstOrDefault(p => p.name == name)?.val;
        }

        /// <summary>
        /// Waits for the task to end; returns its result, or throws its error.
        /// </summary>
        public object Wait(ManagedObjectReference task, TimeSpan timeout)
        {
            // Polls every 500 ms. The deadline is checked only after the state is read, so a task
            // that ends just at the deadline still returns its result. With a 10-minute timeout,
            // that is about 1200 reads.
            var deadline = DateTime.UtcNow + timeout;
            while (true)
            {
                var content = Client.RetrieveProperties(Content.propertyCollector, new[]
                {
                    new PropertyFilterSpec
                    {
                        propSet = new[] { new PropertySpec { type = task.type, pathSet = new[] { "info" } } },
                        objectSet = new[] { new ObjectSpec { obj = task } }
                    }
                });
                var info = (TaskInfo)Property(content[0], "info");
                if (info.state == TaskInfoState.success)
                {
                    return info.result;
                }
                if (info.state == TaskInfoState.error)
                {
                    // Uses the task's localized error text when there is one, else a message that
                    // names the task.
                    throw new InvalidOperationException(info.error?.localizedMessage ?? $"Task {task.Value} failed.");
                }
                if (DateTime.UtcNow > deadline)
                {
                    throw new TimeoutException($"Task {task.Value} did not end within {timeout}.");
                }
                Thread.Sleep(500);
            }
        }

        public void Dispose()
        {
            // Close ends the channel gracefully. A CommunicationException, such as the one a
            // faulted channel raises, falls back to Abort. Other exceptions propagate.
            try
            {
                Client.Close();
            }
            catch (CommunicationException)
            {
                Client.Abort();
            }
        }
    }
}

/*
 * Holds two helpers for the wizard's storage-provider work. XMLDebug converts IP addresses to and
 * from comma-separated text and turns objects into indented XML and back. It wraps any failure in
 * a single exception whose message collects the inner messages. SmsProxy is a thin wrapper over a
 * storage monitoring service client: each method opens an OperationContextScope, attaches the
 * session id as a vcSessionCookie header and makes one service call. QueryStorageManager supplies
 * the reference that most queries and registration calls need. The *_Task calls return a task
 * reference that QuerySmsTaskInfo, QuerySmsTaskResult or WaitSmsTask then follow.
 */
using EvveVex.SmartDeployment.Engine.Common;
using spbmApi;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace vSphereVirtualSANWizard.PBM
{
    public static class XMLDebug
    {
        /// <summary>
        /// Splits on commas and parses each piece in order. An empty piece, as in "x,,y", or any
        /// unparsable piece makes IPAddress.Parse throw, so no partial array is returned. Null or
        /// empty input gives null, not an empty array.
        /// </summary>
        static public IPAddress[] GetIPArrFromS(string value)
        {
            if (String.IsNullOrEmpty(value)) return null;

            string[] arr = value.Split(',');
            List<IPAddress> tmparr = new List<IPAddress>();
            arr.ToList().ForEach(s => { tmparr.Add(IPAddress.Parse(s)); });
            return tmparr.ToArray();
        }

        /// <summary>
        /// Inverse of GetIPArrFromS: it joins with a bare comma so the result parses back. Null
        /// gives "", which GetIPArrFromS turns back into null. An empty array also gives "", so it
        /// comes back as null rather than as an empty array.
        /// </summary>
        static public string GetSFromIPArr(IPAddress[] value)
        {
            if (value == null) return ""; else return String.Join<IPAddress>(",", value);
        }

        /// <summary>
        /// Null maps to "", matching GetIPFromS, which maps "" back to null.
        /// </summary>
        static public string GetSFromIP(IPAddress value)
        {
            if (value == null) return ""; else return value.ToString();
        }

        static public IPAddress GetIPFromS(string value)
        {
            return String.IsNullOrEmpty(value) ? null : IPAddress.Parse(value);
        }

        /// <summary>
        /// Deserializes T from a string, passing the extra types to XmlSerializer for derived
        /// types. Null or empty text gives default(T) rather than an exception. The reader's
        /// XmlResolver is set to null, so references to external resources are not resolved while
        /// reading.
        /// </summary>
        public static T DeSerializeDebug<T>(string xmltext, Type[] types = null)
        {
            if (string.IsNullOrEmpty(xmltext)) return default(T);

            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(T), types);
                using (StringReader sr = new StringReader(xmltext))
                {
                    Type t = typeof(T);
                    using (XmlReader xmlr = new XmlTextReader(sr) { XmlResolver = null })
                    { 
                        return (T)ser.Deserialize(xmlr);
                    }
                }
            }
            catch (Exception ex)
            {
                // Collects the outer message and each inner exception's message into one text,
                // then throws a new plain Exception. Callers therefore see neither the original
                // exception type nor its stack trace.
                string err = ex.Message;
                Exception inner = ex;
                while ((inner = inner.InnerException) != null)
                {
                    err += inner.Message + "\r\n\r\n";
                }
                throw new Exception("An error occurred\r\n\r\n" + err);
            }
        }

        /// <summary>
        /// Extension method for any value; null gives an empty string. The XML is written through
        /// an XmlWriter into a StringWriter and then reformatted by PrettyXml with namespaces kept.
        /// </summary>
        public static string SerializeDebug<T>(this T value, Type[] types = null)
        {
            if (value == null)
            {
                return string.Empty;
            }
            try
            {
                XmlSerializer xmlserializer = new XmlSerializer(typeof(T), types);
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                ns.Add("", "");
                StringWriter stringWriter = new StringWriter();
                using (XmlWriter writer = XmlWriter.Create(stringWriter))
                { 
                    xmlserializer.Serialize(writer, value);
                    return PrettyXml(stringWriter.ToString(), false);
                }
            }
            catch (Exception ex)
            {
                string err = ex.Message;
                Exception inner = ex;
                while ((inner = inner.InnerException) != null)
                {
                    err += inner.Message + "\r\n\r\n";
                }
                throw new Exception("An error occurred\r\n\r\n" + err);
            }
        }

        /// <summary>
        /// Reparses the XML into an XElement and writes it back without a declaration, indented,
        /// with each attribute on its own line. With cleannamespaces set, three fixed namespace
        /// URIs are removed by plain text replacement. The attributes that declared them stay in
        /// place with empty values.
        /// </summary>
        static string PrettyXml(string xml, bool cleannamespaces = false)
        {
            var stringBuilder = new System.Text.StringBuilder();

            var element = System.Xml.Linq.XElement.Parse(xml);

            var settings = new System.Xml.XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            settings.Indent = true;
            settings.NewLineOnAttributes = true;

            using (var xmlWriter = XmlWriter.Create(stringBuilder, settings))
            {
                element.Save(xmlWriter);
            }

            string reta = stringBuilder.ToString();
            if (cleannamespaces)
            {
                reta = reta.Replace("http://data.vasa.vim.vmware.com/xsd", "");
                reta = reta.Replace("http://www.w3.org/2001/XMLSchema-instance", "");
                reta = reta.Replace("http://profile.policy.data.vasa.vim.vmware.com/xsd", "");
            }

            return reta;
        }
    }

    /// <summary>
    /// Wraps a client that is passed in already built. The constructor neither opens the client nor
    /// calls the service.
    /// </summary>
    public class SmsProxy
    {
        private readonly EvveVex.Sms.SmsPortTypeClient _client;
        private readonly string _sessionId;
        public SmsProxy(EvveVex.Sms.SmsPortTypeClient smsPortTypeClient, string sessionId)
        {
            _client = smsPortTypeClient;
            _sessionId = sessionId;
        }

        public EvveVex.Sms.ManagedObjectReference QueryStorageManager()
        {
            System.Diagnostics.Trace.TraceInformation("QueryStorageManager");

            EvveVex.Sms.ManagedObjectReference storageManager;
            // Every method in this class follows this pattern. The header added inside the scope
            // is attached only to calls made on this channel before the scope is disposed, so the
            // service call must stay inside the using block.
            using (new OperationContextScope(_client.InnerChannel))
            {
                OperationContext.Current.OutgoingMessageHeaders.Add(
                    System.ServiceModel.Channels.MessageHeader.CreateHeader("vcSessionCookie",
                        string.Empty, this._sessionId));
                // The fixed service-instance reference is the entry point. The storage manager it
                // returns is the argument that QueryStorageContainer, QueryStorageArray,
                // RegisterProvider, UnregisterProvider and QueryProvider expect.
                var serviceInstance = new EvveVex.Sms.ManagedObjectReference
                {
                    type = "SmsServiceInstance",
                    Value = "ServiceInstance"
                };
                storageManager = this._client.QueryStorageManager(serviceInstance);
            }
            return storageManager;
        }

        public EvveVex.Sms.StorageContainerResult QueryStorageContainer(EvveVex.Sms.ManagedObjectReference storageManager)
        {
            System.Diagnostics.Trace.TraceInformation("Resources.QueryStorageContainer");

            EvveVex.Sms.StorageContainerResult result;
            using (new OperationContextScope(_client.InnerChannel))
            {
                OperationContext.Current.OutgoingMessageHeaders.Add(
                    System.ServiceModel.Channels.MessageHeader.CreateHeader("vcSessionCookie",
                        string.Empty, this._sessionId));
                result = this._client.QueryStorageContainer(storageManager, null);
            }

            return result;
        }

        public EvveVex.Sms.StorageArray[] QueryStorageArray(EvveVex.Sms.ManagedObjectReference storageManager)
        {
            System.Diagnostics.Trace.TraceInformation("Resources.QueryStorageArray");

            EvveVex.Sms.StorageArray[] result;
            using (new OperationContextScope(_client.InnerChannel))
            {
                OperationContext.Current.OutgoingMessageHeaders.Add(
                    System.ServiceModel.Channels.MessageHeader.CreateHeader("vcSessionCookie",
                        string.Empty, this._sessionId));
                result = this._client.QueryArray(storageManager, null);
            }

            return result;
        }

        /// <summary>
        /// Starts a sync of the given provider and returns at once with a task reference, not the
        /// outcome. Follow it with WaitSmsTask or QuerySmsTaskInfo.
        /// </summary>
        public EvveVex.Sms.ManagedObjectReference SyncProvider(EvveVex.Sms.ManagedObjectReference provider)
        {
            System.Diagnostics.Trace.TraceInformation("Resources.SyncProvider"); 

            EvveVex.Sms.ManagedObjectReference task;
            using (new OperationContextScope(_client.InnerChannel))
            {
                OperationContext.Current.OutgoingMessageHeaders.Add(
                    System.ServiceModel.Channels.MessageHeader.CreateHeader("vcSessionCookie",
                        string.Empty, this._sessionId));
                task = this._client.VasaProviderSync_Task(provider, null);
            }

            return task;
        }

        /// <summary>
        /// Starts registration from the spec and returns a task reference without waiting. Once the
        /// task has finished, its result is read with QuerySmsTaskResult.
        /// </summary>
        public EvveVex.Sms.ManagedObjectReference RegisterProvider(EvveVex.Sms.ManagedObjectReference storageManager,
            EvveVex.Sms.SmsProviderSpec provider
            )
        {
            System.Diagnostics.Trace.TraceInformation("Resources.SMSRegisterProvider");

            EvveVex.Sms.ManagedObjectReference task;
            using (new OperationContextScope(_client.InnerChannel))
            {
                OperationContext.Current.OutgoingMessageHeaders.Add(
                    System.ServiceModel.Channels.MessageHeader.CreateHeader("vcSessionCookie",
                        string.Empty, this._sessionId));
                task = this._client.RegisterProvider_Task(storageManager, provider);
            }

            return task;
        }

        /// <summary>
        /// Also returns a task reference rather than waiting for the reconnect to complete.
        /// </summary>
        public EvveVex.Sms.ManagedObjectReference VasaProviderReconnect(EvveVex.Sms.ManagedObjectReference vasaProvider)
        {
            System.Diagnostics.Trace.TraceInformation("VasaProviderReconnect");

            EvveVex.Sms.ManagedObjectReference task;
            using (new OperationContextScope(_client.InnerChannel))
            {
                OperationContext.Current.OutgoingMessageHeaders.Add(
                    System.ServiceModel.Channels.MessageHeader.CreateHeader("vcSessionCookie",
                        string.Empty, this._sessionId));
                task = this._client.VasaProviderReconnect_Task(vasaProvider);
            }

            return task;
        }

        /// <summary>
        /// Identifies the provider by its id string rather than by reference, and returns a task
        /// reference.
        /// </summary>
        public EvveVex.Sms.ManagedObjectReference UnregisterProvider(EvveVex.Sms.ManagedObjectReference storageManager,
            string providerId
            )
        {
            System.Diagnostics.Trace.TraceInformation("UnregisterProvider");

            EvveVex.Sms.ManagedObjectReference task;
            using (new OperationContextScope(_client.InnerChannel))
            {
                OperationContext.Current.OutgoingMessageHeaders.Add(
                    System.ServiceModel.Channels.MessageHeader.CreateHeader("vcSessionCookie",
                        string.Empty, this._sessionId));
                task = this._client.UnregisterProvider_Task(storageManager, providerId);
            }

            return task;
        }

        /// <summary>
        /// Returns the provider references known to the given storage manager. Each of them can be
        /// passed to QueryProviderInfo or SyncProvider.
        /// </summary>
        public EvveVex.Sms.ManagedObjectReference[] QueryProvider(EvveVex.Sms.ManagedObjectReference storageManager)
        {
            System.Diagnostics.Trace.TraceInformation("QueryProvider");

            EvveVex.Sms.ManagedObjectReference[] result;
            using (new OperationContextScope(_client.InnerChannel))
            {
                OperationContext.Current.OutgoingMessageHeaders.Add(
                    System.ServiceModel.Channels.MessageHeader.CreateHeader("vcSessionCookie",
                        string.Empty, this._sessionId));
                result = this._client.QueryProvider(storageManager);
            }

            return result;
        }

        public EvveVex.Sms.SmsProviderInfo QueryProviderInfo(EvveVex.Sms.ManagedObjectReference smsProvider)
        {
            System.Diagnostics.Trace.TraceInformation("QueryProviderInfo");

            EvveVex.Sms.SmsProviderInfo providerInfo;
            using (new OperationContextScope(_client.InnerChannel))
            {
                OperationContext.Current.OutgoingMessageHeaders.Add(
                    System.ServiceModel.Channels.MessageHeader.CreateHeader("vcSessionCookie",
                        string.Empty, this._sessionId));
                providerInfo = this._client.QueryProviderInfo(smsProvider);
            }

            return providerInfo;
        }

        public EvveVex.Sms.SmsTaskInfo QuerySmsTaskInfo(EvveVex.Sms.ManagedObjectReference taskRef)
        {
            System.Diagnostics.Trace.TraceInformation("QuerySmsTaskInfo");

            EvveVex.Sms.SmsTaskInfo taskInfo;
            using (new OperationContextScope(_client.InnerChannel))
            {
                OperationContext.Current.OutgoingMessageHeaders.Add(
                    System.ServiceModel.Channels.MessageHeader.CreateHeader("vcSessionCookie",
                        string.Empty, this._sessionId));
                taskInfo = this._client.QuerySmsTaskInfo(taskRef);
            }

            return taskInfo;
        }

        /// <summary>
        /// Returns the task result typed as object, so the caller must cast it to the type that the
        /// task produces.
        /// </summary>
        public object QuerySmsTaskResult(EvveVex.Sms.ManagedObjectReference taskRef)
        {
            System.Diagnostics.Trace.TraceInformation("QuerySmsTaskResult");

            object taskResult;
            using (new OperationContextScope(_client.InnerChannel))
            {
                OperationContext.Current.OutgoingMessageHeaders.Add(
                    System.ServiceModel.Channels.MessageHeader.CreateHeader("vcSessionCookie",
                        string.Empty, this._sessionId));
                taskResult = this._client.QuerySmsTaskResult(taskRef);
            }

            return taskResult;
        }

        /// <summary>
        /// Polls the task every 10 seconds, sleeping before the first query. It stops when the
        /// state is no longer "running" (compared ignoring case) or the elapsed local-clock time
        /// exceeds timeout. With a 25-second timeout, queries come at about 10, 20 and 30 seconds,
        /// and the third ends the loop; a zero timeout still waits 10 seconds and queries once.
        /// Returns true for any final state other than "running", failures included, so callers
        /// must check taskInfo.state. False means timed out. Either way, taskInfo holds the last
        /// poll.
        /// </summary>
        public bool WaitSmsTask(EvveVex.Sms.ManagedObjectReference taskRef, TimeSpan timeout, out EvveVex.Sms.SmsTaskInfo taskInfo)
        {
            System.Diagnostics.Trace.TraceInformation("WaitSmsTask");

            EvveVex.Sms.SmsTaskInfo info;
            var beginTime = DateTime.Now;
            do
            {
                Thread.Sleep(TimeSpan.FromSeconds(10));
                info = this.QuerySmsTaskInfo(taskRef);
                if (!info.state.Equals("running", StringComparison.OrdinalIgnoreCase))
                    break;
            }
            while (DateTime.Now - beginTime <= timeout);

            bool bTimeout = info.state.Equals("running", StringComparison.OrdinalIgnoreCase);
            taskInfo = info;
            return !bTimeout;
        }
    }

}

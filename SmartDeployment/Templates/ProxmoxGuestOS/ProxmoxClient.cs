/*
 * Sends form-encoded requests to a Proxmox VE cluster and returns the data member of each JSON
 * reply. Login must come first: it stores the ticket and CSRF token that Send attaches to every
 * later request. PostAndWait polls a started task until it stops or its timeout passes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace EvveVex.SmartDeployment.Templates.ProxmoxGuestOS
{
    /// <summary>
    /// A Proxmox VE cluster's HTTP API (api2/json) as one user: the ticket access/ticket gives is sent in the
    /// PVEAuthCookie cookie, with the CSRF prevention token on writes. A host without a scheme is reached at
    /// https://host:8006.
    /// </summary>
    internal class ProxmoxClient
    {
        public const int DefaultPort = 8006;

        /// <summary>
        /// Ends in a slash, so each relative path is appended to api2/json instead of replacing its
        /// last segment.
        /// </summary>
        private readonly Uri _api;
        /// <summary>
        /// Null until Login; while it is null, Send adds no cookie and no token.
        /// </summary>
        private string _ticket;
        private string _csrfToken;

        public ProxmoxClient(string host)
        {
            _api = new Uri((host.Contains("://") ? host.TrimEnd('/') : $"https://{host}:{DefaultPort}") + "/api2/json/");
        }

        /// <summary>
        /// Logs in; a user name without a realm is a user of the hosts (realm pam).
        /// </summary>
        public void Login(string userName, string password)
        {
            // Sent before any ticket exists; "root" is sent as "root@pam".
            var data = Post("access/ticket", new Dictionary<string, string> { { "username", userName.Contains("@") ? userName : userName + "@pam" }, { "password", password } });
            _ticket = (string)data["ticket"];
            _csrfToken = (string)data["CSRFPreventionToken"];
        }

        public JToken Get(string path)
        {
            return Send("GET", path, null);
        }

        public JToken Post(string path, IDictionary<string, string> form)
        {
            return Send("POST", path, form);
        }

        /// <summary>
        /// Runs a write that starts a task on the node and waits until the task has ended well.
        /// </summary>
        public void PostAndWait(string node, string path, IDictionary<string, string> form, TimeSpan timeout)
        {
            // The data of a write that starts a task is its UPID; a null reply means no task, so
            // the loop is skipped and the call returns at once.
            var upid = (string)Post(path, form);
            var deadline = DateTime.UtcNow + timeout;
            while (upid != null)
            {
                // The UPID is escaped because it holds characters such as colons.
                var status = Get($"nodes/{node}/tasks/{Uri.EscapeDataString(upid)}/status");
                // A task that stopped with any exit status but OK fails with that status.
                if ((string)status["status"] == "stopped")
                {
                    if ((string)status["exitstatus"] != "OK")
                    {
                        throw new InvalidOperationException($"{path} on {node} failed: {status["exitstatus"]}");
                    }
                    return;
                }
                if (DateTime.UtcNow > deadline)
                {
                    throw new TimeoutException($"{path} on {node} did not end within {timeout}.");
                }
                // Polls once a second until the task stops or the deadline passes.
                Thread.Sleep(1000);
            }
        }

        private JToken Send(string method, string path, IDictionary<string, string> form)
        {
            var request = (HttpWebRequest)WebRequest.Create(new Uri(_api, path));
            request.Method = method;
            if (_ticket != null)
            {
                request.Headers[HttpRequestHeader.Cookie] = "PVEAuthCookie=" + Uri.EscapeDataString(_ticket);
                if (method != "GET")
                {
                    // The CSRF token goes only on writes; GETs carry just the cookie.
                    request.Headers["CSRFPreventionToken"] = _csrfToken;
                }
            }
            if (form != null)
            {
                var body = Encoding.UTF8.GetBytes(string.Join("&", form.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value))));
                request.ContentType = "application/x-www-form-urlencoded";
                using (var stream = request.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
            }
            // An HTTP error status is rethrown with its code and description, and the response is
            // disposed; a WebException without a response propagates as it is.
            try
            {
                using (var response = request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream()))
                {
                    return JObject.Parse(reader.ReadToEnd())["data"];
                }
            }
            catch (WebException exception) when (exception.Response is HttpWebResponse response)
            {
                using (response)
                {
                    throw new InvalidOperationException($"{method} {path}: {(int)response.StatusCode} {response.StatusDescription}", exception);
                }
            }
        }
    }
}

// Stand-in for the LogicBoxes HTTP API's register call, which can't be reached from here: a
// loopback server answering POST /api/domains/register.json. It checks the reseller's login, keeps
// the names it has registered and answers {"status":"error","error":"..."} or a success status
// with the new order's id. Tests start it and point RegistrationTask's URL at it.
namespace stubs
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;
    using System.Web;
    using System.Web.Script.Serialization;

    public sealed class RegisterApiStandIn : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();

        private readonly string userId;

        private readonly string password;

        /// <summary>The names registered so far, in order; a test may add names that are taken.</summary>
        public readonly List<string> Registered = new List<string>();

        public int Requests;

        public RegisterApiStandIn(string userId, string password)
        {
            this.userId = userId;
            this.password = password;
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string root = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            this.listener.Prefixes.Add(root);
            this.listener.Start();
            this.Url = root + "api/domains/register.json";
            new Thread(this.Serve) { IsBackground = true }.Start();
        }

        public string Url { get; }

        public void Dispose() => this.listener.Close();

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = this.listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                Interlocked.Increment(ref this.Requests);
                string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                string reply = context.Request.HttpMethod != "POST" || context.Request.Url.AbsolutePath != "/api/domains/register.json"
                    ? Error("Unknown API call")
                    : this.Register(HttpUtility.ParseQueryString(body));
                using (StreamWriter writer = new StreamWriter(context.Response.OutputStream))
                {
                    context.Response.ContentType = "application/json";
                    writer.Write(reply);
                }
            }
        }

        /// <summary>
        /// Only auth-userid, auth-password and domain-name are checked here, and years,
        /// nameservers, customer-id and contact ids are ignored. The LogicBoxes register call also
        /// requires those parameters and answers with an error when they are missing.
        /// </summary>
        private string Register(System.Collections.Specialized.NameValueCollection form)
        {
            string domain = form["domain-name"];
            if (form["auth-userid"] != this.userId || form["auth-password"] != this.password)
            {
                return Error("Invalid auth-userid or auth-password");
            }
            if (string.IsNullOrEmpty(domain))
            {
                return Error("domain-name is required");
            }
            lock (this.Registered)
            {
                if (this.Registered.Contains(domain))
                {
                    return Error(domain + " is already registered");
                }
                this.Registered.Add(domain);
                return Json("status", "Success", "entityid", this.Registered.Count.ToString(), "description", domain);
            }
        }

        private static string Error(string message) => Json("status", "error", "error", message);

        private static string Json(params string[] pairs)
        {
            Dictionary<string, string> reply = new Dictionary<string, string>();
            for (int i = 0; i < pairs.Length; i += 2)
            {
                reply[pairs[i]] = pairs[i + 1];
            }
            return new JavaScriptSerializer().Serialize(reply);
        }
    }
}

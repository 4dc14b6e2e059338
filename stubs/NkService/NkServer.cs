// Stand-in for the data web service (SOAP GenericRequestWebService): the HTTP side.
// SOAP 1.1 on any POST path; the PSS REST route POST .../rest/genericrequest/dorequest
// (form field requestContent) is answered by the same doRequest handler.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using Newtonsoft.Json;
using Formatting = Newtonsoft.Json.Formatting;
using Newtonsoft.Json.Linq;

namespace NkService
{
    public class NkServer : IDisposable
    {
        private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string ServiceNs = "http://webservices.nk.gardenworld.productions.example/";
        private const string RestRoute = "/rest/genericrequest/dorequest";
        private static readonly Encoding Utf8 = new UTF8Encoding(false);

        private readonly string seedFile;
        private HttpListener listener;
        private Thread loop;
        private DataStore store;

        public NkServer(string seedFile)
        {
            this.seedFile = seedFile;
        }

        /// <summary>Port listened on while started (0 when stopped).</summary>
        public int Port { get; private set; }

        /// <summary>If set, one line per request is written here.</summary>
        public TextWriter Log { get; set; }

        /// <summary>Loads fresh tables from the seed file and listens on http://127.0.0.1:port/.</summary>
        public void Start(int port)
        {
            if (listener != null)
            {
                throw new InvalidOperationException("already started");
            }
            store = new DataStore(seedFile);
            var l = new HttpListener();
            l.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            l.Start();
            listener = l;
            Port = port;
            loop = new Thread(() => Run(l)) { IsBackground = true, Name = "NkServer" };
            loop.Start();
        }

        /// <summary>Stops listening and frees the port.</summary>
        public void Stop()
        {
            var l = listener;
            if (l == null)
            {
                return;
            }
            listener = null;
            Port = 0;
            try
            {
                l.Stop();
                l.Close();
            }
            catch (ObjectDisposedException)
            {
            }
            loop.Join(5000);
            loop = null;
        }

        public void Dispose()
        {
            Stop();
        }

        private void Run(HttpListener l)
        {
            while (true)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = l.GetContext();
                }
                catch (Exception)
                {
                    return; // stopped
                }
                ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
            }
        }

        private void Handle(HttpListenerContext ctx)
        {
            var req = ctx.Request;
            var path = req.Url.AbsolutePath;
            try
            {
                if (req.HttpMethod != "POST")
                {
                    ctx.Response.AddHeader("Allow", "POST");
                    Send(ctx, 405, "text/plain; charset=utf-8", "data web service stand-in: POST SOAP requests here");
                }
                else if (path.EndsWith(RestRoute, StringComparison.OrdinalIgnoreCase))
                {
                    string body;
                    using (var reader = new StreamReader(req.InputStream, Utf8))
                    {
                        body = reader.ReadToEnd();
                    }
                    WriteLog("REST " + path);
                    Send(ctx, 200, "application/json; charset=utf-8", DoRequest(FormField(body, "requestContent")));
                }
                else
                {
                    HandleSoap(ctx);
                }
            }
            catch (Exception e)
            {
                WriteLog("error " + path + ": " + e.Message);
                try
                {
                    Send(ctx, 500, "text/plain; charset=utf-8", e.Message);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// One field of a form body (application/x-www-form-urlencoded); System.Web is left out, since
        /// loading it into a process makes Mono's WCF client read web.config instead of the app's config.
        /// </summary>
        private static string FormField(string body, string name)
        {
            foreach (var pair in body.Split('&'))
            {
                var parts = pair.Split(new[] { '=' }, 2);
                if (Uri.UnescapeDataString(parts[0].Replace('+', ' ')) == name)
                    return parts.Length > 1 ? Uri.UnescapeDataString(parts[1].Replace('+', ' ')) : "";
            }
            return null;
        }

        private void HandleSoap(HttpListenerContext ctx)
        {
            XmlElement op = null;
            try
            {
                var doc = new XmlDocument();
                doc.Load(ctx.Request.InputStream);
                var body = doc.DocumentElement.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == "Body");
                op = body == null ? null : body.ChildNodes.OfType<XmlElement>().FirstOrDefault();
            }
            catch (XmlException e)
            {
                SendFault(ctx, "malformed SOAP request: " + e.Message);
                return;
            }
            if (op == null)
            {
                SendFault(ctx, "SOAP request without a body element");
                return;
            }
            var args = new Dictionary<string, List<string>>();
            foreach (var e in op.ChildNodes.OfType<XmlElement>())
            {
                List<string> list;
                if (!args.TryGetValue(e.LocalName, out list))
                {
                    list = new List<string>();
                    args[e.LocalName] = list;
                }
                list.Add(e.InnerText);
            }
            WriteLog("SOAP " + op.LocalName);
            switch (op.LocalName)
            {
                case "doRequest":
                    SendReturn(ctx, "doRequest", DoRequest(First(args, "arg0")));
                    break;
                case "getKindergartens":
                    List<string> ids;
                    args.TryGetValue("arg0", out ids);
                    var rows = store.Select("Kindergarten", "ou_id", ids ?? new List<string>());
                    SendReturn(ctx, "getKindergartens", rows.ToString(Formatting.None));
                    break;
                case "registerMachine":
                    // The licence service stand-in always refuses: an empty return.
                    SendReturn(ctx, "registerMachine", "");
                    break;
                default:
                    SendFault(ctx, "operation " + op.LocalName + " is not served by this stand-in");
                    break;
            }
        }

        /// <summary>
        /// The doRequest handler: a ReqContext JSON in, {"DATA_TYPE":..,"DATA_CONTENT":base64} out.
        /// </summary>
        public string DoRequest(string reqContext)
        {
            try
            {
                if (string.IsNullOrEmpty(reqContext))
                {
                    throw new ServiceException("请求为空", "no ReqContext");
                }
                var req = DataStore.ParseObject(reqContext);
                var ioId = (string)req["IO_ID"];
                var content = (string)req["DATA_CONTENT"];
                if (ioId != "2023" && ioId != "2024")
                {
                    throw new ServiceException("不支持的接口: IO_ID " + ioId, "only IO_ID 2023 (query) and 2024 (save) are served");
                }
                if (string.IsNullOrEmpty(content))
                {
                    throw new ServiceException("请求缺少数据", "DATA_CONTENT is empty");
                }
                var data = DataStore.ParseObject(Utf8.GetString(Convert.FromBase64String(content)));
                JToken result = ioId == "2023" ? (JToken)store.Query(data) : store.Save(data);
                return Reply("OBJECT", result.ToString(Formatting.None));
            }
            catch (ServiceException e)
            {
                return Error(e.Message, e.Cause);
            }
            catch (FormatException e)
            {
                return Error("请求数据不是有效的base64", e.Message);
            }
            catch (JsonException e)
            {
                return Error("请求数据不是有效的JSON", e.Message);
            }
            catch (Exception e)
            {
                return Error("服务处理失败", e.GetType().Name + ": " + e.Message);
            }
        }

        private static string Error(string message, string cause)
        {
            var o = new JObject();
            o["MESSAGE"] = message;
            o["CAUSE"] = cause;
            return Reply("EXCEPTION", o.ToString(Formatting.None));
        }

        private static string Reply(string type, string json)
        {
            var o = new JObject();
            o["DATA_TYPE"] = type;
            o["DATA_CONTENT"] = Convert.ToBase64String(Utf8.GetBytes(json));
            return o.ToString(Formatting.None);
        }

        private static string First(Dictionary<string, List<string>> args, string name)
        {
            List<string> list;
            return args.TryGetValue(name, out list) && list.Count > 0 ? list[0] : null;
        }

        private static void SendReturn(HttpListenerContext ctx, string operation, string value)
        {
            var xml = "<s:Envelope xmlns:s=\"" + SoapNs + "\"><s:Body><" + operation + "Response xmlns=\"" + ServiceNs
                + "\"><return xmlns=\"\">" + Escape(value) + "</return></" + operation + "Response></s:Body></s:Envelope>";
            Send(ctx, 200, "text/xml; charset=utf-8", xml);
        }

        private static void SendFault(HttpListenerContext ctx, string text)
        {
            var xml = "<s:Envelope xmlns:s=\"" + SoapNs + "\"><s:Body><s:Fault><faultcode>s:Client</faultcode><faultstring>"
                + Escape(text) + "</faultstring></s:Fault></s:Body></s:Envelope>";
            Send(ctx, 500, "text/xml; charset=utf-8", xml);
        }

        private static string Escape(string s)
        {
            return (s ?? "").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
        }

        private static void Send(HttpListenerContext ctx, int status, string contentType, string text)
        {
            var bytes = Utf8.GetBytes(text);
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = contentType;
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.OutputStream.Close();
            ctx.Response.Close();
        }

        private void WriteLog(string line)
        {
            var log = Log;
            if (log != null)
            {
                lock (log)
                {
                    log.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + line);
                }
            }
        }
    }
}

// Part of a stand-in for an ONVIF camera (a device), written for running and testing the program on a
// machine without a camera. This file: the HTTP listener on 127.0.0.1, dispatch of SOAP 1.2 requests by
// action to the service classes (through the contract interfaces of ONVIF.dll), the user name and password
// check (WS-Security UsernameToken or HTTP Digest), SOAP faults, and the snapshot image.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;
using ONVIF_WSLIB.ONVIF;

namespace OnvifDevice
{
    public class DeviceServer : IDisposable
    {
        const string SoapNs = "http://www.w3.org/2003/05/soap-envelope";
        const string WsaNs = "http://www.w3.org/2005/08/addressing";
        const string WsseNs = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
        const string WsuNs = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";
        const string Realm = "OnvifDevice";

        readonly string _user, _password;
        readonly HttpListener _listener = new HttpListener();
        readonly Discovery _discovery;
        readonly Dictionary<string, Operation> _ops = new Dictionary<string, Operation>();
        readonly HashSet<string> _nonces = new HashSet<string>();
        readonly Queue<string> _nonceOrder = new Queue<string>();
        readonly object _drawLock = new object();
        Thread _thread;
        volatile bool _running;

        public DeviceServer(int httpPort, int discoveryPort, string user, string password)
        {
            _user = user;
            _password = password;
            // Only the loopback address is bound, so clients on other machines cannot reach this
            // device, unlike a camera, which answers on its network address.
            BaseUri = "http://127.0.0.1:" + httpPort + "/";
            State = new DeviceState(BaseUri + "onvif/");
            _discovery = new Discovery(discoveryPort, State);
            _listener.Prefixes.Add(BaseUri);
            foreach (object service in Services.Create(State))
                Register(service);
        }

        /// <summary>The device's live state (profiles, configurations, device settings).</summary>
        public DeviceState State { get; private set; }
        /// <summary>http://127.0.0.1:PORT/</summary>
        public string BaseUri { get; private set; }
        public string DeviceServiceUri { get { return State.DeviceServiceUri; } }
        public int OperationCount { get { return _ops.Count; } }

        public void Start()
        {
            _running = true;
            try { _listener.Start(); _discovery.Start(); }
            catch { Stop(); throw; }
            _thread = new Thread(Loop) { IsBackground = true, Name = "OnvifDevice HTTP" };
            _thread.Start();
        }

        public void Stop()
        {
            if (!_running) return;
            _running = false;
            _discovery.Stop();
            try { _listener.Stop(); _listener.Close(); } catch { }
            if (_thread != null) _thread.Join(2000);
        }

        public void Dispose() { Stop(); }

        void Loop()
        {
            while (_running)
            {
                HttpListenerContext ctx;
                try { ctx = _listener.GetContext(); }
                catch { if (_running) continue; return; }
                new Thread(() => Handle(ctx)) { IsBackground = true }.Start();
            }
        }

        // ---- dispatch ----

        class Operation
        {
            public object Target;
            public MethodInfo Method;
            public string Ns, Action, ReplyAction;
            TypedMessageConverter _in, _out;
            public TypedMessageConverter In
            {
                get { return _in ?? (_in = TypedMessageConverter.Create(Method.GetParameters()[0].ParameterType, Action, Ns, new XmlSerializerFormatAttribute())); }
            }
            public TypedMessageConverter Out
            {
                get { return _out ?? (_out = TypedMessageConverter.Create(Method.ReturnType, ReplyAction, Ns, new XmlSerializerFormatAttribute())); }
            }
        }

        // Every [OperationContract] of every [ServiceContract] interface the service class implements.
        void Register(object service)
        {
            foreach (Type itf in service.GetType().GetInterfaces())
            {
                var sc = itf.GetCustomAttribute<ServiceContractAttribute>();
                if (sc == null) continue;
                string ns = sc.Namespace ?? "http://tempuri.org/";
                foreach (MethodInfo m in itf.GetMethods())
                {
                    var oc = m.GetCustomAttribute<OperationContractAttribute>();
                    if (oc == null || oc.AsyncPattern || m.GetParameters().Length != 1) continue;
                    string action = oc.Action ?? ns.TrimEnd('/') + "/" + (sc.Name ?? itf.Name) + "/" + (oc.Name ?? m.Name);
                    string reply = !string.IsNullOrEmpty(oc.ReplyAction) && oc.ReplyAction != "*" ? oc.ReplyAction
                        : (action.EndsWith("Request") ? action.Substring(0, action.Length - 7) : action) + "Response";
                    _ops[action] = new Operation { Target = service, Method = m, Ns = ns, Action = action, ReplyAction = reply };
                }
            }
        }

        void Handle(HttpListenerContext ctx)
        {
            try
            {
                string path = ctx.Request.Url.AbsolutePath;
                if (ctx.Request.HttpMethod == "GET" && path.StartsWith("/onvif/snapshot", StringComparison.Ordinal))
                    Snapshot(ctx);
                else if (ctx.Request.HttpMethod == "POST" && path.StartsWith("/onvif/", StringComparison.Ordinal))
                    Soap(ctx);
                else
                    Send(ctx, 404, "text/plain", Encoding.ASCII.GetBytes("Not found"));
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("OnvifDevice: " + e);
                try { ctx.Response.Abort(); } catch { }
            }
        }

        void Soap(HttpListenerContext ctx)
        {
            byte[] body;
            using (var ms = new MemoryStream()) { ctx.Request.InputStream.CopyTo(ms); body = ms.ToArray(); }

            var doc = new XmlDocument();
            string malformed = null;
            try { doc.Load(new MemoryStream(body)); }
            catch (XmlException e) { malformed = e.Message; doc = null; }
            XmlElement header = doc == null ? null : Child(doc.DocumentElement, "Header", SoapNs);
            XmlElement bodyElement = doc == null ? null : Child(doc.DocumentElement, "Body", SoapNs);
            bool addressing = Child(header, "Action", WsaNs) != null;
            MessageVersion version = addressing ? MessageVersion.Soap12WSAddressing10 : MessageVersion.Soap12;
            string messageId = Text(Child(header, "MessageID", WsaNs));

            // Authentication: HTTP Digest (or Basic) when the request carries it, else WS-Security.
            string authorization = ctx.Request.Headers["Authorization"];
            if (authorization != null)
            {
                if (!CheckHttpAuthorization(authorization, ctx.Request.HttpMethod)) { Challenge(ctx, version, messageId); return; }
            }
            else
            {
                XmlElement security = Child(header, "Security", WsseNs);
                if (security == null) { Challenge(ctx, version, messageId); return; }
                if (!CheckUsernameToken(security)) { WriteFault(ctx, version, 500, Faults.NotAuthorized(), messageId); return; }
            }
            if (doc == null) { WriteFault(ctx, version, 500, Faults.Make("Sender", "WellFormed", null, "Malformed request: " + malformed), null); return; }

            // Action: Content-Type action parameter, wsa:Action, SOAPAction (Mono's client sends that), body element.
            string action = ActionOf(ctx.Request.ContentType) ?? Text(Child(header, "Action", WsaNs));
            if (action == null && ctx.Request.Headers["SOAPAction"] != null) action = ctx.Request.Headers["SOAPAction"].Trim().Trim('"');
            if (action == null && bodyElement != null && bodyElement.FirstChild is XmlElement)
                action = bodyElement.FirstChild.NamespaceURI + "/" + bodyElement.FirstChild.LocalName;
            // PTZ and Media2 are answered on their own addresses only, as a device does (its media address serves neither).
            Operation op;
            if (action == null || !_ops.TryGetValue(action, out op) || !Serves(ctx.Request.Url.AbsolutePath, op.Ns))
            {
                WriteFault(ctx, version, 500, Faults.Make("Receiver", "ActionNotSupported", null, "The device does not support the action " + action), messageId);
                return;
            }

            byte[] reply;
            try
            {
                Message request = Message.CreateMessage(XmlReader.Create(new MemoryStream(body)), int.MaxValue, version);
                object input = op.In.FromMessage(request);
                object output = op.Method.Invoke(op.Target, new[] { input });
                Message m = op.Out.ToMessage(output, version);
                if (!addressing) m.Headers.Action = null;   // Mono writes it even without addressing
                else if (messageId != null) m.Headers.RelatesTo = new UniqueId(messageId);
                reply = Serialize(m);
            }
            catch (Exception e)
            {
                if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                FaultException fault = e as FaultException;
                if (fault == null)
                {
                    Console.Error.WriteLine("OnvifDevice: " + action + ": " + e);
                    fault = Faults.Make("Receiver", "Action", null, e.GetType().Name + ": " + e.Message);
                }
                WriteFault(ctx, version, 500, fault, messageId);
                return;
            }
            Send(ctx, 200, SoapType(op.ReplyAction), reply);
        }

        static bool Serves(string path, string ns)
        {
            if (ns == "http://www.onvif.org/ver20/ptz/wsdl") return path.EndsWith("/ptz_service", StringComparison.Ordinal);
            if (ns == "http://www.onvif.org/ver20/media/wsdl") return path.EndsWith("/media2_service", StringComparison.Ordinal);
            return true;
        }

        static string ActionOf(string contentType)
        {
            if (contentType == null) return null;
            Match m = Regex.Match(contentType, "action\\s*=\\s*\"?([^\";]+)\"?", RegexOptions.IgnoreCase);
            return m.Success ? m.Groups[1].Value.Trim() : null;
        }

        void Challenge(HttpListenerContext ctx, MessageVersion version, string messageId)
        {
            AddDigestChallenge(ctx);
            WriteFault(ctx, version, 401, Faults.NotAuthorized(), messageId);
        }

        void AddDigestChallenge(HttpListenerContext ctx)
        {
            ctx.Response.AddHeader("WWW-Authenticate", "Digest realm=\"" + Realm + "\", qop=\"auth\", nonce=\"" + NewNonce() + "\", algorithm=MD5");
        }

        void WriteFault(HttpListenerContext ctx, MessageVersion version, int status, FaultException fault, string messageId)
        {
            string action = version.Addressing == AddressingVersion.None ? null : "http://www.w3.org/2005/08/addressing/soap/fault";
            Message m = Message.CreateMessage(version, fault.CreateMessageFault(), action);
            if (version.Addressing != AddressingVersion.None && messageId != null) m.Headers.RelatesTo = new UniqueId(messageId);
            Send(ctx, status, SoapType(action), Serialize(m));
        }

        static byte[] Serialize(Message message)
        {
            var ms = new MemoryStream();
            using (XmlDictionaryWriter w = XmlDictionaryWriter.CreateTextWriter(ms, new UTF8Encoding(false), false))
                message.WriteMessage(w);
            return ms.ToArray();
        }

        static string SoapType(string action)
        {
            return "application/soap+xml; charset=utf-8" + (action != null ? "; action=\"" + action + "\"" : "");
        }

        static void Send(HttpListenerContext ctx, int status, string contentType, byte[] data)
        {
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = contentType;
            ctx.Response.ContentLength64 = data.Length;
            ctx.Response.OutputStream.Write(data, 0, data.Length);
            ctx.Response.OutputStream.Close();
        }

        // ---- authentication ----

        string NewNonce()
        {
            string nonce = Convert.ToBase64String(Guid.NewGuid().ToByteArray());
            lock (_nonces)
            {
                _nonces.Add(nonce);
                _nonceOrder.Enqueue(nonce);
                if (_nonceOrder.Count > 10000) _nonces.Remove(_nonceOrder.Dequeue());
            }
            return nonce;
        }

        bool CheckHttpAuthorization(string authorization, string method)
        {
            try
            {
                if (authorization.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
                    return Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Substring(6).Trim())) == _user + ":" + _password;
                if (!authorization.StartsWith("Digest ", StringComparison.OrdinalIgnoreCase)) return false;
                var p = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                foreach (Match m in Regex.Matches(authorization.Substring(7), "(\\w+)\\s*=\\s*(?:\"([^\"]*)\"|([^\\s,]+))"))
                    p[m.Groups[1].Value] = m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value;
                string nonce = Get(p, "nonce"), qop = Get(p, "qop");
                lock (_nonces) if (nonce == null || !_nonces.Contains(nonce)) return false;
                if (Get(p, "username") != _user || Get(p, "realm") != Realm) return false;
                string ha1 = Md5(_user + ":" + Realm + ":" + _password);
                string ha2 = Md5(method + ":" + Get(p, "uri"));
                string expected = qop == null ? Md5(ha1 + ":" + nonce + ":" + ha2)
                    : Md5(ha1 + ":" + nonce + ":" + Get(p, "nc") + ":" + Get(p, "cnonce") + ":" + qop + ":" + ha2);
                return string.Equals(expected, Get(p, "response"), StringComparison.OrdinalIgnoreCase);
            }
            catch { return false; }
        }

        // wsse:UsernameToken with PasswordDigest = Base64(SHA1(nonce + created + password)) or PasswordText.
        bool CheckUsernameToken(XmlElement security)
        {
            try
            {
                XmlElement token = Child(security, "UsernameToken", WsseNs);
                XmlElement password = Child(token, "Password", WsseNs);
                if (token == null || password == null || Text(Child(token, "Username", WsseNs)) != _user) return false;
                if (!password.GetAttribute("Type").EndsWith("#PasswordDigest")) return password.InnerText == _password;
                byte[] nonce = Convert.FromBase64String(Text(Child(token, "Nonce", WsseNs)) ?? "");
                string created = Text(Child(token, "Created", WsuNs));
                return WSUsernameToken.PasswordDigest(nonce, created, _password) == password.InnerText.Trim();
            }
            catch { return false; }
        }

        static string Get(Dictionary<string, string> d, string key) { string v; return d.TryGetValue(key, out v) ? v : null; }

        static string Md5(string s)
        {
            using (MD5 md5 = MD5.Create())
            {
                var sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(s))) sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }

        static XmlElement Child(XmlElement parent, string localName, string ns)
        {
            if (parent == null) return null;
            foreach (XmlNode n in parent.ChildNodes)
                if (n is XmlElement && n.LocalName == localName && n.NamespaceURI == ns) return (XmlElement)n;
            return null;
        }

        static string Text(XmlElement e) { return e == null ? null : e.InnerText.Trim(); }

        // ---- snapshot ----

        // GET /onvif/snapshot?token=PROFILE: a JPEG drawn on request, behind HTTP Digest (or Basic).
        void Snapshot(HttpListenerContext ctx)
        {
            string authorization = ctx.Request.Headers["Authorization"];
            if (authorization == null || !CheckHttpAuthorization(authorization, ctx.Request.HttpMethod))
            {
                AddDigestChallenge(ctx);
                Send(ctx, 401, "text/plain", Encoding.ASCII.GetBytes("401 Unauthorized"));
                return;
            }
            string token = ctx.Request.QueryString["token"] ?? "";
            string name = State.ProfileName(token);
            if (name == null) { Send(ctx, 404, "text/plain", Encoding.ASCII.GetBytes("No such profile")); return; }
            byte[] jpeg;
            lock (_drawLock)
            {
                // Each request gets a freshly drawn 640 by 360 picture showing the time, model and
                // profile, where a camera returns a frame taken by its sensor.
                using (var bmp = new Bitmap(640, 360))
                using (Graphics g = Graphics.FromImage(bmp))
                using (var big = new Font(FontFamily.GenericSansSerif, 28))
                using (var small = new Font(FontFamily.GenericSansSerif, 16))
                using (var ms = new MemoryStream())
                {
                    g.Clear(Color.FromArgb(30, 60, 90));
                    g.FillRectangle(Brushes.DarkSlateGray, 0, 280, 640, 80);
                    g.DrawString(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), big, Brushes.White, 20, 20);
                    g.DrawString(State.Model + " - " + name + " (" + token + ")", small, Brushes.White, 20, 90);
                    g.DrawString("Snapshot of a stand-in device", small, Brushes.LightGray, 20, 300);
                    bmp.Save(ms, ImageFormat.Jpeg);
                    jpeg = ms.ToArray();
                }
            }
            Send(ctx, 200, "image/jpeg", jpeg);
        }
    }

    /// <summary>SOAP 1.2 faults with ONVIF subcodes (ter = http://www.onvif.org/ver10/error).</summary>
    public static class Faults
    {
        public const string Env = "http://www.w3.org/2003/05/soap-envelope";
        public const string Ter = "http://www.onvif.org/ver10/error";

        public static FaultException Make(string code, string sub1, string sub2, string reason)
        {
            FaultCode inner = sub2 == null ? null : new FaultCode(sub2, Ter);
            FaultCode sub = sub1 == null ? null : new FaultCode(sub1, Ter, inner);
            return new FaultException(new FaultReason(new FaultReasonText(reason, "en")), new FaultCode(code, Env, sub));
        }

        public static FaultException NotAuthorized() { return Make("Sender", "NotAuthorized", null, "Sender not authorized"); }
        public static FaultException InvalidArg(string sub2, string reason) { return Make("Sender", "InvalidArgVal", sub2, reason); }
        public static FaultException NoProfile(string token) { return InvalidArg("NoProfile", "The profile token " + token + " does not exist"); }
        public static FaultException NoConfig(string token) { return InvalidArg("NoConfig", "The configuration token " + token + " does not exist"); }
        public static FaultException Conflict(string reason) { return InvalidArg("ConfigurationConflict", reason); }
    }
}

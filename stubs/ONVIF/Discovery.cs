// Part of the replacement for the ONVIF client library the program was written against: WS-Discovery.
// Written from the program's callers and the public WS-Discovery (2005/04), SOAP 1.2, WS-Addressing
// (2004/08) and ONVIF Core (discovery scopes) specifications.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;

namespace ONVIF.Discovery
{
    public delegate void getProbeMatchEventHandler(ProbeMatchInfo pminfo);

    public class DiscoveryMgr
    {
        private const string ProbeFormat =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
            "<s:Envelope xmlns:s=\"http://www.w3.org/2003/05/soap-envelope\" xmlns:a=\"http://schemas.xmlsoap.org/ws/2004/08/addressing\"" +
            " xmlns:d=\"http://schemas.xmlsoap.org/ws/2005/04/discovery\" xmlns:dn=\"http://www.onvif.org/ver10/network/wsdl\">" +
            "<s:Header><a:Action s:mustUnderstand=\"1\">http://schemas.xmlsoap.org/ws/2005/04/discovery/Probe</a:Action>" +
            "<a:MessageID>urn:uuid:{0}</a:MessageID>" +
            "<a:ReplyTo><a:Address>http://schemas.xmlsoap.org/ws/2004/08/addressing/role/anonymous</a:Address></a:ReplyTo>" +
            "<a:To s:mustUnderstand=\"1\">urn:schemas-xmlsoap-org:ws:2005:04:discovery</a:To></s:Header>" +
            "<s:Body><d:Probe><d:Types>dn:NetworkVideoTransmitter</d:Types></d:Probe></s:Body></s:Envelope>";

        private readonly object _lock = new object();
        private Socket _socket;

        public DiscoveryMgr() { }

        public event getProbeMatchEventHandler getProbeMatchEvent;

        // Returns at once. A background thread sends the Probe from the adapter's address and raises
        // getProbeMatchEvent (on that thread) for each ProbeMatch until the timeout or maxResults
        // matches; a new ProbeSend or Close ends the search still running.
        public void ProbeSend(UnicastIPAddressInformation addr, TimeSpan timeout, int maxResults)
        {
            Socket socket;
            try { socket = new Socket(addr.Address.AddressFamily, SocketType.Dgram, ProtocolType.Udp); }
            catch (SocketException) { return; }
            lock (_lock)
            {
                if (_socket != null)
                    _socket.Close();
                _socket = socket;
            }
            var thread = new Thread(() => Probe(socket, addr.Address, timeout, maxResults)) { IsBackground = true, Name = "WS-Discovery" };
            thread.Start();
        }

        public void Close()
        {
            lock (_lock)
            {
                if (_socket != null)
                    _socket.Close();
                _socket = null;
            }
        }

        private void Probe(Socket socket, IPAddress local, TimeSpan timeout, int maxResults)
        {
            try
            {
                socket.Bind(new IPEndPoint(local, 0));
                IPEndPoint target = Destination(local, socket);
                byte[] probe = Encoding.UTF8.GetBytes(string.Format(ProbeFormat, Guid.NewGuid()));
                // The Probe goes out once, with no retransmission; SOAP-over-UDP, which
                // WS-Discovery runs on, repeats multicast messages, so in this stub a single lost
                // datagram means that device is not found in this search.
                socket.SendTo(probe, target);

                DateTime end = DateTime.UtcNow + timeout;
                var buffer = new byte[65536];
                int count = 0;
                while (maxResults <= 0 || count < maxResults)
                {
                    int wait = (int)Math.Min((end - DateTime.UtcNow).TotalMilliseconds, 200);
                    if (wait <= 0)
                        break;
                    if (!socket.Poll(wait * 1000, SelectMode.SelectRead))
                        continue;
                    int length = socket.Receive(buffer);
                    // This stub does not compare a reply's RelatesTo with the Probe's MessageID,
                    // which WS-Discovery uses to tie a ProbeMatch to its Probe, so every parseable
                    // ProbeMatch arriving on the socket is reported.
                    foreach (ProbeMatchInfo match in ProbeMatchInfo.Parse(buffer, length, local.AddressFamily))
                    {
                        getProbeMatchEvent?.Invoke(match);
                        if (++count == maxResults)
                            break;
                    }
                }
            }
            catch (Exception)
            {
                // Closed by Close or a new search, or the network failed: the search just ends.
            }
            finally
            {
                lock (_lock)
                {
                    if (_socket == socket)
                        _socket = null;
                }
                socket.Close();
            }
        }

        // The WS-Discovery multicast group, unless ONVIF_DISCOVERY_ENDPOINT (host:port) names another.
        private static IPEndPoint Destination(IPAddress local, Socket socket)
        {
            string configured = Environment.GetEnvironmentVariable("ONVIF_DISCOVERY_ENDPOINT");
            if (!string.IsNullOrEmpty(configured))
            {
                int colon = configured.LastIndexOf(':');
                return new IPEndPoint(IPAddress.Parse(configured.Substring(0, colon).Trim('[', ']')), int.Parse(configured.Substring(colon + 1)));
            }
            if (local.AddressFamily == AddressFamily.InterNetworkV6)
            {
                socket.SetSocketOption(SocketOptionLevel.IPv6, SocketOptionName.MulticastInterface, (int)local.ScopeId);
                return new IPEndPoint(IPAddress.Parse("ff02::c"), 3702);
            }
            socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastInterface, local.GetAddressBytes());
            return new IPEndPoint(IPAddress.Parse("239.255.255.250"), 3702);
        }
    }

    public class ProbeMatchInfo
    {
        private const string ScopePrefix = "onvif://www.onvif.org/";
        private List<string> _scopes = new List<string>();
        private AddressFamily _family;

        public string Endpoint { get; set; }
        public List<string> Xaddrs { get; set; }

        internal static IEnumerable<ProbeMatchInfo> Parse(byte[] data, int length, AddressFamily family)
        {
            var doc = new XmlDocument();
            try { doc.LoadXml(Encoding.UTF8.GetString(data, 0, length)); }
            catch (XmlException) { yield break; }
            foreach (XmlElement match in doc.GetElementsByTagName("ProbeMatch", "http://schemas.xmlsoap.org/ws/2005/04/discovery"))
            {
                XmlElement epr = Child(match, "EndpointReference");
                yield return new ProbeMatchInfo
                {
                    Endpoint = Text(Child(epr, "Address")).Trim(),
                    Xaddrs = Split(Text(Child(match, "XAddrs"))),
                    _scopes = Split(Text(Child(match, "Scopes"))),
                    _family = family,
                };
            }
        }

        private static XmlElement Child(XmlElement parent, string localName)
        {
            return parent == null ? null : parent.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == localName);
        }

        private static string Text(XmlElement element) { return element == null ? string.Empty : element.InnerText; }

        private static List<string> Split(string list)
        {
            return list.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        // Values of the onvif://www.onvif.org/<kind>/... scopes, URL-decoded, joined with ", ".
        private string FromScopes(string kind)
        {
            string prefix = ScopePrefix + kind + "/";
            return string.Join(", ", _scopes
                .Where(s => s.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                .Select(s => Uri.UnescapeDataString(s.Substring(prefix.Length))));
        }

        public string GetNameFromScopes() { return FromScopes("name"); }
        public string GetLocationFromScopes() { return FromScopes("location"); }
        public string GetHardwareFromScopes() { return FromScopes("hardware"); }

        private IEnumerable<Uri> Uris()
        {
            foreach (string xaddr in Xaddrs ?? new List<string>())
            {
                Uri uri;
                if (Uri.TryCreate(xaddr, UriKind.Absolute, out uri))
                    yield return uri;
            }
        }

        // The hosts of the XAddrs, joined with ", ".
        public string GetIPAddressFromXAddrs() { return string.Join(", ", Uris().Select(u => u.Host).Distinct()); }

        // The device-service address: the first XAddr of the searching adapter's address family, else the
        // first XAddr; null when there is none.
        public Uri GetONVIFAccessURI()
        {
            UriHostNameType type = _family == AddressFamily.InterNetworkV6 ? UriHostNameType.IPv6 : UriHostNameType.IPv4;
            return Uris().FirstOrDefault(u => u.HostNameType == type) ?? Uris().FirstOrDefault();
        }

        public bool IsChangedInfo(ProbeMatchInfo pminfo)
        {
            return pminfo != null && (Endpoint != pminfo.Endpoint
                || !(Xaddrs ?? new List<string>()).SequenceEqual(pminfo.Xaddrs ?? new List<string>())
                || !_scopes.SequenceEqual(pminfo._scopes));
        }

        public void Update(ProbeMatchInfo pminfo)
        {
            Endpoint = pminfo.Endpoint;
            Xaddrs = pminfo.Xaddrs;
            _scopes = pminfo._scopes;
            _family = pminfo._family;
        }
    }
}

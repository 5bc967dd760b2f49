// Part of a stand-in for an ONVIF camera (a device), written for running and testing the program on a
// machine without a camera. This file: the WS-Discovery responder. It listens on 127.0.0.1 only and
// answers a Probe by unicast to its sender (never to a multicast group) with a ProbeMatches message.
using System;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace OnvifDevice
{
    class Discovery
    {
        const string DiscoveryNs = "http://schemas.xmlsoap.org/ws/2005/04/discovery";
        const string WsaNs = "http://schemas.xmlsoap.org/ws/2004/08/addressing";

        readonly int _port;
        readonly DeviceState _state;
        UdpClient _udp;
        Thread _thread;
        int _messageNumber;

        public Discovery(int port, DeviceState state) { _port = port; _state = state; }

        public void Start()
        {
            _udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, _port));
            _thread = new Thread(Loop) { IsBackground = true, Name = "OnvifDevice discovery" };
            _thread.Start();
        }

        public void Stop()
        {
            if (_udp != null) _udp.Close();
            if (_thread != null) _thread.Join(2000);
        }

        void Loop()
        {
            while (true)
            {
                IPEndPoint sender = new IPEndPoint(IPAddress.Any, 0);
                byte[] data;
                try { data = _udp.Receive(ref sender); }
                catch (ObjectDisposedException) { return; }
                catch (NullReferenceException) { return; }   // this runtime's UdpClient, once closed
                catch (SocketException) { if (_udp.Client == null) return; continue; }
                try
                {
                    string relatesTo;
                    // Any Probe gets a match here, whatever Types or Scopes it names, whereas a
                    // WS-Discovery target answers only a Probe whose Types and Scopes it
                    // satisfies.
                    if (!IsProbe(data, out relatesTo)) continue;
                    byte[] reply = Encoding.UTF8.GetBytes(ProbeMatches(relatesTo));
                    // As WS-Discovery asks of a device (APP_MAX_DELAY), the match is not sent at once.
                    Thread.Sleep(100);
                    _udp.Send(reply, reply.Length, sender);
                }
                catch (ObjectDisposedException) { return; }   // stopped while waiting to answer
                catch (Exception e) { Console.Error.WriteLine("OnvifDevice discovery: " + e.Message); }
            }
        }

        static bool IsProbe(byte[] data, out string messageId)
        {
            messageId = null;
            var doc = new XmlDocument();
            doc.LoadXml(Encoding.UTF8.GetString(data));
            var ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("s", "http://www.w3.org/2003/05/soap-envelope");
            ns.AddNamespace("a", WsaNs);
            ns.AddNamespace("d", DiscoveryNs);
            XmlNode id = doc.SelectSingleNode("/s:Envelope/s:Header/a:MessageID", ns);
            if (id != null) messageId = id.InnerText.Trim();
            return doc.SelectSingleNode("/s:Envelope/s:Body/d:Probe", ns) != null;
        }

        string ProbeMatches(string relatesTo)
        {
            var sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            sb.Append("<s:Envelope xmlns:s=\"http://www.w3.org/2003/05/soap-envelope\" xmlns:a=\"" + WsaNs + "\" xmlns:d=\"" + DiscoveryNs + "\"");
            sb.Append(" xmlns:dn=\"http://www.onvif.org/ver10/network/wsdl\" xmlns:tds=\"http://www.onvif.org/ver10/device/wsdl\">");
            sb.Append("<s:Header>");
            sb.Append("<a:MessageID>urn:uuid:" + Guid.NewGuid() + "</a:MessageID>");
            if (relatesTo != null) sb.Append("<a:RelatesTo>" + SecurityElement.Escape(relatesTo) + "</a:RelatesTo>");
            sb.Append("<a:To>http://schemas.xmlsoap.org/ws/2004/08/addressing/role/anonymous</a:To>");
            sb.Append("<a:Action>" + DiscoveryNs + "/ProbeMatches</a:Action>");
            sb.Append("<d:AppSequence InstanceId=\"1\" MessageNumber=\"" + Interlocked.Increment(ref _messageNumber) + "\"/>");
            sb.Append("</s:Header><s:Body><d:ProbeMatches><d:ProbeMatch>");
            sb.Append("<a:EndpointReference><a:Address>" + _state.EndpointReference + "</a:Address></a:EndpointReference>");
            sb.Append("<d:Types>dn:NetworkVideoTransmitter tds:Device</d:Types>");
            sb.Append("<d:Scopes>" + SecurityElement.Escape(string.Join(" ", _state.ScopeUris())) + "</d:Scopes>");
            sb.Append("<d:XAddrs>" + _state.DeviceServiceUri + "</d:XAddrs>");
            sb.Append("<d:MetadataVersion>1</d:MetadataVersion>");
            sb.Append("</d:ProbeMatch></d:ProbeMatches></s:Body></s:Envelope>");
            return sb.ToString();
        }
    }
}

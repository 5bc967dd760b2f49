// Part of a stand-in for an ONVIF camera (a device), written for running and testing the program on a
// machine without a camera. This file: the Device, PTZ, Event, Recording, Search and Replay services,
// implementing the contract interfaces of ONVIF.dll over DeviceState.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using ONVIF.ONVIF_Schema;
using D = ONVIF.DeviceService;
using E = ONVIF.EventService;
using P = ONVIF.PTZ;
using Rc = ONVIF.RecordingService;
using Se = ONVIF.SearchService;
using Rp = ONVIF.ReplayService;

namespace OnvifDevice
{
    static class Services
    {
        public static object[] Create(DeviceState state)
        {
            return new object[] { new DeviceService(state), new MediaService(state), new Media2Service(state), new PtzService(state), new EventService(state), new RecordingServices(state) };
        }
    }

    class DeviceService : D.Device
    {
        readonly DeviceState S;
        public DeviceService(DeviceState state) { S = state; }

        static readonly OnvifVersion Version = new OnvifVersion { Major = 19, Minor = 12 };

        Service Entry(string ns, string service, object capabilities)
        {
            return new Service { Namespace = ns, XAddr = S.ServiceUri(service), Version = Version, Capabilities = capabilities == null ? null : new ServiceCapabilities { Capabilities = capabilities } };
        }

        public D.GetServicesResponse GetServices(D.GetServicesRequest r)
        {
            // Even when IncludeCapability is set, only the device and deviceio entries carry
            // capabilities here, unlike an ONVIF device, which includes the capabilities of each
            // service it lists.
            bool caps = r.IncludeCapability;
            var device = new D.DeviceServiceCapabilities
            {
                Network = new D.DeviceNetworkCapabilities { ZeroConfiguration = true, DynDNS = true },
                Security = new D.DeviceSecurityCapabilities { UsernameToken = true, HttpDigest = true },
                System = new D.DeviceSystemCapabilities()
            };
            var io = new Capabilities1 { VideoSources = S.VideoSources.Count, AudioSources = S.AudioSources.Count, AudioOutputs = S.AudioOutputs.Count, RelayOutputs = S.RelayOutputs.Length };
            return new D.GetServicesResponse
            {
                Service = new[]
                {
                    Entry("http://www.onvif.org/ver10/device/wsdl", "device", caps ? device : null),
                    Entry("http://www.onvif.org/ver10/media/wsdl", "media", null),
                    Entry("http://www.onvif.org/ver20/media/wsdl", "media2", null),
                    Entry("http://www.onvif.org/ver20/ptz/wsdl", "ptz", null),
                    Entry("http://www.onvif.org/ver10/events/wsdl", "event", null),
                    Entry("http://www.onvif.org/ver10/deviceIO/wsdl", "deviceio", caps ? io : null),
                    Entry("http://www.onvif.org/ver10/recording/wsdl", "recording", null),
                    Entry("http://www.onvif.org/ver10/search/wsdl", "search", null),
                    Entry("http://www.onvif.org/ver10/replay/wsdl", "replay", null),
                }.Where(e => S.ListsMedia2 || e.Namespace != "http://www.onvif.org/ver20/media/wsdl").ToArray()
            };
        }

        public D.GetCapabilitiesResponse GetCapabilities(D.GetCapabilitiesRequest r)
        {
            var want = r.Category == null || r.Category.Length == 0 ? new[] { CapabilityCategory.All } : r.Category;
            Func<CapabilityCategory, bool> has = c => want.Contains(c) || want.Contains(CapabilityCategory.All);
            var c1 = new Capabilities();
            if (has(CapabilityCategory.Device))
                c1.Device = new DeviceCapabilities { XAddr = S.DeviceServiceUri, System = new SystemCapabilities { SupportedVersions = new[] { Version, new OnvifVersion { Major = 2, Minor = 60 } } } };
            if (has(CapabilityCategory.Events)) c1.Events = new EventCapabilities { XAddr = S.ServiceUri("event") };
            if (has(CapabilityCategory.Media)) c1.Media = new MediaCapabilities { XAddr = S.ServiceUri("media") };
            if (has(CapabilityCategory.PTZ)) c1.PTZ = new PTZCapabilities { XAddr = S.ServiceUri("ptz") };
            if (want.Contains(CapabilityCategory.All))
                c1.Extension = new CapabilitiesExtension
                {
                    DeviceIO = new DeviceIOCapabilities { XAddr = S.ServiceUri("deviceio"), VideoSources = S.VideoSources.Count, AudioSources = S.AudioSources.Count, AudioOutputs = S.AudioOutputs.Count, RelayOutputs = S.RelayOutputs.Length },
                    Recording = new RecordingCapabilities { XAddr = S.ServiceUri("recording") },
                    Search = new SearchCapabilities { XAddr = S.ServiceUri("search") },
                    Replay = new ReplayCapabilities { XAddr = S.ServiceUri("replay") }
                };
            return new D.GetCapabilitiesResponse { Capabilities = c1 };
        }

        public D.GetDeviceInformationResponse GetDeviceInformation(D.GetDeviceInformationRequest r)
        {
            return new D.GetDeviceInformationResponse { Manufacturer = S.Manufacturer, Model = S.Model, FirmwareVersion = S.FirmwareVersion, SerialNumber = S.SerialNumber, HardwareId = S.HardwareId };
        }

        public D.GetNetworkInterfacesResponse GetNetworkInterfaces(D.GetNetworkInterfacesRequest r) { return new D.GetNetworkInterfacesResponse { NetworkInterfaces = S.NetworkInterfaces }; }
        public D.GetWsdlUrlResponse GetWsdlUrl(D.GetWsdlUrlRequest r) { return new D.GetWsdlUrlResponse { WsdlUrl = "http://www.onvif.org/ver10/device/wsdl/devicemgmt.wsdl" }; }
        public D.GetHostnameResponse GetHostname(D.GetHostnameRequest r) { return new D.GetHostnameResponse { HostnameInformation = S.HostnameInformation }; }
        public D.GetDNSResponse GetDNS(D.GetDNSRequest r) { return new D.GetDNSResponse { DNSInformation = S.DNS }; }
        public D.GetNTPResponse GetNTP(D.GetNTPRequest r) { return new D.GetNTPResponse { NTPInformation = S.NTP }; }
        public D.GetDynamicDNSResponse GetDynamicDNS(D.GetDynamicDNSRequest r) { return new D.GetDynamicDNSResponse { DynamicDNSInformation = S.DynamicDNS }; }
        public D.GetNetworkDefaultGatewayResponse GetNetworkDefaultGateway(D.GetNetworkDefaultGatewayRequest r) { return new D.GetNetworkDefaultGatewayResponse { NetworkGateway = S.Gateway }; }
        public D.GetZeroConfigurationResponse GetZeroConfiguration(D.GetZeroConfigurationRequest r) { return new D.GetZeroConfigurationResponse { ZeroConfiguration = S.ZeroConfiguration }; }
        public D.GetDot11CapabilitiesResponse GetDot11Capabilities(D.GetDot11CapabilitiesRequest r) { return new D.GetDot11CapabilitiesResponse { Capabilities = S.Dot11 }; }
        public D.GetDiscoveryModeResponse GetDiscoveryMode(D.GetDiscoveryModeRequest r) { return new D.GetDiscoveryModeResponse { DiscoveryMode = S.DiscoveryMode }; }
        /// <summary>
        /// The certificate list is always empty here, whatever the state holds.
        /// </summary>
        public D.GetCertificatesResponse GetCertificates(D.GetCertificatesRequest r) { return new D.GetCertificatesResponse { NvtCertificate = new Certificate[0] }; }
        public D.GetCertificatesStatusResponse GetCertificatesStatus(D.GetCertificatesStatusRequest r) { return new D.GetCertificatesStatusResponse { CertificateStatus = new CertificateStatus[0] }; }
        public D.GetEndpointReferenceResponse GetEndpointReference(D.GetEndpointReferenceRequest r) { return new D.GetEndpointReferenceResponse { GUID = S.EndpointReference }; }
        public D.GetRelayOutputsResponse GetRelayOutputs(D.GetRelayOutputsRequest r) { return new D.GetRelayOutputsResponse { RelayOutputs = S.RelayOutputs }; }

        public D.GetNetworkProtocolsResponse GetNetworkProtocols(D.GetNetworkProtocolsRequest r)
        {
            // Only the HTTP port comes from the running server; the HTTPS and RTSP entries are
            // fixed values, not read from any listener.
            int port = new Uri(S.ServiceRoot).Port;
            return new D.GetNetworkProtocolsResponse
            {
                NetworkProtocols = new[]
                {
                    new NetworkProtocol { Name = NetworkProtocolType.HTTP, Enabled = true, Port = new[] { port } },
                    new NetworkProtocol { Name = NetworkProtocolType.HTTPS, Enabled = false, Port = new[] { 443 } },
                    new NetworkProtocol { Name = NetworkProtocolType.RTSP, Enabled = true, Port = new[] { 554 } },
                }
            };
        }

        public D.GetSystemDateAndTimeResponse GetSystemDateAndTime(D.GetSystemDateAndTimeRequest r)
        {
            DateTime utc = DateTime.UtcNow, local = utc.ToLocalTime();
            return new D.GetSystemDateAndTimeResponse
            {
                SystemDateAndTime = new SystemDateTime
                {
                    DateTimeType = SetDateTimeType.Manual, DaylightSavings = false, TimeZone = new OnvifTimeZone { TZ = "UTC0" },
                    UTCDateTime = ToOnvif(utc), LocalDateTime = ToOnvif(local)
                }
            };
        }

        static OnvifDateTime ToOnvif(DateTime t)
        {
            return new OnvifDateTime { Date = new OnvifDate { Year = t.Year, Month = t.Month, Day = t.Day }, Time = new OnvifTime { Hour = t.Hour, Minute = t.Minute, Second = t.Second } };
        }

        public D.GetScopesResponse GetScopes(D.GetScopesRequest r)
        {
            return new D.GetScopesResponse { Scopes = S.ScopeUris().Select(u => new Scope { ScopeDef = u.Contains("/name/") || u.Contains("/location/") ? ScopeDefinition.Configurable : ScopeDefinition.Fixed, ScopeItem = u }).ToArray() };
        }
    }

    class PtzService : P.PTZ
    {
        readonly DeviceState S;
        public PtzService(DeviceState state) { S = state; }

        public P.GetConfigurationsResponse GetConfigurations(P.GetConfigurationsRequest r)
        {
            lock (S.Sync) return new P.GetConfigurationsResponse { PTZConfiguration = S.PTZConfigurations.ToArray() };
        }

        public P.GetConfigurationOptionsResponse GetConfigurationOptions(P.GetConfigurationOptionsRequest r)
        {
            lock (S.Sync)
            {
                var conf = S.Require<PTZConfiguration>(r.ConfigurationToken);
                PTZNode node = S.PTZNodes.FirstOrDefault(n => n.token == conf.NodeToken) ?? S.PTZNodes[0];
                return new P.GetConfigurationOptionsResponse
                {
                    PTZConfigurationOptions = new PTZConfigurationOptions { Spaces = node.SupportedPTZSpaces, PTZTimeout = new DurationRange { Min = "PT1S", Max = "PT60S" } }
                };
            }
        }

        public P.GetNodesResponse GetNodes(P.GetNodesRequest r) { return new P.GetNodesResponse { PTZNode = S.PTZNodes.ToArray() }; }

        public P.GetPresetsResponse GetPresets(P.GetPresetsRequest r)
        {
            lock (S.Sync)
            {
                if (S.Profile(r.ProfileToken)["PTZ"] == null) throw Faults.InvalidArg("NoPTZProfile", "The profile " + r.ProfileToken + " has no PTZ configuration");
                return new P.GetPresetsResponse { Preset = S.PTZPresets.ToArray() };
            }
        }

        public P.SetConfigurationResponse SetConfiguration(P.SetConfigurationRequest r)
        {
            lock (S.Sync)
            {
                if (r.PTZConfiguration != null && r.PTZConfiguration.NodeToken != null && S.PTZNodes.All(n => n.token != r.PTZConfiguration.NodeToken))
                    throw Faults.InvalidArg("NoEntity", "No PTZ node " + r.PTZConfiguration.NodeToken);
                S.Replace("PTZ", r.PTZConfiguration);
            }
            return new P.SetConfigurationResponse();
        }
    }

    class EventService : E.EventPortType
    {
        const string Topics = "http://www.onvif.org/ver10/topics", Wstop = "http://docs.oasis-open.org/wsn/t-1", Tt = "http://www.onvif.org/ver10/schema";
        readonly DeviceState S;
        public EventService(DeviceState state) { S = state; }

        public E.GetEventPropertiesResponse GetEventProperties(E.GetEventProperties r)
        {
            return new E.GetEventPropertiesResponse
            {
                TopicNamespaceLocation = new[] { "http://www.onvif.org/onvif/ver10/topics/topicns.xml" },
                FixedTopicSet = true,
                TopicSet = new ONVIF.WS_Notification.TopicSetType { Any = TopicTree() },
                TopicExpressionDialect = new[] { "http://www.onvif.org/ver10/tev/topicExpression/ConcreteSet", "http://docs.oasis-open.org/wsn/t-1/TopicExpression/Concrete" },
                MessageContentFilterDialect = new[] { "http://www.onvif.org/ver10/tev/messageContentFilter/ItemFilter" },
                MessageContentSchemaLocation = new[] { "http://www.onvif.org/onvif/ver10/schema/onvif.xsd" }
            };
        }

        // Root topics are tns1 elements; their children are unqualified, and each leaf holds a tt:MessageDescription.
        XmlElement[] TopicTree()
        {
            var doc = new XmlDocument();
            var roots = new List<XmlElement>();
            foreach (string path in S.Topics)
            {
                string[] parts = path.Split('/');
                XmlElement node = roots.FirstOrDefault(e => e.LocalName == parts[0]);
                if (node == null) roots.Add(node = doc.CreateElement("tns1", parts[0], Topics));
                for (int i = 1; i < parts.Length; i++)
                {
                    XmlElement child = node.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == parts[i]);
                    if (child == null) node.AppendChild(child = doc.CreateElement(parts[i]));
                    node = child;
                }
                XmlAttribute topic = doc.CreateAttribute("wstop", "topic", Wstop);
                topic.Value = "true";
                node.Attributes.Append(topic);
                // Every topic gets the same description, a VideoSourceConfigurationToken source
                // and a boolean State, whatever the topic, whereas ONVIF topics each define their
                // own message items.
                XmlElement description = doc.CreateElement("tt", "MessageDescription", Tt);
                description.SetAttribute("IsProperty", "true");
                description.AppendChild(Items(doc, "Source", "VideoSourceConfigurationToken", "tt:ReferenceToken"));
                description.AppendChild(Items(doc, "Data", "State", "xs:boolean"));
                node.AppendChild(description);
            }
            return roots.ToArray();
        }

        static XmlElement Items(XmlDocument doc, string name, string item, string type)
        {
            XmlElement e = doc.CreateElement("tt", name, Tt), d = doc.CreateElement("tt", "SimpleItemDescription", Tt);
            d.SetAttribute("Name", item);
            d.SetAttribute("Type", type);
            e.AppendChild(d);
            return e;
        }
    }

    class RecordingServices : Rc.RecordingPort, Se.SearchPort, Rp.ReplayPort
    {
        readonly DeviceState S;
        public RecordingServices(DeviceState state) { S = state; }

        public Rc.GetRecordingsResponse GetRecordings(Rc.GetRecordingsRequest r) { return new Rc.GetRecordingsResponse { RecordingItem = S.Recordings.ToArray() }; }
        public Rc.GetRecordingJobsResponse GetRecordingJobs(Rc.GetRecordingJobsRequest r) { return new Rc.GetRecordingJobsResponse { JobItem = S.RecordingJobs.ToArray() }; }

        public Se.GetRecordingSummaryResponse GetRecordingSummary(Se.GetRecordingSummaryRequest r)
        {
            return new Se.GetRecordingSummaryResponse { Summary = new RecordingSummary { DataFrom = S.Started, DataUntil = DateTime.UtcNow, NumberRecordings = S.Recordings.Count } };
        }

        public Rp.GetReplayConfigurationResponse GetReplayConfiguration(Rp.GetReplayConfigurationRequest r)
        {
            return new Rp.GetReplayConfigurationResponse { Configuration = new ReplayConfiguration { SessionTimeout = S.ReplaySessionTimeout } };
        }
    }
}

// Part of the replacement for the ONVIF client library the program was written against,
// written from the program's callers and the public ONVIF specification.
// ONVIF Device service (tds): contract, messages and client.

using System.ServiceModel;
using System.Xml;
using System.Xml.Serialization;
using ONVIF.ONVIF_Schema;
using ONVIF_WSLIB.ONVIF;

namespace ONVIF.DeviceService
{
    // Every operation repeats XmlSerializerFormat: Mono's WCF does not take it from the interface.
    [ServiceContract(Namespace = Ns.tds)]
    [XmlSerializerFormat(SupportFaults = true)]
    public interface Device
    {
        /// <summary>
        /// The ONVIF Device service also defines setters and commands such as SetHostname,
        /// SetScopes, GetUsers and SystemReboot; this stub's contract declares only the queries
        /// below, so no other Device operation can be sent through DeviceClient.
        /// </summary>
        [OperationContract(Action = Ns.tds + "/GetServices", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetServicesResponse GetServices(GetServicesRequest request);

        [OperationContract(Action = Ns.tds + "/GetCapabilities", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetCapabilitiesResponse GetCapabilities(GetCapabilitiesRequest request);

        [OperationContract(Action = Ns.tds + "/GetDeviceInformation", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetDeviceInformationResponse GetDeviceInformation(GetDeviceInformationRequest request);

        [OperationContract(Action = Ns.tds + "/GetNetworkInterfaces", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetNetworkInterfacesResponse GetNetworkInterfaces(GetNetworkInterfacesRequest request);

        [OperationContract(Action = Ns.tds + "/GetWsdlUrl", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetWsdlUrlResponse GetWsdlUrl(GetWsdlUrlRequest request);

        [OperationContract(Action = Ns.tds + "/GetHostname", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetHostnameResponse GetHostname(GetHostnameRequest request);

        [OperationContract(Action = Ns.tds + "/GetDNS", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetDNSResponse GetDNS(GetDNSRequest request);

        [OperationContract(Action = Ns.tds + "/GetNTP", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetNTPResponse GetNTP(GetNTPRequest request);

        [OperationContract(Action = Ns.tds + "/GetDynamicDNS", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetDynamicDNSResponse GetDynamicDNS(GetDynamicDNSRequest request);

        [OperationContract(Action = Ns.tds + "/GetNetworkProtocols", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetNetworkProtocolsResponse GetNetworkProtocols(GetNetworkProtocolsRequest request);

        [OperationContract(Action = Ns.tds + "/GetNetworkDefaultGateway", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetNetworkDefaultGatewayResponse GetNetworkDefaultGateway(GetNetworkDefaultGatewayRequest request);

        [OperationContract(Action = Ns.tds + "/GetZeroConfiguration", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetZeroConfigurationResponse GetZeroConfiguration(GetZeroConfigurationRequest request);

        [OperationContract(Action = Ns.tds + "/GetDot11Capabilities", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetDot11CapabilitiesResponse GetDot11Capabilities(GetDot11CapabilitiesRequest request);

        [OperationContract(Action = Ns.tds + "/GetSystemDateAndTime", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetSystemDateAndTimeResponse GetSystemDateAndTime(GetSystemDateAndTimeRequest request);

        [OperationContract(Action = Ns.tds + "/GetScopes", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetScopesResponse GetScopes(GetScopesRequest request);

        [OperationContract(Action = Ns.tds + "/GetDiscoveryMode", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetDiscoveryModeResponse GetDiscoveryMode(GetDiscoveryModeRequest request);

        [OperationContract(Action = Ns.tds + "/GetCertificates", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetCertificatesResponse GetCertificates(GetCertificatesRequest request);

        [OperationContract(Action = Ns.tds + "/GetCertificatesStatus", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetCertificatesStatusResponse GetCertificatesStatus(GetCertificatesStatusRequest request);

        [OperationContract(Action = Ns.tds + "/GetEndpointReference", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetEndpointReferenceResponse GetEndpointReference(GetEndpointReferenceRequest request);

        [OperationContract(Action = Ns.tds + "/GetRelayOutputs", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetRelayOutputsResponse GetRelayOutputs(GetRelayOutputsRequest request);
    }

    public partial class DeviceClient : ClientBase<Device>
    {
        public DeviceClient(ONVIFBinding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
            binding.Attach(Endpoint, ClientCredentials);
        }

        public Service[] GetServices(bool IncludeCapability) => Channel.GetServices(new GetServicesRequest { IncludeCapability = IncludeCapability }).Service;
        public Capabilities GetCapabilities(CapabilityCategory[] Category) => Channel.GetCapabilities(new GetCapabilitiesRequest { Category = Category }).Capabilities;

        public string GetDeviceInformation(out string Model, out string FirmwareVersion, out string SerialNumber, out string HardwareId)
        {
            var r = Channel.GetDeviceInformation(new GetDeviceInformationRequest());
            Model = r.Model;
            FirmwareVersion = r.FirmwareVersion;
            SerialNumber = r.SerialNumber;
            HardwareId = r.HardwareId;
            return r.Manufacturer;
        }

        public NetworkInterface[] GetNetworkInterfaces() => Channel.GetNetworkInterfaces(new GetNetworkInterfacesRequest()).NetworkInterfaces;
        public string GetWsdlUrl() => Channel.GetWsdlUrl(new GetWsdlUrlRequest()).WsdlUrl;
        public HostnameInformation GetHostname() => Channel.GetHostname(new GetHostnameRequest()).HostnameInformation;
        public DNSInformation GetDNS() => Channel.GetDNS(new GetDNSRequest()).DNSInformation;
        public NTPInformation GetNTP() => Channel.GetNTP(new GetNTPRequest()).NTPInformation;
        public DynamicDNSInformation GetDynamicDNS() => Channel.GetDynamicDNS(new GetDynamicDNSRequest()).DynamicDNSInformation;
        public NetworkProtocol[] GetNetworkProtocols() => Channel.GetNetworkProtocols(new GetNetworkProtocolsRequest()).NetworkProtocols;
        public NetworkGateway GetNetworkDefaultGateway() => Channel.GetNetworkDefaultGateway(new GetNetworkDefaultGatewayRequest()).NetworkGateway;
        public NetworkZeroConfiguration GetZeroConfiguration() => Channel.GetZeroConfiguration(new GetZeroConfigurationRequest()).ZeroConfiguration;
        public Dot11Capabilities GetDot11Capabilities(XmlElement[] Any) => Channel.GetDot11Capabilities(new GetDot11CapabilitiesRequest { Any = Any }).Capabilities;
        public SystemDateTime GetSystemDateAndTime() => Channel.GetSystemDateAndTime(new GetSystemDateAndTimeRequest()).SystemDateAndTime;
        public Scope[] GetScopes() => Channel.GetScopes(new GetScopesRequest()).Scopes;
        public DiscoveryMode GetDiscoveryMode() => Channel.GetDiscoveryMode(new GetDiscoveryModeRequest()).DiscoveryMode;
        public Certificate[] GetCertificates() => Channel.GetCertificates(new GetCertificatesRequest()).NvtCertificate;
        public CertificateStatus[] GetCertificatesStatus() => Channel.GetCertificatesStatus(new GetCertificatesStatusRequest()).CertificateStatus;

        public string GetEndpointReference(out XmlElement[] Any)
        {
            var r = Channel.GetEndpointReference(new GetEndpointReferenceRequest());
            Any = r.Any;
            return r.GUID;
        }

        public RelayOutput[] GetRelayOutputs() => Channel.GetRelayOutputs(new GetRelayOutputsRequest()).RelayOutputs;
    }

    [MessageContract(WrapperName = "GetServices", WrapperNamespace = Ns.tds, IsWrapped = true)]
    public class GetServicesRequest
    {
        [MessageBodyMember(Namespace = Ns.tds, Order = 0)] public bool IncludeCapability;
    }

    [MessageContract(WrapperName = "GetServicesResponse", WrapperNamespace = Ns.tds, IsWrapped = true)]
    public class GetServicesResponse
    {
        [MessageBodyMember(Namespace = Ns.tds, Order = 0)] [XmlElement("Service")] public Service[] Service;
    }

    [MessageContract(WrapperName = "GetCapabilities", WrapperNamespace = Ns.tds, IsWrapped = true)]
    public class GetCapabilitiesRequest
    {
        [MessageBodyMember(Namespace = Ns.tds, Order = 0)] [XmlElement("Category")] public CapabilityCategory[] Category;
    }

    [MessageContract(WrapperName = "GetCapabilitiesResponse", WrapperNamespace = Ns.tds, IsWrapped = true)]
    public class GetCapabilitiesResponse
    {
        [MessageBodyMember(Namespace = Ns.tds, Order = 0)] public Capabilities Capabilities;
    }

    [MessageContract(WrapperName = "GetDeviceInformation", WrapperNamespace = Ns.tds, IsWrapped = true)]
    public class GetDeviceInformationRequest { }

    [MessageContract(WrapperName = "GetDeviceInformationResponse", WrapperNamespace = Ns.tds, IsWrapped = true)]
    public class GetDeviceInformationResponse
    {
        [MessageBodyMember(Namespace = Ns.tds, Order = 0)] public string Manufacturer;
        [MessageBodyMember(Namespace = Ns.tds, Order = 1)] public string Model;
        [MessageBodyMember(Namespace = Ns.tds, Order = 2)] public string FirmwareVersion;
        [MessageBodyMember(Namespace = Ns.tds, Order = 3)] public string SerialNumber;
        [MessageBodyMember(Namespace = Ns.tds, Order = 4)] public string HardwareId;
    }

    [MessageContract(WrapperName = "GetNetworkInterfaces", WrapperNamespace = Ns.tds, IsWrapped = true)]
    public class GetNetworkInterfacesRequest { }

    [MessageContract(WrapperName = "GetNetworkInterfacesResponse", WrapperNamespace = Ns.tds, IsWrapped = true)]
    public class GetNetworkInterfacesResponse
    {
        [MessageBodyMember(Namespace = Ns.tds, Order = 0)] [XmlElement("NetworkInterfaces")] public NetworkInterface[] NetworkInterfaces;
    }

    [MessageContract(WrapperName = "GetWsdlUrl", WrapperNamespace = Ns.tds, IsWrapped = true)]
    public class GetWsdlUrlRequest { }

    [MessageContract(WrapperName = "GetWsdlUrlResponse", WrapperNamespace = Ns.tds, IsWrapped = true)]
    public class GetWsdlUrlResponse
    {
        [MessageBodyMember(Namespace = Ns.tds, Order = 0)] public string WsdlUrl;
    }

    [MessageContract(WrapperName = "GetHostname", WrapperNamespace = Ns.tds, IsWrapped = true)]
    public class GetHostnameRequest { }

    [MessageContract(WrapperName = "GetHostnameResponse", WrapperNamespace = Ns.tds, IsWrapped = true)]
    public class GetHostnameResponse
    {
        [MessageBodyMember(Namespace = Ns.tds, Order = 0)] public HostnameInformation HostnameInformation;
    }

    [MessageContract(WrapperName = "GetDNS", WrapperNamespace = Ns.tds, IsWrapped = true)]
    public class GetDNSRequest { }

    [MessageContract(WrapperName = "GetDNSResponse", WrapperNamespace = Ns.tds, IsWrapped = true)]
    public class GetDNSResponse
    {
        [MessageBodyMember(Namespace = Ns.tds, Order = 0)] public DNSInformation DNSInformation;
    }

    [MessageContract(WrapperName = "GetNTP", WrapperNamespace = Ns.tds, IsWrapped = true)]
    public class GetNTPRequest { }

    [MessageContract(WrapperName = "GetNTPResponse", WrapperNamespace = Ns.tds, IsWrapped = true)]
    public class GetNTPResponse
    {
        [MessageBodyMember(Namespace = Ns.tds, Order = 0)] public NTPInformation NTPInformation;
    }

    [MessageContract(WrapperName = "GetDynamicDNS", WrapperNamespace = Ns.tds, IsWrapped = true)]
    public class GetDynamicDNSRequest { }

    [MessageContract(WrapperName = "GetDynamicDNSResponse", WrapperNamespace = Ns.tds, IsWrapped = true)]
    public class GetDynamicDNSResponse
    {
        [MessageBodyMember(Namespace = Ns.tds, Order = 0)] public DynamicDNSInformation DynamicDNSInformation;
    }

    [MessageContract(WrapperName = "GetNetworkProtocols", WrapperNamespace = Ns.tds, IsWrapped = true)]
    public class GetNetworkProtocolsRequest { }

    [MessageContract(WrapperName = "GetNetworkProtocolsResponse", WrapperNamespace = Ns.tds, IsWrapped = true)]
    public class GetNetworkProtocolsResponse
    {
        [MessageBodyMember(Namespace = Ns.tds, Order = 0)] [XmlElement("NetworkProtocols")] public NetworkProtocol[] NetworkProtocols;
    }

    [MessageContract(WrapperName = "GetNetworkDefaultGateway", WrapperNamespace = Ns.tds, IsWrapped = true)]
    public class GetNetworkDefaultGatewayRequest { }

    [MessageContract(WrapperName = "GetNetworkDefaultGatewayResponse", WrapperNamespace = Ns.tds, IsWrapped = true)]
    public class GetNetworkDefaultGatewayResponse
    {
        [MessageBodyMember(Namespace = Ns.tds, Order = 0)] public NetworkGateway NetworkGateway;
    }

    [MessageContract(WrapperName = "GetZeroConfiguration", WrapperNamespace = Ns.tds, IsWrapped = true)]
    public class GetZeroConfigurationRequest { }

    [MessageContract(WrapperName = "GetZeroConfigurationResponse", WrapperNamespace = Ns.tds, IsWrapped = true)]
    public class GetZeroConfigurationResponse
    {
        [MessageBodyMember(Namespace = Ns.tds, Order = 0)] public NetworkZeroConfiguration ZeroConfiguration;
    }

    [MessageContract(WrapperName = "GetDot11Capabilities", WrapperNamespace = Ns.tds, IsWrapped = true)]
    public class GetDot11CapabilitiesRequest
    {
        [MessageBodyMember(Namespace = Ns.tds, Order = 0)] [XmlAnyElement] public XmlElement[] Any;
    }

    [MessageContract(WrapperName = "GetDot11CapabilitiesResponse", WrapperNamespace = Ns.tds, IsWrapped = true)]
    public class GetDot11CapabilitiesResponse
    {
        [MessageBodyMember(Namespace = Ns.tds, Order = 0)] public Dot11Capabilities Capabilities;
    }

    [MessageContract(WrapperName = "GetSystemDateAndTime", WrapperNamespace = Ns.tds, IsWrapped = true)]
    public class GetSystemDateAndTimeRequest { }

    [MessageContract(WrapperName = "GetSystemDateAndTimeResponse", WrapperNamespace = Ns.tds, IsWrapped = true)]
    public class GetSystemDateAndTimeResponse
    {
        [MessageBodyMember(Namespace = Ns.tds, Order = 0)] public SystemDateTime SystemDateAndTime;
    }

    [MessageContract(WrapperName = "GetScopes", WrapperNamespace = Ns.tds, IsWrapped = true)]
    public class GetScopesRequest { }

    [MessageContract(WrapperName = "GetScopesResponse", WrapperNamespace = Ns.tds, IsWrapped = true)]
    public class GetScopesResponse
    {
        [MessageBodyMember(Namespace = Ns.tds, Order = 0)] [XmlElement("Scopes")] public Scope[] Scopes;
    }

    [MessageContract(WrapperName = "GetDiscoveryMode", WrapperNamespace = Ns.tds, IsWrapped = true)]
    public class GetDiscoveryModeRequest { }

    [MessageContract(WrapperName = "GetDiscoveryModeResponse", WrapperNamespace = Ns.tds, IsWrapped = true)]
    public class GetDiscoveryModeResponse
    {
        [MessageBodyMember(Namespace = Ns.tds, Order = 0)] public DiscoveryMode DiscoveryMode;
    }

    [MessageContract(WrapperName = "GetCertificates", WrapperNamespace = Ns.tds, IsWrapped = true)]
    public class GetCertificatesRequest { }

    [MessageContract(WrapperName = "GetCertificatesResponse", WrapperNamespace = Ns.tds, IsWrapped = true)]
    public class GetCertificatesResponse
    {
        [MessageBodyMember(Namespace = Ns.tds, Order = 0)] [XmlElement("NvtCertificate")] public Certificate[] NvtCertificate;
    }

    [MessageContract(WrapperName = "GetCertificatesStatus", WrapperNamespace = Ns.tds, IsWrapped = true)]
    public class GetCertificatesStatusRequest { }

    [MessageContract(WrapperName = "GetCertificatesStatusResponse", WrapperNamespace = Ns.tds, IsWrapped = true)]
    public class GetCertificatesStatusResponse
    {
        [MessageBodyMember(Namespace = Ns.tds, Order = 0)] [XmlElement("CertificateStatus")] public CertificateStatus[] CertificateStatus;
    }

    [MessageContract(WrapperName = "GetEndpointReference", WrapperNamespace = Ns.tds, IsWrapped = true)]
    public class GetEndpointReferenceRequest { }

    [MessageContract(WrapperName = "GetEndpointReferenceResponse", WrapperNamespace = Ns.tds, IsWrapped = true)]
    public class GetEndpointReferenceResponse
    {
        [MessageBodyMember(Namespace = Ns.tds, Order = 0)] public string GUID;
        [MessageBodyMember(Namespace = Ns.tds, Order = 1)] [XmlAnyElement] public XmlElement[] Any;
    }

    [MessageContract(WrapperName = "GetRelayOutputs", WrapperNamespace = Ns.tds, IsWrapped = true)]
    public class GetRelayOutputsRequest { }

    [MessageContract(WrapperName = "GetRelayOutputsResponse", WrapperNamespace = Ns.tds, IsWrapped = true)]
    public class GetRelayOutputsResponse
    {
        [MessageBodyMember(Namespace = Ns.tds, Order = 0)] [XmlElement("RelayOutputs")] public RelayOutput[] RelayOutputs;
    }

    // Capabilities of the device service, as in GetServices(IncludeCapability = true).
    [XmlType(Namespace = Ns.tds)]
    public class DeviceServiceCapabilities
    {
        /// <summary>
        /// The ONVIF schema also gives tds:DeviceServiceCapabilities a Misc element; this stub does
        /// not declare it, so XmlSerializer skips that element whenever this type is read.
        /// </summary>
        public DeviceNetworkCapabilities Network { get; set; }
        public DeviceSecurityCapabilities Security { get; set; }
        public DeviceSystemCapabilities System { get; set; }
    }

    [XmlType("NetworkCapabilities", Namespace = Ns.tds)]
    public class DeviceNetworkCapabilities
    {
        /// <summary>
        /// ONVIF's tds:NetworkCapabilities has further attributes, such as IPFilter, NTP,
        /// HostnameFromDHCP and DHCPv6; this stub reads only these four, and any attribute that is
        /// absent or not declared leaves its property false.
        /// </summary>
        [XmlAttribute] public bool ZeroConfiguration { get; set; }
        [XmlAttribute] public bool IPVersion6 { get; set; }
        [XmlAttribute] public bool DynDNS { get; set; }
        [XmlAttribute] public bool Dot11Configuration { get; set; }
    }

    [XmlType("SecurityCapabilities", Namespace = Ns.tds)]
    public class DeviceSecurityCapabilities
    {
        /// <summary>
        /// ONVIF's tds:SecurityCapabilities has many more attributes, such as the TLS versions,
        /// X.509 token and key handling; this stub keeps only these two, so the others are dropped
        /// when the type is read.
        /// </summary>
        [XmlAttribute] public bool UsernameToken { get; set; }
        [XmlAttribute] public bool HttpDigest { get; set; }
    }

    [XmlType("SystemCapabilities", Namespace = Ns.tds)]
    public class DeviceSystemCapabilities
    {
        /// <summary>
        /// ONVIF's tds:SystemCapabilities also carries attributes such as DiscoveryResolve,
        /// RemoteDiscovery, SystemBackup and HttpFirmwareUpgrade; this stub declares only three, so
        /// a device that announces the others reads back with just these.
        /// </summary>
        [XmlAttribute] public bool DiscoveryBye { get; set; }
        [XmlAttribute] public bool SystemLogging { get; set; }
        [XmlAttribute] public bool FirmwareUpgrade { get; set; }
    }
}

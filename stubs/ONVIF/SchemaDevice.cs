// Part of the replacement for the ONVIF client library the program was written against,
// written from the program's callers and the public ONVIF specification.
// Device-management types: capabilities, services, network settings and the results the
// program only stores in its device report (also those of recording, search and replay).
using System;
using System.Xml.Serialization;

namespace ONVIF.ONVIF_Schema
{
    [XmlType(Namespace = Ns.tt)]
    public enum CapabilityCategory { All, Analytics, Device, Events, Imaging, Media, PTZ }

    [XmlType(Namespace = Ns.tt)]
    public class Capabilities
    {
        /// <summary>
        /// The ONVIF tt:Capabilities begins with an Analytics element, which this stub has no
        /// member for, so a device's analytics capabilities are skipped.
        /// </summary>
        public DeviceCapabilities Device { get; set; }
        public EventCapabilities Events { get; set; }
        public ImagingCapabilities Imaging { get; set; }
        public MediaCapabilities Media { get; set; }
        public PTZCapabilities PTZ { get; set; }
        public CapabilitiesExtension Extension { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class DeviceCapabilities
    {
        public string XAddr { get; set; }
        /// <summary>
        /// The ONVIF tt:DeviceCapabilities also has Network, IO and Security between XAddr and
        /// System, plus an Extension, but only XAddr and System are read in this stub.
        /// </summary>
        public SystemCapabilities System { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class SystemCapabilities
    {
        /// <summary>
        /// The ONVIF tt:SystemCapabilities also holds flags such as DiscoveryResolve, SystemBackup
        /// and FirmwareUpgrade before SupportedVersions, and this stub reads only the version list.
        /// </summary>
        [XmlElement("SupportedVersions")] public OnvifVersion[] SupportedVersions { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class OnvifVersion
    {
        public int Major { get; set; }
        public int Minor { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class EventCapabilities
    {
        public string XAddr { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class ImagingCapabilities
    {
        public string XAddr { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class MediaCapabilities
    {
        public string XAddr { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class PTZCapabilities
    {
        public string XAddr { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class CapabilitiesExtension
    {
        public DeviceIOCapabilities DeviceIO { get; set; }
        public RecordingCapabilities Recording { get; set; }
        public SearchCapabilities Search { get; set; }
        public ReplayCapabilities Replay { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class DeviceIOCapabilities
    {
        public string XAddr { get; set; }
        public int VideoSources { get; set; }
        public int VideoOutputs { get; set; }
        public int AudioSources { get; set; }
        public int AudioOutputs { get; set; }
        public int RelayOutputs { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class RecordingCapabilities
    {
        public string XAddr { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class SearchCapabilities
    {
        public string XAddr { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class ReplayCapabilities
    {
        public string XAddr { get; set; }
    }

    // One entry of the Device service's GetServices answer (defined in the device WSDL).
    [XmlType(Namespace = Ns.tds)]
    public class Service
    {
        public string Namespace { get; set; }
        public string XAddr { get; set; }
        public ServiceCapabilities Capabilities { get; set; }
        public OnvifVersion Version { get; set; }
    }

    // The <tds:Capabilities> wrapper of a service entry: its single child is the service's own
    // capabilities element. The device service's comes out as DeviceServiceCapabilities, the
    // device IO service's as Capabilities1, any other as an XmlElement.
    [XmlType(AnonymousType = true, Namespace = Ns.tds)]
    public class ServiceCapabilities
    {
        [XmlElement("Capabilities", typeof(global::ONVIF.DeviceService.DeviceServiceCapabilities), Namespace = Ns.tds)]
        [XmlElement("Capabilities", typeof(Capabilities1), Namespace = Ns.tmd)]
        [XmlAnyElement]
        public object Capabilities { get; set; }
    }

    // Capabilities of the device IO service.
    [XmlType("Capabilities", Namespace = Ns.tmd)]
    public class Capabilities1
    {
        [XmlAttribute] public int VideoSources { get; set; }
        [XmlAttribute] public int VideoOutputs { get; set; }
        [XmlAttribute] public int AudioSources { get; set; }
        [XmlAttribute] public int AudioOutputs { get; set; }
        [XmlAttribute] public int RelayOutputs { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class NetworkInterface : DeviceEntity
    {
        public bool Enabled { get; set; }
        /// <summary>
        /// The ONVIF tt:NetworkInterface also has Link, IPv4 and IPv6 settings after Info, which
        /// this stub does not read, so no interface addresses come from it.
        /// </summary>
        public NetworkInterfaceInfo Info { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class NetworkInterfaceInfo
    {
        public string Name { get; set; }
        public string HwAddress { get; set; }
    }

    // Results stored in the device report only.

    [XmlType(Namespace = Ns.tt)]
    public class HostnameInformation
    {
        public bool FromDHCP { get; set; }
        public string Name { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class DNSInformation
    {
        public bool FromDHCP { get; set; }
        [XmlElement("SearchDomain")] public string[] SearchDomain { get; set; }
        /// <summary>
        /// The ONVIF tt:DNSInformation has DNSFromDHCP between SearchDomain and DNSManual, which
        /// this stub leaves out, and NTPInformation likewise lacks NTPFromDHCP.
        /// </summary>
        [XmlElement("DNSManual")] public IPAddress[] DNSManual { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class NTPInformation
    {
        public bool FromDHCP { get; set; }
        [XmlElement("NTPManual")] public NetworkHost[] NTPManual { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class NetworkHost
    {
        public NetworkHostType Type { get; set; }
        public string IPv4Address { get; set; }
        public string IPv6Address { get; set; }
        public string DNSname { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public enum NetworkHostType { IPv4, IPv6, DNS }

    [XmlType(Namespace = Ns.tt)]
    public class DynamicDNSInformation
    {
        public DynamicDNSType Type { get; set; }
        public string Name { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public enum DynamicDNSType { NoUpdate, ClientUpdates, ServerUpdates }

    [XmlType(Namespace = Ns.tt)]
    public class NetworkProtocol
    {
        public NetworkProtocolType Name { get; set; }
        public bool Enabled { get; set; }
        [XmlElement("Port")] public int[] Port { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public enum NetworkProtocolType { HTTP, HTTPS, RTSP }

    [XmlType(Namespace = Ns.tt)]
    public class NetworkGateway
    {
        [XmlElement("IPv4Address")] public string[] IPv4Address { get; set; }
        [XmlElement("IPv6Address")] public string[] IPv6Address { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class NetworkZeroConfiguration
    {
        public string InterfaceToken { get; set; }
        public bool Enabled { get; set; }
        [XmlElement("Addresses")] public string[] Addresses { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class Dot11Capabilities
    {
        public bool TKIP { get; set; }
        public bool ScanAvailableNetworks { get; set; }
        public bool MultipleConfiguration { get; set; }
        public bool AdHocStationMode { get; set; }
        public bool WEP { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class SystemDateTime
    {
        public SetDateTimeType DateTimeType { get; set; }
        public bool DaylightSavings { get; set; }
        public OnvifTimeZone TimeZone { get; set; }
        public OnvifDateTime UTCDateTime { get; set; }
        public OnvifDateTime LocalDateTime { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public enum SetDateTimeType { Manual, NTP }

    // tt:TimeZone, tt:DateTime, tt:Date and tt:Time (renamed to keep clear of the System types).
    [XmlType("TimeZone", Namespace = Ns.tt)]
    public class OnvifTimeZone
    {
        public string TZ { get; set; }
    }

    [XmlType("DateTime", Namespace = Ns.tt)]
    public class OnvifDateTime
    {
        public OnvifTime Time { get; set; }
        public OnvifDate Date { get; set; }
    }

    [XmlType("Time", Namespace = Ns.tt)]
    public class OnvifTime
    {
        public int Hour { get; set; }
        public int Minute { get; set; }
        public int Second { get; set; }
    }

    [XmlType("Date", Namespace = Ns.tt)]
    public class OnvifDate
    {
        public int Year { get; set; }
        public int Month { get; set; }
        public int Day { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class Scope
    {
        public ScopeDefinition ScopeDef { get; set; }
        public string ScopeItem { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public enum ScopeDefinition { Fixed, Configurable }

    [XmlType(Namespace = Ns.tt)]
    public enum DiscoveryMode { Discoverable, NonDiscoverable }

    [XmlType(Namespace = Ns.tt)]
    public class Certificate
    {
        public string CertificateID { get; set; }
        [XmlElement("Certificate")] public BinaryData Certificate1 { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class BinaryData
    {
        public byte[] Data { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class CertificateStatus
    {
        public string CertificateID { get; set; }
        public bool Status { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class RelayOutput : DeviceEntity
    {
        public RelayOutputSettings Properties { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class RelayOutputSettings
    {
        public RelayMode Mode { get; set; }
        public string DelayTime { get; set; }
        public RelayIdleState IdleState { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public enum RelayMode { Monostable, Bistable }

    [XmlType(Namespace = Ns.tt)]
    public enum RelayIdleState { closed, open }

    // Recording, search and replay results (report only).

    [XmlType(Namespace = Ns.tt)]
    public class GetRecordingsResponseItem
    {
        public string RecordingToken { get; set; }
        /// <summary>
        /// The ONVIF tt:GetRecordingsResponseItem also carries Tracks, and
        /// tt:RecordingConfiguration carries a Source, and this stub keeps neither.
        /// </summary>
        public RecordingConfiguration Configuration { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class RecordingConfiguration
    {
        public string Content { get; set; }
        public string MaximumRetentionTime { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class GetRecordingJobsResponseItem
    {
        public string JobToken { get; set; }
        public RecordingJobConfiguration JobConfiguration { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class RecordingJobConfiguration
    {
        /// <summary>
        /// The ONVIF tt:RecordingJobConfiguration also has Source elements after Priority, which
        /// this stub does not read.
        /// </summary>
        public string RecordingToken { get; set; }
        public string Mode { get; set; }
        public int Priority { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class RecordingSummary
    {
        public DateTime DataFrom { get; set; }
        public DateTime DataUntil { get; set; }
        public int NumberRecordings { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class ReplayConfiguration
    {
        public string SessionTimeout { get; set; }
    }
}

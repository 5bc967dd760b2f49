/*
 * Holds one device report as a flat set of public read/write properties, grouped by the ONVIF
 * service that supplied them: Device, Media, Media2, PTZ, recording/search/replay and Event.
 * XmlSerializer writes each property as an element named after the property, in declaration order,
 * and leaves out a reference member that is null, so a call that returned nothing simply has no
 * element in the file. Each array becomes a wrapper element with one child per item; an empty
 * array still gives an empty wrapper element.
 */
using ONVIF.ONVIF_Schema;
using ONVIF.EventService;

namespace ONVIFConfigurationTool
{
    /// <summary>
    /// The device report that Proc_GetReportForm gathers and writes with XmlSerializer. Each
    /// member holds what one library call returned (null when the call failed or was skipped).
    /// </summary>
    public class ReportInfo
    {
        /// <summary>
        /// A plain string that XmlSerializer writes ahead of all device data, because it is
        /// declared first; if it is left null, its element is omitted like any other.
        /// </summary>
        public string ReportVersion { get; set; }

        // Device service
        public string WsdlUrl { get; set; }
        public Service[] ServiceList { get; set; }
        public Capabilities Capabilities { get; set; }
        public HostnameInformation HostnameInformation { get; set; }
        public DNSInformation DNSInformation { get; set; }
        public NTPInformation NTPInformation { get; set; }
        public DynamicDNSInformation DynamicDNSInformation { get; set; }
        public NetworkInterface[] NetworkInterfaceList { get; set; }
        public NetworkProtocol[] NetworkProtocolList { get; set; }
        public NetworkGateway NetworkGateway { get; set; }
        public NetworkZeroConfiguration NetworkZeroConfiguration { get; set; }
        public Dot11Capabilities Dot11Capabilities { get; set; }
        public string Manufacturer { get; set; }
        public string Model { get; set; }
        public string FirmwareVersion { get; set; }
        public string SerialNumber { get; set; }
        public string HardwareId { get; set; }
        public SystemDateTime SystemDateTime { get; set; }
        public Scope[] ScopeList { get; set; }
        public DiscoveryMode DiscoveryMode { get; set; }
        public Certificate[] CertificateList { get; set; }
        public CertificateStatus[] CertificateStatusList { get; set; }
        /// <summary>
        /// Kept as a plain string rather than a schema type, so it serializes as text content.
        /// </summary>
        public string EndpointReference { get; set; }
        public RelayOutput[] RelayOutputList { get; set; }

        // Media service
        public VideoSource[] VideoSourceList { get; set; }
        public AudioOutput[] AudioOutputList { get; set; }
        public AudioSource[] AudioSourceList { get; set; }
        /// <summary>
        /// An ONVIF Media profile embeds the configurations it uses, so the same configuration can
        /// appear both inside a profile here and in the lists that follow.
        /// </summary>
        public Profile[] ProfileList { get; set; }
        public VideoSourceConfiguration[] VideoSourceConfigurationList { get; set; }
        public VideoEncoderConfiguration[] VideoEncoderConfigurationList { get; set; }
        public AudioSourceConfiguration[] AudioSourceConfigurationList { get; set; }
        public AudioEncoderConfiguration[] AudioEncoderConfigurationList { get; set; }
        public AudioOutputConfiguration[] AudioOutputConfigurationList { get; set; }
        public AudioDecoderConfiguration[] AudioDecoderConfigurationList { get; set; }
        public MetadataConfiguration[] MetadataConfigurationList { get; set; }

        // Media2 service
        public ONVIF.Media2Service.MediaProfile[] ProfileList2 { get; set; }
        /// <summary>
        /// Media2 reuses the Media types for the source, output, decoder and metadata
        /// configurations. The "2" suffix gives these lists element names of their own, so the data
        /// of both services sits side by side in one report without clashing.
        /// </summary>
        public VideoSourceConfiguration[] VideoSourceConfigurationList2 { get; set; }
        public VideoEncoder2Configuration[] VideoEncoderConfigurationList2 { get; set; }
        public AudioSourceConfiguration[] AudioSourceConfigurationList2 { get; set; }
        public AudioEncoder2Configuration[] AudioEncoderConfigurationList2 { get; set; }
        public AudioOutputConfiguration[] AudioOutputConfigurationList2 { get; set; }
        public AudioDecoderConfiguration[] AudioDecoderConfigurationList2 { get; set; }
        public MetadataConfiguration[] MetadataConfigurationList2 { get; set; }

        // PTZ service
        public PTZNode[] PTZNodeList { get; set; }
        public PTZConfiguration[] PTZConfigurationList { get; set; }
        public PTZPreset[] PTZPresetList { get; set; }

        // Recording, search and replay services
        public GetRecordingsResponseItem[] GetRecordingsResponseItemList { get; set; }
        public GetRecordingJobsResponseItem[] GetRecordingJobsResponseItemList { get; set; }
        /// <summary>
        /// A single object, not a list: the search service gives one summary and the replay service
        /// one configuration per device.
        /// </summary>
        public RecordingSummary RecordingSummary { get; set; }
        public ReplayConfiguration ReplayConfiguration { get; set; }

        // Event service
        public GetEventPropertiesResponse EventProperties { get; set; }
    }
}

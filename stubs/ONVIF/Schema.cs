// Part of the replacement for the ONVIF client library the program was written against,
// written from the program's callers and the public ONVIF specification.
// ONVIF schema (tt) types of media profiles, their configurations and options, and PTZ.
// Element order is the declaration order (base class first), as in the ONVIF schema. No explicit
// XmlElement Order: with it, Mono's XmlSerializer stops reading a sequence at the first element
// it does not know, and devices send many elements this library leaves out.
using System.Xml;
using System.Xml.Serialization;
using ONVIF.WS_Notification;

namespace ONVIF.ONVIF_Schema
{
    [XmlType(Namespace = Ns.tt)]
    public class ConfigurationEntity
    {
        public string Name { get; set; }
        public int UseCount { get; set; }
        [XmlAttribute] public string token { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class DeviceEntity
    {
        [XmlAttribute] public string token { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class Profile
    {
        public string Name { get; set; }
        public VideoSourceConfiguration VideoSourceConfiguration { get; set; }
        public AudioSourceConfiguration AudioSourceConfiguration { get; set; }
        public VideoEncoderConfiguration VideoEncoderConfiguration { get; set; }
        public AudioEncoderConfiguration AudioEncoderConfiguration { get; set; }
        public VideoAnalyticsConfiguration VideoAnalyticsConfiguration { get; set; }
        public PTZConfiguration PTZConfiguration { get; set; }
        public MetadataConfiguration MetadataConfiguration { get; set; }
        public ProfileExtension Extension { get; set; }
        [XmlAttribute] public string token { get; set; }
        [XmlAttribute("fixed")] public bool @fixed { get; set; }
        [XmlIgnore] public bool fixedSpecified { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class ProfileExtension
    {
        public AudioOutputConfiguration AudioOutputConfiguration { get; set; }
        public AudioDecoderConfiguration AudioDecoderConfiguration { get; set; }
    }

    // Only carried from profile to profile by the program.
    [XmlType(Namespace = Ns.tt)]
    public class VideoAnalyticsConfiguration : ConfigurationEntity
    {
    }

    [XmlType(Namespace = Ns.tt)]
    public class VideoSourceConfiguration : ConfigurationEntity
    {
        public string SourceToken { get; set; }
        public IntRectangle Bounds { get; set; }
        public VideoSourceConfigurationExtension Extension { get; set; }
        [XmlAttribute] public string ViewMode { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class IntRectangle
    {
        [XmlAttribute] public int x { get; set; }
        [XmlAttribute] public int y { get; set; }
        [XmlAttribute] public int width { get; set; }
        [XmlAttribute] public int height { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class VideoSourceConfigurationExtension
    {
        public Rotate Rotate { get; set; }
        public VideoSourceConfigurationExtension2 Extension { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class VideoSourceConfigurationExtension2
    {
        [XmlElement("LensDescription")] public LensDescription[] LensDescription { get; set; }
        public SceneOrientation SceneOrientation { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class Rotate
    {
        public RotateMode Mode { get; set; }
        public int Degree { get; set; }
        [XmlIgnore] public bool DegreeSpecified { get; set; }
        public RotateExtension Extension { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class RotateExtension
    {
        [XmlAnyElement] public XmlElement[] Any { get; set; }
    }

    // Compared by number in the program: OFF = 0, ON = 1, AUTO = 2.
    [XmlType(Namespace = Ns.tt)]
    public enum RotateMode { OFF = 0, ON = 1, AUTO = 2 }

    [XmlType(Namespace = Ns.tt)]
    public class SceneOrientation
    {
        public SceneOrientationMode Mode { get; set; }
        public string Orientation { get; set; }
    }

    // Used as a list index in the program: MANUAL = 0, AUTO = 1.
    [XmlType(Namespace = Ns.tt)]
    public enum SceneOrientationMode { MANUAL = 0, AUTO = 1 }

    [XmlType(Namespace = Ns.tt)]
    public class LensDescription
    {
        public LensOffset Offset { get; set; }
        [XmlElement("Projection")] public LensProjection[] Projection { get; set; }
        public float XFactor { get; set; }
        [XmlAttribute] public float FocalLength { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class LensOffset
    {
        [XmlAttribute] public float x { get; set; }
        [XmlAttribute] public float y { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class LensProjection
    {
        public float Angle { get; set; }
        public float Radius { get; set; }
        public float Transmittance { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class VideoEncoderConfiguration : ConfigurationEntity
    {
        public VideoEncoding Encoding { get; set; }
        public VideoResolution Resolution { get; set; }
        public float Quality { get; set; }
        public VideoRateControl RateControl { get; set; }
        public Mpeg4Configuration MPEG4 { get; set; }
        public H264Configuration H264 { get; set; }
        public MulticastConfiguration Multicast { get; set; }
        /// <summary>
        /// The ONVIF tt:VideoEncoderConfiguration also has an optional GuaranteedFrameRate
        /// attribute, which this stub neither reads nor writes.
        /// </summary>
        public string SessionTimeout { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public enum VideoEncoding { JPEG, MPEG4, H264 }

    [XmlType(Namespace = Ns.tt)]
    public class VideoResolution
    {
        public int Width { get; set; }
        public int Height { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class VideoRateControl
    {
        public int FrameRateLimit { get; set; }
        public int EncodingInterval { get; set; }
        public int BitrateLimit { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class Mpeg4Configuration
    {
        public int GovLength { get; set; }
        public Mpeg4Profile Mpeg4Profile { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public enum Mpeg4Profile { SP, ASP }

    [XmlType(Namespace = Ns.tt)]
    public class H264Configuration
    {
        public int GovLength { get; set; }
        public H264Profile H264Profile { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public enum H264Profile { Baseline, Main, Extended, High }

    [XmlType(Namespace = Ns.tt)]
    public class VideoEncoder2Configuration : ConfigurationEntity
    {
        public string Encoding { get; set; }
        public VideoResolution2 Resolution { get; set; }
        public VideoRateControl2 RateControl { get; set; }
        public MulticastConfiguration Multicast { get; set; }
        public float Quality { get; set; }
        [XmlAttribute] public int GovLength { get; set; }
        [XmlIgnore] public bool GovLengthSpecified { get; set; }
        [XmlAttribute] public string Profile { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class VideoResolution2
    {
        public int Width { get; set; }
        public int Height { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class VideoRateControl2
    {
        public float FrameRateLimit { get; set; }
        public int BitrateLimit { get; set; }
        [XmlAttribute] public bool ConstantBitRate { get; set; }
        [XmlIgnore] public bool ConstantBitRateSpecified { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class AudioSourceConfiguration : ConfigurationEntity
    {
        public string SourceToken { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class AudioEncoderConfiguration : ConfigurationEntity
    {
        public AudioEncoding Encoding { get; set; }
        public int Bitrate { get; set; }
        public int SampleRate { get; set; }
        public MulticastConfiguration Multicast { get; set; }
        public string SessionTimeout { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public enum AudioEncoding { G711, G726, AAC }

    [XmlType(Namespace = Ns.tt)]
    public class AudioEncoder2Configuration : ConfigurationEntity
    {
        public string Encoding { get; set; }
        public MulticastConfiguration Multicast { get; set; }
        public int Bitrate { get; set; }
        public int SampleRate { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class AudioOutputConfiguration : ConfigurationEntity
    {
        public string OutputToken { get; set; }
        public string SendPrimacy { get; set; }
        public int OutputLevel { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class AudioDecoderConfiguration : ConfigurationEntity
    {
    }

    [XmlType(Namespace = Ns.tt)]
    public class MetadataConfiguration : ConfigurationEntity
    {
        /// <summary>
        /// The ONVIF tt:MetadataConfiguration also has PTZStatus (before Events), Analytics,
        /// AnalyticsEngineConfiguration and Extension, and this stub has none of them, so they are
        /// skipped on reading and missing when the object is serialized again.
        /// </summary>
        public EventSubscription Events { get; set; }
        public MulticastConfiguration Multicast { get; set; }
        public string SessionTimeout { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class EventSubscription
    {
        /// <summary>
        /// The ONVIF tt:EventSubscription also carries a SubscriptionPolicy after Filter, which
        /// this stub does not keep.
        /// </summary>
        public FilterType Filter { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class MulticastConfiguration
    {
        public IPAddress Address { get; set; }
        public int Port { get; set; }
        public int TTL { get; set; }
        public bool AutoStart { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class IPAddress
    {
        public IPType Type { get; set; }
        public string IPv4Address { get; set; }
        public string IPv6Address { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public enum IPType { IPv4, IPv6 }

    [XmlType(Namespace = Ns.tt)]
    public class VideoSource : DeviceEntity
    {
        public float Framerate { get; set; }
        public VideoResolution Resolution { get; set; }
        public ImagingSettings Imaging { get; set; }
        public VideoSourceExtension Extension { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class VideoSourceExtension
    {
        public ImagingSettings20 Imaging { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class AudioSource : DeviceEntity
    {
        public int Channels { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class AudioOutput : DeviceEntity
    {
    }

    [XmlType(Namespace = Ns.tt)]
    public class MediaUri
    {
        public string Uri { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class StreamSetup
    {
        public StreamType Stream { get; set; }
        public Transport Transport { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public enum StreamType
    {
        [XmlEnum("RTP-Unicast")] RTPUnicast,
        [XmlEnum("RTP-Multicast")] RTPMulticast,
    }

    [XmlType(Namespace = Ns.tt)]
    public class Transport
    {
        /// <summary>
        /// The ONVIF tt:Transport also has an optional Tunnel element, which this stub leaves out.
        /// </summary>
        public TransportProtocol Protocol { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public enum TransportProtocol { UDP, TCP, RTSP, HTTP }

    [XmlType(Namespace = Ns.tt)]
    public class FloatRange
    {
        public float Min { get; set; }
        public float Max { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class IntRange
    {
        public int Min { get; set; }
        public int Max { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class DurationRange
    {
        public string Min { get; set; }
        public string Max { get; set; }
    }

    // Configuration options. Int lists of tt:IntList / tt:IntItems are <Items> children.

    [XmlType(Namespace = Ns.tt)]
    public class VideoSourceConfigurationOptions
    {
        /// <summary>
        /// The ONVIF type starts with a BoundsRange element and has a MaximumNumberOfProfiles
        /// attribute, and this stub reads neither.
        /// </summary>
        [XmlElement("VideoSourceTokensAvailable")] public string[] VideoSourceTokensAvailable { get; set; }
        public VideoSourceConfigurationOptionsExtension Extension { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class VideoSourceConfigurationOptionsExtension
    {
        public RotateOptions Rotate { get; set; }
        public VideoSourceConfigurationOptionsExtension2 Extension { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class RotateOptions
    {
        [XmlElement("Mode")] public RotateMode[] Mode { get; set; }
        [XmlArray, XmlArrayItem("Items")] public int[] DegreeList { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class VideoSourceConfigurationOptionsExtension2
    {
        [XmlElement("SceneOrientationMode")] public SceneOrientationMode[] SceneOrientationMode { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class VideoEncoderConfigurationOptions
    {
        public IntRange QualityRange { get; set; }
        public JpegOptions JPEG { get; set; }
        public Mpeg4Options MPEG4 { get; set; }
        public H264Options H264 { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class JpegOptions
    {
        [XmlElement("ResolutionsAvailable")] public VideoResolution[] ResolutionsAvailable { get; set; }
        public IntRange FrameRateRange { get; set; }
        public IntRange EncodingIntervalRange { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class Mpeg4Options
    {
        [XmlElement("ResolutionsAvailable")] public VideoResolution[] ResolutionsAvailable { get; set; }
        public IntRange GovLengthRange { get; set; }
        public IntRange FrameRateRange { get; set; }
        public IntRange EncodingIntervalRange { get; set; }
        [XmlElement("Mpeg4ProfilesSupported")] public Mpeg4Profile[] Mpeg4ProfilesSupported { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class H264Options
    {
        [XmlElement("ResolutionsAvailable")] public VideoResolution[] ResolutionsAvailable { get; set; }
        public IntRange GovLengthRange { get; set; }
        public IntRange FrameRateRange { get; set; }
        public IntRange EncodingIntervalRange { get; set; }
        [XmlElement("H264ProfilesSupported")] public H264Profile[] H264ProfilesSupported { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class VideoEncoder2ConfigurationOptions
    {
        public string Encoding { get; set; }
        public FloatRange QualityRange { get; set; }
        [XmlElement("ResolutionsAvailable")] public VideoResolution2[] ResolutionsAvailable { get; set; }
        public IntRange BitrateRange { get; set; }
        [XmlAttribute] public int[] GovLengthRange { get; set; }
        [XmlAttribute] public float[] FrameRatesSupported { get; set; }
        [XmlAttribute] public string[] ProfilesSupported { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class AudioSourceConfigurationOptions
    {
        [XmlElement("InputTokensAvailable")] public string[] InputTokensAvailable { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class AudioEncoderConfigurationOptions
    {
        [XmlElement("Options")] public AudioEncoderConfigurationOption[] Options { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class AudioEncoderConfigurationOption
    {
        public AudioEncoding Encoding { get; set; }
        [XmlArray, XmlArrayItem("Items")] public int[] BitrateList { get; set; }
        [XmlArray, XmlArrayItem("Items")] public int[] SampleRateList { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class AudioEncoder2ConfigurationOptions
    {
        public string Encoding { get; set; }
        [XmlArray, XmlArrayItem("Items")] public int[] BitrateList { get; set; }
        [XmlArray, XmlArrayItem("Items")] public int[] SampleRateList { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class AudioOutputConfigurationOptions
    {
        [XmlElement("OutputTokensAvailable")] public string[] OutputTokensAvailable { get; set; }
        /// <summary>
        /// The ONVIF tt:AudioOutputConfigurationOptions has SendPrimacyOptions between these two
        /// elements, and this stub leaves it out.
        /// </summary>
        public IntRange OutputLevelRange { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class AudioDecoderConfigurationOptions
    {
        /// <summary>
        /// The ONVIF tt:AudioDecoderConfigurationOptions also offers AACDecOptions and
        /// G726DecOptions, but only the G711 options are read in this stub.
        /// </summary>
        public G711DecOptions G711DecOptions { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class G711DecOptions
    {
        [XmlArray, XmlArrayItem("Items")] public int[] Bitrate { get; set; }
        [XmlArray, XmlArrayItem("Items")] public int[] SampleRateRange { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class MetadataConfigurationOptions
    {
        public PTZStatusFilterOptions PTZStatusFilterOptions { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class PTZStatusFilterOptions
    {
        public bool PanTiltStatusSupported { get; set; }
        public bool ZoomStatusSupported { get; set; }
    }

    // PTZ

    [XmlType(Namespace = Ns.tt)]
    public class PTZConfiguration : ConfigurationEntity
    {
        public string NodeToken { get; set; }
        // "Pant" is the element name of the ONVIF schema.
        public string DefaultAbsolutePantTiltPositionSpace { get; set; }
        public string DefaultAbsoluteZoomPositionSpace { get; set; }
        public string DefaultRelativePanTiltTranslationSpace { get; set; }
        public string DefaultRelativeZoomTranslationSpace { get; set; }
        public string DefaultContinuousPanTiltVelocitySpace { get; set; }
        public string DefaultContinuousZoomVelocitySpace { get; set; }
        /// <summary>
        /// The ONVIF tt:PTZConfiguration has DefaultPTZSpeed just before DefaultPTZTimeout and an
        /// Extension after ZoomLimits, and this stub has neither, so a configuration read through
        /// it and sent back lacks them.
        /// </summary>
        public string DefaultPTZTimeout { get; set; }
        public PanTiltLimits PanTiltLimits { get; set; }
        public ZoomLimits ZoomLimits { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class PanTiltLimits
    {
        public Space2DDescription Range { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class ZoomLimits
    {
        public Space1DDescription Range { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class Space2DDescription
    {
        public string URI { get; set; }
        public FloatRange XRange { get; set; }
        public FloatRange YRange { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class Space1DDescription
    {
        public string URI { get; set; }
        public FloatRange XRange { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class PTZSpaces
    {
        /// <summary>
        /// The ONVIF tt:PTZSpaces also lists PanTiltSpeedSpace and ZoomSpeedSpace after these six,
        /// and this stub does not read them.
        /// </summary>
        [XmlElement("AbsolutePanTiltPositionSpace")] public Space2DDescription[] AbsolutePanTiltPositionSpace { get; set; }
        [XmlElement("AbsoluteZoomPositionSpace")] public Space1DDescription[] AbsoluteZoomPositionSpace { get; set; }
        [XmlElement("RelativePanTiltTranslationSpace")] public Space2DDescription[] RelativePanTiltTranslationSpace { get; set; }
        [XmlElement("RelativeZoomTranslationSpace")] public Space1DDescription[] RelativeZoomTranslationSpace { get; set; }
        [XmlElement("ContinuousPanTiltVelocitySpace")] public Space2DDescription[] ContinuousPanTiltVelocitySpace { get; set; }
        [XmlElement("ContinuousZoomVelocitySpace")] public Space1DDescription[] ContinuousZoomVelocitySpace { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class PTZNode : DeviceEntity
    {
        public string Name { get; set; }
        public PTZSpaces SupportedPTZSpaces { get; set; }
        public int MaximumNumberOfPresets { get; set; }
        public bool HomeSupported { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class PTZConfigurationOptions
    {
        public PTZSpaces Spaces { get; set; }
        public DurationRange PTZTimeout { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class PTZPreset
    {
        /// <summary>
        /// The ONVIF tt:PTZPreset also has a PTZPosition element, so this stub gives a preset's
        /// name and token but not the position it stores.
        /// </summary>
        public string Name { get; set; }
        [XmlAttribute] public string token { get; set; }
    }
}

// Part of the replacement for the ONVIF client library the program was written against,
// written from the program's callers and the public ONVIF specification.
// ONVIF schema (tt) imaging settings, as they arrive inside the Media service's video sources.
using System.Xml.Serialization;

namespace ONVIF.ONVIF_Schema
{
    /// <summary>
    /// Unlike the tt schema type, this class has no member for the schema's optional Extension
    /// element after WhiteBalance. Whatever a device sends there is not read, because XmlSerializer
    /// passes over unknown elements instead of failing.
    /// </summary>
    [XmlType(Namespace = Ns.tt)]
    public class ImagingSettings
    {
        public BacklightCompensation BacklightCompensation { get; set; }
        public float Brightness { get; set; }
        [XmlIgnore] public bool BrightnessSpecified { get; set; }
        public float ColorSaturation { get; set; }
        [XmlIgnore] public bool ColorSaturationSpecified { get; set; }
        public float Contrast { get; set; }
        [XmlIgnore] public bool ContrastSpecified { get; set; }
        public Exposure Exposure { get; set; }
        public FocusConfiguration Focus { get; set; }
        public IrCutFilterMode IrCutFilter { get; set; }
        [XmlIgnore] public bool IrCutFilterSpecified { get; set; }
        public float Sharpness { get; set; }
        [XmlIgnore] public bool SharpnessSpecified { get; set; }
        public WideDynamicRange WideDynamicRange { get; set; }
        public WhiteBalance WhiteBalance { get; set; }
    }

    /// <summary>
    /// The tt schema ends this type with an optional Extension element, which carries image
    /// stabilization and later additions, and this stub has no member for it. XmlSerializer skips
    /// that content when it reads settings, and it is never sent when these settings are written
    /// back to a device.
    /// </summary>
    [XmlType(Namespace = Ns.tt)]
    public class ImagingSettings20
    {
        public BacklightCompensation20 BacklightCompensation { get; set; }
        public float Brightness { get; set; }
        [XmlIgnore] public bool BrightnessSpecified { get; set; }
        public float ColorSaturation { get; set; }
        [XmlIgnore] public bool ColorSaturationSpecified { get; set; }
        public float Contrast { get; set; }
        [XmlIgnore] public bool ContrastSpecified { get; set; }
        public Exposure20 Exposure { get; set; }
        public FocusConfiguration20 Focus { get; set; }
        public IrCutFilterMode IrCutFilter { get; set; }
        [XmlIgnore] public bool IrCutFilterSpecified { get; set; }
        public float Sharpness { get; set; }
        [XmlIgnore] public bool SharpnessSpecified { get; set; }
        public WideDynamicRange20 WideDynamicRange { get; set; }
        public WhiteBalance20 WhiteBalance { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class BacklightCompensation
    {
        public BacklightCompensationMode Mode { get; set; }
        public float Level { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class BacklightCompensation20
    {
        public BacklightCompensationMode Mode { get; set; }
        public float Level { get; set; }
        [XmlIgnore] public bool LevelSpecified { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class Exposure
    {
        public ExposureMode Mode { get; set; }
        public ExposurePriority Priority { get; set; }
        public Rectangle Window { get; set; }
        public float MinExposureTime { get; set; }
        public float MaxExposureTime { get; set; }
        public float MinGain { get; set; }
        public float MaxGain { get; set; }
        public float MinIris { get; set; }
        public float MaxIris { get; set; }
        public float ExposureTime { get; set; }
        public float Gain { get; set; }
        public float Iris { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class Exposure20
    {
        public ExposureMode Mode { get; set; }
        public ExposurePriority Priority { get; set; }
        [XmlIgnore] public bool PrioritySpecified { get; set; }
        public Rectangle Window { get; set; }
        public float MinExposureTime { get; set; }
        [XmlIgnore] public bool MinExposureTimeSpecified { get; set; }
        public float MaxExposureTime { get; set; }
        [XmlIgnore] public bool MaxExposureTimeSpecified { get; set; }
        public float MinGain { get; set; }
        [XmlIgnore] public bool MinGainSpecified { get; set; }
        public float MaxGain { get; set; }
        [XmlIgnore] public bool MaxGainSpecified { get; set; }
        public float MinIris { get; set; }
        [XmlIgnore] public bool MinIrisSpecified { get; set; }
        public float MaxIris { get; set; }
        [XmlIgnore] public bool MaxIrisSpecified { get; set; }
        public float ExposureTime { get; set; }
        [XmlIgnore] public bool ExposureTimeSpecified { get; set; }
        public float Gain { get; set; }
        [XmlIgnore] public bool GainSpecified { get; set; }
        public float Iris { get; set; }
        [XmlIgnore] public bool IrisSpecified { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class Rectangle
    {
        [XmlAttribute] public float bottom { get; set; }
        [XmlIgnore] public bool bottomSpecified { get; set; }
        [XmlAttribute] public float top { get; set; }
        [XmlIgnore] public bool topSpecified { get; set; }
        [XmlAttribute] public float right { get; set; }
        [XmlIgnore] public bool rightSpecified { get; set; }
        [XmlAttribute] public float left { get; set; }
        [XmlIgnore] public bool leftSpecified { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class FocusConfiguration
    {
        public AutoFocusMode AutoFocusMode { get; set; }
        public float DefaultSpeed { get; set; }
        public float NearLimit { get; set; }
        public float FarLimit { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class FocusConfiguration20
    {
        public AutoFocusMode AutoFocusMode { get; set; }
        public float DefaultSpeed { get; set; }
        [XmlIgnore] public bool DefaultSpeedSpecified { get; set; }
        public float NearLimit { get; set; }
        [XmlIgnore] public bool NearLimitSpecified { get; set; }
        public float FarLimit { get; set; }
        [XmlIgnore] public bool FarLimitSpecified { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class WideDynamicRange
    {
        public WideDynamicMode Mode { get; set; }
        public float Level { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class WideDynamicRange20
    {
        public WideDynamicMode Mode { get; set; }
        public float Level { get; set; }
        [XmlIgnore] public bool LevelSpecified { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class WhiteBalance
    {
        public WhiteBalanceMode Mode { get; set; }
        public float CrGain { get; set; }
        public float CbGain { get; set; }
    }

    [XmlType(Namespace = Ns.tt)]
    public class WhiteBalance20
    {
        public WhiteBalanceMode Mode { get; set; }
        public float CrGain { get; set; }
        [XmlIgnore] public bool CrGainSpecified { get; set; }
        public float CbGain { get; set; }
        [XmlIgnore] public bool CbGainSpecified { get; set; }
    }

    [XmlType(Namespace = Ns.tt)] public enum BacklightCompensationMode { OFF, ON }
    [XmlType(Namespace = Ns.tt)] public enum ExposureMode { AUTO, MANUAL }
    [XmlType(Namespace = Ns.tt)] public enum ExposurePriority { LowNoise, FrameRate }
    [XmlType(Namespace = Ns.tt)] public enum AutoFocusMode { AUTO, MANUAL }
    [XmlType(Namespace = Ns.tt)] public enum IrCutFilterMode { ON, OFF, AUTO }
    [XmlType(Namespace = Ns.tt)] public enum WideDynamicMode { OFF, ON }
    [XmlType(Namespace = Ns.tt)] public enum WhiteBalanceMode { AUTO, MANUAL }
}

// Part of the replacement for the ONVIF client library the program was written against,
// written from the program's callers and the public ONVIF specification.
namespace ONVIF
{
    /// <summary>XML namespaces of the ONVIF schema, WSDLs and WS-Notification.</summary>
    internal static class Ns
    {
        public const string tt = "http://www.onvif.org/ver10/schema";
        public const string tds = "http://www.onvif.org/ver10/device/wsdl";
        public const string tmd = "http://www.onvif.org/ver10/deviceIO/wsdl";
        public const string trt = "http://www.onvif.org/ver10/media/wsdl";
        public const string tr2 = "http://www.onvif.org/ver20/media/wsdl";
        public const string tptz = "http://www.onvif.org/ver20/ptz/wsdl";
        public const string tev = "http://www.onvif.org/ver10/events/wsdl";
        public const string trc = "http://www.onvif.org/ver10/recording/wsdl";
        public const string tse = "http://www.onvif.org/ver10/search/wsdl";
        public const string trp = "http://www.onvif.org/ver10/replay/wsdl";
        public const string wsnt = "http://docs.oasis-open.org/wsn/b-2";
        public const string wstop = "http://docs.oasis-open.org/wsn/t-1";
    }
}

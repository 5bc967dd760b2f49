// Part of the replacement for the ONVIF client library the program was written against,
// written from the program's callers and the public ONVIF specification.
// ONVIF Event service (tev): GetEventProperties only. Its request and response types are the
// message contracts themselves; the response is also stored in the program's device report.
using System.ServiceModel;
using System.Xml.Serialization;
using ONVIF.WS_Notification;
using ONVIF_WSLIB.ONVIF;

namespace ONVIF.EventService
{
    // The operation repeats XmlSerializerFormat: Mono's WCF does not take it from the interface.
    [ServiceContract(Namespace = Ns.tev)]
    [XmlSerializerFormat(SupportFaults = true)]
    public interface EventPortType
    {
        [OperationContract(Action = Ns.tev + "/EventPortType/GetEventPropertiesRequest", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetEventPropertiesResponse GetEventProperties(GetEventProperties request);
    }

    public partial class EventPortTypeClient : ClientBase<EventPortType>
    {
        public EventPortTypeClient(ONVIFBinding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
            binding.Attach(Endpoint, ClientCredentials);
        }

        public GetEventPropertiesResponse GetEventProperties(GetEventProperties request)
        {
            return Channel.GetEventProperties(request);
        }
    }

    [MessageContract(WrapperName = "GetEventProperties", WrapperNamespace = Ns.tev, IsWrapped = true)]
    public class GetEventProperties
    {
    }

    [MessageContract(WrapperName = "GetEventPropertiesResponse", WrapperNamespace = Ns.tev, IsWrapped = true)]
    public class GetEventPropertiesResponse
    {
        [MessageBodyMember(Namespace = Ns.tev, Order = 0)]
        [XmlElement("TopicNamespaceLocation", Namespace = Ns.tev)]
        public string[] TopicNamespaceLocation;

        [MessageBodyMember(Namespace = Ns.wsnt, Order = 1)]
        [XmlElement(Namespace = Ns.wsnt)]
        public bool FixedTopicSet;

        [MessageBodyMember(Namespace = Ns.wstop, Order = 2)]
        [XmlElement(Namespace = Ns.wstop)]
        public TopicSetType TopicSet;

        [MessageBodyMember(Namespace = Ns.wsnt, Order = 3)]
        [XmlElement("TopicExpressionDialect", Namespace = Ns.wsnt)]
        public string[] TopicExpressionDialect;

        [MessageBodyMember(Namespace = Ns.tev, Order = 4)]
        [XmlElement("MessageContentFilterDialect", Namespace = Ns.tev)]
        public string[] MessageContentFilterDialect;

        [MessageBodyMember(Namespace = Ns.tev, Order = 5)]
        [XmlElement("MessageContentSchemaLocation", Namespace = Ns.tev)]
        public string[] MessageContentSchemaLocation;
    }
}

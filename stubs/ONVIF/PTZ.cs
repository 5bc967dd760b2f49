// Part of the replacement for the ONVIF client library the program was written against,
// written from the program's callers and the public ONVIF specification.
// ONVIF PTZ service (tptz): contract, messages and client.

using System.ServiceModel;
using System.Xml.Serialization;
using ONVIF.ONVIF_Schema;
using ONVIF_WSLIB.ONVIF;

namespace ONVIF.PTZ
{
    // Every operation repeats XmlSerializerFormat: Mono's WCF does not take it from the interface.
    [ServiceContract(Namespace = Ns.tptz)]
    [XmlSerializerFormat(SupportFaults = true)]
    public interface PTZ
    {
        /// <summary>
        /// The contract declares only five PTZ operations, and PTZClient wraps only these, whereas
        /// the ONVIF PTZ WSDL also defines operations such as ContinuousMove, AbsoluteMove, Stop,
        /// GetStatus, GotoPreset and SetPreset; calls to those are not available through this stub.
        /// </summary>
        [OperationContract(Action = Ns.tptz + "/GetConfigurations", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetConfigurationsResponse GetConfigurations(GetConfigurationsRequest request);

        [OperationContract(Action = Ns.tptz + "/GetConfigurationOptions", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetConfigurationOptionsResponse GetConfigurationOptions(GetConfigurationOptionsRequest request);

        [OperationContract(Action = Ns.tptz + "/GetNodes", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetNodesResponse GetNodes(GetNodesRequest request);

        [OperationContract(Action = Ns.tptz + "/GetPresets", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetPresetsResponse GetPresets(GetPresetsRequest request);

        [OperationContract(Action = Ns.tptz + "/SetConfiguration", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        SetConfigurationResponse SetConfiguration(SetConfigurationRequest request);
    }

    public partial class PTZClient : ClientBase<PTZ>
    {
        public PTZClient(ONVIFBinding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
            binding.Attach(Endpoint, ClientCredentials);
        }

        public PTZConfiguration[] GetConfigurations() => Channel.GetConfigurations(new GetConfigurationsRequest()).PTZConfiguration;
        public PTZConfigurationOptions GetConfigurationOptions(string ConfigurationToken) => Channel.GetConfigurationOptions(new GetConfigurationOptionsRequest { ConfigurationToken = ConfigurationToken }).PTZConfigurationOptions;
        public PTZNode[] GetNodes() => Channel.GetNodes(new GetNodesRequest()).PTZNode;
        public PTZPreset[] GetPresets(string ProfileToken) => Channel.GetPresets(new GetPresetsRequest { ProfileToken = ProfileToken }).Preset;
        public void SetConfiguration(PTZConfiguration PTZConfiguration, bool ForcePersistence) => Channel.SetConfiguration(new SetConfigurationRequest { PTZConfiguration = PTZConfiguration, ForcePersistence = ForcePersistence });
    }

    [MessageContract(WrapperName = "GetConfigurations", WrapperNamespace = Ns.tptz, IsWrapped = true)]
    public class GetConfigurationsRequest { }

    [MessageContract(WrapperName = "GetConfigurationsResponse", WrapperNamespace = Ns.tptz, IsWrapped = true)]
    public class GetConfigurationsResponse
    {
        [MessageBodyMember(Namespace = Ns.tptz, Order = 0)] [XmlElement("PTZConfiguration")] public PTZConfiguration[] PTZConfiguration;
    }

    [MessageContract(WrapperName = "GetConfigurationOptions", WrapperNamespace = Ns.tptz, IsWrapped = true)]
    public class GetConfigurationOptionsRequest
    {
        [MessageBodyMember(Namespace = Ns.tptz, Order = 0)] public string ConfigurationToken;
    }

    [MessageContract(WrapperName = "GetConfigurationOptionsResponse", WrapperNamespace = Ns.tptz, IsWrapped = true)]
    public class GetConfigurationOptionsResponse
    {
        [MessageBodyMember(Namespace = Ns.tptz, Order = 0)] public PTZConfigurationOptions PTZConfigurationOptions;
    }

    [MessageContract(WrapperName = "GetNodes", WrapperNamespace = Ns.tptz, IsWrapped = true)]
    public class GetNodesRequest { }

    [MessageContract(WrapperName = "GetNodesResponse", WrapperNamespace = Ns.tptz, IsWrapped = true)]
    public class GetNodesResponse
    {
        [MessageBodyMember(Namespace = Ns.tptz, Order = 0)] [XmlElement("PTZNode")] public PTZNode[] PTZNode;
    }

    [MessageContract(WrapperName = "GetPresets", WrapperNamespace = Ns.tptz, IsWrapped = true)]
    public class GetPresetsRequest
    {
        [MessageBodyMember(Namespace = Ns.tptz, Order = 0)] public string ProfileToken;
    }

    [MessageContract(WrapperName = "GetPresetsResponse", WrapperNamespace = Ns.tptz, IsWrapped = true)]
    public class GetPresetsResponse
    {
        [MessageBodyMember(Namespace = Ns.tptz, Order = 0)] [XmlElement("Preset")] public PTZPreset[] Preset;
    }

    [MessageContract(WrapperName = "SetConfiguration", WrapperNamespace = Ns.tptz, IsWrapped = true)]
    public class SetConfigurationRequest
    {
        [MessageBodyMember(Namespace = Ns.tptz, Order = 0)] public PTZConfiguration PTZConfiguration;
        [MessageBodyMember(Namespace = Ns.tptz, Order = 1)] public bool ForcePersistence;
    }

    [MessageContract(WrapperName = "SetConfigurationResponse", WrapperNamespace = Ns.tptz, IsWrapped = true)]
    public class SetConfigurationResponse { }
}

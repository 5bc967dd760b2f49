// Part of the replacement for the ONVIF client library the program was written against,
// written from the program's callers and the public ONVIF specification.
// ONVIF Media service ver20 (tr2): contract, messages and client.

using System.ServiceModel;
using System.Xml.Serialization;
using ONVIF.ONVIF_Schema;
using ONVIF_WSLIB.ONVIF;

namespace ONVIF.Media2Service
{
    // Every operation repeats XmlSerializerFormat: Mono's WCF does not take it from the interface.
    [ServiceContract(Namespace = Ns.tr2)]
    [XmlSerializerFormat(SupportFaults = true)]
    public interface Media2
    {
        [OperationContract(Action = Ns.tr2 + "/GetProfiles", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetProfilesResponse GetProfiles(GetProfilesRequest request);

        [OperationContract(Action = Ns.tr2 + "/CreateProfile", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        CreateProfileResponse CreateProfile(CreateProfileRequest request);

        [OperationContract(Action = Ns.tr2 + "/DeleteProfile", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DeleteProfileResponse DeleteProfile(DeleteProfileRequest request);

        [OperationContract(Action = Ns.tr2 + "/AddConfiguration", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        AddConfigurationResponse AddConfiguration(AddConfigurationRequest request);

        [OperationContract(Action = Ns.tr2 + "/RemoveConfiguration", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        RemoveConfigurationResponse RemoveConfiguration(RemoveConfigurationRequest request);

        [OperationContract(Action = Ns.tr2 + "/GetVideoSourceConfigurations", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetVideoSourceConfigurationsResponse GetVideoSourceConfigurations(GetVideoSourceConfigurationsRequest request);

        [OperationContract(Action = Ns.tr2 + "/GetVideoEncoderConfigurations", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetVideoEncoderConfigurationsResponse GetVideoEncoderConfigurations(GetVideoEncoderConfigurationsRequest request);

        [OperationContract(Action = Ns.tr2 + "/GetAudioSourceConfigurations", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetAudioSourceConfigurationsResponse GetAudioSourceConfigurations(GetAudioSourceConfigurationsRequest request);

        [OperationContract(Action = Ns.tr2 + "/GetAudioEncoderConfigurations", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetAudioEncoderConfigurationsResponse GetAudioEncoderConfigurations(GetAudioEncoderConfigurationsRequest request);

        [OperationContract(Action = Ns.tr2 + "/GetAudioOutputConfigurations", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetAudioOutputConfigurationsResponse GetAudioOutputConfigurations(GetAudioOutputConfigurationsRequest request);

        [OperationContract(Action = Ns.tr2 + "/GetAudioDecoderConfigurations", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetAudioDecoderConfigurationsResponse GetAudioDecoderConfigurations(GetAudioDecoderConfigurationsRequest request);

        [OperationContract(Action = Ns.tr2 + "/GetMetadataConfigurations", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetMetadataConfigurationsResponse GetMetadataConfigurations(GetMetadataConfigurationsRequest request);

        [OperationContract(Action = Ns.tr2 + "/SetVideoSourceConfiguration", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        SetVideoSourceConfigurationResponse SetVideoSourceConfiguration(SetVideoSourceConfigurationRequest request);

        [OperationContract(Action = Ns.tr2 + "/SetVideoEncoderConfiguration", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        SetVideoEncoderConfigurationResponse SetVideoEncoderConfiguration(SetVideoEncoderConfigurationRequest request);

        [OperationContract(Action = Ns.tr2 + "/SetAudioSourceConfiguration", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        SetAudioSourceConfigurationResponse SetAudioSourceConfiguration(SetAudioSourceConfigurationRequest request);

        [OperationContract(Action = Ns.tr2 + "/SetAudioEncoderConfiguration", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        SetAudioEncoderConfigurationResponse SetAudioEncoderConfiguration(SetAudioEncoderConfigurationRequest request);

        [OperationContract(Action = Ns.tr2 + "/SetAudioOutputConfiguration", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        SetAudioOutputConfigurationResponse SetAudioOutputConfiguration(SetAudioOutputConfigurationRequest request);

        [OperationContract(Action = Ns.tr2 + "/SetAudioDecoderConfiguration", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        SetAudioDecoderConfigurationResponse SetAudioDecoderConfiguration(SetAudioDecoderConfigurationRequest request);

        [OperationContract(Action = Ns.tr2 + "/SetMetadataConfiguration", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        SetMetadataConfigurationResponse SetMetadataConfiguration(SetMetadataConfigurationRequest request);

        [OperationContract(Action = Ns.tr2 + "/GetVideoSourceConfigurationOptions", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetVideoSourceConfigurationOptionsResponse GetVideoSourceConfigurationOptions(GetVideoSourceConfigurationOptionsRequest request);

        [OperationContract(Action = Ns.tr2 + "/GetVideoEncoderConfigurationOptions", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetVideoEncoderConfigurationOptionsResponse GetVideoEncoderConfigurationOptions(GetVideoEncoderConfigurationOptionsRequest request);

        [OperationContract(Action = Ns.tr2 + "/GetAudioSourceConfigurationOptions", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetAudioSourceConfigurationOptionsResponse GetAudioSourceConfigurationOptions(GetAudioSourceConfigurationOptionsRequest request);

        [OperationContract(Action = Ns.tr2 + "/GetAudioEncoderConfigurationOptions", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetAudioEncoderConfigurationOptionsResponse GetAudioEncoderConfigurationOptions(GetAudioEncoderConfigurationOptionsRequest request);

        [OperationContract(Action = Ns.tr2 + "/GetAudioOutputConfigurationOptions", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetAudioOutputConfigurationOptionsResponse GetAudioOutputConfigurationOptions(GetAudioOutputConfigurationOptionsRequest request);

        [OperationContract(Action = Ns.tr2 + "/GetAudioDecoderConfigurationOptions", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetAudioDecoderConfigurationOptionsResponse GetAudioDecoderConfigurationOptions(GetAudioDecoderConfigurationOptionsRequest request);

        [OperationContract(Action = Ns.tr2 + "/GetMetadataConfigurationOptions", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetMetadataConfigurationOptionsResponse GetMetadataConfigurationOptions(GetMetadataConfigurationOptionsRequest request);

        [OperationContract(Action = Ns.tr2 + "/GetStreamUri", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetStreamUriResponse GetStreamUri(GetStreamUriRequest request);

        [OperationContract(Action = Ns.tr2 + "/GetSnapshotUri", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetSnapshotUriResponse GetSnapshotUri(GetSnapshotUriRequest request);
    }

    public partial class Media2Client : ClientBase<Media2>
    {
        public Media2Client(ONVIFBinding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
            binding.Attach(Endpoint, ClientCredentials);
        }

        public MediaProfile[] GetProfiles(string Token, string[] Type) => Channel.GetProfiles(new GetProfilesRequest { Token = Token, Type = Type }).Profiles;
        public string CreateProfile(string Name, ConfigurationRef[] Configuration) => Channel.CreateProfile(new CreateProfileRequest { Name = Name, Configuration = Configuration }).Token;
        public void DeleteProfile(string Token) => Channel.DeleteProfile(new DeleteProfileRequest { Token = Token });
        public void AddConfiguration(string ProfileToken, string Name, ConfigurationRef[] Configuration) => Channel.AddConfiguration(new AddConfigurationRequest { ProfileToken = ProfileToken, Name = Name, Configuration = Configuration });
        public void RemoveConfiguration(string ProfileToken, ConfigurationRef[] Configuration) => Channel.RemoveConfiguration(new RemoveConfigurationRequest { ProfileToken = ProfileToken, Configuration = Configuration });
        public VideoSourceConfiguration[] GetVideoSourceConfigurations(string ConfigurationToken, string ProfileToken) => Channel.GetVideoSourceConfigurations(new GetVideoSourceConfigurationsRequest { ConfigurationToken = ConfigurationToken, ProfileToken = ProfileToken }).Configurations;
        public VideoEncoder2Configuration[] GetVideoEncoderConfigurations(string ConfigurationToken, string ProfileToken) => Channel.GetVideoEncoderConfigurations(new GetVideoEncoderConfigurationsRequest { ConfigurationToken = ConfigurationToken, ProfileToken = ProfileToken }).Configurations;
        public AudioSourceConfiguration[] GetAudioSourceConfigurations(string ConfigurationToken, string ProfileToken) => Channel.GetAudioSourceConfigurations(new GetAudioSourceConfigurationsRequest { ConfigurationToken = ConfigurationToken, ProfileToken = ProfileToken }).Configurations;
        public AudioEncoder2Configuration[] GetAudioEncoderConfigurations(string ConfigurationToken, string ProfileToken) => Channel.GetAudioEncoderConfigurations(new GetAudioEncoderConfigurationsRequest { ConfigurationToken = ConfigurationToken, ProfileToken = ProfileToken }).Configurations;
        public AudioOutputConfiguration[] GetAudioOutputConfigurations(string ConfigurationToken, string ProfileToken) => Channel.GetAudioOutputConfigurations(new GetAudioOutputConfigurationsRequest { ConfigurationToken = ConfigurationToken, ProfileToken = ProfileToken }).Configurations;
        public AudioDecoderConfiguration[] GetAudioDecoderConfigurations(string ConfigurationToken, string ProfileToken) => Channel.GetAudioDecoderConfigurations(new GetAudioDecoderConfigurationsRequest { ConfigurationToken = ConfigurationToken, ProfileToken = ProfileToken }).Configurations;
        public MetadataConfiguration[] GetMetadataConfigurations(string ConfigurationToken, string ProfileToken) => Channel.GetMetadataConfigurations(new GetMetadataConfigurationsRequest { ConfigurationToken = ConfigurationToken, ProfileToken = ProfileToken }).Configurations;
        public void SetVideoSourceConfiguration(VideoSourceConfiguration Configuration) => Channel.SetVideoSourceConfiguration(new SetVideoSourceConfigurationRequest { Configuration = Configuration });
        public void SetVideoEncoderConfiguration(VideoEncoder2Configuration Configuration) => Channel.SetVideoEncoderConfiguration(new SetVideoEncoderConfigurationRequest { Configuration = Configuration });
        public void SetAudioSourceConfiguration(AudioSourceConfiguration Configuration) => Channel.SetAudioSourceConfiguration(new SetAudioSourceConfigurationRequest { Configuration = Configuration });
        public void SetAudioEncoderConfiguration(AudioEncoder2Configuration Configuration) => Channel.SetAudioEncoderConfiguration(new SetAudioEncoderConfigurationRequest { Configuration = Configuration });
        public void SetAudioOutputConfiguration(AudioOutputConfiguration Configuration) => Channel.SetAudioOutputConfiguration(new SetAudioOutputConfigurationRequest { Configuration = Configuration });
        public void SetAudioDecoderConfiguration(AudioDecoderConfiguration Configuration) => Channel.SetAudioDecoderConfiguration(new SetAudioDecoderConfigurationRequest { Configuration = Configuration });
        public void SetMetadataConfiguration(MetadataConfiguration Configuration) => Channel.SetMetadataConfiguration(new SetMetadataConfigurationRequest { Configuration = Configuration });
        public VideoSourceConfigurationOptions GetVideoSourceConfigurationOptions(string ConfigurationToken, string ProfileToken) => Channel.GetVideoSourceConfigurationOptions(new GetVideoSourceConfigurationOptionsRequest { ConfigurationToken = ConfigurationToken, ProfileToken = ProfileToken }).Options;
        public VideoEncoder2ConfigurationOptions[] GetVideoEncoderConfigurationOptions(string ConfigurationToken, string ProfileToken) => Channel.GetVideoEncoderConfigurationOptions(new GetVideoEncoderConfigurationOptionsRequest { ConfigurationToken = ConfigurationToken, ProfileToken = ProfileToken }).Options;
        public AudioSourceConfigurationOptions GetAudioSourceConfigurationOptions(string ConfigurationToken, string ProfileToken) => Channel.GetAudioSourceConfigurationOptions(new GetAudioSourceConfigurationOptionsRequest { ConfigurationToken = ConfigurationToken, ProfileToken = ProfileToken }).Options;
        public AudioEncoder2ConfigurationOptions[] GetAudioEncoderConfigurationOptions(string ConfigurationToken, string ProfileToken) => Channel.GetAudioEncoderConfigurationOptions(new GetAudioEncoderConfigurationOptionsRequest { ConfigurationToken = ConfigurationToken, ProfileToken = ProfileToken }).Options;
        public AudioOutputConfigurationOptions GetAudioOutputConfigurationOptions(string ConfigurationToken, string ProfileToken) => Channel.GetAudioOutputConfigurationOptions(new GetAudioOutputConfigurationOptionsRequest { ConfigurationToken = ConfigurationToken, ProfileToken = ProfileToken }).Options;
        public AudioEncoder2ConfigurationOptions[] GetAudioDecoderConfigurationOptions(string ConfigurationToken, string ProfileToken) => Channel.GetAudioDecoderConfigurationOptions(new GetAudioDecoderConfigurationOptionsRequest { ConfigurationToken = ConfigurationToken, ProfileToken = ProfileToken }).Options;
        public MetadataConfigurationOptions GetMetadataConfigurationOptions(string ConfigurationToken, string ProfileToken) => Channel.GetMetadataConfigurationOptions(new GetMetadataConfigurationOptionsRequest { ConfigurationToken = ConfigurationToken, ProfileToken = ProfileToken }).Options;
        public string GetStreamUri(string Protocol, string ProfileToken) => Channel.GetStreamUri(new GetStreamUriRequest { Protocol = Protocol, ProfileToken = ProfileToken }).Uri;
        public string GetSnapshotUri(string ProfileToken) => Channel.GetSnapshotUri(new GetSnapshotUriRequest { ProfileToken = ProfileToken }).Uri;
    }

    [MessageContract(WrapperName = "GetProfiles", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class GetProfilesRequest
    {
        [MessageBodyMember(Namespace = Ns.tr2, Order = 0)] public string Token;
        [MessageBodyMember(Namespace = Ns.tr2, Order = 1)] [XmlElement("Type")] public string[] Type;
    }

    [MessageContract(WrapperName = "GetProfilesResponse", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class GetProfilesResponse
    {
        [MessageBodyMember(Namespace = Ns.tr2, Order = 0)] [XmlElement("Profiles")] public MediaProfile[] Profiles;
    }

    [MessageContract(WrapperName = "CreateProfile", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class CreateProfileRequest
    {
        [MessageBodyMember(Namespace = Ns.tr2, Order = 0)] public string Name;
        [MessageBodyMember(Namespace = Ns.tr2, Order = 1)] [XmlElement("Configuration")] public ConfigurationRef[] Configuration;
    }

    [MessageContract(WrapperName = "CreateProfileResponse", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class CreateProfileResponse
    {
        [MessageBodyMember(Namespace = Ns.tr2, Order = 0)] public string Token;
    }

    [MessageContract(WrapperName = "DeleteProfile", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class DeleteProfileRequest
    {
        [MessageBodyMember(Namespace = Ns.tr2, Order = 0)] public string Token;
    }

    [MessageContract(WrapperName = "DeleteProfileResponse", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class DeleteProfileResponse { }

    [MessageContract(WrapperName = "AddConfiguration", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class AddConfigurationRequest
    {
        [MessageBodyMember(Namespace = Ns.tr2, Order = 0)] public string ProfileToken;
        [MessageBodyMember(Namespace = Ns.tr2, Order = 1)] public string Name;
        [MessageBodyMember(Namespace = Ns.tr2, Order = 2)] [XmlElement("Configuration")] public ConfigurationRef[] Configuration;
    }

    [MessageContract(WrapperName = "AddConfigurationResponse", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class AddConfigurationResponse { }

    [MessageContract(WrapperName = "RemoveConfiguration", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class RemoveConfigurationRequest
    {
        [MessageBodyMember(Namespace = Ns.tr2, Order = 0)] public string ProfileToken;
        [MessageBodyMember(Namespace = Ns.tr2, Order = 1)] [XmlElement("Configuration")] public ConfigurationRef[] Configuration;
    }

    [MessageContract(WrapperName = "RemoveConfigurationResponse", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class RemoveConfigurationResponse { }

    [MessageContract(WrapperName = "GetVideoSourceConfigurations", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class GetVideoSourceConfigurationsRequest
    {
        [MessageBodyMember(Namespace = Ns.tr2, Order = 0)] public string ConfigurationToken;
        [MessageBodyMember(Namespace = Ns.tr2, Order = 1)] public string ProfileToken;
    }

    [MessageContract(WrapperName = "GetVideoSourceConfigurationsResponse", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class GetVideoSourceConfigurationsResponse
    {
        [MessageBodyMember(Namespace = Ns.tr2, Order = 0)] [XmlElement("Configurations")] public VideoSourceConfiguration[] Configurations;
    }

    [MessageContract(WrapperName = "GetVideoEncoderConfigurations", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class GetVideoEncoderConfigurationsRequest
    {
        [MessageBodyMember(Namespace = Ns.tr2, Order = 0)] public string ConfigurationToken;
        [MessageBodyMember(Namespace = Ns.tr2, Order = 1)] public string ProfileToken;
    }

    [MessageContract(WrapperName = "GetVideoEncoderConfigurationsResponse", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class GetVideoEncoderConfigurationsResponse
    {
        [MessageBodyMember(Namespace = Ns.tr2, Order = 0)] [XmlElement("Configurations")] public VideoEncoder2Configuration[] Configurations;
    }

    [MessageContract(WrapperName = "GetAudioSourceConfigurations", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class GetAudioSourceConfigurationsRequest
    {
        [MessageBodyMember(Namespace = Ns.tr2, Order = 0)] public string ConfigurationToken;
        [MessageBodyMember(Namespace = Ns.tr2, Order = 1)] public string ProfileToken;
    }

    [MessageContract(WrapperName = "GetAudioSourceConfigurationsResponse", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class GetAudioSourceConfigurationsResponse
    {
        [MessageBodyMember(Namespace = Ns.tr2, Order = 0)] [XmlElement("Configurations")] public AudioSourceConfiguration[] Configurations;
    }

    [MessageContract(WrapperName = "GetAudioEncoderConfigurations", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class GetAudioEncoderConfigurationsRequest
    {
        [MessageBodyMember(Namespace = Ns.tr2, Order = 0)] public string ConfigurationToken;
        [MessageBodyMember(Namespace = Ns.tr2, Order = 1)] public string ProfileToken;
    }

    [MessageContract(WrapperName = "GetAudioEncoderConfigurationsResponse", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class GetAudioEncoderConfigurationsResponse
    {
        [MessageBodyMember(Namespace = Ns.tr2, Order = 0)] [XmlElement("Configurations")] public AudioEncoder2Configuration[] Configurations;
    }

    [MessageContract(WrapperName = "GetAudioOutputConfigurations", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class GetAudioOutputConfigurationsRequest
    {
        [MessageBodyMember(Namespace = Ns.tr2, Order = 0)] public string ConfigurationToken;
        [MessageBodyMember(Namespace = Ns.tr2, Order = 1)] public string ProfileToken;
    }

    [MessageContract(WrapperName = "GetAudioOutputConfigurationsResponse", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class GetAudioOutputConfigurationsResponse
    {
        [MessageBodyMember(Namespace = Ns.tr2, Order = 0)] [XmlElement("Configurations")] public AudioOutputConfiguration[] Configurations;
    }

    [MessageContract(WrapperName = "GetAudioDecoderConfigurations", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class GetAudioDecoderConfigurationsRequest
    {
        [MessageBodyMember(Namespace = Ns.tr2, Order = 0)] public string ConfigurationToken;
        [MessageBodyMember(Namespace = Ns.tr2, Order = 1)] public string ProfileToken;
    }

    [MessageContract(WrapperName = "GetAudioDecoderConfigurationsResponse", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class GetAudioDecoderConfigurationsResponse
    {
        [MessageBodyMember(Namespace = Ns.tr2, Order = 0)] [XmlElement("Configurations")] public AudioDecoderConfiguration[] Configurations;
    }

    [MessageContract(WrapperName = "GetMetadataConfigurations", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class GetMetadataConfigurationsRequest
    {
        [MessageBodyMember(Namespace = Ns.tr2, Order = 0)] public string ConfigurationToken;
        [MessageBodyMember(Namespace = Ns.tr2, Order = 1)] public string ProfileToken;
    }

    [MessageContract(WrapperName = "GetMetadataConfigurationsResponse", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class GetMetadataConfigurationsResponse
    {
        [MessageBodyMember(Namespace = Ns.tr2, Order = 0)] [XmlElement("Configurations")] public MetadataConfiguration[] Configurations;
    }

    [MessageContract(WrapperName = "SetVideoSourceConfiguration", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class SetVideoSourceConfigurationRequest
    {
        [MessageBodyMember(Namespace = Ns.tr2, Order = 0)] public VideoSourceConfiguration Configuration;
    }

    [MessageContract(WrapperName = "SetVideoSourceConfigurationResponse", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class SetVideoSourceConfigurationResponse { }

    [MessageContract(WrapperName = "SetVideoEncoderConfiguration", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class SetVideoEncoderConfigurationRequest
    {
        [MessageBodyMember(Namespace = Ns.tr2, Order = 0)] public VideoEncoder2Configuration Configuration;
    }

    [MessageContract(WrapperName = "SetVideoEncoderConfigurationResponse", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class SetVideoEncoderConfigurationResponse { }

    [MessageContract(WrapperName = "SetAudioSourceConfiguration", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class SetAudioSourceConfigurationRequest
    {
        [MessageBodyMember(Namespace = Ns.tr2, Order = 0)] public AudioSourceConfiguration Configuration;
    }

    [MessageContract(WrapperName = "SetAudioSourceConfigurationResponse", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class SetAudioSourceConfigurationResponse { }

    [MessageContract(WrapperName = "SetAudioEncoderConfiguration", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class SetAudioEncoderConfigurationRequest
    {
        [MessageBodyMember(Namespace = Ns.tr2, Order = 0)] public AudioEncoder2Configuration Configuration;
    }

    [MessageContract(WrapperName = "SetAudioEncoderConfigurationResponse", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class SetAudioEncoderConfigurationResponse { }

    [MessageContract(WrapperName = "SetAudioOutputConfiguration", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class SetAudioOutputConfigurationRequest
    {
        [MessageBodyMember(Namespace = Ns.tr2, Order = 0)] public AudioOutputConfiguration Configuration;
    }

    [MessageContract(WrapperName = "SetAudioOutputConfigurationResponse", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class SetAudioOutputConfigurationResponse { }

    [MessageContract(WrapperName = "SetAudioDecoderConfiguration", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class SetAudioDecoderConfigurationRequest
    {
        [MessageBodyMember(Namespace = Ns.tr2, Order = 0)] public AudioDecoderConfiguration Configuration;
    }

    [MessageContract(WrapperName = "SetAudioDecoderConfigurationResponse", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class SetAudioDecoderConfigurationResponse { }

    [MessageContract(WrapperName = "SetMetadataConfiguration", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class SetMetadataConfigurationRequest
    {
        [MessageBodyMember(Namespace = Ns.tr2, Order = 0)] public MetadataConfiguration Configuration;
    }

    [MessageContract(WrapperName = "SetMetadataConfigurationResponse", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class SetMetadataConfigurationResponse { }

    [MessageContract(WrapperName = "GetVideoSourceConfigurationOptions", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class GetVideoSourceConfigurationOptionsRequest
    {
        [MessageBodyMember(Namespace = Ns.tr2, Order = 0)] public string ConfigurationToken;
        [MessageBodyMember(Namespace = Ns.tr2, Order = 1)] public string ProfileToken;
    }

    [MessageContract(WrapperName = "GetVideoSourceConfigurationOptionsResponse", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class GetVideoSourceConfigurationOptionsResponse
    {
        [MessageBodyMember(Namespace = Ns.tr2, Order = 0)] public VideoSourceConfigurationOptions Options;
    }

    [MessageContract(WrapperName = "GetVideoEncoderConfigurationOptions", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class GetVideoEncoderConfigurationOptionsRequest
    {
        [MessageBodyMember(Namespace = Ns.tr2, Order = 0)] public string ConfigurationToken;
        [MessageBodyMember(Namespace = Ns.tr2, Order = 1)] public string ProfileToken;
    }

    [MessageContract(WrapperName = "GetVideoEncoderConfigurationOptionsResponse", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class GetVideoEncoderConfigurationOptionsResponse
    {
        [MessageBodyMember(Namespace = Ns.tr2, Order = 0)] [XmlElement("Options")] public VideoEncoder2ConfigurationOptions[] Options;
    }

    [MessageContract(WrapperName = "GetAudioSourceConfigurationOptions", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class GetAudioSourceConfigurationOptionsRequest
    {
        [MessageBodyMember(Namespace = Ns.tr2, Order = 0)] public string ConfigurationToken;
        [MessageBodyMember(Namespace = Ns.tr2, Order = 1)] public string ProfileToken;
    }

    [MessageContract(WrapperName = "GetAudioSourceConfigurationOptionsResponse", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class GetAudioSourceConfigurationOptionsResponse
    {
        [MessageBodyMember(Namespace = Ns.tr2, Order = 0)] public AudioSourceConfigurationOptions Options;
    }

    [MessageContract(WrapperName = "GetAudioEncoderConfigurationOptions", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class GetAudioEncoderConfigurationOptionsRequest
    {
        [MessageBodyMember(Namespace = Ns.tr2, Order = 0)] public string ConfigurationToken;
        [MessageBodyMember(Namespace = Ns.tr2, Order = 1)] public string ProfileToken;
    }

    [MessageContract(WrapperName = "GetAudioEncoderConfigurationOptionsResponse", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class GetAudioEncoderConfigurationOptionsResponse
    {
        [MessageBodyMember(Namespace = Ns.tr2, Order = 0)] [XmlElement("Options")] public AudioEncoder2ConfigurationOptions[] Options;
    }

    [MessageContract(WrapperName = "GetAudioOutputConfigurationOptions", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class GetAudioOutputConfigurationOptionsRequest
    {
        [MessageBodyMember(Namespace = Ns.tr2, Order = 0)] public string ConfigurationToken;
        [MessageBodyMember(Namespace = Ns.tr2, Order = 1)] public string ProfileToken;
    }

    [MessageContract(WrapperName = "GetAudioOutputConfigurationOptionsResponse", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class GetAudioOutputConfigurationOptionsResponse
    {
        [MessageBodyMember(Namespace = Ns.tr2, Order = 0)] public AudioOutputConfigurationOptions Options;
    }

    [MessageContract(WrapperName = "GetAudioDecoderConfigurationOptions", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class GetAudioDecoderConfigurationOptionsRequest
    {
        [MessageBodyMember(Namespace = Ns.tr2, Order = 0)] public string ConfigurationToken;
        [MessageBodyMember(Namespace = Ns.tr2, Order = 1)] public string ProfileToken;
    }

    [MessageContract(WrapperName = "GetAudioDecoderConfigurationOptionsResponse", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class GetAudioDecoderConfigurationOptionsResponse
    {
        [MessageBodyMember(Namespace = Ns.tr2, Order = 0)] [XmlElement("Options")] public AudioEncoder2ConfigurationOptions[] Options;
    }

    [MessageContract(WrapperName = "GetMetadataConfigurationOptions", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class GetMetadataConfigurationOptionsRequest
    {
        [MessageBodyMember(Namespace = Ns.tr2, Order = 0)] public string ConfigurationToken;
        [MessageBodyMember(Namespace = Ns.tr2, Order = 1)] public string ProfileToken;
    }

    [MessageContract(WrapperName = "GetMetadataConfigurationOptionsResponse", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class GetMetadataConfigurationOptionsResponse
    {
        [MessageBodyMember(Namespace = Ns.tr2, Order = 0)] public MetadataConfigurationOptions Options;
    }

    [MessageContract(WrapperName = "GetStreamUri", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class GetStreamUriRequest
    {
        [MessageBodyMember(Namespace = Ns.tr2, Order = 0)] public string Protocol;
        [MessageBodyMember(Namespace = Ns.tr2, Order = 1)] public string ProfileToken;
    }

    [MessageContract(WrapperName = "GetStreamUriResponse", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class GetStreamUriResponse
    {
        [MessageBodyMember(Namespace = Ns.tr2, Order = 0)] public string Uri;
    }

    [MessageContract(WrapperName = "GetSnapshotUri", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class GetSnapshotUriRequest
    {
        [MessageBodyMember(Namespace = Ns.tr2, Order = 0)] public string ProfileToken;
    }

    [MessageContract(WrapperName = "GetSnapshotUriResponse", WrapperNamespace = Ns.tr2, IsWrapped = true)]
    public class GetSnapshotUriResponse
    {
        [MessageBodyMember(Namespace = Ns.tr2, Order = 0)] public string Uri;
    }

    // Media2 profile types (defined in the ver20 media WSDL).

    [XmlType(Namespace = Ns.tr2)]
    public class MediaProfile
    {
        public string Name { get; set; }
        public ConfigurationSet Configurations { get; set; }
        [XmlAttribute] public string token { get; set; }
        [XmlAttribute("fixed")] public bool @fixed { get; set; }
        [XmlIgnore] public bool fixedSpecified { get; set; }
    }

    [XmlType(Namespace = Ns.tr2)]
    public class ConfigurationSet
    {
        /// <summary>
        /// Unlike the ver20 media schema, this set has no Receiver configuration and no extension
        /// elements, so XmlSerializer skips them when a profile is read and they are lost if the
        /// profile is sent back.
        /// </summary>
        public VideoSourceConfiguration VideoSource { get; set; }
        public AudioSourceConfiguration AudioSource { get; set; }
        public VideoEncoder2Configuration VideoEncoder { get; set; }
        public AudioEncoder2Configuration AudioEncoder { get; set; }
        public VideoAnalyticsConfiguration Analytics { get; set; }
        public PTZConfiguration PTZ { get; set; }
        public MetadataConfiguration Metadata { get; set; }
        public AudioOutputConfiguration AudioOutput { get; set; }
        public AudioDecoderConfiguration AudioDecoder { get; set; }
    }

    // Type is a configuration kind ("All", "VideoSource", "VideoEncoder", ...), Token optional.
    [XmlType(Namespace = Ns.tr2)]
    public class ConfigurationRef
    {
        public string Type { get; set; }
        public string Token { get; set; }
    }
}

// Part of the replacement for the ONVIF client library the program was written against,
// written from the program's callers and the public ONVIF specification.
// ONVIF Media service ver10 (trt): contract, messages and client.

using System.ServiceModel;
using System.Xml.Serialization;
using ONVIF.ONVIF_Schema;
using ONVIF_WSLIB.ONVIF;

namespace ONVIF.MediaService
{
    // Every operation repeats XmlSerializerFormat: Mono's WCF does not take it from the interface.
    [ServiceContract(Namespace = Ns.trt)]
    [XmlSerializerFormat(SupportFaults = true)]
    public interface Media
    {
        /// <summary>
        /// The ONVIF Media ver10 service defines more operations than this contract declares.
        /// GetServiceCapabilities, GetProfile, the single-item getters such as
        /// GetVideoSourceConfiguration, the GetCompatible getters, StartMulticastStreaming,
        /// StopMulticastStreaming, SetSynchronizationPoint and
        /// GetGuaranteedNumberOfVideoEncoderInstances are not here. Calling any of them needs three
        /// additions: an operation with the same attribute pair, a wrapped request and response
        /// class below, and a wrapper in MediaClient.
        /// </summary>
        [OperationContract(Action = Ns.trt + "/GetProfiles", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetProfilesResponse GetProfiles(GetProfilesRequest request);

        [OperationContract(Action = Ns.trt + "/CreateProfile", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        CreateProfileResponse CreateProfile(CreateProfileRequest request);

        [OperationContract(Action = Ns.trt + "/DeleteProfile", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DeleteProfileResponse DeleteProfile(DeleteProfileRequest request);

        [OperationContract(Action = Ns.trt + "/AddVideoSourceConfiguration", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        AddVideoSourceConfigurationResponse AddVideoSourceConfiguration(AddVideoSourceConfigurationRequest request);

        [OperationContract(Action = Ns.trt + "/AddVideoEncoderConfiguration", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        AddVideoEncoderConfigurationResponse AddVideoEncoderConfiguration(AddVideoEncoderConfigurationRequest request);

        [OperationContract(Action = Ns.trt + "/AddAudioSourceConfiguration", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        AddAudioSourceConfigurationResponse AddAudioSourceConfiguration(AddAudioSourceConfigurationRequest request);

        [OperationContract(Action = Ns.trt + "/AddAudioEncoderConfiguration", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        AddAudioEncoderConfigurationResponse AddAudioEncoderConfiguration(AddAudioEncoderConfigurationRequest request);

        [OperationContract(Action = Ns.trt + "/AddAudioOutputConfiguration", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        AddAudioOutputConfigurationResponse AddAudioOutputConfiguration(AddAudioOutputConfigurationRequest request);

        [OperationContract(Action = Ns.trt + "/AddAudioDecoderConfiguration", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        AddAudioDecoderConfigurationResponse AddAudioDecoderConfiguration(AddAudioDecoderConfigurationRequest request);

        [OperationContract(Action = Ns.trt + "/AddMetadataConfiguration", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        AddMetadataConfigurationResponse AddMetadataConfiguration(AddMetadataConfigurationRequest request);

        [OperationContract(Action = Ns.trt + "/AddPTZConfiguration", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        AddPTZConfigurationResponse AddPTZConfiguration(AddPTZConfigurationRequest request);

        [OperationContract(Action = Ns.trt + "/RemoveVideoSourceConfiguration", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        RemoveVideoSourceConfigurationResponse RemoveVideoSourceConfiguration(RemoveVideoSourceConfigurationRequest request);

        [OperationContract(Action = Ns.trt + "/RemoveVideoEncoderConfiguration", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        RemoveVideoEncoderConfigurationResponse RemoveVideoEncoderConfiguration(RemoveVideoEncoderConfigurationRequest request);

        [OperationContract(Action = Ns.trt + "/RemoveAudioSourceConfiguration", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        RemoveAudioSourceConfigurationResponse RemoveAudioSourceConfiguration(RemoveAudioSourceConfigurationRequest request);

        [OperationContract(Action = Ns.trt + "/RemoveAudioEncoderConfiguration", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        RemoveAudioEncoderConfigurationResponse RemoveAudioEncoderConfiguration(RemoveAudioEncoderConfigurationRequest request);

        [OperationContract(Action = Ns.trt + "/RemoveAudioOutputConfiguration", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        RemoveAudioOutputConfigurationResponse RemoveAudioOutputConfiguration(RemoveAudioOutputConfigurationRequest request);

        [OperationContract(Action = Ns.trt + "/RemoveAudioDecoderConfiguration", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        RemoveAudioDecoderConfigurationResponse RemoveAudioDecoderConfiguration(RemoveAudioDecoderConfigurationRequest request);

        [OperationContract(Action = Ns.trt + "/RemoveMetadataConfiguration", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        RemoveMetadataConfigurationResponse RemoveMetadataConfiguration(RemoveMetadataConfigurationRequest request);

        [OperationContract(Action = Ns.trt + "/RemovePTZConfiguration", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        RemovePTZConfigurationResponse RemovePTZConfiguration(RemovePTZConfigurationRequest request);

        [OperationContract(Action = Ns.trt + "/GetVideoSources", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetVideoSourcesResponse GetVideoSources(GetVideoSourcesRequest request);

        [OperationContract(Action = Ns.trt + "/GetAudioSources", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetAudioSourcesResponse GetAudioSources(GetAudioSourcesRequest request);

        [OperationContract(Action = Ns.trt + "/GetAudioOutputs", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetAudioOutputsResponse GetAudioOutputs(GetAudioOutputsRequest request);

        [OperationContract(Action = Ns.trt + "/GetVideoSourceConfigurations", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetVideoSourceConfigurationsResponse GetVideoSourceConfigurations(GetVideoSourceConfigurationsRequest request);

        [OperationContract(Action = Ns.trt + "/GetVideoEncoderConfigurations", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetVideoEncoderConfigurationsResponse GetVideoEncoderConfigurations(GetVideoEncoderConfigurationsRequest request);

        [OperationContract(Action = Ns.trt + "/GetAudioSourceConfigurations", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetAudioSourceConfigurationsResponse GetAudioSourceConfigurations(GetAudioSourceConfigurationsRequest request);

        [OperationContract(Action = Ns.trt + "/GetAudioEncoderConfigurations", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetAudioEncoderConfigurationsResponse GetAudioEncoderConfigurations(GetAudioEncoderConfigurationsRequest request);

        [OperationContract(Action = Ns.trt + "/GetAudioOutputConfigurations", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetAudioOutputConfigurationsResponse GetAudioOutputConfigurations(GetAudioOutputConfigurationsRequest request);

        [OperationContract(Action = Ns.trt + "/GetAudioDecoderConfigurations", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetAudioDecoderConfigurationsResponse GetAudioDecoderConfigurations(GetAudioDecoderConfigurationsRequest request);

        [OperationContract(Action = Ns.trt + "/GetMetadataConfigurations", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetMetadataConfigurationsResponse GetMetadataConfigurations(GetMetadataConfigurationsRequest request);

        [OperationContract(Action = Ns.trt + "/SetVideoSourceConfiguration", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        SetVideoSourceConfigurationResponse SetVideoSourceConfiguration(SetVideoSourceConfigurationRequest request);

        [OperationContract(Action = Ns.trt + "/SetVideoEncoderConfiguration", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        SetVideoEncoderConfigurationResponse SetVideoEncoderConfiguration(SetVideoEncoderConfigurationRequest request);

        [OperationContract(Action = Ns.trt + "/SetAudioSourceConfiguration", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        SetAudioSourceConfigurationResponse SetAudioSourceConfiguration(SetAudioSourceConfigurationRequest request);

        [OperationContract(Action = Ns.trt + "/SetAudioEncoderConfiguration", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        SetAudioEncoderConfigurationResponse SetAudioEncoderConfiguration(SetAudioEncoderConfigurationRequest request);

        [OperationContract(Action = Ns.trt + "/SetAudioOutputConfiguration", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        SetAudioOutputConfigurationResponse SetAudioOutputConfiguration(SetAudioOutputConfigurationRequest request);

        [OperationContract(Action = Ns.trt + "/SetAudioDecoderConfiguration", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        SetAudioDecoderConfigurationResponse SetAudioDecoderConfiguration(SetAudioDecoderConfigurationRequest request);

        [OperationContract(Action = Ns.trt + "/SetMetadataConfiguration", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        SetMetadataConfigurationResponse SetMetadataConfiguration(SetMetadataConfigurationRequest request);

        [OperationContract(Action = Ns.trt + "/GetVideoSourceConfigurationOptions", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetVideoSourceConfigurationOptionsResponse GetVideoSourceConfigurationOptions(GetVideoSourceConfigurationOptionsRequest request);

        [OperationContract(Action = Ns.trt + "/GetVideoEncoderConfigurationOptions", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetVideoEncoderConfigurationOptionsResponse GetVideoEncoderConfigurationOptions(GetVideoEncoderConfigurationOptionsRequest request);

        [OperationContract(Action = Ns.trt + "/GetAudioSourceConfigurationOptions", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetAudioSourceConfigurationOptionsResponse GetAudioSourceConfigurationOptions(GetAudioSourceConfigurationOptionsRequest request);

        [OperationContract(Action = Ns.trt + "/GetAudioEncoderConfigurationOptions", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetAudioEncoderConfigurationOptionsResponse GetAudioEncoderConfigurationOptions(GetAudioEncoderConfigurationOptionsRequest request);

        [OperationContract(Action = Ns.trt + "/GetAudioOutputConfigurationOptions", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetAudioOutputConfigurationOptionsResponse GetAudioOutputConfigurationOptions(GetAudioOutputConfigurationOptionsRequest request);

        [OperationContract(Action = Ns.trt + "/GetAudioDecoderConfigurationOptions", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetAudioDecoderConfigurationOptionsResponse GetAudioDecoderConfigurationOptions(GetAudioDecoderConfigurationOptionsRequest request);

        [OperationContract(Action = Ns.trt + "/GetMetadataConfigurationOptions", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetMetadataConfigurationOptionsResponse GetMetadataConfigurationOptions(GetMetadataConfigurationOptionsRequest request);

        [OperationContract(Action = Ns.trt + "/GetStreamUri", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetStreamUriResponse GetStreamUri(GetStreamUriRequest request);

        [OperationContract(Action = Ns.trt + "/GetSnapshotUri", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetSnapshotUriResponse GetSnapshotUri(GetSnapshotUriRequest request);
    }

    public partial class MediaClient : ClientBase<Media>
    {
        public MediaClient(ONVIFBinding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
            binding.Attach(Endpoint, ClientCredentials);
        }

        public Profile[] GetProfiles() => Channel.GetProfiles(new GetProfilesRequest()).Profiles;
        public Profile CreateProfile(string Name, string Token) => Channel.CreateProfile(new CreateProfileRequest { Name = Name, Token = Token }).Profile;
        public void DeleteProfile(string ProfileToken) => Channel.DeleteProfile(new DeleteProfileRequest { ProfileToken = ProfileToken });
        public void AddVideoSourceConfiguration(string ProfileToken, string ConfigurationToken) => Channel.AddVideoSourceConfiguration(new AddVideoSourceConfigurationRequest { ProfileToken = ProfileToken, ConfigurationToken = ConfigurationToken });
        public void AddVideoEncoderConfiguration(string ProfileToken, string ConfigurationToken) => Channel.AddVideoEncoderConfiguration(new AddVideoEncoderConfigurationRequest { ProfileToken = ProfileToken, ConfigurationToken = ConfigurationToken });
        public void AddAudioSourceConfiguration(string ProfileToken, string ConfigurationToken) => Channel.AddAudioSourceConfiguration(new AddAudioSourceConfigurationRequest { ProfileToken = ProfileToken, ConfigurationToken = ConfigurationToken });
        public void AddAudioEncoderConfiguration(string ProfileToken, string ConfigurationToken) => Channel.AddAudioEncoderConfiguration(new AddAudioEncoderConfigurationRequest { ProfileToken = ProfileToken, ConfigurationToken = ConfigurationToken });
        public void AddAudioOutputConfiguration(string ProfileToken, string ConfigurationToken) => Channel.AddAudioOutputConfiguration(new AddAudioOutputConfigurationRequest { ProfileToken = ProfileToken, ConfigurationToken = ConfigurationToken });
        public void AddAudioDecoderConfiguration(string ProfileToken, string ConfigurationToken) => Channel.AddAudioDecoderConfiguration(new AddAudioDecoderConfigurationRequest { ProfileToken = ProfileToken, ConfigurationToken = ConfigurationToken });
        public void AddMetadataConfiguration(string ProfileToken, string ConfigurationToken) => Channel.AddMetadataConfiguration(new AddMetadataConfigurationRequest { ProfileToken = ProfileToken, ConfigurationToken = ConfigurationToken });
        public void AddPTZConfiguration(string ProfileToken, string ConfigurationToken) => Channel.AddPTZConfiguration(new AddPTZConfigurationRequest { ProfileToken = ProfileToken, ConfigurationToken = ConfigurationToken });
        public void RemoveVideoSourceConfiguration(string ProfileToken) => Channel.RemoveVideoSourceConfiguration(new RemoveVideoSourceConfigurationRequest { ProfileToken = ProfileToken });
        public void RemoveVideoEncoderConfiguration(string ProfileToken) => Channel.RemoveVideoEncoderConfiguration(new RemoveVideoEncoderConfigurationRequest { ProfileToken = ProfileToken });
        public void RemoveAudioSourceConfiguration(string ProfileToken) => Channel.RemoveAudioSourceConfiguration(new RemoveAudioSourceConfigurationRequest { ProfileToken = ProfileToken });
        public void RemoveAudioEncoderConfiguration(string ProfileToken) => Channel.RemoveAudioEncoderConfiguration(new RemoveAudioEncoderConfigurationRequest { ProfileToken = ProfileToken });
        public void RemoveAudioOutputConfiguration(string ProfileToken) => Channel.RemoveAudioOutputConfiguration(new RemoveAudioOutputConfigurationRequest { ProfileToken = ProfileToken });
        public void RemoveAudioDecoderConfiguration(string ProfileToken) => Channel.RemoveAudioDecoderConfiguration(new RemoveAudioDecoderConfigurationRequest { ProfileToken = ProfileToken });
        public void RemoveMetadataConfiguration(string ProfileToken) => Channel.RemoveMetadataConfiguration(new RemoveMetadataConfigurationRequest { ProfileToken = ProfileToken });
        public void RemovePTZConfiguration(string ProfileToken) => Channel.RemovePTZConfiguration(new RemovePTZConfigurationRequest { ProfileToken = ProfileToken });
        public VideoSource[] GetVideoSources() => Channel.GetVideoSources(new GetVideoSourcesRequest()).VideoSources;
        public AudioSource[] GetAudioSources() => Channel.GetAudioSources(new GetAudioSourcesRequest()).AudioSources;
        public AudioOutput[] GetAudioOutputs() => Channel.GetAudioOutputs(new GetAudioOutputsRequest()).AudioOutputs;
        public VideoSourceConfiguration[] GetVideoSourceConfigurations() => Channel.GetVideoSourceConfigurations(new GetVideoSourceConfigurationsRequest()).Configurations;
        public VideoEncoderConfiguration[] GetVideoEncoderConfigurations() => Channel.GetVideoEncoderConfigurations(new GetVideoEncoderConfigurationsRequest()).Configurations;
        public AudioSourceConfiguration[] GetAudioSourceConfigurations() => Channel.GetAudioSourceConfigurations(new GetAudioSourceConfigurationsRequest()).Configurations;
        public AudioEncoderConfiguration[] GetAudioEncoderConfigurations() => Channel.GetAudioEncoderConfigurations(new GetAudioEncoderConfigurationsRequest()).Configurations;
        public AudioOutputConfiguration[] GetAudioOutputConfigurations() => Channel.GetAudioOutputConfigurations(new GetAudioOutputConfigurationsRequest()).Configurations;
        public AudioDecoderConfiguration[] GetAudioDecoderConfigurations() => Channel.GetAudioDecoderConfigurations(new GetAudioDecoderConfigurationsRequest()).Configurations;
        public MetadataConfiguration[] GetMetadataConfigurations() => Channel.GetMetadataConfigurations(new GetMetadataConfigurationsRequest()).Configurations;
        public void SetVideoSourceConfiguration(VideoSourceConfiguration Configuration, bool ForcePersistence) => Channel.SetVideoSourceConfiguration(new SetVideoSourceConfigurationRequest { Configuration = Configuration, ForcePersistence = ForcePersistence });
        public void SetVideoEncoderConfiguration(VideoEncoderConfiguration Configuration, bool ForcePersistence) => Channel.SetVideoEncoderConfiguration(new SetVideoEncoderConfigurationRequest { Configuration = Configuration, ForcePersistence = ForcePersistence });
        public void SetAudioSourceConfiguration(AudioSourceConfiguration Configuration, bool ForcePersistence) => Channel.SetAudioSourceConfiguration(new SetAudioSourceConfigurationRequest { Configuration = Configuration, ForcePersistence = ForcePersistence });
        public void SetAudioEncoderConfiguration(AudioEncoderConfiguration Configuration, bool ForcePersistence) => Channel.SetAudioEncoderConfiguration(new SetAudioEncoderConfigurationRequest { Configuration = Configuration, ForcePersistence = ForcePersistence });
        public void SetAudioOutputConfiguration(AudioOutputConfiguration Configuration, bool ForcePersistence) => Channel.SetAudioOutputConfiguration(new SetAudioOutputConfigurationRequest { Configuration = Configuration, ForcePersistence = ForcePersistence });
        public void SetAudioDecoderConfiguration(AudioDecoderConfiguration Configuration, bool ForcePersistence) => Channel.SetAudioDecoderConfiguration(new SetAudioDecoderConfigurationRequest { Configuration = Configuration, ForcePersistence = ForcePersistence });
        public void SetMetadataConfiguration(MetadataConfiguration Configuration, bool ForcePersistence) => Channel.SetMetadataConfiguration(new SetMetadataConfigurationRequest { Configuration = Configuration, ForcePersistence = ForcePersistence });
        public VideoSourceConfigurationOptions GetVideoSourceConfigurationOptions(string ConfigurationToken, string ProfileToken) => Channel.GetVideoSourceConfigurationOptions(new GetVideoSourceConfigurationOptionsRequest { ConfigurationToken = ConfigurationToken, ProfileToken = ProfileToken }).Options;
        public VideoEncoderConfigurationOptions GetVideoEncoderConfigurationOptions(string ConfigurationToken, string ProfileToken) => Channel.GetVideoEncoderConfigurationOptions(new GetVideoEncoderConfigurationOptionsRequest { ConfigurationToken = ConfigurationToken, ProfileToken = ProfileToken }).Options;
        public AudioSourceConfigurationOptions GetAudioSourceConfigurationOptions(string ConfigurationToken, string ProfileToken) => Channel.GetAudioSourceConfigurationOptions(new GetAudioSourceConfigurationOptionsRequest { ConfigurationToken = ConfigurationToken, ProfileToken = ProfileToken }).Options;
        public AudioEncoderConfigurationOptions GetAudioEncoderConfigurationOptions(string ConfigurationToken, string ProfileToken) => Channel.GetAudioEncoderConfigurationOptions(new GetAudioEncoderConfigurationOptionsRequest { ConfigurationToken = ConfigurationToken, ProfileToken = ProfileToken }).Options;
        public AudioOutputConfigurationOptions GetAudioOutputConfigurationOptions(string ConfigurationToken, string ProfileToken) => Channel.GetAudioOutputConfigurationOptions(new GetAudioOutputConfigurationOptionsRequest { ConfigurationToken = ConfigurationToken, ProfileToken = ProfileToken }).Options;
        public AudioDecoderConfigurationOptions GetAudioDecoderConfigurationOptions(string ConfigurationToken, string ProfileToken) => Channel.GetAudioDecoderConfigurationOptions(new GetAudioDecoderConfigurationOptionsRequest { ConfigurationToken = ConfigurationToken, ProfileToken = ProfileToken }).Options;
        public MetadataConfigurationOptions GetMetadataConfigurationOptions(string ConfigurationToken, string ProfileToken) => Channel.GetMetadataConfigurationOptions(new GetMetadataConfigurationOptionsRequest { ConfigurationToken = ConfigurationToken, ProfileToken = ProfileToken }).Options;
        public MediaUri GetStreamUri(StreamSetup StreamSetup, string ProfileToken) => Channel.GetStreamUri(new GetStreamUriRequest { StreamSetup = StreamSetup, ProfileToken = ProfileToken }).MediaUri;
        public MediaUri GetSnapshotUri(string ProfileToken) => Channel.GetSnapshotUri(new GetSnapshotUriRequest { ProfileToken = ProfileToken }).MediaUri;
    }

    [MessageContract(WrapperName = "GetProfiles", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class GetProfilesRequest { }

    [MessageContract(WrapperName = "GetProfilesResponse", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class GetProfilesResponse
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] [XmlElement("Profiles")] public Profile[] Profiles;
    }

    [MessageContract(WrapperName = "CreateProfile", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class CreateProfileRequest
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] public string Name;
        [MessageBodyMember(Namespace = Ns.trt, Order = 1)] public string Token;
    }

    [MessageContract(WrapperName = "CreateProfileResponse", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class CreateProfileResponse
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] public Profile Profile;
    }

    [MessageContract(WrapperName = "DeleteProfile", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class DeleteProfileRequest
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] public string ProfileToken;
    }

    [MessageContract(WrapperName = "DeleteProfileResponse", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class DeleteProfileResponse { }

    [MessageContract(WrapperName = "AddVideoSourceConfiguration", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class AddVideoSourceConfigurationRequest
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] public string ProfileToken;
        [MessageBodyMember(Namespace = Ns.trt, Order = 1)] public string ConfigurationToken;
    }

    [MessageContract(WrapperName = "AddVideoSourceConfigurationResponse", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class AddVideoSourceConfigurationResponse { }

    [MessageContract(WrapperName = "AddVideoEncoderConfiguration", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class AddVideoEncoderConfigurationRequest
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] public string ProfileToken;
        [MessageBodyMember(Namespace = Ns.trt, Order = 1)] public string ConfigurationToken;
    }

    [MessageContract(WrapperName = "AddVideoEncoderConfigurationResponse", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class AddVideoEncoderConfigurationResponse { }

    [MessageContract(WrapperName = "AddAudioSourceConfiguration", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class AddAudioSourceConfigurationRequest
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] public string ProfileToken;
        [MessageBodyMember(Namespace = Ns.trt, Order = 1)] public string ConfigurationToken;
    }

    [MessageContract(WrapperName = "AddAudioSourceConfigurationResponse", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class AddAudioSourceConfigurationResponse { }

    [MessageContract(WrapperName = "AddAudioEncoderConfiguration", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class AddAudioEncoderConfigurationRequest
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] public string ProfileToken;
        [MessageBodyMember(Namespace = Ns.trt, Order = 1)] public string ConfigurationToken;
    }

    [MessageContract(WrapperName = "AddAudioEncoderConfigurationResponse", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class AddAudioEncoderConfigurationResponse { }

    [MessageContract(WrapperName = "AddAudioOutputConfiguration", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class AddAudioOutputConfigurationRequest
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] public string ProfileToken;
        [MessageBodyMember(Namespace = Ns.trt, Order = 1)] public string ConfigurationToken;
    }

    [MessageContract(WrapperName = "AddAudioOutputConfigurationResponse", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class AddAudioOutputConfigurationResponse { }

    [MessageContract(WrapperName = "AddAudioDecoderConfiguration", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class AddAudioDecoderConfigurationRequest
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] public string ProfileToken;
        [MessageBodyMember(Namespace = Ns.trt, Order = 1)] public string ConfigurationToken;
    }

    [MessageContract(WrapperName = "AddAudioDecoderConfigurationResponse", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class AddAudioDecoderConfigurationResponse { }

    [MessageContract(WrapperName = "AddMetadataConfiguration", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class AddMetadataConfigurationRequest
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] public string ProfileToken;
        [MessageBodyMember(Namespace = Ns.trt, Order = 1)] public string ConfigurationToken;
    }

    [MessageContract(WrapperName = "AddMetadataConfigurationResponse", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class AddMetadataConfigurationResponse { }

    [MessageContract(WrapperName = "AddPTZConfiguration", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class AddPTZConfigurationRequest
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] public string ProfileToken;
        [MessageBodyMember(Namespace = Ns.trt, Order = 1)] public string ConfigurationToken;
    }

    [MessageContract(WrapperName = "AddPTZConfigurationResponse", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class AddPTZConfigurationResponse { }

    [MessageContract(WrapperName = "RemoveVideoSourceConfiguration", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class RemoveVideoSourceConfigurationRequest
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] public string ProfileToken;
    }

    [MessageContract(WrapperName = "RemoveVideoSourceConfigurationResponse", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class RemoveVideoSourceConfigurationResponse { }

    [MessageContract(WrapperName = "RemoveVideoEncoderConfiguration", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class RemoveVideoEncoderConfigurationRequest
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] public string ProfileToken;
    }

    [MessageContract(WrapperName = "RemoveVideoEncoderConfigurationResponse", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class RemoveVideoEncoderConfigurationResponse { }

    [MessageContract(WrapperName = "RemoveAudioSourceConfiguration", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class RemoveAudioSourceConfigurationRequest
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] public string ProfileToken;
    }

    [MessageContract(WrapperName = "RemoveAudioSourceConfigurationResponse", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class RemoveAudioSourceConfigurationResponse { }

    [MessageContract(WrapperName = "RemoveAudioEncoderConfiguration", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class RemoveAudioEncoderConfigurationRequest
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] public string ProfileToken;
    }

    [MessageContract(WrapperName = "RemoveAudioEncoderConfigurationResponse", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class RemoveAudioEncoderConfigurationResponse { }

    [MessageContract(WrapperName = "RemoveAudioOutputConfiguration", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class RemoveAudioOutputConfigurationRequest
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] public string ProfileToken;
    }

    [MessageContract(WrapperName = "RemoveAudioOutputConfigurationResponse", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class RemoveAudioOutputConfigurationResponse { }

    [MessageContract(WrapperName = "RemoveAudioDecoderConfiguration", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class RemoveAudioDecoderConfigurationRequest
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] public string ProfileToken;
    }

    [MessageContract(WrapperName = "RemoveAudioDecoderConfigurationResponse", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class RemoveAudioDecoderConfigurationResponse { }

    [MessageContract(WrapperName = "RemoveMetadataConfiguration", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class RemoveMetadataConfigurationRequest
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] public string ProfileToken;
    }

    [MessageContract(WrapperName = "RemoveMetadataConfigurationResponse", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class RemoveMetadataConfigurationResponse { }

    [MessageContract(WrapperName = "RemovePTZConfiguration", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class RemovePTZConfigurationRequest
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] public string ProfileToken;
    }

    [MessageContract(WrapperName = "RemovePTZConfigurationResponse", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class RemovePTZConfigurationResponse { }

    [MessageContract(WrapperName = "GetVideoSources", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class GetVideoSourcesRequest { }

    [MessageContract(WrapperName = "GetVideoSourcesResponse", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class GetVideoSourcesResponse
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] [XmlElement("VideoSources")] public VideoSource[] VideoSources;
    }

    [MessageContract(WrapperName = "GetAudioSources", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class GetAudioSourcesRequest { }

    [MessageContract(WrapperName = "GetAudioSourcesResponse", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class GetAudioSourcesResponse
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] [XmlElement("AudioSources")] public AudioSource[] AudioSources;
    }

    [MessageContract(WrapperName = "GetAudioOutputs", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class GetAudioOutputsRequest { }

    [MessageContract(WrapperName = "GetAudioOutputsResponse", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class GetAudioOutputsResponse
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] [XmlElement("AudioOutputs")] public AudioOutput[] AudioOutputs;
    }

    [MessageContract(WrapperName = "GetVideoSourceConfigurations", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class GetVideoSourceConfigurationsRequest { }

    [MessageContract(WrapperName = "GetVideoSourceConfigurationsResponse", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class GetVideoSourceConfigurationsResponse
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] [XmlElement("Configurations")] public VideoSourceConfiguration[] Configurations;
    }

    [MessageContract(WrapperName = "GetVideoEncoderConfigurations", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class GetVideoEncoderConfigurationsRequest { }

    [MessageContract(WrapperName = "GetVideoEncoderConfigurationsResponse", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class GetVideoEncoderConfigurationsResponse
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] [XmlElement("Configurations")] public VideoEncoderConfiguration[] Configurations;
    }

    [MessageContract(WrapperName = "GetAudioSourceConfigurations", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class GetAudioSourceConfigurationsRequest { }

    [MessageContract(WrapperName = "GetAudioSourceConfigurationsResponse", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class GetAudioSourceConfigurationsResponse
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] [XmlElement("Configurations")] public AudioSourceConfiguration[] Configurations;
    }

    [MessageContract(WrapperName = "GetAudioEncoderConfigurations", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class GetAudioEncoderConfigurationsRequest { }

    [MessageContract(WrapperName = "GetAudioEncoderConfigurationsResponse", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class GetAudioEncoderConfigurationsResponse
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] [XmlElement("Configurations")] public AudioEncoderConfiguration[] Configurations;
    }

    [MessageContract(WrapperName = "GetAudioOutputConfigurations", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class GetAudioOutputConfigurationsRequest { }

    [MessageContract(WrapperName = "GetAudioOutputConfigurationsResponse", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class GetAudioOutputConfigurationsResponse
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] [XmlElement("Configurations")] public AudioOutputConfiguration[] Configurations;
    }

    [MessageContract(WrapperName = "GetAudioDecoderConfigurations", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class GetAudioDecoderConfigurationsRequest { }

    [MessageContract(WrapperName = "GetAudioDecoderConfigurationsResponse", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class GetAudioDecoderConfigurationsResponse
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] [XmlElement("Configurations")] public AudioDecoderConfiguration[] Configurations;
    }

    [MessageContract(WrapperName = "GetMetadataConfigurations", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class GetMetadataConfigurationsRequest { }

    [MessageContract(WrapperName = "GetMetadataConfigurationsResponse", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class GetMetadataConfigurationsResponse
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] [XmlElement("Configurations")] public MetadataConfiguration[] Configurations;
    }

    [MessageContract(WrapperName = "SetVideoSourceConfiguration", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class SetVideoSourceConfigurationRequest
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] public VideoSourceConfiguration Configuration;
        [MessageBodyMember(Namespace = Ns.trt, Order = 1)] public bool ForcePersistence;
    }

    [MessageContract(WrapperName = "SetVideoSourceConfigurationResponse", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class SetVideoSourceConfigurationResponse { }

    [MessageContract(WrapperName = "SetVideoEncoderConfiguration", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class SetVideoEncoderConfigurationRequest
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] public VideoEncoderConfiguration Configuration;
        [MessageBodyMember(Namespace = Ns.trt, Order = 1)] public bool ForcePersistence;
    }

    [MessageContract(WrapperName = "SetVideoEncoderConfigurationResponse", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class SetVideoEncoderConfigurationResponse { }

    [MessageContract(WrapperName = "SetAudioSourceConfiguration", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class SetAudioSourceConfigurationRequest
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] public AudioSourceConfiguration Configuration;
        [MessageBodyMember(Namespace = Ns.trt, Order = 1)] public bool ForcePersistence;
    }

    [MessageContract(WrapperName = "SetAudioSourceConfigurationResponse", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class SetAudioSourceConfigurationResponse { }

    [MessageContract(WrapperName = "SetAudioEncoderConfiguration", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class SetAudioEncoderConfigurationRequest
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] public AudioEncoderConfiguration Configuration;
        [MessageBodyMember(Namespace = Ns.trt, Order = 1)] public bool ForcePersistence;
    }

    [MessageContract(WrapperName = "SetAudioEncoderConfigurationResponse", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class SetAudioEncoderConfigurationResponse { }

    [MessageContract(WrapperName = "SetAudioOutputConfiguration", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class SetAudioOutputConfigurationRequest
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] public AudioOutputConfiguration Configuration;
        [MessageBodyMember(Namespace = Ns.trt, Order = 1)] public bool ForcePersistence;
    }

    [MessageContract(WrapperName = "SetAudioOutputConfigurationResponse", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class SetAudioOutputConfigurationResponse { }

    [MessageContract(WrapperName = "SetAudioDecoderConfiguration", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class SetAudioDecoderConfigurationRequest
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] public AudioDecoderConfiguration Configuration;
        [MessageBodyMember(Namespace = Ns.trt, Order = 1)] public bool ForcePersistence;
    }

    [MessageContract(WrapperName = "SetAudioDecoderConfigurationResponse", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class SetAudioDecoderConfigurationResponse { }

    [MessageContract(WrapperName = "SetMetadataConfiguration", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class SetMetadataConfigurationRequest
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] public MetadataConfiguration Configuration;
        [MessageBodyMember(Namespace = Ns.trt, Order = 1)] public bool ForcePersistence;
    }

    [MessageContract(WrapperName = "SetMetadataConfigurationResponse", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class SetMetadataConfigurationResponse { }

    [MessageContract(WrapperName = "GetVideoSourceConfigurationOptions", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class GetVideoSourceConfigurationOptionsRequest
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] public string ConfigurationToken;
        [MessageBodyMember(Namespace = Ns.trt, Order = 1)] public string ProfileToken;
    }

    [MessageContract(WrapperName = "GetVideoSourceConfigurationOptionsResponse", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class GetVideoSourceConfigurationOptionsResponse
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] public VideoSourceConfigurationOptions Options;
    }

    [MessageContract(WrapperName = "GetVideoEncoderConfigurationOptions", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class GetVideoEncoderConfigurationOptionsRequest
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] public string ConfigurationToken;
        [MessageBodyMember(Namespace = Ns.trt, Order = 1)] public string ProfileToken;
    }

    [MessageContract(WrapperName = "GetVideoEncoderConfigurationOptionsResponse", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class GetVideoEncoderConfigurationOptionsResponse
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] public VideoEncoderConfigurationOptions Options;
    }

    [MessageContract(WrapperName = "GetAudioSourceConfigurationOptions", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class GetAudioSourceConfigurationOptionsRequest
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] public string ConfigurationToken;
        [MessageBodyMember(Namespace = Ns.trt, Order = 1)] public string ProfileToken;
    }

    [MessageContract(WrapperName = "GetAudioSourceConfigurationOptionsResponse", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class GetAudioSourceConfigurationOptionsResponse
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] public AudioSourceConfigurationOptions Options;
    }

    [MessageContract(WrapperName = "GetAudioEncoderConfigurationOptions", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class GetAudioEncoderConfigurationOptionsRequest
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] public string ConfigurationToken;
        [MessageBodyMember(Namespace = Ns.trt, Order = 1)] public string ProfileToken;
    }

    [MessageContract(WrapperName = "GetAudioEncoderConfigurationOptionsResponse", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class GetAudioEncoderConfigurationOptionsResponse
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] public AudioEncoderConfigurationOptions Options;
    }

    [MessageContract(WrapperName = "GetAudioOutputConfigurationOptions", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class GetAudioOutputConfigurationOptionsRequest
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] public string ConfigurationToken;
        [MessageBodyMember(Namespace = Ns.trt, Order = 1)] public string ProfileToken;
    }

    [MessageContract(WrapperName = "GetAudioOutputConfigurationOptionsResponse", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class GetAudioOutputConfigurationOptionsResponse
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] public AudioOutputConfigurationOptions Options;
    }

    [MessageContract(WrapperName = "GetAudioDecoderConfigurationOptions", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class GetAudioDecoderConfigurationOptionsRequest
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] public string ConfigurationToken;
        [MessageBodyMember(Namespace = Ns.trt, Order = 1)] public string ProfileToken;
    }

    [MessageContract(WrapperName = "GetAudioDecoderConfigurationOptionsResponse", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class GetAudioDecoderConfigurationOptionsResponse
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] public AudioDecoderConfigurationOptions Options;
    }

    [MessageContract(WrapperName = "GetMetadataConfigurationOptions", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class GetMetadataConfigurationOptionsRequest
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] public string ConfigurationToken;
        [MessageBodyMember(Namespace = Ns.trt, Order = 1)] public string ProfileToken;
    }

    [MessageContract(WrapperName = "GetMetadataConfigurationOptionsResponse", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class GetMetadataConfigurationOptionsResponse
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] public MetadataConfigurationOptions Options;
    }

    [MessageContract(WrapperName = "GetStreamUri", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class GetStreamUriRequest
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] public StreamSetup StreamSetup;
        [MessageBodyMember(Namespace = Ns.trt, Order = 1)] public string ProfileToken;
    }

    [MessageContract(WrapperName = "GetStreamUriResponse", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class GetStreamUriResponse
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] public MediaUri MediaUri;
    }

    [MessageContract(WrapperName = "GetSnapshotUri", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class GetSnapshotUriRequest
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] public string ProfileToken;
    }

    [MessageContract(WrapperName = "GetSnapshotUriResponse", WrapperNamespace = Ns.trt, IsWrapped = true)]
    public class GetSnapshotUriResponse
    {
        [MessageBodyMember(Namespace = Ns.trt, Order = 0)] public MediaUri MediaUri;
    }
}

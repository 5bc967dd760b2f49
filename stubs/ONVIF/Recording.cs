// Part of the replacement for the ONVIF client library the program was written against,
// written from the program's callers and the public ONVIF specification.
// ONVIF Recording (trc), Search (tse) and Replay (trp) services: contracts, messages and clients.

using System.ServiceModel;
using System.Xml.Serialization;
using ONVIF.ONVIF_Schema;
using ONVIF_WSLIB.ONVIF;

namespace ONVIF.RecordingService
{
    // Every operation repeats XmlSerializerFormat: Mono's WCF does not take it from the interface.
    [ServiceContract(Namespace = Ns.trc)]
    [XmlSerializerFormat(SupportFaults = true)]
    public interface RecordingPort
    {
        /// <summary>
        /// The ONVIF recording service defines many more operations, such as CreateRecording,
        /// GetRecordingConfiguration and GetServiceCapabilities, while this stub's contract
        /// declares only these two.
        /// </summary>
        [OperationContract(Action = Ns.trc + "/GetRecordings", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetRecordingsResponse GetRecordings(GetRecordingsRequest request);

        [OperationContract(Action = Ns.trc + "/GetRecordingJobs", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetRecordingJobsResponse GetRecordingJobs(GetRecordingJobsRequest request);
    }

    public partial class RecordingPortClient : ClientBase<RecordingPort>
    {
        public RecordingPortClient(ONVIFBinding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
            binding.Attach(Endpoint, ClientCredentials);
        }

        public GetRecordingsResponseItem[] GetRecordings() => Channel.GetRecordings(new GetRecordingsRequest()).RecordingItem;
        public GetRecordingJobsResponseItem[] GetRecordingJobs() => Channel.GetRecordingJobs(new GetRecordingJobsRequest()).JobItem;
    }

    [MessageContract(WrapperName = "GetRecordings", WrapperNamespace = Ns.trc, IsWrapped = true)]
    public class GetRecordingsRequest { }

    [MessageContract(WrapperName = "GetRecordingsResponse", WrapperNamespace = Ns.trc, IsWrapped = true)]
    public class GetRecordingsResponse
    {
        [MessageBodyMember(Namespace = Ns.trc, Order = 0)] [XmlElement("RecordingItem")] public GetRecordingsResponseItem[] RecordingItem;
    }

    [MessageContract(WrapperName = "GetRecordingJobs", WrapperNamespace = Ns.trc, IsWrapped = true)]
    public class GetRecordingJobsRequest { }

    [MessageContract(WrapperName = "GetRecordingJobsResponse", WrapperNamespace = Ns.trc, IsWrapped = true)]
    public class GetRecordingJobsResponse
    {
        [MessageBodyMember(Namespace = Ns.trc, Order = 0)] [XmlElement("JobItem")] public GetRecordingJobsResponseItem[] JobItem;
    }
}

namespace ONVIF.SearchService
{
    // Every operation repeats XmlSerializerFormat: Mono's WCF does not take it from the interface.
    [ServiceContract(Namespace = Ns.tse)]
    [XmlSerializerFormat(SupportFaults = true)]
    public interface SearchPort
    {
        /// <summary>
        /// The ONVIF search service also has FindRecordings, GetRecordingInformation and the other
        /// search operations, but only GetRecordingSummary is declared in this stub.
        /// </summary>
        [OperationContract(Action = Ns.tse + "/GetRecordingSummary", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetRecordingSummaryResponse GetRecordingSummary(GetRecordingSummaryRequest request);
    }

    public partial class SearchPortClient : ClientBase<SearchPort>
    {
        public SearchPortClient(ONVIFBinding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
            binding.Attach(Endpoint, ClientCredentials);
        }

        public RecordingSummary GetRecordingSummary() => Channel.GetRecordingSummary(new GetRecordingSummaryRequest()).Summary;
    }

    [MessageContract(WrapperName = "GetRecordingSummary", WrapperNamespace = Ns.tse, IsWrapped = true)]
    public class GetRecordingSummaryRequest { }

    [MessageContract(WrapperName = "GetRecordingSummaryResponse", WrapperNamespace = Ns.tse, IsWrapped = true)]
    public class GetRecordingSummaryResponse
    {
        [MessageBodyMember(Namespace = Ns.tse, Order = 0)] public RecordingSummary Summary;
    }
}

namespace ONVIF.ReplayService
{
    // Every operation repeats XmlSerializerFormat: Mono's WCF does not take it from the interface.
    [ServiceContract(Namespace = Ns.trp)]
    [XmlSerializerFormat(SupportFaults = true)]
    public interface ReplayPort
    {
        /// <summary>
        /// The ONVIF replay service also has GetReplayUri and SetReplayConfiguration, but only
        /// GetReplayConfiguration is declared in this stub.
        /// </summary>
        [OperationContract(Action = Ns.trp + "/GetReplayConfiguration", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetReplayConfigurationResponse GetReplayConfiguration(GetReplayConfigurationRequest request);
    }

    public partial class ReplayPortClient : ClientBase<ReplayPort>
    {
        public ReplayPortClient(ONVIFBinding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
            binding.Attach(Endpoint, ClientCredentials);
        }

        public ReplayConfiguration GetReplayConfiguration() => Channel.GetReplayConfiguration(new GetReplayConfigurationRequest()).Configuration;
    }

    [MessageContract(WrapperName = "GetReplayConfiguration", WrapperNamespace = Ns.trp, IsWrapped = true)]
    public class GetReplayConfigurationRequest { }

    [MessageContract(WrapperName = "GetReplayConfigurationResponse", WrapperNamespace = Ns.trp, IsWrapped = true)]
    public class GetReplayConfigurationResponse
    {
        [MessageBodyMember(Namespace = Ns.trp, Order = 0)] public ReplayConfiguration Configuration;
    }
}

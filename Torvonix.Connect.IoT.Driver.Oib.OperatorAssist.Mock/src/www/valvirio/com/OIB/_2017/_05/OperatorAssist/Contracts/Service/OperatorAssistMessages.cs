// Message contracts of the operator-assist service that no part declared: the request the extension
// sends, and the request/response pairs of IOperatorAssistSource, which the extension hosts.
using System;
using System.ServiceModel;
using www.valvirio.com.OIB._2017._05.OperatorAssist.Contracts.Data;

namespace www.valvirio.com.OIB._2017._05.OperatorAssist.Contracts.Service
{
    /// <summary>
    /// Creates or updates the listed assists and deletes the listed ones.
    /// </summary>
    [MessageContract(WrapperName = "OperatorAssistRequest", WrapperNamespace = "http://www.placement.example/OIB/2017/05/OperatorAssist/Contracts/Message", IsWrapped = true)]
    public class OperatorAssistRequest
    {
        /// <summary>
        /// MsgId and SubscriptionTopic are SOAP headers in the eventing namespace, so they travel
        /// outside the OperatorAssistRequest body wrapper.
        /// </summary>
        [MessageHeader(Namespace = "http://www.placement.example/OIB/2008/05/WS/Eventing/Contracts/Message")]
        public string MsgId;

        [MessageHeader(Namespace = "http://www.placement.example/OIB/2008/05/WS/Eventing/Contracts/Message")]
        public string SubscriptionTopic;

        /// <summary>
        /// Order fixes where each body element sits inside the wrapper, from 0 to 7; renumbering
        /// changes the wire layout the receiver expects.
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.placement.example/OIB/2017/05/OperatorAssist/Contracts/Message", Order = 0)]
        public string SourceId;

        [MessageBodyMember(Namespace = "http://www.placement.example/OIB/2017/05/OperatorAssist/Contracts/Message", Order = 1)]
        public string ServiceName;

        [MessageBodyMember(Namespace = "http://www.placement.example/OIB/2017/05/OperatorAssist/Contracts/Message", Order = 2)]
        public string ServiceVersion;

        [MessageBodyMember(Namespace = "http://www.placement.example/OIB/2017/05/OperatorAssist/Contracts/Message", Order = 3)]
        public string Product;

        [MessageBodyMember(Namespace = "http://www.placement.example/OIB/2017/05/OperatorAssist/Contracts/Message", Order = 4)]
        public string UpdateType;

        [MessageBodyMember(Namespace = "http://www.placement.example/OIB/2017/05/OperatorAssist/Contracts/Message", Order = 5)]
        public DateTime SendTimeStamp;

        /// <summary>
        /// One request can carry both arrays at once: whole assists to create or update here, and
        /// only the identifiers of assists to delete below.
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.placement.example/OIB/2017/05/OperatorAssist/Contracts/Message", Order = 6)]
        public Data.OperatorAssist[] CreateOrUpdateAssists;

        [MessageBodyMember(Namespace = "http://www.placement.example/OIB/2017/05/OperatorAssist/Contracts/Message", Order = 7)]
        public Guid[] DeleteAssistsGuid;
    }

    /// <summary>
    /// With no members, the wrapped reply carries only an empty wrapper element.
    /// </summary>
    [MessageContract(IsWrapped = true)]
    public class SendOperatorAssistResponse
    {
    }

    /// <summary>
    /// No WrapperName is given, so the wrapper element takes the class name, and the connection
    /// check needs no data.
    /// </summary>
    [MessageContract(IsWrapped = true)]
    public class CheckConnectionStateRequest
    {
    }

    [MessageContract(IsWrapped = true)]
    public class CheckConnectionStateResponse
    {
    }

    [MessageContract(IsWrapped = true)]
    public class GetAllOperatorAssistsRequest
    {
    }

    /// <summary>
    /// The assists a source holds.
    /// </summary>
    [MessageContract(IsWrapped = true)]
    public class GetAllOperatorAssistsResponse
    {
        /// <summary>
        /// OperatorAssistSource fills this from the Assist of each value in its handler's
        /// ActiveAssists, so it is an empty array when none are active.
        /// </summary>
        [MessageBodyMember(Order = 0)]
        public Data.OperatorAssist[] OperatorAssists;
    }

    /// <summary>
    /// An assist that the operator has handled.
    /// </summary>
    [MessageContract(IsWrapped = true)]
    public class HandleAssistRequest
    {
        /// <summary>
        /// OperatorAssistSource passes this Guid to ActiveAssists.Remove on its handler.
        /// </summary>
        [MessageBodyMember(Order = 0)]
        public Guid AssistGuid;
    }

    /// <summary>
    /// Sent back after the assist has been removed; it carries no result.
    /// </summary>
    [MessageContract(IsWrapped = true)]
    public class HandleAssistResponse
    {
    }
}

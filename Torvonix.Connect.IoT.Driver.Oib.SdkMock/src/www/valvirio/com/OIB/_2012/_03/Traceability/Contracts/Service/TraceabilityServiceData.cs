// Data contracts of this service that no part declared. Each class holds the members that the
// code calls; the code that uses one of them adds its members here.
using System.Runtime.Serialization;
using System.ServiceModel;

namespace www.valvirio.com.OIB._2012._03.Traceability.Contracts.Service
{
    [DataContract]
    public class TraceabilityFault
    {
        [DataMember]
        public string ExtendedMessage { get; set; }
    }

    // The requests of these two operations are message contracts, so their replies are too.
    [MessageContract]
    public class NewProcessDataResponse
    {
    }

    [MessageContract]
    public class NewTraceabilityDataResponse
    {
    }
}

// Data contracts of this service that no part declared. Each class holds the members that the
// code calls; the code that uses one of them adds its members here.
using System.Runtime.Serialization;

namespace www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data
{
    [DataContract]
    public class TraceabilityData
    {
    }

    [DataContract]
    public class ProcessDataBoardMeasured
    {
    }

    [DataContract]
    public class ProcessDataProductionAborted
    {
    }

    [DataContract]
    public class ProcessDataProductionEnded
    {
    }

    [DataContract]
    public class ProcessDataProductionProgress
    {
    }

    [DataContract]
    public class ProcessDataProductionStarted
    {
    }

    [DataContract]
    public class BoardCheckInRequest
    {
    }

    [DataContract]
    public class BoardCheckInResponse
    {
    }

    [DataContract]
    public class BoardProducedRequest
    {
    }

    [DataContract]
    public class BoardProducedResponse
    {
    }

    [DataContract]
    public class PingRequest
    {
    }

    [DataContract]
    public class PingResponse
    {
    }
}

// Data contracts of this service that no part declared. Each class holds the members that the
// code calls; the code that uses one of them adds its members here.
using System.Runtime.Serialization;

namespace www.valvirio.com.OIB._2011._07.BoardGateKeeper.Contracts.Service
{
    [DataContract]
    public class BoardNotificationFault
    {
    }

    [DataContract]
    public class BoardNotificationServerFault
    {
    }

    [DataContract]
    public class BoardFailedData
    {
    }

    [DataContract]
    public class BoardReleasedData
    {
    }

    [DataContract]
    public class BoardRequestData
    {
    }

    [DataContract]
    public class BoardRequestResult
    {
    }

    [DataContract]
    public class ScannerConnectionChangedData
    {
    }

    [DataContract]
    public class LineConfiguration
    {
    }

    [DataContract]
    public class LineConfigurationRequestData
    {
    }

    [DataContract]
    public class LineConfigurationRequestResult
    {
        [DataMember]
        public LineConfiguration[] LineConfigurations { get; set; }
    }
}

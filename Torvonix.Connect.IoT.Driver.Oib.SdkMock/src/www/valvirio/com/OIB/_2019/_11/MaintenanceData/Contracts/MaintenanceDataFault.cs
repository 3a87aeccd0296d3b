// Data contracts of this service that no part declared. Each class holds the members that the
// code calls; the code that uses one of them adds its members here.
using System.Runtime.Serialization;

namespace www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts
{
    [DataContract]
    public class MaintenanceDataFault
    {
    }
}

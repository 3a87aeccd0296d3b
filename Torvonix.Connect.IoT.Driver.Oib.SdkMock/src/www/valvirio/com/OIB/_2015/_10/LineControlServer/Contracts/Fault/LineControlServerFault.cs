// Data contracts of this service that no part declared. Each class holds the members that the
// code calls; the code that uses one of them adds its members here.
using System.Runtime.Serialization;

namespace www.valvirio.com.OIB._2015._10.LineControlServer.Contracts.Fault
{
    [DataContract]
    public class LineControlServerFault
    {
    }
}

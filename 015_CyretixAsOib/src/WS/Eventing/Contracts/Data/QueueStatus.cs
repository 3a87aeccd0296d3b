/*
 * Queue state that can be sent in WCF data contracts; each member carries EnumMember, so it
 * serializes under its own name.
 */
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/WS/Eventing/Contracts/Data")]
    public enum QueueStatus
    {
        [EnumMember]
        Active,
        [EnumMember]
        Disabled
    }
}

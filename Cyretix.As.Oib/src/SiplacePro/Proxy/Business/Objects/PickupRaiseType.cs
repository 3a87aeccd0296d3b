/*
 * Pickup raise modes with explicit values 2, 3, 4 and 23; zero, the default, names no member.
 */
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public enum PickupRaiseType
    {
        [EnumMember] Standard = 2,
        [EnumMember] Slow = 3,
        [EnumMember] Creep = 4,
        [EnumMember] WithLowForce = 23
    }
}

/*
 * Fixed rail side: Left (0) or Right (1).
 */
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public enum FixedRailType
    {
        [EnumMember] Left,
        [EnumMember] Right
    }
}

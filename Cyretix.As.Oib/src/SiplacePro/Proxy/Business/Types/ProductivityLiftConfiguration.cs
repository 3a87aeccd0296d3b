/*
 * Two lift configurations marked EnumMember for data-contract serialization, numbered from one.
 */
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types {
    public enum ProductivityLiftConfiguration {
        [EnumMember]
        Standard = 1,

        [EnumMember]
        HeightRestricted = 2,
    }
}

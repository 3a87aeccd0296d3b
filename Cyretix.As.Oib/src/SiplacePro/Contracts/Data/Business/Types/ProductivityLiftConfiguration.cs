/*
 * Obsolete two-value lift setting serialized by name. Zero has no member, so an unset value cannot
 * be serialized, and its contract namespace differs from the neighbouring enums'.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    using System;
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;

    [Obsolete]
    [DataContract(Name="ProductivityLiftConfiguration", Namespace="http://www.siplace.com/OIB/SiplacePro/Contracts/Data/Business/Types/")]
    public enum ProductivityLiftConfiguration
    {
        [EnumMember]
        Standard = 1,
        [EnumMember]
        HeightRestricted = 2
    }
}

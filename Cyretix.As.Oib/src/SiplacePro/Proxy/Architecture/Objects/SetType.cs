/*
 * Set filter carried over the data contract; Undefined, value 0, is the default for unset fields.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    using System.Runtime.Serialization;

    /// <summary>
    /// With DataContract on the enum, only members marked EnumMember serialize, so a new member
    /// needs the attribute too.
    /// </summary>
    [DataContract(Name = "SetType", Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/")]
    public enum SetType
    {
        [EnumMember] Undefined,
        [EnumMember] Intersection,
        [EnumMember] Grouped,
        [EnumMember] SequenceGrouped
    }
}

/*
 * Set filter modes passed as setFilter to the rule set queries. Each member carries EnumMember so
 * the data contract serializer accepts it.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects {
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// Name and Namespace fix the data contract identity, so they must match what the server
    /// serializes.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="SetType", Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Obj" +
        "ects/")]
    public enum SetType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Intersection,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Grouped,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SequenceGrouped,
    }
}

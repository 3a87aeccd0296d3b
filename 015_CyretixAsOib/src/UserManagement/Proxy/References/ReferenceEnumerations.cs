namespace Cyretix.As.Oib.UserManagement.Proxy.References
{
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;

    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name = "ClaimScopeType", Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
    internal enum ClaimScopeType
    {
        [EnumMember]
        Account = 0,

        [EnumMember]
        Role = 1,

        [EnumMember]
        Credential = 2,
    }

    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name = "ClaimValueType", Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
    internal enum ClaimValueType
    {
        [EnumMember]
        String = 0,

        [EnumMember]
        Double = 1,

        [EnumMember]
        Bool = 2,

        [EnumMember]
        AllowedValue = 3,
    }
}

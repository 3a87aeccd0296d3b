namespace Cyretix.As.Oib.UserManagement.Proxy.References {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClaimScopeType", Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Data")]
    public enum ClaimScopeType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Account = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Role = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Credential = 2,
    }
}

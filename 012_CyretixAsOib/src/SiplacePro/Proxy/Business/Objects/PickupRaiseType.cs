namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System.Runtime.Serialization;
    
    
    /// <remarks/>
    public enum PickupRaiseType {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Standard = 2,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Slow = 3,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Creep,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WithLowForce = 23,
    }
}

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types {
    
    
    /// <remarks/>
    [System.FlagsAttribute()]
    public enum AccessRights {
        
        /// <remarks/>
        Undefined = 0,
        
        /// <remarks/>
        Create = 1,
        
        /// <remarks/>
        Read = 2,
        
        /// <remarks/>
        Modify = 4,
        
        /// <remarks/>
        Delete = 8,
        
        /// <remarks/>
        Execute = 16,
        
        /// <remarks/>
        Rename = 32,
        
        /// <remarks/>
        Move = 64,
    }
}

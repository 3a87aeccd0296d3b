namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects {
    
    
    /// <remarks/>
    public enum AccessMethod {
        
        /// <remarks/>
        ObjectUnavailable,
        
        /// <remarks/>
        ObjectCreated,
        
        /// <remarks/>
        ObjectLoaded,
    }
}

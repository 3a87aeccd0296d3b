namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects {
    
    
    /// <remarks/>
    public enum RevisionState {
        
        /// <remarks/>
        Undefined,
        
        /// <remarks/>
        Development,
        
        /// <remarks/>
        InProcess,
        
        /// <remarks/>
        Released,
        
        /// <remarks/>
        Obsolete,
    }
}

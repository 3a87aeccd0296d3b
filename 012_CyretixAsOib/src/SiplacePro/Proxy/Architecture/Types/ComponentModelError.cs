namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types {
    
    
    /// <remarks/>
    public enum ComponentModelError {
        
        /// <remarks/>
        InvalidParameter,
        
        /// <remarks/>
        NotImplemented,
        
        /// <remarks/>
        StringLength,
        
        /// <remarks/>
        Range,
        
        /// <remarks/>
        RangeMin,
        
        /// <remarks/>
        RangeMax,
        
        /// <remarks/>
        DatabaseError,
        
        /// <remarks/>
        ReadOnlyAccess,
    }
}

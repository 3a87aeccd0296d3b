namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types {
    
    
    /// <remarks/>
    public enum XmlValidation {
        
        /// <remarks/>
        Valid,
        
        /// <remarks/>
        ValidSecurity,
        
        /// <remarks/>
        InvalidSchema,
        
        /// <remarks/>
        InvalidVersion,
        
        /// <remarks/>
        InvalidModelVersion,
        
        /// <remarks/>
        UnsupportedTypeObjects,
    }
}

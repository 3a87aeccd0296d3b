namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types {
    
    
    /// <remarks/>
    public enum ComponentShapeToleranceOptions {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        Rectangular,
        
        /// <remarks/>
        Circular,
    }
}

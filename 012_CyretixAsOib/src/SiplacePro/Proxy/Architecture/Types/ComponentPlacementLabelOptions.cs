namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types {
    
    
    /// <remarks/>
    public enum ComponentPlacementLabelOptions {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        ReferenceDesignator,
        
        /// <remarks/>
        ComponentIdentity,
        
        /// <remarks/>
        ComponentShapeIdentity,
    }
}

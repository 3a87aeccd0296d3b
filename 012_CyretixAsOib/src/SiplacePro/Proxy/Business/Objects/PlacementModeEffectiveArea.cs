namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    
    
    /// <remarks/>
    public enum PlacementModeEffectiveArea {
        
        /// <remarks/>
        Front,
        
        /// <remarks/>
        Back,
        
        /// <remarks/>
        Machine,
    }
}

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    
    
    /// <remarks/>
    public enum SpeciesType {
        
        /// <remarks/>
        Undefined,
        
        /// <remarks/>
        Component,
        
        /// <remarks/>
        CoplanarityModule,
        
        /// <remarks/>
        FlipChip,
        
        /// <remarks/>
        ComponentSensor,
        
        /// <remarks/>
        Pcb,
    }
}

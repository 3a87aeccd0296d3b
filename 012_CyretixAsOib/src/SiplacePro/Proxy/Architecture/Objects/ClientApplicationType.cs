namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects {
    
    
    /// <remarks/>
    public enum ClientApplicationType {
        
        /// <remarks/>
        UserInterface,
        
        /// <remarks/>
        WebService,
        
        /// <remarks/>
        Service,
        
        /// <remarks/>
        Console,
        
        /// <remarks/>
        ManualProcessing,
    }
}

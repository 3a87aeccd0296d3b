namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects {
    
    
    /// <remarks/>
    public enum KernelFlag {
        
        /// <remarks/>
        Undefined,
        
        /// <remarks/>
        Silent,
    }
}

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects {
    
    
    /// <remarks/>
    public enum KernelState {
        
        /// <remarks/>
        Undefined,
        
        /// <remarks/>
        Idle,
        
        /// <remarks/>
        ReadInput,
        
        /// <remarks/>
        Analyzing,
        
        /// <remarks/>
        Optimizing,
        
        /// <remarks/>
        Optimizing2,
        
        /// <remarks/>
        Optimizing3,
        
        /// <remarks/>
        Optimizing4,
        
        /// <remarks/>
        Optimizing5,
        
        /// <remarks/>
        Optimizing6,
        
        /// <remarks/>
        Optimizing7,
        
        /// <remarks/>
        Optimizing8,
        
        /// <remarks/>
        Optimizing9,
        
        /// <remarks/>
        Complete,
        
        /// <remarks/>
        WriteOutput,
    }
}

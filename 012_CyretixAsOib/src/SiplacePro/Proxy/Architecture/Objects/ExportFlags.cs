namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects {
    
    
    /// <remarks/>
    [System.Flags()]
    public enum ExportFlags {
        
        /// <remarks/>
        None = 0,
        
        /// <remarks/>
        WithoutOptResults = 1,
        
        /// <remarks/>
        Security = 2,
    }
}

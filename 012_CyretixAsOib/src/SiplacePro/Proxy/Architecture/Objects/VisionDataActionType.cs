namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects {
    
    
    /// <remarks/>
    public enum VisionDataActionType {
        
        /// <remarks/>
        Undefined = 0,
        
        /// <remarks/>
        Overwrite,
        
        /// <remarks/>
        Save,
        
        /// <remarks/>
        Remove = 4,
        
        /// <remarks/>
        KeepVisionDataManager = 8,
    }
}

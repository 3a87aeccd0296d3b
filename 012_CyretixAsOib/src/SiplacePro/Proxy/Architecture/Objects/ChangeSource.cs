namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects {
    
    
    /// <remarks/>
    public enum ChangeSource {
        
        /// <remarks/>
        Object,
        
        /// <remarks/>
        Identity,
        
        /// <remarks/>
        Folder,
    }
}

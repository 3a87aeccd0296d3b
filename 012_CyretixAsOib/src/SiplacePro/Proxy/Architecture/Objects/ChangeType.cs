namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects {
    
    
    /// <remarks/>
    public enum ChangeType {
        
        /// <remarks/>
        Object,
        
        /// <remarks/>
        Folder,
        
        /// <remarks/>
        ObjectSecurity,
        
        /// <remarks/>
        FolderSecurity,
    }
}

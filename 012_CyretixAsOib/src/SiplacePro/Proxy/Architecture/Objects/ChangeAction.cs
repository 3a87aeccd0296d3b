namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects {
    
    
    /// <remarks/>
    public enum ChangeAction {
        
        /// <remarks/>
        New,
        
        /// <remarks/>
        Update,
        
        /// <remarks/>
        Delete,
    }
}

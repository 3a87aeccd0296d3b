namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types {
    
    
    /// <remarks/>
    public enum ObjectPersistState {
        
        /// <remarks/>
        Persistable,
        
        /// <remarks/>
        TemporaryNonPersistable,
    }
}

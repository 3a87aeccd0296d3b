namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects {
    
    
    /// <remarks/>
    public enum BulkTransactionType {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        CadWizard,
        
        /// <remarks/>
        LineComputerImport,
        
        /// <remarks/>
        Optimization,
        
        /// <remarks/>
        GerberData,
    }
}

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    
    
    /// <remarks/>
    public enum UnitsEnum {
        
        /// <remarks/>
        Inch,
        
        /// <remarks/>
        Mil,
        
        /// <remarks/>
        MM,
    }
}

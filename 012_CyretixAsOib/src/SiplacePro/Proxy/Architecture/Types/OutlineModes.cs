namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types {
    
    
    /// <remarks/>
    public enum OutlineModes {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        Point,
        
        /// <remarks/>
        Rectangle,
        
        /// <remarks/>
        Polygon,
        
        /// <remarks/>
        RectangleBallGridArray,
        
        /// <remarks/>
        BoxZoom,
        
        /// <remarks/>
        Resizing,
        
        /// <remarks/>
        RepeatRectangle,
    }
}

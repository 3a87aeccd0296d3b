namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects {
    
    
    /// <remarks/>
    public enum ServerSetting {
        
        /// <remarks/>
        Security,
        
        /// <remarks/>
        MSMQ,
        
        /// <remarks/>
        VisionDataManager,
        
        /// <remarks/>
        WorkgroupLogon,
        
        /// <remarks/>
        SupportXSeries,
        
        /// <remarks/>
        DefaultFeederInventory,
        
        /// <remarks/>
        DefaultTrayOffsetX,
        
        /// <remarks/>
        DefaultTrayOffsetY,
        
        /// <remarks/>
        ConcurrentDBAccess,
        
        /// <remarks/>
        MaxRecipesOptimized,
        
        /// <remarks/>
        ComponentShapeDensityValue,
        
        /// <remarks/>
        GetObjectsInUseCacheWaitTime,
        
        /// <remarks/>
        MaxXMLFileSize,
        
        /// <remarks/>
        IsBrightnessClassEditable,
        
        /// <remarks/>
        UseAutoLock,
        
        /// <remarks/>
        AutoLockTimeout,
        
        /// <remarks/>
        DefaultOptRestrictions,
        
        /// <remarks/>
        IsWLFOEnabled,
        
        /// <remarks/>
        IsSProgrammingEnabled,
        
        /// <remarks/>
        PlatformTwoSupport,
        
        /// <remarks/>
        ExtendedOidValueRange,
    }
}

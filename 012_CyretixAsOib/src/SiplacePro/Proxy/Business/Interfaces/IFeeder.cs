namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces {
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    
    
    /// <summary>
    /// Members shared by all feeder kinds; the specific interfaces redeclare them with their
    /// default values.
    /// </summary>
    public interface IFeeder : IObject {
        
        /// <summary>
        /// current start track
        /// </summary>
        int StartTrack { get; set; }
        /// <summary>
        /// Whether the feeder is fixed in place.
        /// </summary>
        bool Fixed { get; set; }
        double OffsetX { get; set; }
        double OffsetY { get; set; }
        double OffsetZ { get; set; }
        FeederSpecies Species { get; }
        Table TableOwner { get; }
        
        /// <summary>
        /// Returns the offsets of the component in the feeder['s reserve].
        /// </summary>
        /// <param name="pdX">The x-axis offset of the component.</param>
        /// <param name="pdY">The y-axis offset of the component.</param>
        /// <param name="pdZ">The z-axis offset of the component.</param>
        void GetOffset(out double pdX, out double pdY, out double pdZ);
        
        /// <summary>
        /// Sets all three offsets together; this matches GetOffset.
        /// </summary>
        void SetOffset(double dX, double dY, double dZ);
        
        /// <summary>
        /// Sets all reserves to be fixed.
        /// </summary>
        void SetAllFixed();
        
        /// <summary>
        /// Replaces the feeder's present feeder type by another one (pFeederType parameter).
        /// In the following cases this won't work:
        ///	 - The feeder type is assigned to another device.
        ///  - The current feeder is part of a runtime recipe or table setup.
        /// </summary>
        /// <param name="pFeederType">pointer to IFeederType.</param>
        void PutFeederType(IFeederType pFeederType);
        
        /// <summary>
        /// Copies the components of the source feeder. Does not change the name, OID or any other parameters of the target feeder.
        /// </summary>
        /// <param name="sourceFeeder"></param>
        void CopyComponents(IFeeder sourceFeeder);
        
        /// <summary>
        /// Obsolete int OID; use the long form where values may exceed the int range.
        /// </summary>
        [System.Obsolete("Please use the new OID_Long property instead.")]
        int OID { get; }
        
        /// <summary>
        /// Has both a setter and a get-method, GetFeederType.
        /// </summary>
        IFeederType IFeederType { get; set; }
        
        /// <summary>
        /// Returns the feeder's present feeder type by {QueryInterface}
        /// </summary>
        IFeederType GetFeederType();
    }
}

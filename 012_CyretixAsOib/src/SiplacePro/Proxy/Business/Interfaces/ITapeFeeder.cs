namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces {
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using System.ComponentModel;
    
    
    /// <summary>
    /// Tape feeder; Species defaults to Tape.
    /// </summary>
    public interface ITapeFeeder : IFeeder, IObject {
        
        /// <summary>
        /// current start track
        /// </summary>
        [DefaultValue(0)]
        int StartTrack { get; set; }
        
        /// <summary>
        /// Defaults to false, so reserves are not fixed.
        /// </summary>
        [DefaultValue(false)]
        bool Fixed { get; set; }
        
        /// <summary>
        /// Offsets default to 0.
        /// </summary>
        [DefaultValue(0)]
        double OffsetX { get; set; }
        
        [DefaultValue(0)]
        double OffsetY { get; set; }
        
        [DefaultValue(0)]
        double OffsetZ { get; set; }
        
        /// <summary>
        /// Species is fixed for this kind of feeder.
        /// </summary>
        [DefaultValue(FeederSpecies.Tape)]
        FeederSpecies Species { get; }
        
        /// <summary>
        /// Specifies the feeder type, for example the identity of a supported feeder model.
        /// </summary>
        TapeFeederType Type { get; set; }
        
        /// <summary>
        /// Returns the offsets of the component in the feeder['s reserve].
        /// </summary>
        /// <param name="pdX">The x-axis offset of the component.</param>
        /// <param name="pdY">The y-axis offset of the component.</param>
        /// <param name="pdZ">The z-axis offset of the component.</param>
        void GetOffset(out double pdX, out double pdY, out double pdZ);
        
        /// <summary>
        /// Sets the X, Y and Z offsets in one call.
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
        /// Counterpart of SetAllFixed.
        /// </summary>
        void SetAllUnFixed();
        
        /// <summary>
        /// Copies the components of the source feeder. Does not change the name, OID or any other parameters of the target feeder.
        /// </summary>
        /// <param name="sourceFeeder"></param>
        void CopyComponents(IFeeder sourceFeeder);
        
        /// <summary>
        /// Merges the p_nDivision reserve (and all directly following reserves) together into
        // the newly created TapeReserve.
        /// </summary>
        /// <param name="nDivision">division to query</param>
        TapeReserve TapeReserveFromDivision(int nDivision);
    }
}

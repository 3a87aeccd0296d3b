namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces {
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using System.ComponentModel;
    
    
    /// <summary>
    /// A matrix tray feeder addresses trays by tower and level.
    /// </summary>
    public interface IMatrixTrayFeeder : IFeeder, IObject {
        
        /// <summary>
        /// Gets the acceleration factor of the Z axis driving the feeder.
        /// </summary>
        [DefaultValue(0)]
        double AccelerationZ { get; set; }
        
        /// <summary>
        /// Gets the acceleration factor of the Y axis driving the feeder.
        /// </summary>
        [DefaultValue(0)]
        double AccelerationY { get; set; }
        
        /// <summary>
        /// current start track
        /// </summary>
        [DefaultValue(0)]
        int StartTrack { get; set; }
        
        /// <summary>
        /// Defaults shown here apply only to this interface's declarations.
        /// </summary>
        [DefaultValue(false)]
        bool Fixed { get; set; }
        
        [DefaultValue(0)]
        double OffsetX { get; set; }
        
        [DefaultValue(0)]
        double OffsetY { get; set; }
        
        [DefaultValue(0)]
        double OffsetZ { get; set; }
        
        /// <summary>
        /// Species defaults to MatrixTray.
        /// </summary>
        [DefaultValue(FeederSpecies.MatrixTray)]
        FeederSpecies Species { get; }
        
        /// <summary>
        /// Specifies the feeder type, for example the identity of a supported feeder model.
        /// </summary>
        MatrixTrayFeederType TrayFeederType { get; set; }
        
        /// <summary>
        /// Both Type and TrayFeederType hold a MatrixTrayFeederType.
        /// </summary>
        MatrixTrayFeederType Type { get; set; }
        
        /// <summary>
        /// Adds a new tray or object carrier to a matrix tray feeder.
        /// </summary>
        /// <param name="pReserve">The tray reserve to be added.</param>
        /// <param name="lTower">The column where to add the tray reserve (numbered from left to right).</param>
        /// <param name="lLevel">The level where to add the tray reserve (numbered from front to back).</param>
        /// <param name="bFitReserve">Indicates the way of adding the tray reserve.
        /// <par>
        /// If <see langword="true"/>, the tray reserve will be added as a top reserve if needed at the front to back and/or left to right position.
        /// A TrayReserveType is not fitted to its FeederType, which results in FEEDER_INVALID_RESERVE.
        /// </par>
        /// <par>
        /// If <see langword="false"/>, the feeder type will be adapted to the tray size to be added at front to back and/or left to right position.
        /// </par>
        /// </param>
        /// <returns><see langword="true"/> if the tray has been added successfully, otherwise <see langword="false"/>.</returns>
        bool AddTrayReserve(TrayReserve pReserve, int lTower, int lLevel, bool bFitReserve);
        
        /// <summary>
        /// This method removes a reserve from a feeder.
        /// </summary>
        /// <param name="pReserve">The tray reserve to be removed. This must belong to the feeder on which this method is called.</param>
        /// <returns></returns>
        bool RemoveTrayReserve(TrayReserve pReserve);
        
        /// <summary>
        /// This method removes a tray reserve out of a matrix tray feeder.
        /// </summary>
        /// <param name="lTower">Specifies the tower.</param>
        /// <param name="lIndex">Specifies the tray reserve to be removed.</param>
        /// <param name="lLevel">Specifies the level.</param>
        /// <returns></returns>
        bool RemoveTrayReserveFromLevelIndex(int lTower, int lIndex, int lLevel);
        
        /// <summary>
        /// This method places a component to a tray reserve.
        /// </summary>
        /// <param name="lTower">Specifies the tower.</param>
        /// <param name="lLevel">Specifies the level.</param>
        /// <param name="pReserve">The reserve for assigning, the component must not previously be assigned.</param>
        /// <param name="pComponent">The component to be assigned.</param>
        /// <returns></returns>
        bool AssignComponent(int lTower, int lLevel, TrayReserve pReserve, Component pComponent);
        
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
        /// Copies the components of the source feeder. Does not change the name, OID or any other parameters of the target feeder.
        /// </summary>
        /// <param name="sourceFeeder"></param>
        void CopyComponents(IFeeder sourceFeeder);
        
        /// <summary>
        /// Moves a tray within the given tower.
        /// </summary>
        bool MoveTrayToLevel(TrayReserve trayReserve, int nTower, int nToLevel);
        
        /// <summary>
        /// Returns the level of the carrier type in the given tower.
        /// </summary>
        int GetLevel(CarrierType carrierType, int nTower);
        
        /// <summary>
        /// Returns the level of the carrier in the given tower.
        /// </summary>
        int GetLevel(Carrier carrier, int nTower);
        
        /// <summary>
        /// Adds a tray by reserve type rather than by reserve instance, at a tower and level.
        /// </summary>
        bool AddTrayReserve(TrayReserveType trayReserveType, int nTower, int nLevel, bool bFitReserve);
    }
}

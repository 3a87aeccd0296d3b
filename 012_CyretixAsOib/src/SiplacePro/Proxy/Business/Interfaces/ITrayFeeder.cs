namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces {
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using System.ComponentModel;
    
    
    /// <summary>
    /// Tray feeder; its trays are addressed by level only, with no tower.
    /// </summary>
    public interface ITrayFeeder : IFeeder, IObject {
        
        /// <summary>
        /// current start track
        /// </summary>
        [DefaultValue(0)]
        int StartTrack { get; set; }
        
        /// <summary>
        /// Defaults to false, so the feeder is not fixed.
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
        /// Species defaults to Tray.
        /// </summary>
        [DefaultValue(FeederSpecies.Tray)]
        FeederSpecies Species { get; }
        
        /// <summary>
        /// Specifies the feeder type, for example the identity of a supported feeder model.
        /// </summary>
        TrayFeederType TrayFeederType { get; set; }
        
        /// <summary>
        /// Both Type and TrayFeederType hold a TrayFeederType.
        /// </summary>
        TrayFeederType Type { get; set; }
        
        /// <summary>
        /// Adds a new tray or object carrier to a tray feeder.
        /// </summary>
        /// <param name="pReserve">The tray reserve to be added.</param>
        /// <param name="lLevel">The level where to add the tray reserve (numbered from front to back).</param>
        /// <param name="bFitReserve">Indicates the way of adding the tray reserve.
        /// <par>
        /// If <see langword="true"/>, the tray reserve will be added as a top reserve if needed at the front to back position.
        /// </par>
        /// <par>
        /// If <see langword="false"/>, the feeder type will be adapted to the tray size to be added at front to back position.
        /// </par>
        /// </param>
        /// <returns><see langword="true"/> if the tray has been added successfully, otherwise <see langword="false"/>.</returns>
        bool AddTrayReserve(TrayReserve pReserve, int lLevel, bool bFitReserve);
        
        /// <summary>
        /// This method removes a reserve from a feeder.
        /// </summary>
        /// <param name="pReserve">The tray reserve to be removed. This must belong to the feeder on which this method is called.</param>
        /// <returns></returns>
        bool RemoveTrayReserve(TrayReserve pReserve);
        
        /// <summary>
        /// This method removes a tray reserve out of a trayfeeder.
        /// </summary>
        /// <param name="lIndex">Specifies the tray reserve to be removed.</param>
        /// <param name="lLevel">Specifies the level.</param>
        /// <returns></returns>
        bool RemoveTrayReserveFromLevelIndex(int lIndex, int lLevel);
        
        /// <summary>
        /// This method places a component to a tray reserve.
        /// </summary>
        /// <param name="lLevel">Specifies the level.</param>
        /// <param name="pReserve">The reserve for assigning, the component must not previously be assigned.</param>
        /// <param name="pComponent">The component to be assigned.</param>
        /// <returns></returns>
        bool AssignComponent(int lLevel, TrayReserve pReserve, Component pComponent);
        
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
        /// Returns the level of the given carrier type.
        /// </summary>
        int GetLevel(CarrierType carrierType);
        
        /// <summary>
        /// Returns the level of the given carrier.
        /// </summary>
        int GetLevel(Carrier carrier);
        
        /// <summary>
        /// This method changes the level of a tray reserve on a tray feeder or deletes the tray reserve when level &lt; 0.
        /// </summary>
        /// <param name="trayReserve">Specifies the tray reserve to be moved. This must belong to the feeder on which this method is called.</param>
        /// <param name="nToLevel">New Level of the specified tray reserve to be moved. If nToLevel &lt; 0 the reserve is removed.</param>
        bool MoveTrayToLevel(TrayReserve trayReserve, int nToLevel);
        
        /// <summary>
        /// Adds a tray by reserve type at a level; bFitReserve works as it does in the reserve
        /// overload.
        /// </summary>
        bool AddTrayReserve(TrayReserveType trayReserveType, int nLevel, bool bFitReserve);
    }
}

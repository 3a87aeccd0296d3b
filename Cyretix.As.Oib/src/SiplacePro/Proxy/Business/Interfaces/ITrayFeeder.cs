/*
 * Defines the single-tower tray feeder contract, in which reserves are addressed by level only. It
 * mirrors IMatrixTrayFeeder without the tower argument and without the acceleration settings.
 * Trays are added, moved, removed and given components per level, and the IFeeder members are
 * redeclared with DefaultValue metadata.
 */
using System;
using System.ComponentModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces
{
    public interface ITrayFeeder
        : IFeeder
    {
        [DefaultValue(0)]
        int StartTrack{get;set;}		

        [DefaultValue(false)]
        bool Fixed{get;set;}

        [DefaultValue(0.0)]
        double OffsetX{get;set;}
        [DefaultValue(0.0)]
        double OffsetY{get;set;}
        [DefaultValue(0.0)]
        double OffsetZ{get;set;}

        [DefaultValue(FeederSpecies.Tray)]
        new FeederSpecies Species{get;}

        /// <summary>
        /// Two properties of the same TrayFeederType type; the code does not show whether they are
        /// linked.
        /// </summary>
        TrayFeederType TrayFeederType{get;set;}

        TrayFeederType Type{get;set;}

        /// <summary>
        /// Places an existing reserve on a level, with bFitReserve passed through; it returns a
        /// bool result.
        /// </summary>
        bool AddTrayReserve(TrayReserve pReserve, int lLevel, bool bFitReserve);

        /// <summary>
        /// Overload that takes a TrayReserveType instead of a reserve object.
        /// </summary>
        bool AddTrayReserve(TrayReserveType trayReserveType, int nLevel, bool bFitReserve);
        /// <summary>
        /// Assigns a component to a reserve on the given level.
        /// </summary>
        bool AssignComponent(int lLevel, TrayReserve pReserve, Objects.Component pComponent);
        new void CopyComponents(IFeeder sourceFeeder);

        /// <summary>
        /// Returns the level for a carrier type; the overload below takes a Carrier object instead.
        /// </summary>
        int GetLevel(
            CarrierType carrierType);

        int GetLevel(
            Carrier carrier);
       
        new void GetOffset(out double pdX, out double pdY, out double pdZ);

        /// <summary>
        /// Moves a reserve to another level and returns a bool result.
        /// </summary>
        bool MoveTrayToLevel(TrayReserve trayReserve, int nToLevel);
        new void PutFeederType(IFeederType pFeederType);
        bool RemoveTrayReserve(TrayReserve pReserve);
        /// <summary>
        /// Arguments are ordered index, then level, which matches the matrix form once its tower
        /// argument is dropped.
        /// </summary>
        bool RemoveTrayReserveFromLevelIndex(int lIndex, int lLevel);
        new void SetAllFixed();
        new void SetOffset(double dX, double dY, double dZ);
    }
}

/*
 * Defines the tray feeder contract with a tower dimension. Reserves are addressed by tower and
 * level, and trays are added, moved, removed and given components at those positions. It adds Z
 * and Y acceleration settings, and it redeclares the IFeeder members with DefaultValue metadata.
 */
using System.ComponentModel;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces
{
    using Architecture.Interfaces;
    using Business.Objects;
    using Types;

    public interface IMatrixTrayFeeder
        : IFeeder
    {
        /// <summary>
        /// Acceleration settings; the DefaultValue attribute only documents 0 and does not set it.
        /// </summary>
        [DefaultValue(0)]
        double AccelerationZ{get;set;}
        [DefaultValue(0)]
        double AccelerationY{get;set;}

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

        [DefaultValue(FeederSpecies.MatrixTray)]
        new FeederSpecies Species{get;}

        /// <summary>
        /// Two properties of the same MatrixTrayFeederType type; the code does not show whether
        /// they are linked.
        /// </summary>
        MatrixTrayFeederType TrayFeederType{get;set;}

        MatrixTrayFeederType Type{get;set;}

        /// <summary>
        /// Places an existing TrayReserve at a tower and level, with bFitReserve passed through; it
        /// returns a bool result.
        /// </summary>
        bool AddTrayReserve(TrayReserve pReserve, int lTower, int lLevel, bool bFitReserve);

        /// <summary>
        /// Overload that takes a reserve type instead of a reserve object, at the same tower and
        /// level.
        /// </summary>
        bool AddTrayReserve(TrayReserveType trayReserveType, int nTower, int nLevel, bool bFitReserve);
        /// <summary>
        /// Assigns a component to a reserve at the given tower and level.
        /// </summary>
        bool AssignComponent(int lTower, int lLevel, TrayReserve pReserve, Objects.Component pComponent);
        new void CopyComponents(IFeeder sourceFeeder);

        /// <summary>
        /// Returns the level for a carrier type within the given tower.
        /// </summary>
        int GetLevel(
            CarrierType carrierType,
            int nTower);

        /// <summary>
        /// Overload that resolves the level from a Carrier object instead of its type.
        /// </summary>
        int GetLevel(
            Carrier carrier,
            int nTower);
       
        new void GetOffset(out double pdX, out double pdY, out double pdZ);

        /// <summary>
        /// Moves a reserve to another level within the named tower; it returns a bool result.
        /// </summary>
        bool MoveTrayToLevel(TrayReserve trayReserve, int nTower, int nToLevel);
        new void PutFeederType(IFeederType pFeederType);
        /// <summary>
        /// Removes a reserve given the object itself.
        /// </summary>
        bool RemoveTrayReserve(TrayReserve pReserve);
        /// <summary>
        /// Removes by position; the arguments are ordered tower, index, level, so the index comes
        /// before the level.
        /// </summary>
        bool RemoveTrayReserveFromLevelIndex(int lTower, int lIndex, int lLevel);
        new void SetAllFixed();
        new void SetOffset(double dX, double dY, double dZ);
    }
}

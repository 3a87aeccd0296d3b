/*
 * Defines a read-only feeder type description. Through IRestrictionObjectBase it also carries the
 * int OID and OID_Long. Geometry is offered both as per-axis properties and as out-parameter
 * triples, so callers can fetch X, Y and Z in one call. ToReserveType converts the type to its
 * reserve-type view, and IReserveType.ToFeederType goes the other way.
 */
using System;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using System.Drawing;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces
{
    public interface IFeederType : IRestrictionObjectBase
    {
		FeederSpecies Species {get;}
		bool IsCustomObject{get;}		
	    FeederSubclass Subclass{get;}
	    Int32 Code{get;}
	    Int32 TrackStep{get;}
        Int32 TrackCount { get; }
        Double OffsetHole1Hole2X {get;}
        Double OffsetHole1Hole2Y {get;}
        /// <summary>
        /// Out-parameter form of OffsetHole1Hole2X and OffsetHole1Hole2Y, which returns both in one
        /// call.
        /// </summary>
        void GetOffsetHole1Hole2(out Double pdX, out Double pdY);
        Double SizeY {get;}
        Double SizeZ {get;}
        Double SizeX {get;}
        Double OffsetZeroPointX {get;}
        Double OffsetZeroPointY {get;}
        Double OffsetZeroPointZ {get;}
        /// <summary>
        /// Returns the X, Y and Z zero-point offsets together, matching the three OffsetZeroPoint
        /// properties.
        /// </summary>
        void GetOffsetZeroPoint(out Double pdX, out Double pdY, out Double pdZ);
        /// <summary>
        /// Out-parameter triple of SizeX, SizeY and SizeZ.
        /// </summary>
        void GetSize(out Double pdX, out Double pdY, out Double pdZ);
        Boolean HasTrackStep {get;}
        Color Color {get;}
        Boolean Supports0201 {get;}
        Int32 FeederGroup {get;}
        DeviceSpecies DeviceSpecies {get;}
        FeederGeneration FeederGeneration {get;}
        Double StaticCollisionBorderZ {get;}
        Boolean AllowSetupByOptimizer {get;}
        Boolean Supports01005{get;}
        Int32 BlockedTracksRight {get;}
        Boolean Supports03015 {get;}
        /// <summary>
        /// Gives the reserve-type counterpart of this feeder type.
        /// </summary>
        IReserveType ToReserveType();
    }
}

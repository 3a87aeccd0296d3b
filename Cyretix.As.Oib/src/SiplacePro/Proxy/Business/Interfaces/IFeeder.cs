/*
 * Defines the base feeder contract, which the tape, tray, linear and matrix tray feeder interfaces
 * all extend. Offsets can be read and written per axis or as a triple, and the feeder type through
 * a property or a get and put method pair. Species, owner table and OID are read-only.
 */
using System;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces
{
    public interface IFeeder : IObject
	{
		int StartTrack{get;set;}

		bool Fixed{get;set;}

		double OffsetX{get;set;}
		double OffsetY{get;set;}
		double OffsetZ{get;set;}

		FeederSpecies Species{get;}

		Table TableOwner{get;} 

		/// <summary>
		/// The int OID is obsolete, so using it only raises a compile-time warning.
		/// </summary>
		[Obsolete("Please use the new OID_Long property instead.")]
		int OID { get; }

		IFeederType IFeederType{get;set;}
		
		void CopyComponents( IFeeder sourceFeeder);
		IFeederType GetFeederType();
		/// <summary>
		/// Returns all three offsets in one call through out parameters, covering the same values
		/// as OffsetX, OffsetY and OffsetZ.
		/// </summary>
		void GetOffset(out Double pdX, out Double pdY, out Double pdZ);
		void PutFeederType(IFeederType pFeederType);
		/// <summary>
		/// Marks the feeder's reserves as fixed; only ITapeFeeder declares the reverse,
		/// SetAllUnFixed.
		/// </summary>
		void SetAllFixed();
		void SetOffset(Double dX, Double dY, Double dZ);
    }
}

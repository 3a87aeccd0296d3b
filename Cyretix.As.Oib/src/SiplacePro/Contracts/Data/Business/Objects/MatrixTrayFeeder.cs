/*
 * Describes a tray feeder as a partial data contract implementing IFeeder, with two carrier lists,
 * two acceleration values, a feeder type code and a type value exposed under two names. The
 * obsolete int Type forwards to Type_Long, so both names read and write one stored value.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
/// <summary>
/// Defines the instance of a MatrixTrayFeeder (MTF).
/// </summary>
[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name = "MatrixTrayFeeder")]
public partial class MatrixTrayFeeder : IFeeder
{

	[DataMember]
	public List<Carrier> Tower1Carriers { get; set; }

	[DataMember]
	public double AccelerationZ { get; set; }

	[DataMember]
	public double AccelerationY { get; set; }

	[DataMember]
	public List<Carrier> Tower2Carriers { get; set; }

	[DataMember]
	public int TrayFeederType { get; set; }

	[Obsolete("Please use the new Type_Long property instead.")]
	[DataMember]
	public int Type
	{
		// This is a narrowing cast, and outside a checked context it keeps only the low 32 bits.
		// For example, Type_Long = 4294967297 reads back as 1.
		get
		{
			return (int)this.Type_Long;
		}
		set
		{
			this.Type_Long = value;
		}
	}

	/// <summary>
	/// This is serialized after Type, which has no Order. When a stream holds both, this value is
	/// read last and wins.
	/// </summary>
	[DataMember(Order = 26)]
	public long Type_Long{ get; set; }

	public override string ToString()
	{
		StringBuilder returnSB = new StringBuilder();
		try
		{
			returnSB.AppendFormatSafe("{0}, ", base.ToString());
			returnSB.AppendFormatSafe("Tower1Carriers: {0}, ", this.Tower1Carriers.Log());
			returnSB.AppendFormatSafe("AccelerationZ: {0}, ", this.AccelerationZ);
			returnSB.AppendFormatSafe("AccelerationY: {0}, ", this.AccelerationY);
			returnSB.AppendFormatSafe("Tower2Carriers: {0}, ", this.Tower2Carriers.Log());
			returnSB.AppendFormatSafe("MultipleTraysPerLevel: {0}, ", this.MultipleTraysPerLevel);
			returnSB.AppendFormatSafe("TrayFeederType: {0}, ", this.TrayFeederType);
			returnSB.AppendFormatSafe("Type_Long: {0}, ", this.Type_Long);
		}
		catch { }
		return returnSB.ToString();
	}
}
}

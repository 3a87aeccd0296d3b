/*
 * Describes a tray feeder type as a flat data contract implementing IFeederType: fiducials, two
 * lists of carrier types, counts, times, accelerations, velocities, distances and offsets, many of
 * them repeated in a second set whose names end in 2. No member derives from another; all are
 * plain auto properties filled by the serializer or a caller. ToString logs them, mostly in
 * declaration order, after the base text.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
/// <summary>
/// Defines the instance of a MatrixTrayFeederType.
/// </summary>
[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name = "MatrixTrayFeederType")]
public class MatrixTrayFeederType : IFeederType
{

	/// <summary>
	/// List members stay null after deserialization when the stream omits them, since these auto
	/// properties have no initializer. ToString passes each list through Log() rather than
	/// formatting it directly.
	/// </summary>
	[DataMember]
	public List<Fiducial> Fiducials { get; set; }

	/// <summary>
	/// Count and time members here are int, while distances, accelerations and velocities are
	/// double, so the whole-number members carry no fractional part across the contract.
	/// </summary>
	[DataMember]
	public int MaxCarriersCount { get; set; }

	[DataMember]
	public int MaxCarriersPerBoxCount { get; set; }

	[DataMember]
	public int ChangeTimeOneCarrier { get; set; }

	[DataMember]
	public int TowerCount { get; set; }

	[DataMember]
	public double DefaultYAcceleration { get; set; }

	[DataMember]
	public double DefaultZAcceleration { get; set; }

	[DataMember]
	public double DistanceCarrierToCarrier { get; set; }

	[DataMember]
	public double UsableCarrierHeadRoom { get; set; }

	[DataMember]
	public List<CarrierType> Tower1CarrierTypes { get; set; }

	[DataMember]
	public List<CarrierType> Tower2CarrierTypes { get; set; }

	[DataMember]
	public double CarrierOffsetX1 { get; set; }

	[DataMember]
	public double CarrierOffsetY1 { get; set; }

	[DataMember]
	public double CarrierOffsetZ1 { get; set; }

	[DataMember]
	public double CarrierOffsetX2 { get; set; }

	[DataMember]
	public double CarrierOffsetY2 { get; set; }

	[DataMember]
	public double CarrierOffsetZ2 { get; set; }

	[DataMember]
	public double DefaultYAcceleration2 { get; set; }

	[DataMember]
	public double DefaultZAcceleration2 { get; set; }

	[DataMember]
	public double DistanceCarrierToCarrier2 { get; set; }

	[DataMember]
	public double UsableCarrierHeadRoom2 { get; set; }

	[DataMember]
	public int ChangeTimeOneCarrier2 { get; set; }

	[DataMember]
	public int MaxCarriersCount2 { get; set; }

	[DataMember]
	public int MaxCarriersPerBoxCount2 { get; set; }

	[DataMember]
	public double VelocityY { get; set; }

	[DataMember]
	public double VelocityZ { get; set; }

	[DataMember]
	public bool SupportsIdenticalTowerSetup{ get; set; }

	[DataMember]
	public double VelocityY2 { get; set; }

	[DataMember]
	public double VelocityZ2 { get; set; }

	[DataMember]
	public double CarrierTravelDistanceY { get; set; }

	[DataMember]
	public double CarrierTravelDistanceY2 { get; set; }

	/// <summary>
	/// This is marked Obsolete without a message or error flag, so using it compiles with only a
	/// warning. It is still a DataMember and is still serialized, but nothing in this class ties it
	/// to BaseTypeID_Int, and ToString leaves it out.
	/// </summary>
	[DataMember]
	[Obsolete]
	public ResourceIDs BaseTypeID { get; set; }

	/// <summary>
	/// Order 9 places this after all unordered members and before BaseTypeID_Int (Order 16) in the
	/// serialized form.
	/// </summary>
	[DataMember(Order=9)]
	public double MaxComponentAndTrayHeight{ get; set; }

	/// <summary>
	/// Holds the base type as a plain int. As the only Order 16 member, it is written last.
	/// </summary>
	[DataMember(Order=16)]
	public int BaseTypeID_Int{ get; set; }

	/// <summary>
	/// Appends the base text, then each member with a trailing separator. BaseTypeID_Int is logged
	/// before MaxComponentAndTrayHeight, the reverse of their serialized order, and the obsolete
	/// BaseTypeID is skipped. The empty catch returns whatever was appended before any exception,
	/// so a failure partway drops only the later members.
	/// </summary>
	public override string ToString()
	{
		StringBuilder returnSB = new StringBuilder();
		try
		{
			returnSB.AppendFormatSafe("{0}, ", base.ToString());
			returnSB.AppendFormatSafe("Fiducials: {0}, ", this.Fiducials.Log());
			returnSB.AppendFormatSafe("MaxCarriersCount: {0}, ", this.MaxCarriersCount);
			returnSB.AppendFormatSafe("MaxCarriersPerBoxCount: {0}, ", this.MaxCarriersPerBoxCount);
			returnSB.AppendFormatSafe("ChangeTimeOneCarrier: {0}, ", this.ChangeTimeOneCarrier);
			returnSB.AppendFormatSafe("TowerCount: {0}, ", this.TowerCount);
			returnSB.AppendFormatSafe("DefaultYAcceleration: {0}, ", this.DefaultYAcceleration);
			returnSB.AppendFormatSafe("DefaultZAcceleration: {0}, ", this.DefaultZAcceleration);
			returnSB.AppendFormatSafe("DistanceCarrierToCarrier: {0}, ", this.DistanceCarrierToCarrier);
			returnSB.AppendFormatSafe("UsableCarrierHeadRoom: {0}, ", this.UsableCarrierHeadRoom);
			returnSB.AppendFormatSafe("Tower1CarrierTypes: {0}, ", this.Tower1CarrierTypes.Log());
			returnSB.AppendFormatSafe("Tower2CarrierTypes: {0}, ", this.Tower2CarrierTypes.Log());
			returnSB.AppendFormatSafe("CarrierOffsetX1: {0}, ", this.CarrierOffsetX1);
			returnSB.AppendFormatSafe("CarrierOffsetY1: {0}, ", this.CarrierOffsetY1);
			returnSB.AppendFormatSafe("CarrierOffsetZ1: {0}, ", this.CarrierOffsetZ1);
			returnSB.AppendFormatSafe("CarrierOffsetX2: {0}, ", this.CarrierOffsetX2);
			returnSB.AppendFormatSafe("CarrierOffsetY2: {0}, ", this.CarrierOffsetY2);
			returnSB.AppendFormatSafe("CarrierOffsetZ2: {0}, ", this.CarrierOffsetZ2);
			returnSB.AppendFormatSafe("DefaultYAcceleration2: {0}, ", this.DefaultYAcceleration2);
			returnSB.AppendFormatSafe("DefaultZAcceleration2: {0}, ", this.DefaultZAcceleration2);
			returnSB.AppendFormatSafe("DistanceCarrierToCarrier2: {0}, ", this.DistanceCarrierToCarrier2);
			returnSB.AppendFormatSafe("UsableCarrierHeadRoom2: {0}, ", this.UsableCarrierHeadRoom2);
			returnSB.AppendFormatSafe("ChangeTimeOneCarrier2: {0}, ", this.ChangeTimeOneCarrier2);
			returnSB.AppendFormatSafe("MaxCarriersCount2: {0}, ", this.MaxCarriersCount2);
			returnSB.AppendFormatSafe("MaxCarriersPerBoxCount2: {0}, ", this.MaxCarriersPerBoxCount2);
			returnSB.AppendFormatSafe("VelocityY: {0}, ", this.VelocityY);
			returnSB.AppendFormatSafe("VelocityZ: {0}, ", this.VelocityZ);
			returnSB.AppendFormatSafe("SupportsIdenticalTowerSetup: {0}, ", this.SupportsIdenticalTowerSetup);
			returnSB.AppendFormatSafe("VelocityY2: {0}, ", this.VelocityY2);
			returnSB.AppendFormatSafe("VelocityZ2: {0}, ", this.VelocityZ2);
			returnSB.AppendFormatSafe("CarrierTravelDistanceY: {0}, ", this.CarrierTravelDistanceY);
			returnSB.AppendFormatSafe("CarrierTravelDistanceY2: {0}, ", this.CarrierTravelDistanceY2);
			returnSB.AppendFormatSafe("BaseTypeID_Int: {0}, ", this.BaseTypeID_Int);
			returnSB.AppendFormatSafe("MaxComponentAndTrayHeight: {0}, ", this.MaxComponentAndTrayHeight);
		}
		catch { }
		return returnSB.ToString();
	}
}
}

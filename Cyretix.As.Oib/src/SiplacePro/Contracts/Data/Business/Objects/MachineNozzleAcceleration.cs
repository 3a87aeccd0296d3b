/*
 * Holds a set of nozzle acceleration switches, a nested NozzleAcceleration object and orientation
 * values as a data contract, and logs every member in declaration order after the base class text.
 * Members marked with Order 24 or 26 follow all unordered members in the serialized form.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
/// <summary>
/// Defines the instance of a MachineNozzleAcceleration.
/// </summary>
[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name = "MachineNozzleAcceleration")]
public class MachineNozzleAcceleration : NonServerObjectBase
{

	[DataMember]
	public bool UseMaxX { get; set; }

	[DataMember]
	public bool UseMaxY { get; set; }

	[DataMember]
	public bool UseMaxZUp { get; set; }

	[DataMember]
	public bool UseMaxZDown { get; set; }

	[DataMember]
	public bool UseMaxDP { get; set; }

	[DataMember]
	public bool UseMaxStar { get; set; }

	[DataMember]
	public NozzleAcceleration NozzleAcceleration { get; set; }

	/// <summary>
	/// Order 24 is shared with UseForElectricalMeasuring. Within one Order value the serializer
	/// sorts members by name, so UseForElectricalMeasuring is written before this one despite the
	/// declaration order.
	/// </summary>
	[DataMember(Order = 24)]
	public bool UseForPlacement { get; set; }

	[DataMember(Order = 24)]
	public bool UseForElectricalMeasuring { get; set; }

	/// <summary>
	/// The four Order 26 members are written last, sorted by name: FreeNozzleOrientation,
	/// SpecificNozzleOrientationAngle, UseFreeNozzleAcceleration, UseSpecificNozzleOrientation.
	/// </summary>
	[DataMember(Order = 26)]
	public bool UseFreeNozzleAcceleration { get; set; }

	[DataMember(Order = 26)]
	public double FreeNozzleOrientation { get; set; }

	[DataMember(Order = 26)]
	public bool UseSpecificNozzleOrientation { get; set; }

	[DataMember(Order = 26)]
	public double SpecificNozzleOrientationAngle { get; set; }

	public override string ToString()
	{
		StringBuilder returnSB = new StringBuilder();
		try
		{
			returnSB.AppendFormatSafe("{0}, ", base.ToString());
			returnSB.AppendFormatSafe("UseMaxX: {0}, ", this.UseMaxX);
			returnSB.AppendFormatSafe("UseMaxY: {0}, ", this.UseMaxY);
			returnSB.AppendFormatSafe("UseMaxZUp: {0}, ", this.UseMaxZUp);
			returnSB.AppendFormatSafe("UseMaxZDown: {0}, ", this.UseMaxZDown);
			returnSB.AppendFormatSafe("UseMaxDP: {0}, ", this.UseMaxDP);
			returnSB.AppendFormatSafe("UseMaxStar: {0}, ", this.UseMaxStar);
			// The nested object is passed whole as the format argument, so its text depends on how
			// AppendFormatSafe renders it.
			returnSB.AppendFormatSafe("NozzleAcceleration: {0}, ", this.NozzleAcceleration);
			returnSB.AppendFormatSafe("UseForPlacement: {0}, ", this.UseForPlacement);
			returnSB.AppendFormatSafe("UseForElectricalMeasuring: {0}, ", this.UseForElectricalMeasuring);
			returnSB.AppendFormatSafe("UseFreeNozzleAcceleration: {0}, ", this.UseFreeNozzleAcceleration);
			returnSB.AppendFormatSafe("FreeNozzleOrientation: {0}, ", this.FreeNozzleOrientation);
			returnSB.AppendFormatSafe("UseSpecificNozzleOrientation: {0}, ", this.UseSpecificNozzleOrientation);
			returnSB.AppendFormatSafe("SpecificNozzleOrientationAngle: {0}, ", this.SpecificNozzleOrientationAngle);
		}
		catch { }
		return returnSB.ToString();
	}
}
}

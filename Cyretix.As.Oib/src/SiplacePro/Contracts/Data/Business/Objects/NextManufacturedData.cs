/*
 * Groups two production schedule data objects and one job data object into one data contract. Each
 * nested type extends NonServerObjectBase and formats its own members in the same ToString
 * pattern, down through recipes to board arrays.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
/// <summary>
/// Defines the instance of a NextManufacturedData.
/// </summary>
[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name = "NextManufacturedData")]
public class NextManufacturedData : NonServerObjectBase
{

	[DataMember]
	public NextManufacturedProductionScheduleData NextManufacturedProdScheduleData { get; set; }

	[DataMember]
	public NextManufacturedProductionScheduleData NextManufacturedProdScheduleData2 { get; set; }

	[DataMember]
	public NextManufacturedJobData NextManufacturedJobData { get; set; }

	public override string ToString()
	{
		StringBuilder returnSB = new StringBuilder();
		try
		{
			returnSB.AppendFormatSafe("{0}, ", base.ToString());
			// Nested objects are passed as objects, not strings, so their text depends on how
			// AppendFormatSafe renders each one.
			returnSB.AppendFormatSafe("NextManufacturedProdScheduleData: {0}, ", this.NextManufacturedProdScheduleData);
			returnSB.AppendFormatSafe("NextManufacturedProdScheduleData2: {0}, ", this.NextManufacturedProdScheduleData2);
			returnSB.AppendFormatSafe("NextManufacturedJobData: {0}, ", this.NextManufacturedJobData);
		}
		catch { }
		return returnSB.ToString();
	}
}
}

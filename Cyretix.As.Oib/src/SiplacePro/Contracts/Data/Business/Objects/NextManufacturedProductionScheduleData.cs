/*
 * Pairs a production schedule display path with a list of NextManufacturedRecipeDataPS entries.
 * NextManufacturedData holds two of these alongside one job data object.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
/// <summary>
/// Defines the instance of a NextManufacturedProductionScheduleData.
/// </summary>
[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name = "NextManufacturedProductionScheduleData")]
public class NextManufacturedProductionScheduleData : NonServerObjectBase
{

	[DataMember]
	public string ProductionScheduleDisplayPath { get; set; }

	[DataMember]
	public List<NextManufacturedRecipeDataPS> NextManufacturedRecipes { get; set; }

	public override string ToString()
	{
		StringBuilder returnSB = new StringBuilder();
		try
		{
			returnSB.AppendFormatSafe("{0}, ", base.ToString());
			returnSB.AppendFormatSafe("ProductionScheduleDisplayPath: {0}, ", this.ProductionScheduleDisplayPath);
			// As in the job data, the list is rendered through Log(). If that throws, the empty
			// catch returns only the base text and path appended before it.
			returnSB.AppendFormatSafe("NextManufacturedRecipes: {0}, ", this.NextManufacturedRecipes.Log());
		}
		catch { }
		return returnSB.ToString();
	}
}
}

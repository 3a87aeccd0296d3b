/*
 * Describes one recipe entry of a job: recipe and setup display paths, an int selection reason and
 * two lists of NextManufacturedBoardArrayData. It sits in the list held by
 * NextManufacturedJobData, and each board array entry in turn logs its own path and side.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
/// <summary>
/// Defines the instance of a NextManufacturedRecipeDataJob.
/// </summary>
[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name = "NextManufacturedRecipeDataJob")]
public class NextManufacturedRecipeDataJob : NonServerObjectBase
{

	[DataMember]
	public string RecipeDisplayPath { get; set; }

	/// <summary>
	/// This is an int code rather than an enum, and its values are not interpreted anywhere in this
	/// class.
	/// </summary>
	[DataMember]
	public int ReasonForRecipeSelection { get; set; }

	[DataMember]
	public string SetupDisplayPath { get; set; }

	[DataMember]
	public List<NextManufacturedBoardArrayData> BoardArray { get; set; }

	[DataMember]
	public List<NextManufacturedBoardArrayData> Board2Array { get; set; }

	public override string ToString()
	{
		StringBuilder returnSB = new StringBuilder();
		try
		{
			returnSB.AppendFormatSafe("{0}, ", base.ToString());
			returnSB.AppendFormatSafe("RecipeDisplayPath: {0}, ", this.RecipeDisplayPath);
			returnSB.AppendFormatSafe("ReasonForRecipeSelection: {0}, ", this.ReasonForRecipeSelection);
			returnSB.AppendFormatSafe("SetupDisplayPath: {0}, ", this.SetupDisplayPath);
			// Both board lists go through Log(). An exception in the first skips Board2Array, and
			// the empty catch returns the text built so far.
			returnSB.AppendFormatSafe("BoardArray: {0}, ", this.BoardArray.Log());
			returnSB.AppendFormatSafe("Board2Array: {0}, ", this.Board2Array.Log());
		}
		catch { }
		return returnSB.ToString();
	}
}
}

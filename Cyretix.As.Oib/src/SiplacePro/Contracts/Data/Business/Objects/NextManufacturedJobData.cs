/*
 * Pairs a job display path with a list of NextManufacturedRecipeDataJob entries as a data
 * contract, and logs both after the base text.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
/// <summary>
/// Defines the instance of a NextManufacturedJobData.
/// </summary>
[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name = "NextManufacturedJobData")]
public class NextManufacturedJobData : NonServerObjectBase
{

	[DataMember]
	public string JobDisplayPath { get; set; }

	[DataMember]
	public List<NextManufacturedRecipeDataJob> NextManufacturedJobDataCol { get; set; }

	public override string ToString()
	{
		StringBuilder returnSB = new StringBuilder();
		try
		{
			returnSB.AppendFormatSafe("{0}, ", base.ToString());
			returnSB.AppendFormatSafe("JobDisplayPath: {0}, ", this.JobDisplayPath);
			// The list goes through the Log() extension rather than straight into the format. Any
			// exception here is swallowed by the empty catch, leaving the path text already
			// appended.
			returnSB.AppendFormatSafe("NextManufacturedJobDataCol: {0}, ", this.NextManufacturedJobDataCol.Log());
		}
		catch { }
		return returnSB.ToString();
	}
}
}

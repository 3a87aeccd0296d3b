/*
 * A data-contract object that adds one serialized value, Type_Long, to the non-server base object
 * and renders both as readable text, base text first.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContract(Name = "ConveyorSupportToolSetup", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class ConveyorSupportToolSetup : Architecture.BaseClasses.NonServerObjectBase
	{
		/// <summary>
		/// Holds the Type_Long property of the entity Conveyor Support Tool Setup.		/// </summary>
		[DataMember] public long Type_Long { get; set; }

		public override String ToString()
		{
			StringBuilder sb = new StringBuilder();
			// Any exception while appending is swallowed, so the text built before the failure is
			// still returned rather than thrown.
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("{0}: {1}, ", "Type_Long",Type_Long);
				
			}
			catch
			{
			}
			return sb.ToString();
		}
	}
}

/*
 * Holds two boolean flags named for applicator kinds as a serializable contract. ToString prints
 * both after the base text. Each flag is false until set.
 */
using System.Runtime.Serialization;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name="AvailableApplicators")]
	public class AvailableApplicators
		: NonServerObjectBase
	{
		
		[DataMember()]
		public bool ProFlowClassic { get; set; }
		
		[DataMember()]
		public bool ProFlowATx { get; set; }

		/// <summary>
		/// ToString of AvailableApplicators
		/// </summary>
		public override string ToString()
		{
			var sbout = new System.Text.StringBuilder();

			// Any exception while appending is swallowed, leaving a partial string.
			try
			{
				sbout.AppendFormatSafe("{0}, ", base.ToString());
				sbout.AppendFormatSafe("ProFlowClassic: {0}, ", ProFlowClassic);
				sbout.AppendFormatSafe("ProFlowATx: {0}, ", ProFlowATx);
			}
			catch { }
			
			return sbout.ToString();
		}
	}
}

/*
 * Carries a wafer id together with its wafer map text as a serializable request, and formats both
 * strings for logging.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
	public class UpdateWaferMapRequest
	{
		[DataMember]
		public string WaferId { get; set; }
		[DataMember]
		public string WaferMap { get; set; }

		public override string ToString()
		{
			var sb = new StringBuilder();
			// Both values go through Log before formatting; an exception from either one is
			// swallowed and leaves only the text already appended.
			try
			{
				sb.AppendFormatSafe("WaferId: '{0}', ", WaferId.Log());
				sb.AppendFormatSafe("WaferMap: '{0}', ", WaferMap.Log());
			}
			catch
			{ }
			return sb.ToString();
		}
	}
}

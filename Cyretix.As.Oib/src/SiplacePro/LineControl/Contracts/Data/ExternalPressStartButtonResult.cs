/*
 * Returns the outcome of an external start-button press as an integer error code, which ToString
 * prints in quotes for logging.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;


namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data
{
	[DataContract(Namespace = Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Constants.NamespaceUriData)]
	public class ExternalPressStartButtonResult
	{
		[DataMember]
		public Int32 ErrorCode { get; set; }

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			try
			{
				sb.AppendFormatSafe("ErrorCode: '{0}',", ErrorCode);
			}
			catch
			{
			}
			return sb.ToString();
		}
	}
}

/*
 * Wraps one optimizer message as a data contract: a type, a numeric code, the text and its
 * parameter strings.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data
{
	[DataContract(Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Optimizer/Contracts/Data")]
	public class OptimizerMessage
	{
		[DataMember] public string MessageType { get; set; }

		[DataMember] public int MessageCode { get; set; }

		[DataMember] public string Message { get; set; }

		[DataMember] public List<string> Parameters { get; set; } = new List<string>();

		/// <summary>
		/// Writes only the type, a colon and the message text, with no space between them.
		/// MessageCode and Parameters are left out of the result.
		/// </summary>
		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder();

			try
			{
				stringBuilder.AppendFormatSafe("{0}:", MessageType);

				stringBuilder.AppendFormatSafe("{0}", Message);
			}
			catch
			{
			}

			return stringBuilder.ToString();
		}
	}
}

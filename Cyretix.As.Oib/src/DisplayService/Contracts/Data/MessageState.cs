/*
 * Pairs one Message with the per-viewer delivery results collected for it. The result list starts
 * empty, and ToString logs the message and each entry, returning whatever text was built before
 * any formatting error.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.DisplayService.Contracts.Data
{
	[DataContract(Name = "MessageState", Namespace = "http://www.siplace.com/OIB/2012/05/DisplayService/Contracts/Data")]
	public class MessageState
	{
		[DataMember]
		public Message Message;

		[DataMember]
		public List<MessageDeliveryDetails> DeliveryDetails = new List<MessageDeliveryDetails>();

		public MessageState(Message msg)
		{
			Message = msg;
		}

		public override string ToString()
		{
			var sb = new System.Text.StringBuilder();
			try
			{
				sb.AppendFormatSafe("Message: {0}, ", Message);
				sb.AppendFormatSafe("DeliveryDetails: {0}, ", DeliveryDetails.Log());
			}
			catch { }

			return sb.ToString();
		}
	}
}

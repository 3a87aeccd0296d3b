/*
 * Carries the reply to a send-message request: the resulting message plus a list of delivery
 * details, with ToString giving a log summary.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.DisplayService.Contracts.Data;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    [MessageContract(WrapperNamespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
    public class SendMessageResponse
    {
	    [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
		public Message Message;

	    /// <summary>
	    /// Starts as an empty list, while Message stays null until assigned.
	    /// </summary>
	    [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
		public List<MessageDeliveryDetails> DeliveryDetails = new List<MessageDeliveryDetails>();


		#region override ToString

		public override string ToString()
		{
			var sb = new StringBuilder();
			// Formatting errors are swallowed and whatever was appended so far is returned.
			try
			{
				sb.AppendFormatSafe("Message: {0}, ", Message);
				sb.AppendFormatSafe("DeliveryDetails: {0}, ", DeliveryDetails.Log());
			}
			catch{}
			return sb.ToString();
		}
		#endregion ToString
    }
}

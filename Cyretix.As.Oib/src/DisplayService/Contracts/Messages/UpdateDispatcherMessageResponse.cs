/*
 * Reply to a dispatcher update, returning the message and per-viewer delivery details.
 */
using System.Collections.Generic;
using System.Text;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.DisplayService.Contracts.Data;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    [MessageContract(WrapperNamespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
    public class UpdateDispatcherMessageResponse
    {
        /// <summary>
        /// Not initialized, so it stays null until assigned.
        /// </summary>
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public Message Message;
        /// <summary>
        /// Starts as an empty list, so a new reply has no delivery details rather than null.
        /// </summary>
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public List<MessageDeliveryDetails> DeliveryDetails = new List<MessageDeliveryDetails>();
        public UpdateDispatcherMessageResponse() { }

        public override string ToString()
        {
            StringBuilder objResultString = new StringBuilder();
            try
            {
                objResultString.AppendFormatSafe("Message: '{0}',", this.Message);
                // A failure while logging the details is swallowed, keeping only the Message part.
                objResultString.AppendFormatSafe("DeliveryDetails: '{0}',", this.DeliveryDetails.Log());
            }
            catch { }
            return objResultString.ToString();
        }
    }
}

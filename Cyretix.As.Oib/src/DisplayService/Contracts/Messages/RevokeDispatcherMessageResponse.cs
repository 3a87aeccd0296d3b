/*
 * Carries a message and its per-viewer delivery details in one reply body, and turns both into one
 * line of text for logs.
 */
using System.Collections.Generic;
using System.Text;
using System.ServiceModel;
using Cyretix.As.Oib.DisplayService.Contracts.Data;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    /// <summary>
    /// Reply to a revoke, with delivery details per viewer.
    /// </summary>
    [MessageContract(WrapperNamespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
    public class RevokeDispatcherMessageResponse
    {
        /// <summary>
        /// No initializer, so Message stays null until the sender or deserialization sets it.
        /// </summary>
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public Message Message;
        /// <summary>
        /// Starts as an empty list rather than null, so ToString can call Log() on it without a
        /// check.
        /// </summary>
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public List<MessageDeliveryDetails> DeliveryDetails = new List<MessageDeliveryDetails>();
        public RevokeDispatcherMessageResponse() { }

        public override string ToString()
        {
            StringBuilder objResultString = new StringBuilder();
            // Any exception ends formatting quietly; whatever was appended before it is still
            // returned.
            try
            {
                objResultString.AppendFormatSafe("Message: '{0}',", this.Message);
                // As in the update reply, a null list would stop formatting after the message.
                objResultString.AppendFormatSafe("DeliveryDetails: '{0}',", this.DeliveryDetails.Log());

            }
            catch { }
            return objResultString.ToString();
        }
    }
}

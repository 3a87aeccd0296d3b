/*
 * Asks the dispatcher to send or update a message for a list of viewers; both body members start
 * as empty objects.
 */
using System.Text;
using System.Collections.Generic;
using System.ServiceModel;
using Cyretix.As.Oib.DisplayService.Contracts.Data;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    [MessageContract(WrapperNamespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
    public class UpdateDispatcherMessageRequest
    {
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public Message Message = new Message();
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public List<ViewerRegistration> Viewers = new List<ViewerRegistration>();
        public UpdateDispatcherMessageRequest() { }

        public override string ToString()
        {
            StringBuilder objResultString = new StringBuilder();
            try
            {
                // The message and viewer list are appended in order; a failure keeps only the
                // earlier part.
                objResultString.AppendFormatSafe("Message: '{0}', ", this.Message);
                objResultString.AppendFormatSafe(" Viewers: '{0}',", this.Viewers.Log());
            }
            catch { }
            return objResultString.ToString();
        }
    }
}

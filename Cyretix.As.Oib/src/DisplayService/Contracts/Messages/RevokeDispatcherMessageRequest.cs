/*
 * Asks the dispatcher to withdraw one message from a list of viewers. The message is named only by
 * its GUID string, which is neither parsed nor validated here.
 */
using System.Collections.Generic;
using System.Text;
using System.ServiceModel;
using Cyretix.As.Oib.DisplayService.Contracts.Data;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    [MessageContract(WrapperNamespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
    public class RevokeDispatcherMessageRequest
    {
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public string MessageGuid;
        /// <summary>
        /// Starts empty, so a new request has zero viewers until some are added.
        /// </summary>
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public List<ViewerRegistration> Viewers = new List<ViewerRegistration>();
        public RevokeDispatcherMessageRequest() { }

        public override string ToString()
        {
            StringBuilder objResultString = new StringBuilder();
            try
            {
                // Exceptions while formatting are swallowed by the bare catch, keeping any part
                // already appended.
                objResultString.AppendFormatSafe(" Message: '{0}',", this.MessageGuid);
                objResultString.AppendFormatSafe(" Viewers: '{0}',", this.Viewers.Log());

            }
            catch { }
            return objResultString.ToString();
        }

    }
}

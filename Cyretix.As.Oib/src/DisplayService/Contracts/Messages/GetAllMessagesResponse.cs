/*
 * Reply listing the messages returned for a viewer; ToString renders the list through the Log
 * extension.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ServiceModel;
using Cyretix.As.Oib.DisplayService.Contracts.Data;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    [MessageContract(WrapperNamespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
    public class GetAllMessagesResponse
    {
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public List<Message> Messages;

        /// <summary>
        /// The constructor creates an empty list, so a new response holds zero messages rather than
        /// null.
        /// </summary>
        public GetAllMessagesResponse()
        {
            this.Messages = new List<Message>();
        }

        public override string ToString()
        {
            StringBuilder objResultString = new StringBuilder();
            try
            {
                // Any exception during logging is swallowed, leaving an empty string.
                objResultString.AppendFormatSafe("Messages: '{0}'", this.Messages.Log());

            }
            catch(Exception)
            {
            }
            return objResultString.ToString();
        }
    }
}

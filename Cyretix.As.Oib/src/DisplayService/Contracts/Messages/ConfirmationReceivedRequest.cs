/*
 * Message contract reporting a viewer's answer to a message, carrying the answer, the original
 * message, the viewer's registration and flags saying whether the message and this viewer were
 * deleted. ToString lists all six body members for troubleshooting.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.DisplayService.Contracts.Data;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    [MessageContract(WrapperNamespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
    public class ConfirmationReceivedRequest
    {
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public Answer Answer;
        /// <summary>
        /// Starts as an empty Message, so OriginalMessage is non-null on a freshly constructed
        /// request until replaced.
        /// </summary>
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public Message OriginalMessage = new Message();
        /// <summary>
        /// Flag for the deletion of the message itself, kept apart from ThisViewerDeleted, which
        /// concerns only the answering viewer.
        /// </summary>
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public Boolean MessageDeleted;

        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public ViewerRegistration Viewer;

        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public Boolean ThisViewerDeleted;

        /// <summary>
        /// Order = 1 places SubAnswer after every member with the default order, which WCF
        /// serializes first in alphabetical order.
        /// </summary>
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage, Order = 1)]
        public SubAnswer SubAnswer;
        public ConfirmationReceivedRequest() { }

        public override string ToString()
        {
            StringBuilder objResultString = new StringBuilder();
            // Appends members in a fixed sequence; if one throws, the earlier parts remain and the
            // rest are skipped.
            try
            {
                objResultString.AppendFormatSafe(" Answer: '{0}',", this.Answer);
                objResultString.AppendFormatSafe(" Viewer: '{0}',", this.Viewer);
                objResultString.AppendFormatSafe(" OriginalMessage: '{0}',", this.OriginalMessage);
                objResultString.AppendFormatSafe(" MessageDeleted: {0}, ", MessageDeleted);
                objResultString.AppendFormatSafe(" ThisViewerDeleted: {0}, ", ThisViewerDeleted);
                objResultString.AppendFormatSafe(" SubAnswer: {0}, ", SubAnswer);
            }
            catch(Exception) { }
            return objResultString.ToString();
        }
    }
}

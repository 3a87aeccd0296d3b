/*
 * Asks for all messages of one viewer, identified by a GUID string, and records whether the viewer
 * itself made the call. The Guid property parses that string locally and is not part of the
 * message body.
 */
using System;
using System.Text;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    [MessageContract(WrapperNamespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
    public class GetAllMessagesRequest
    {
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public string ViewerGuid;
        /// <summary>
        /// Order = 1 puts CalledByViewer after ViewerGuid in the body; it stays false unless set.
        /// </summary>
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage, Order = 1)]
        public Boolean CalledByViewer;
        
        public GetAllMessagesRequest() { }

        public GetAllMessagesRequest(string guid) 
        {
          this.ViewerGuid = guid;
        }

        /// <summary>
        /// Parses ViewerGuid on every read; null, "" or an unparsable value all yield Guid.Empty,
        /// so an empty result can mean missing or malformed.
        /// </summary>
        public Guid Guid
        {
            get
            {
                try
                {
                    if (!String.IsNullOrEmpty(ViewerGuid))
                    {
                        return new Guid(ViewerGuid);
                    }
                    else
                    {
                        return Guid.Empty;
                    }
                }
                catch
                {
                    return Guid.Empty;
                }
            }
        }
        public override string ToString()
        {
            StringBuilder objResultString = new StringBuilder();
            try
            {
                objResultString.AppendFormatSafe("ViewerGuid: '{0}'", this.ViewerGuid);

            }
            catch { }
            return objResultString.ToString();
        }
    }
}

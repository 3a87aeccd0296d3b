/*
 * Reply to a confirmation, holding only the string GUID of the viewer concerned, which ToString
 * reports.
 */
using System;
using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    [MessageContract(WrapperNamespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
    public class ConfirmationReceivedResponse
    {
        public override string ToString()
        {
            StringBuilder objResultString = new StringBuilder();
            try
            {
                objResultString.AppendFormatSafe("ViewerGUID: {0}, ", this.ViewerGUID);
            }
            catch (Exception) { }
            return objResultString.ToString();
        }
        /// <summary>
        /// An auto-property marked as a body member, so its value is serialized like a field.
        /// </summary>
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public String ViewerGUID 
        { 
            get; 
            set; 
        }
        public ConfirmationReceivedResponse() { }
    }
}

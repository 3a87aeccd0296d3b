/*
 * Message contracts for checking whether a viewer is registered: the request carries the viewer's
 * registration and the reply carries a ViewerRegistration. Each type gives a ToString for
 * troubleshooting.
 */
using System;
using System.Text;
using System.ServiceModel;
using Cyretix.As.Oib.DisplayService.Contracts.Data;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    [MessageContract(WrapperNamespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
    public class IsViewerRegisteredResponse
    {
        /// <summary>
        /// Set by the constructor taking a viewer; the parameterless constructor leaves it null.
        /// </summary>
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public ViewerRegistration ViewerRegistration;
        public IsViewerRegisteredResponse() { }
        public IsViewerRegisteredResponse(ViewerRegistration viewer)
        {
            this.ViewerRegistration = viewer;
        }

        public override string ToString()
        {
            // Exceptions while formatting the registration are swallowed, so "" can be returned.
            StringBuilder objResultString = new StringBuilder();
            try
            {
                objResultString.AppendFormatSafe("ViewerRegistration: '{0}'", this.ViewerRegistration);
            }
            catch(Exception) { }
            return objResultString.ToString();
        } 
    }

    [MessageContract(WrapperNamespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
    public class IsViewerRegisteredRequest
    {
        /// <summary>
        /// Starts as an empty ViewerRegistration so callers can fill its fields directly.
        /// </summary>
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public ViewerRegistration Viewer = new ViewerRegistration();
        public IsViewerRegisteredRequest() { }

        public override string ToString()
        {
            StringBuilder objResultString = new StringBuilder();
            try
            {
                objResultString.AppendFormatSafe("ViewerRegistration: {0}, ", this.Viewer);
            }
            catch(Exception) { }
            return objResultString.ToString();
        }
    }
}

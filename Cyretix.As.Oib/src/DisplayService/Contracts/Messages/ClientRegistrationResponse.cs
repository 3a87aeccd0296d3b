using System;
using System.Text;
using System.ServiceModel;
using Cyretix.As.Oib.DisplayService.Contracts.Data;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    /// <summary>
    /// Reply to a registration; ClientRegistration stays null when the default constructor is used.
    /// </summary>
    [MessageContract(WrapperNamespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
    public class ClientRegistrationResponse
    {
        /// <summary>
        /// The contents of this structure are serialized and sent to the viewer registry.
        /// Keep it as it is.
        /// </summary>
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public ClientRegistration ClientRegistration;  

        public ClientRegistrationResponse()
        {
        }

        public ClientRegistrationResponse(ClientRegistrationRequest req)
        {
            // The registration is built from the request through ClientRegistration's own
            // constructor.
            this.ClientRegistration = new ClientRegistration(req);
        }

        /// <summary>
        /// Provide a custom ToString to ease troubleshooting.
        /// </summary>
        public override string ToString()
        {
            StringBuilder objResultString = new StringBuilder();
            try
            {
                // A null registration still formats; any exception leaves an empty string.
                objResultString.AppendFormatSafe("ClientRegistration: '{0}'", this.ClientRegistration);
            }
            catch (Exception)
            {
            }

            return objResultString.ToString();
        }
    }
}

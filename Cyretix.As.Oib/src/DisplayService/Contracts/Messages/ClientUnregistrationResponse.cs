using System;
using System.Text;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    /// <summary>
    /// Reply to unregistration; Unregistered defaults to false when not set.
    /// </summary>
    [MessageContract(WrapperNamespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
    public class ClientUnregistrationResponse
    {
        /// <summary>
        /// The contents of this structure are serialized and sent to the viewer registry.
        /// Keep it as it is.
        /// </summary>
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public bool Unregistered;

        /// <summary>
        /// Provide a custom ToString to ease troubleshooting.
        /// </summary>
        public override string ToString()
        {
            StringBuilder objResultString = new StringBuilder();
            try
            {
                objResultString.AppendFormatSafe("Unregistered: '{0}'", this.Unregistered);


                // Same early-return pattern as the request; a failure returns whatever was
                // appended.
                return objResultString.ToString();
            }
            catch (Exception)
            {
            }

            return objResultString.ToString();
        }
        public ClientUnregistrationResponse() { }
    }
}

/*
 * Wraps a ClientRegistration in a WCF message contract so a client can register itself, with its
 * name, an optional GUID and a callback, with the display service. Every constructor fills the
 * same Client instance created by the field initializer and stamps LastActive with the current UTC
 * time. The obsolete constructors store the callback as a plain string in CallbackAddress, while
 * the current ones convert an EndpointAddress into its serializable WS-Addressing form in
 * CallbackEndpointSerializable.
 */
using System;
using System.Text;
using System.ServiceModel;
using Cyretix.As.Oib.DisplayService.Contracts.Data;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    [MessageContract(WrapperNamespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
    public class ClientRegistrationRequest
    {
        /// <summary>
        /// The contents of this structure are serialized and sent to the viewer registry.
        /// Keep it as it is.
        /// </summary>
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public ClientRegistration Client = new ClientRegistration();

        public ClientRegistrationRequest() 
        { 
        }
        
        /// <summary>
        /// Sets only the string callback; ClientGUID is not assigned here, so it keeps whatever
        /// default ClientRegistration gives it.
        /// </summary>
        [Obsolete("Please use the constructor with callback address as EndpointAddress, which is now serialized together with identity information.")]
        public ClientRegistrationRequest(string clientName, string callbackAddress)
        {
            this.Client.ClientName = clientName;
            this.Client.CallbackAddress = callbackAddress;
            // LastActive records when the request object was built, in UTC, not when it is sent.
            this.Client.LastActive = DateTime.UtcNow;
        }

        [Obsolete("Please use the constructor with callback address as EndpointAddress, which is now serialized together with identity information.")]
        public ClientRegistrationRequest(string clientName, Guid clientGUID, string callbackAddress)
        {
            this.Client.ClientName = clientName;
            this.Client.ClientGUID = clientGUID.ToString();
            this.Client.CallbackAddress = callbackAddress;
            this.Client.LastActive = DateTime.UtcNow;
        }

        /// <summary>
        /// Preferred constructor when the client has a stable identity; the GUID is stored as its
        /// string form, for example "3f2504e0-4f89-11d3-9a0c-0305e82c3301".
        /// </summary>
        public ClientRegistrationRequest(string clientName, Guid clientGUID, EndpointAddress callbackAddress)
        {
            this.Client.ClientName = clientName;
            this.Client.ClientGUID = clientGUID.ToString();
            this.Client.LastActive = DateTime.UtcNow;
            // EndpointAddressAugust2004 is the serializable counterpart of EndpointAddress, so the
            // callback's address and identity can travel in the message body.
            this.Client.CallbackEndpointSerializable = EndpointAddressAugust2004.FromEndpointAddress(callbackAddress);
        }

        /// <summary>
        /// Same as the GUID overload but leaves ClientGUID unassigned.
        /// </summary>
        public ClientRegistrationRequest(string clientName, EndpointAddress callbackAddress)
        {
            this.Client.ClientName = clientName;
            this.Client.LastActive = DateTime.UtcNow;
            this.Client.CallbackEndpointSerializable = EndpointAddressAugust2004.FromEndpointAddress(callbackAddress);
        }

        /// <summary>
        /// Provide a custom ToString to ease troubleshooting.
        /// </summary>
        public override string ToString()
        {
            StringBuilder objResultString = new StringBuilder();
            // Any exception while formatting is swallowed, so the result holds only what was
            // appended before the failure and may be empty.
            try
            {
                objResultString.AppendFormatSafe("Client: '{0}',", this.Client);
            }
            catch (Exception)
            {
            }

            return objResultString.ToString();
        }
    }
}

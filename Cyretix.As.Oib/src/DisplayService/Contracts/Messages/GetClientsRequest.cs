/*
 * Queries registered clients, using the name, GUID and callback address of the embedded
 * ClientRegistration as criteria. The obsolete constructor takes the callback as a string; the
 * current one converts an EndpointAddress into its serializable form. ToString reports each
 * non-empty criterion, or that no filter applies when all are empty.
 */
using System;
using System.Text;
using System.ServiceModel;
using System.Xml.Serialization;
using Cyretix.As.Oib.DisplayService.Contracts.Data;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    [MessageContract(WrapperNamespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
    public class GetClientsRequest
    {
        /// <summary>
        /// The contents of this structure are serialized and sent to the viewer registry.
        /// Keep it as it is.
        /// </summary>
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public ClientRegistration Client = new ClientRegistration();

        /// <summary>
        /// Leaves every criterion at the defaults of a new ClientRegistration.
        /// </summary>
        public GetClientsRequest() { }

        [Obsolete("Please use the constructor with callback address as EndpointAddress, which is now serialized together with security information.")]
        public GetClientsRequest(string clientName, string clientGUID, string callbackAddress)
        {
            // Unlike ClientRegistrationRequest, these constructors do not set LastActive.
            this.Client.ClientName = clientName;
            this.Client.ClientGUID = clientGUID;
            this.Client.CallbackAddress = callbackAddress;
        } 

        public GetClientsRequest(string clientName, string clientGUID, EndpointAddress callbackAsEndpointAddress)
        {
            this.Client.ClientName = clientName;
            this.Client.ClientGUID = clientGUID;
            // A null callback leaves CallbackEndpointSerializable null instead of calling
            // FromEndpointAddress, so name-only or GUID-only queries work.
            this.Client.CallbackEndpointSerializable = (callbackAsEndpointAddress == null) ? (EndpointAddressAugust2004)null : EndpointAddressAugust2004.FromEndpointAddress(callbackAsEndpointAddress);
        }

        /// <summary>
        /// Provide a custom ToString to ease troubleshooting.
        /// </summary>
        public override string ToString()
        {
            StringBuilder objResultString = new StringBuilder();
            try
            {
                // Emptiness is judged per field with IsNullOrEmpty, so "" counts the same as an
                // unset value.
                bool hasName = !String.IsNullOrEmpty(this.Client.ClientName);
                bool hasGUID = !String.IsNullOrEmpty(this.Client.ClientGUID);
                // Only the string CallbackAddress is checked; a request built with an
                // EndpointAddress and empty name and GUID reports "No Filter applied!" even though
                // CallbackEndpointSerializable is set.
                bool hasAddr = !String.IsNullOrEmpty(this.Client.CallbackAddress);
                // noFilter is true only when all three checks are false, for example name "", GUID
                // null and address null.
                bool noFilter = !(hasName || hasGUID || hasAddr);

                if(hasName)
                    objResultString.AppendFormatSafe("ClientName: '{0}'", this.Client.ClientName);
                                
                if(hasGUID)
                    objResultString.AppendFormatSafe("ClientGUID: '{0}'", this.Client.ClientGUID);
                
                if(hasAddr)
                    objResultString.AppendFormatSafe("CallbackAddress: '{0}'", this.Client.CallbackAddress);
                    
                if(noFilter)
                    objResultString.AppendFormatSafe("No Filter applied!");
                    
            }
            catch (Exception)
            {
            }

            return objResultString.ToString();
        }
    }
}

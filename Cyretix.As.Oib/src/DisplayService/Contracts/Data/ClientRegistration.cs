using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.DisplayService.Contracts.Messages;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.DisplayService.Contracts.Data
{
	/// <summary>
	/// Information for one client registration that should receive new incoming messages or estimated information.
	/// </summary>
	[ DataContract( Name = "ClientRegistration", Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriData ) ]
	public class ClientRegistration
	{
        /// <summary>
        ///     Default Constructor (required for Serialisation/Deserialisation)
        /// </summary>
        public ClientRegistration()
        {
        }

        /// <summary>
        /// Copies the fields of req.Client. ClientReceivedConfirmation is not a data member and
        /// stays false. A null req or req.Client throws NullReferenceException.
        /// </summary>
        public ClientRegistration(ClientRegistrationRequest req)
        {
            ClientName = req.Client.ClientName;
            ClientGUID = req.Client.ClientGUID;
            CallbackAddress = req.Client.CallbackAddress;
            CallbackEndpointSerializable = req.Client.CallbackEndpointSerializable;
            LastActive = req.Client.LastActive;
        }

		/// <summary>
		/// Name of the client, who registers
		/// </summary>
		[ DataMember ]
		public string ClientName;

		/// <summary>
		/// GUID of the client, which has to be unique for the client registrations of the same client. (Normally STATION.OID)
		/// </summary>
		[ DataMember ]
		public string ClientGUID;

		/// <summary>
		/// Callback URI where this client wants to be called to send messages and estimations.
		/// </summary>
		[ DataMember ][ Obsolete( "Please use the CallbackEndpointSerializable to specify the callback endpoint." ) ]
		public string CallbackAddress;

		/// <summary>
		/// Constructor to create a client registration with the proper callback address
		/// </summary>
		/// <param name="clientName">Name of the client, that will be registered</param>
		/// <param name="clientGuid">GUID for the client, e.g. the OID if client is a station</param>
		/// <param name="callback">Callback address of the client for messages and estimations</param>
		[ Obsolete( "Please use the constructor with callback address as EndpointAddress, which is now serialized together with security information." ) ]
		public ClientRegistration(string clientName, string clientGuid, string callback)
		{
			ClientName = clientName;
			ClientGUID = clientGuid;
			CallbackAddress = callback;
            // Stamped with UTC time on creation.
            LastActive = DateTime.UtcNow; // now is the last active timestamp
		}


        public ClientRegistration( string clientName, string clientGuid, EndpointAddress callbackAddress )
		{
			ClientName = clientName;
			ClientGUID = clientGuid;
            LastActive = DateTime.UtcNow; 
            // CallbackAddress holds the text form for readers of the obsolete field, while
            // CallbackEndpointSerializable holds the endpoint in serializable form.
            CallbackAddress = callbackAddress != null ? callbackAddress.ToString() : null;
            if (callbackAddress != null)
            {
                CallbackEndpointSerializable = EndpointAddressAugust2004.FromEndpointAddress(callbackAddress);
            }
		}

        [ DataMember( Order = 1 ) ]
        public DateTime LastActive { get; set; }

        [DataMember(Order = 2)]
        public EndpointAddressAugust2004 CallbackEndpointSerializable { get; set; }

		/// <summary>
		/// GUID of the client, which has to be unique for the client registrations of the same client. (Normally STATION.OID)
		/// </summary>
		public Guid Guid
		{
			get
			{
				if ( ! string.IsNullOrEmpty( this.ClientGUID ))
				{
					try
					{
						return new Guid( this.ClientGUID );
					}
					catch 
					{
					}
				}
				return Guid.Empty;
			}
		}
		
		/// <summary>
		/// returns true if the client confimed the last connection attempt. After unsuccessfull connection 
		/// attempts this variable will be set to false.
		/// </summary>
        public bool ClientReceivedConfirmation { get; set; }

		/// <summary> Get the effective callback address (depends on which of CallbackAddress or CallbackEndpointSerializable is set). </summary>
        public EndpointAddress EffectiveCallbackAddress
        {
            get
            {
                // The serializable endpoint takes precedence. The plain string is used only when
                // it is absent. A null or invalid CallbackAddress then makes the EndpointAddress
                // constructor throw.
                if (CallbackEndpointSerializable == null)
                {
					// This means the client sent this data to the OIB display service using an obsolete method
					return new EndpointAddress(CallbackAddress);
                }
                return CallbackEndpointSerializable.ToEndpointAddress();
            }
        }

		/// <summary> Get the effective callback address as EndpointAddressAugust2004 to be used in code that needs it in this format </summary>
		public EndpointAddressAugust2004 EffectiveCallbackEndpointSerializable
        {
            get
            {
				// Recomputed on every read from EffectiveCallbackAddress, so it throws in the same
				// cases.
				return EndpointAddressAugust2004.FromEndpointAddress( EffectiveCallbackAddress );
            }
        }

        #region override ToString

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("ClientName: {0}, ", ClientName);
                sb.AppendFormatSafe("ClientGUID: {0}, ", ClientGUID);
                sb.AppendFormatSafe("EffectiveCallbackAddress: {0}", EffectiveCallbackAddress);
                // Records which of the two fields produced the address. A throwing
                // EffectiveCallbackAddress stops the output before this line, because the
                // exception is swallowed.
                sb.AppendFormatSafe(" (used " + (CallbackEndpointSerializable != null ? "CallbackEndpointSerializable" : "CallbackAddress") + ")");
            }
            catch { }
            return sb.ToString();
        }

        #endregion
	}
}

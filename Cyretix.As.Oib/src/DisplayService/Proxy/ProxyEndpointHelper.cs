namespace Cyretix.As.Oib.DisplayService.Proxy
{
	using System;
	using System.Security.Cryptography.X509Certificates;
	using System.ServiceModel;
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.Common.Utilities;
	using Cyretix.As.Oib.DisplayService.Contracts;
	using Cyretix.As.Oib.UserManagement.Proxy.Utilities;

	/// <summary>
	/// This class provides helper functions for setting up the endpoints
	/// using the .Net Framework Windows Communication Foundation
	/// </summary>
	internal class ProxyEndpointHelper : EndpointCache
	{
		#region Predefined Connection String Prepender

		/// <summary>
		/// The prepender string that should be followed by an "." when prepended to another string to produce a valid app.config file setting name.
		/// </summary>
		private const string AppSettingsPrepender = "Cyretix.As.Oib.DisplayService.Proxy";

		#endregion

		#region Member Fields

		// Portnumber used by client to setup the BasicHttpGateway
		private static int s_callbackGatewayPortNumber = -1;

		// Port number to be used by the client when setting up its callback
		private static int s_callbackPortNumber = -1;

		// Default port number to be used to connect to the DisplayService as a client
		private static int s_servicePortNumber = -1;

		// The amount of time in milliseconds a client is willing to wait
		// for new data to be delivered on a call otherwise an exception
		// will be thrown
		private static TimeSpan s_tsReceiveTimeout = TimeSpan.Zero;

		// The amount of time in milliseconds a client is willing to wait
		// for a connect to be accepted otherwise an exception
		// will be thrown
		private static TimeSpan s_tsOpenTimeout = TimeSpan.Zero;

		// The timeout to use when closing the connection
		// before throwing an exception. Default is one hour.
		private static TimeSpan s_tsCloseTimeout = TimeSpan.Zero;

		// The timeout to use when sending a request to the server
		// before throwing an exception. Default is 30 seconds.
		private static TimeSpan s_tsSendTimeout = TimeSpan.Zero;

		// The maximum frequency in milliseconds for how often the proxy 
		// will check to see if its the instances it has registered are still alive.
		private static int s_nCheckAliveFrequencyDs = -1;

		// Server machine string name for service endpoint
		private static string s_serviceComputer;

		// Identification string used by the client for callbacks
		private static string s_callbackIdentifier;

		// Indicates if the proxy unregisters itself when Disposed or if the finalizer is caled
		private static bool? s_unregisterOnDisposeFinalize;

		// Indicates if the proxy uses Secure end points
		private static bool? s_useSecureEndpoint;

		// Optional client callback certificate value.
		private static string s_callbackCertificateValue;

		// Optional client callback certificate value.
		private static StoreLocation? s_callbackCertificateStoreLocation;

		// Optional client callback certificate value.
		private static X509FindType? s_callbackCertificateX509FindType;

		// Optional client callback certificate value.
		private static StoreName? s_callbackCertificateStoreName;

		// Optional client service certificate value.
		private static string s_clientCertificateValue;

		// Optional client service certificate value.
		private static StoreLocation? s_clientCertificateStoreLocation;

		// Optional client service certificate value.
		private static X509FindType? s_clientCertificateX509FindType;

		// Optional client service certificate value.
		private static StoreName? s_clientCertificateStoreName;

		#endregion

		#region Internal Utility Methods

		/// <summary>
		/// Builds the client certificate settings for the service channel. An empty or missing
		/// certificate value yields default parameters, so the store location, name and find type
		/// are then never read from settings.
		/// </summary>
		internal static ServiceSecurityParameters ClientSecurityParameters
		{
			get
			{
				if (string.IsNullOrEmpty(ClientCertificateValue))
				{
					return new ServiceSecurityParameters();
				}

				return new ServiceSecurityParameters(ClientCertificateStoreLocation, ClientCertificateStoreName, ClientCertificateX509FindType, ClientCertificateValue);
			}
		}


		/// <summary>
		/// Returns the channel factory for the service
		/// </summary>
		/// <typeparam name="T">The Service interface type to build from</typeparam>
		/// <param name="factory">
		/// An existing channel factory, if null a new factory will be created
		/// </param>
		/// <param name="serviceEndpoint">The service endpoint</param>
		/// <returns>the created factory</returns>
		internal static ChannelFactory<T> GetChannelFactory<T>(ChannelFactory<T> factory, string serviceEndpoint)
		{
			// A null factory, or one that is closing, closed or faulted, cannot open new channels,
			// so a fresh one is built. A factory in any other state is returned as is.
			bool refreshNeeded = factory == null;
			if (!refreshNeeded)
			{
				CommunicationState cs = factory.State;
				refreshNeeded = cs == CommunicationState.Closed || cs == CommunicationState.Closing || cs == CommunicationState.Faulted;
			}

			if (refreshNeeded)
			{
				// Each timeout getter loads its value from settings on first use, so this line
				// fixes the values the new factory gets. Setting a timeout later only affects
				// factories built after that.
				var paramsBinding = new BindingParameters(serviceEndpoint) { ClientCertificateParameters = ClientSecurityParameters, CloseTimeout = CloseTimeout, OpenTimeout = OpenTimeout, SendTimeout = SendTimeout, ReceiveTimeout = ReceiveTimeout };

				factory = EndpointHelper.GetChannelFactoryInternal<T>(paramsBinding);

				// The behaviors are added only to a freshly built factory, so a reused factory is
				// never given the same behavior twice.
				CredentialManager.AddUMEndpointBehaviorToFactory(factory);

				EndpointHelper.AddWellKnownApplicationBehavior(factory.Endpoint, Constants.ContractsVersion);
			}

			return factory;
		}

		#endregion

		#region Internal Proxy Methods

		internal static int CallbackGatewayPort
		{
			get
			{
				// -1 marks a value not yet loaded. The result is kept for the process, so later
				// changes to the settings are not picked up.
				if (s_callbackGatewayPortNumber == -1)
				{
					// The 1 to 65535 range is passed to the settings reader together with the
					// default of 0.
					s_callbackGatewayPortNumber = EndpointHelper.GetAppSettingInt("Cyretix.As.Oib.DisplayService.Proxy.CallbackGatewayPort", 0, 1, 65535);
				}

				return s_callbackGatewayPortNumber;
			}
		}

		internal static int CallbackPort
		{
			get
			{
				if (s_callbackPortNumber == -1)
				{
					// The callback port and the service port both default to 1406 and are read
					// from separate settings.
					s_callbackPortNumber = EndpointHelper.GetAppSettingInt("Cyretix.As.Oib.DisplayService.Proxy.CallbackPort", 1406);
				}

				return s_callbackPortNumber;
			}
		}

		internal static int ServicePort
		{
			get
			{
				if (s_servicePortNumber == -1)
				{
					s_servicePortNumber = EndpointHelper.GetAppSettingInt("Cyretix.As.Oib.DisplayService.Proxy.ServicePortNumber", 1406);
				}

				return s_servicePortNumber;
			}
		}

		internal static string ServiceComputer
		{
			get
			{
				// A null field marks a value not yet loaded. A missing or empty setting falls back
				// to "localhost", so the cached value is never empty.
				if (s_serviceComputer == null)
				{
					string serviceComputer = EndpointHelper.GetAppSettingString("Cyretix.As.Oib.DisplayService.Proxy.ServiceComputerName", string.Empty);
					if (string.IsNullOrEmpty(serviceComputer))
					{
						serviceComputer = "localhost";
					}

					s_serviceComputer = serviceComputer;
				}

				return s_serviceComputer;
			}
		}

		internal static int CheckAliveFrequency
		{
			get
			{
				if (s_nCheckAliveFrequencyDs == -1)
				{
					// The default of 60000 ms is one minute. The bounds of 10000 and 1800000 ms
					// match the ones the setter enforces.
					s_nCheckAliveFrequencyDs = EndpointHelper.GetAppSettingInt("Cyretix.As.Oib.DisplayService.Proxy.CheckAliveFrequency", 60000, 10000, 1800000);
				}

				return s_nCheckAliveFrequencyDs;
			}

			set
			{
				// Values outside the bounds are clamped, not rejected. For example 5000 is stored
				// as 10000 and 3600000 as 1800000, and each case is logged at Info level.
				bool fOutOfBounds = false;
				if (value < 10000)
				{
					Logger.DoLog(Logger.LogLevel.Info, "The CheckAliveFrequency must be greater or equal to 10 seconds (10000).");
					s_nCheckAliveFrequencyDs = 10000;
					fOutOfBounds = true;
				}

				// 30 * 60 * 1000 is 1800000 ms, which is 30 minutes.
				if (value > 30 * 60 * 1000)
				{
					Logger.DoLog(Logger.LogLevel.Info, "The CheckAliveFrequency must be less or equal to 30 minutes (1800000).");
					s_nCheckAliveFrequencyDs = 1800000;
					fOutOfBounds = true;
				}

				if (!fOutOfBounds)
				{
					s_nCheckAliveFrequencyDs = value;
				}
			}
		}

		internal static bool UseSecureEndpoint
		{
			get
			{
				// The nullable field stays empty until the setting is first read. After that the
				// value is fixed, because there is no setter.
				if (!s_useSecureEndpoint.HasValue)
				{
					s_useSecureEndpoint = EndpointHelper.GetAppSettingBool("Cyretix.As.Oib.DisplayService.Proxy.UseSecureEndpoint", false);
				}

				return s_useSecureEndpoint.Value;
			}
		}

		internal static bool UnregisterOnDisposeFinalize
		{
			get
			{
				if (!s_unregisterOnDisposeFinalize.HasValue)
				{
					s_unregisterOnDisposeFinalize = EndpointHelper.GetAppSettingBool("Cyretix.As.Oib.DisplayService.Proxy.UnregisterOnDisposeFinalize", true);
				}

				return s_unregisterOnDisposeFinalize.Value;
			}
		}

		internal static TimeSpan ReceiveTimeout
		{
			get
			{
				// TimeSpan.Zero marks a value not yet loaded. Setting any timeout to zero makes
				// the next read load it from settings again, so a zero timeout can never be kept.
				if (s_tsReceiveTimeout == TimeSpan.Zero)
				{
					// With no setting, the receive timeout defaults to TimeSpan.MaxValue, so
					// receives wait without a limit.
					s_tsReceiveTimeout = EndpointHelper.GetTS("Cyretix.As.Oib.DisplayService.Proxy.ReceiveTimeout", TimeSpan.MaxValue);
				}

				return s_tsReceiveTimeout;
			}

			set { s_tsReceiveTimeout = value; }
		}

		internal static TimeSpan OpenTimeout
		{
			get
			{
				if (s_tsOpenTimeout == TimeSpan.Zero)
				{
					s_tsOpenTimeout = EndpointHelper.GetTS("Cyretix.As.Oib.DisplayService.Proxy.OpenTimeout", TimeSpan.FromSeconds(30));
				}

				return s_tsOpenTimeout;
			}

			set { s_tsOpenTimeout = value; }
		}

		internal static TimeSpan CloseTimeout
		{
			get
			{
				if (s_tsCloseTimeout == TimeSpan.Zero)
				{
					// The default of one hour is much longer than the 30 second open and send
					// defaults.
					s_tsCloseTimeout = EndpointHelper.GetTS("Cyretix.As.Oib.DisplayService.Proxy.CloseTimeout", TimeSpan.FromHours(1));
				}

				return s_tsCloseTimeout;
			}

			set { s_tsCloseTimeout = value; }
		}

		internal static TimeSpan SendTimeout
		{
			get
			{
				if (s_tsSendTimeout == TimeSpan.Zero)
				{
					s_tsSendTimeout = EndpointHelper.GetTS("Cyretix.As.Oib.DisplayService.Proxy.SendTimeout", TimeSpan.FromSeconds(30));
				}

				return s_tsSendTimeout;
			}

			set { s_tsSendTimeout = value; }
		}

		/// <summary>
		/// Gets a value indicating whether the Callback is secured
		/// </summary>
		internal static bool CallbackSecurityEnabled
		{
			get
			{
				return !string.IsNullOrEmpty(CallbackCertificateValue);
			}
		}

		/// <summary>
		/// Gets the CallbackSecurityParameters for this instance.
		/// </summary>
		internal static ServiceSecurityParameters CallbackSecurityParameters
		{
			get
			{
				// A certificate set for this proxy takes precedence. Without one, the shared
				// central callback settings are used, so a non-empty result does not mean
				// CallbackSecurityEnabled is true.
				if (!string.IsNullOrEmpty(CallbackCertificateValue))
				{
					return new ServiceSecurityParameters(CallbackCertificateStoreLocation, CallbackCertificateStoreName, CallbackCertificateX509FindType, CallbackCertificateValue);
				}
				return EndpointHelper.CentralCallbackSecurityParameters;
			}
		}

		/// <summary>
		/// Gets or sets the Callback certificate value.
		/// </summary>
		internal static string CallbackCertificateValue
		{
			get
			{
				// The value is cached only when the loaded value is not null. If the loader
				// returns null, every read calls it again.
				return s_callbackCertificateValue ?? (s_callbackCertificateValue = EndpointHelper.GetCallbackCertificateValue(AppSettingsPrepender));
			}

			set
			{
				s_callbackCertificateValue = value;
			}
		}

		/// <summary>
		/// Gets the Callback certificate common name.
		/// </summary>
		/// <value>
		/// For instance: "ACS" for "CN=ACS", or "" (when the CallbackCertificateValue does not exist or does not start with "CN= ...")
		/// </value>
		internal static string CallbackCertificateCommonName
		{
			get
			{
				// The "CN=" prefix check is case-sensitive, and any whitespace after it is kept.
				// For example "CN=ACS" gives "ACS", while "cn=ACS" gives an empty string.
				if (!string.IsNullOrEmpty(CallbackCertificateValue) && CallbackCertificateValue.StartsWith("CN="))
				{
					return CallbackCertificateValue.Substring("CN=".Length);
				}
				return string.Empty;
			}
		}

		/// <summary>
		/// Gets or sets the Callback certificate store location.
		/// </summary>
		internal static StoreLocation CallbackCertificateStoreLocation
		{
			get
			{
				// This is loaded on first read unless a setter already assigned it. The same rule
				// applies to the other store and find-type properties.
				if (!s_callbackCertificateStoreLocation.HasValue)
				{
					s_callbackCertificateStoreLocation = EndpointHelper.GetCallbackCertificateStoreLocation(AppSettingsPrepender);
				}

				return s_callbackCertificateStoreLocation.Value;
			}

			set
			{
				s_callbackCertificateStoreLocation = value;
			}
		}

		/// <summary>
		/// Gets or sets the Callback certificate X509FindType.
		/// </summary>
		internal static X509FindType CallbackCertificateX509FindType
		{
			get
			{
				if (!s_callbackCertificateX509FindType.HasValue)
				{
					s_callbackCertificateX509FindType = EndpointHelper.GetCallbackCertificateX509FindType(AppSettingsPrepender);
				}

				return s_callbackCertificateX509FindType.Value;
			}

			set
			{
				s_callbackCertificateX509FindType = value;
			}
		}

		/// <summary>
		/// Gets or sets the Callback certificate store name.
		/// </summary>
		internal static StoreName CallbackCertificateStoreName
		{
			get
			{
				if (!s_callbackCertificateStoreName.HasValue)
				{
					s_callbackCertificateStoreName = EndpointHelper.GetCallbackCertificateStoreName(AppSettingsPrepender);
				}

				return s_callbackCertificateStoreName.Value;
			}

			set
			{
				s_callbackCertificateStoreName = value;
			}
		}

		/// <summary>
		/// Gets or sets the Client certificate value.
		/// </summary>
		internal static string ClientCertificateValue
		{
			get
			{
				// As with the callback value, a null result from the loader is not cached and the
				// loader runs again on the next read.
				return s_clientCertificateValue ?? (s_clientCertificateValue = EndpointHelper.GetClientCertificateValue(AppSettingsPrepender));
			}

			set
			{
				s_clientCertificateValue = value;
			}
		}

		/// <summary>
		/// Gets the Client certificate common name.
		/// </summary>
		/// <value>
		/// For instance: "ACS" for "CN=ACS", or "" (when the ClientCertificateValue does not exist or does not start with "CN= ...")
		/// </value>
		internal static string ClientCertificateCommonName
		{
			get
			{
				if (!string.IsNullOrEmpty(ClientCertificateValue) && ClientCertificateValue.StartsWith("CN="))
				{
					return ClientCertificateValue.Substring("CN=".Length);
				}
				return string.Empty;
			}
		}

		/// <summary>
		/// Gets or sets the Client certificate store location.
		/// </summary>
		internal static StoreLocation ClientCertificateStoreLocation
		{
			get
			{
				if (!s_clientCertificateStoreLocation.HasValue)
				{
					s_clientCertificateStoreLocation = EndpointHelper.GetClientCertificateStoreLocation(AppSettingsPrepender);
				}

				return s_clientCertificateStoreLocation.Value;
			}

			set
			{
				s_clientCertificateStoreLocation = value;
			}
		}

		/// <summary>
		/// Gets or sets the Client certificate X509FindType.
		/// </summary>
		internal static X509FindType ClientCertificateX509FindType
		{
			get
			{
				if (!s_clientCertificateX509FindType.HasValue)
				{
					s_clientCertificateX509FindType = EndpointHelper.GetClientCertificateX509FindType(AppSettingsPrepender);
				}

				return s_clientCertificateX509FindType.Value;
			}

			set
			{
				s_clientCertificateX509FindType = value;
			}
		}

		/// <summary>
		/// Gets or sets the Client certificate store name.
		/// </summary>
		internal static StoreName ClientCertificateStoreName
		{
			get
			{
				if (!s_clientCertificateStoreName.HasValue)
				{
					s_clientCertificateStoreName = EndpointHelper.GetClientCertificateStoreName(AppSettingsPrepender);
				}

				return s_clientCertificateStoreName.Value;
			}

			set
			{
				s_clientCertificateStoreName = value;
			}
		}

		/// <summary>
		/// Identifier to be used by the client for its callback endpoint
		/// </summary>
		internal static string CallbackIdentifier
		{
			get
			{
				if (s_callbackIdentifier == null)
				{
					// A missing or empty setting falls back to "DSClient". This identifier becomes
					// the first path segment of every callback address.
					string callbackIdentifier = EndpointHelper.GetAppSettingString("Cyretix.As.Oib.DisplayService.Proxy.CallbackIdentifier", string.Empty);
					if (string.IsNullOrEmpty(callbackIdentifier))
					{
						callbackIdentifier = "DSClient";
					}

					s_callbackIdentifier = callbackIdentifier;
				}

				return s_callbackIdentifier;
			}
		}

		#endregion

		#region Get Endpoint Methods

		/// <summary>
		/// Method to construct the service endpoint
		/// </summary>
		/// <param name="computerName">
		/// Target computer name on which the endpoint resides
		/// </param>
		/// <param name="servicePortNumber">The port to connect to</param>
		/// <param name="useSecureEndpoint">Indicates if a secure channel will be used</param>
		/// <returns>A valid string representing the endpoint</returns>
		internal static string GetEndpointString(string computerName, int servicePortNumber, bool useSecureEndpoint)
		{
			UriBuilder b = new UriBuilder("net.tcp",
				computerName, servicePortNumber, useSecureEndpoint ? "Cyretix.As.OIB.DisplayServiceSecure" : "Cyretix.As.OIB.DisplayService");

			return EndpointHelper.ReplaceLocalhost(b.Uri.ToString());
		}

		/// <summary>
		/// Method to construct the subscriber callback endpoint
		/// </summary>
		/// <param name="callbackIdentifier">Machine name for callback</param>
		/// <param name="portNumber">Port number to attach callback on</param>
		/// <returns>A valid string representing the endpoint</returns>
		internal static string GetCallbackEndpointString(string callbackIdentifier, int portNumber)
		{
			// A new GUID is appended on every call, so repeated calls never return the same
			// address. Callers must keep the returned string to find or remove the matching
			// receiver later.
			callbackIdentifier = string.Concat(callbackIdentifier, "/", Guid.NewGuid());

			// The host is always the local machine name, not the service computer, because the
			// callback listens on this client.
			UriBuilder b = new UriBuilder("net.tcp", EndpointHelper.MachineName, portNumber, callbackIdentifier);

			return EndpointHelper.ReplaceLocalhost(b.Uri.ToString());
		}

		#endregion
	}
}

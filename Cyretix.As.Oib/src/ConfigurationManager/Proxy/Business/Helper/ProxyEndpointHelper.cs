/*
 * Supplies the configuration-manager proxy with its endpoint, timeout, security and callback
 * settings, and builds WCF channel factories from them. The properties read app settings through
 * EndpointHelper, cache them in static fields, and feed the security parameters and the
 * BindingParameters used in GetChannelFactory. Address resolution checks the per-session values on
 * Session first, then the configured values. GetChannelFactory writes the resolved base address
 * back to Session.CurrentSessionEndpoint, so later factories take the session branch. Callers such
 * as Enterprise keep the returned factory and pass it back on the next call.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;
using Cyretix.As.Oib.UserManagement.Proxy.Utilities;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Helper
{
    /// <summary>
    /// Lazily cached configuration for the proxy's channels and callbacks. A null nullable, or -1
    /// for the port, means the value has not been read yet. Each setter overrides configuration for
    /// the rest of the process.
    /// </summary>
    internal class ProxyEndpointHelper : EndpointCache
    {
        /// <summary>
        /// Passed to each certificate getter on EndpointHelper. It equals the prefix of the literal
        /// setting keys used by the other getters.
        /// </summary>
        private const string AppSettingsPrepender = "Cyretix.As.Oib.ConfigurationManager.Proxy";

        /// <summary>
        /// -1 is the unread marker. A missing setting gives the default 0, which is cached, so the
        /// value is read only once. Assigning -1 forces a fresh read on the next get.
        /// </summary>
        private static int s_callbackGatewayPort = -1;

		/// <summary>
		/// Null means unread. Assigning null through a setter makes the next get read the
		/// configuration again.
		/// </summary>
		private static string s_globalServiceEndpoint;
		private static string s_callbackEndpointBase;

		/// <summary>
		/// A null result from the getter is never cached. Once read, these can't go back to null,
		/// because the setters take a plain bool.
		/// </summary>
		private static bool? s_useSecureEndpoints;
		private static bool? s_useCallbackUseWindowsSecurity;

		// Callback client certificate
		private static string s_callbackCertificateValue;
		/// <summary>
		/// Nullable so null can mark an unread value. The enum-typed setters can't reset them to
		/// null.
		/// </summary>
		private static StoreLocation? s_callbackCertificateStoreLocation;
		private static X509FindType? s_callbackCertificateX509FindType;
		private static StoreName? s_callbackCertificateStoreName;

		// Client certificate
		private static string s_clientCertificateValue;
		private static StoreLocation? s_clientCertificateStoreLocation;
		private static X509FindType? s_clientCertificateX509FindType;
		private static StoreName? s_clientCertificateStoreName;

		/// <summary>
		/// Precedence order: Windows security first, then a configured callback certificate, then
		/// the central callback settings.
		/// </summary>
		internal static ServiceSecurityParameters CallbackSecurityParameters
		{
			get
			{
				// Windows security takes precedence even when a callback certificate is also
				// configured.
				if (CallbackUseWindowsSecurity)
				{
					return new ServiceSecurityParameters(true);
				}
				if (!string.IsNullOrEmpty(CallbackCertificateValue))
				{
					return new ServiceSecurityParameters(
						CallbackCertificateStoreLocation, CallbackCertificateStoreName,
						CallbackCertificateX509FindType, CallbackCertificateValue);
				}
				// Also reached when the certificate value is an empty string, not only when it is
				// null.
				return EndpointHelper.CentralCallbackSecurityParameters;
			}
		}

		internal static bool UseSecureEndpoints
		{
			// The assignment expression yields the stored bool?, so .Value reads the freshly
			// cached result on the first call.
			get { return (s_useSecureEndpoints ?? (s_useSecureEndpoints = EndpointHelper.GetAppSettingBool("Cyretix.As.Oib.ConfigurationManager.Proxy.UseSecureEndpoints", false))).Value; }
			set { s_useSecureEndpoints = value; }
		}

		internal static bool CallbackUseWindowsSecurity
		{
			get { return (s_useCallbackUseWindowsSecurity ?? (s_useCallbackUseWindowsSecurity = EndpointHelper.GetAppSettingBool("Cyretix.As.Oib.ConfigurationManager.Proxy.CallbackUseWindowsSecurity", false))).Value; }
			set { s_useCallbackUseWindowsSecurity = value; }
		}

		internal static string CallbackEndpointBase
		{
			get { return s_callbackEndpointBase ?? (s_callbackEndpointBase = EndpointHelper.GetAppSettingString("Cyretix.As.Oib.ConfigurationManager.Proxy.CallbackEndpointBase", "")); }
			set { s_callbackEndpointBase = value; }
		}

		/// <summary>
		/// The setting is read with a default of 0 and a range of 1 to 65535. A value of 0 or less
		/// means no gateway port override in GetCallbackAddressOfGateway.
		/// </summary>
		internal static int CallbackGatewayPort
		{
			get
			{
				if (s_callbackGatewayPort == -1)
				{
					// The setting is read with a default of 0, so an absent setting leaves the
					// port at 0 and no override is applied.
					s_callbackGatewayPort = EndpointHelper.GetAppSettingInt("Cyretix.As.Oib.ConfigurationManager.Proxy.CallbackGatewayPort", 0, 1, 65535);
				}
				return s_callbackGatewayPort;
			}
			set { s_callbackGatewayPort = value; }
		}

		internal static string CallbackCertificateValue
		{
			// If the getter returns null, nothing is cached and the read repeats on every get.
			get { return (s_callbackCertificateValue ?? (s_callbackCertificateValue = EndpointHelper.GetCallbackCertificateValue(AppSettingsPrepender))); }
			set { s_callbackCertificateValue = value; }
		}

		/// <summary>
		/// Only a value of the form "CN=name" yields a name, for example "CN=svc" gives "svc". Any
		/// other value gives an empty string.
		/// </summary>
		internal static string CallbackCertificateCommonName
		{
			get
			{
				if (!string.IsNullOrEmpty(CallbackCertificateValue) && CallbackCertificateValue.StartsWith("CN="))
				{
					return CallbackCertificateValue.Substring(3);
				}
				return string.Empty;
			}
		}

		/// <summary>
		/// The same caching pattern is used for the store location, find type and store name of
		/// both certificates. Each is read once and then kept until a setter replaces it.
		/// </summary>
		internal static StoreLocation CallbackCertificateStoreLocation
		{
			get
			{
				if (s_callbackCertificateStoreLocation == null)
				{
					s_callbackCertificateStoreLocation = EndpointHelper.GetCallbackCertificateStoreLocation(AppSettingsPrepender);
				}
				return s_callbackCertificateStoreLocation.Value;
			}
			set { s_callbackCertificateStoreLocation = value; }
		}

		internal static X509FindType CallbackCertificateX509FindType
		{
			get
			{
				if (s_callbackCertificateX509FindType == null)
				{
					s_callbackCertificateX509FindType = EndpointHelper.GetCallbackCertificateX509FindType(AppSettingsPrepender);
				}
				return s_callbackCertificateX509FindType.Value;
			}
			set { s_callbackCertificateX509FindType = value; }
		}

		internal static StoreName CallbackCertificateStoreName
		{
			get
			{
				if (s_callbackCertificateStoreName == null)
				{
					s_callbackCertificateStoreName = EndpointHelper.GetCallbackCertificateStoreName(AppSettingsPrepender);
				}
				return s_callbackCertificateStoreName.Value;
			}
			set { s_callbackCertificateStoreName = value; }
		}

		internal static string ClientCertificateValue
		{
			get { return (s_clientCertificateValue ?? (s_clientCertificateValue = EndpointHelper.GetClientCertificateValue(AppSettingsPrepender))); }
			set { s_clientCertificateValue = value; }
		}

		internal static string ClientCertificateCommonName
		{
			get
			{
				// Same rule as the callback common name: "CN=client" gives "client", and anything
				// else gives an empty string.
				if (!string.IsNullOrEmpty(ClientCertificateValue) && ClientCertificateValue.StartsWith("CN="))
				{
					return ClientCertificateValue.Substring(3);
				}
				return string.Empty;
			}
		}

		internal static StoreLocation ClientCertificateStoreLocation
		{
			get
			{
				if (s_clientCertificateStoreLocation == null)
				{
					s_clientCertificateStoreLocation = EndpointHelper.GetClientCertificateStoreLocation(AppSettingsPrepender);
				}
				return s_clientCertificateStoreLocation.Value;
			}
			set { s_clientCertificateStoreLocation = value; }
		}

		internal static X509FindType ClientCertificateX509FindType
		{
			get
			{
				if (s_clientCertificateX509FindType == null)
				{
					s_clientCertificateX509FindType = EndpointHelper.GetClientCertificateX509FindType(AppSettingsPrepender);
				}
				return s_clientCertificateX509FindType.Value;
			}
			set { s_clientCertificateX509FindType = value; }
		}

		internal static StoreName ClientCertificateStoreName
		{
			get
			{
				if (s_clientCertificateStoreName == null)
				{
					s_clientCertificateStoreName = EndpointHelper.GetClientCertificateStoreName(AppSettingsPrepender);
				}
				return s_clientCertificateStoreName.Value;
			}
			set { s_clientCertificateStoreName = value; }
		}

		/// <summary>
		/// With no client certificate configured, the central client settings are used.
		/// </summary>
		internal static ServiceSecurityParameters ClientSecurityParameters
		{
			get
			{
				if (string.IsNullOrEmpty(ClientCertificateValue))
				{
					// With an empty client certificate value, the store settings below are never
					// read.
					return EndpointHelper.CentralClientSecurityParameters;
				}
				return new ServiceSecurityParameters(
					ClientCertificateStoreLocation, ClientCertificateStoreName,
					ClientCertificateX509FindType, ClientCertificateValue);
			}
		}

		internal static string GlobalServiceEndpoint
        {
			get { return s_globalServiceEndpoint ?? (s_globalServiceEndpoint = EndpointHelper.GetAppSettingString("Cyretix.As.Oib.ConfigurationManager.Proxy.Endpoint", "")); }
			set { s_globalServiceEndpoint = value; }
        }

        /// <summary>
        /// TimeSpan.Zero is the unread marker. Assigning Zero, or a configured Zero, makes every
        /// get read the setting again.
        /// </summary>
        private static TimeSpan s_receiveTimeout = TimeSpan.Zero;
        internal static TimeSpan ReceiveTimeout
        {
			// Unlike the open, close and send timeouts, which default to one hour, the receive
			// timeout defaults to TimeSpan.MaxValue.
			get { if (s_receiveTimeout == TimeSpan.Zero) { s_receiveTimeout = EndpointHelper.GetTS("Cyretix.As.Oib.ConfigurationManager.Proxy.ReceiveTimeout", TimeSpan.MaxValue); } return s_receiveTimeout; }
            set { s_receiveTimeout = value; }
        }


        private static TimeSpan s_openTimeout = TimeSpan.Zero;
        internal static TimeSpan OpenTimeout
        {
			get { if (s_openTimeout == TimeSpan.Zero) { s_openTimeout = EndpointHelper.GetTS("Cyretix.As.Oib.ConfigurationManager.Proxy.OpenTimeout", TimeSpan.FromHours(1)); } return s_openTimeout; }
            set { s_openTimeout = value; }
        }

        private static TimeSpan s_closeTimeout = TimeSpan.Zero;
        internal static TimeSpan CloseTimeout
        {
			get { if (s_closeTimeout == TimeSpan.Zero) { s_closeTimeout = EndpointHelper.GetTS("Cyretix.As.Oib.ConfigurationManager.Proxy.CloseTimeout", TimeSpan.FromHours(1)); } return s_closeTimeout; }
            set { s_closeTimeout = value; }
        }

        private static TimeSpan s_sendTimeout = TimeSpan.Zero;
        internal static TimeSpan SendTimeout
        {
			get { if (s_sendTimeout == TimeSpan.Zero) { s_sendTimeout = EndpointHelper.GetTS("Cyretix.As.Oib.ConfigurationManager.Proxy.SendTimeout", TimeSpan.FromHours(1)); } return s_sendTimeout; }
            set { s_sendTimeout = value; }
        }

        private static TimeSpan s_keepAliveFrequency = TimeSpan.Zero;
        /// <summary>
        /// The reliable session inactivity timeout is set to twice this value, so ten minutes gives
        /// twenty.
        /// </summary>
        internal static TimeSpan KeepAliveFrequency
        {
			get { if (s_keepAliveFrequency == TimeSpan.Zero) { s_keepAliveFrequency = EndpointHelper.GetTS("Cyretix.As.Oib.ConfigurationManager.Proxy.KeepAliveFrequency", TimeSpan.FromMinutes(10)); } return s_keepAliveFrequency; }
            set { s_keepAliveFrequency = value; }
        }

        internal static string CurrentAccountName
        {
            // Not cached: each get asks CredentialManager again.
            get { return CredentialManager.CurrentAccountName; }
        }

        /// <summary>
        /// A session callback base overrides the configured one and gets strAppender added after a
        /// backslash. The configured base ignores strAppender.
        /// </summary>
        internal static string GetCallbackAddress(string strAppender)
        {
            string endpoint;
            
            if (!string.IsNullOrEmpty(Session.CurrentCallbackEndpointBase))
            {
                endpoint = Session.CurrentCallbackEndpointBase + "\\" + strAppender;
            }
            else
            {
                endpoint = CallbackEndpointBase;
            }
            // Both branches pass through ReplaceLocalhost, so a session base and a configured base
            // are treated the same way.
            endpoint = EndpointHelper.ReplaceLocalhost(endpoint);
            return endpoint;
        }

        /// <summary>
        /// Returns null when neither the session nor the shared settings name a gateway computer.
        /// Otherwise the callback address is kept with its host replaced, and its port too when a
        /// positive one is set, session first.
        /// </summary>
        internal static string GetCallbackAddressOfGateway(string callbackEndpoint)
        {
            string address = null;

            string computer = null;
            // A non-empty session gateway computer always wins over the shared EndpointHelper
            // setting.
            if (!string.IsNullOrEmpty(Session.CurrentGatewayComputer))
            {
                computer = Session.CurrentGatewayComputer;
            }
            else if (!string.IsNullOrEmpty(EndpointHelper.GatewayComputer))
            {
                computer = EndpointHelper.GatewayComputer;
            }

            if (!string.IsNullOrEmpty(computer))
            {
                // UriBuilder parses callbackEndpoint only in this branch. Without a gateway
                // computer, the argument is never parsed.
                var uriBuilder = new UriBuilder(callbackEndpoint);
                uriBuilder.Host = computer;

                if (Session.CurrentCallbackGatewayPort > 0)
                {
                    uriBuilder.Port = Session.CurrentCallbackGatewayPort;
                }
                else if (CallbackGatewayPort > 0)
                {
                    uriBuilder.Port = CallbackGatewayPort;
                }

                address = uriBuilder.ToString();
                // ReplaceLocalhost also runs here, in case the gateway name itself is localhost.
                address = EndpointHelper.ReplaceLocalhost(address);
            }
            
            return address;
        }

        /// <summary>
        /// The factory is rebuilt only when none exists or it is Closing, Closed or Faulted.
        /// </summary>
        internal static ChannelFactory<T> GetChannelFactory<T>(string strAppender, ChannelFactory<T> factory)
        {
            if (strAppender == null)
            {
                // Normalised to empty so the "Secure" concatenation and the later EndsWith check
                // can't fail on null. With security on, an empty appender becomes "Secure".
                strAppender = string.Empty;
            }

            // A missing factory always needs building. An existing one is rebuilt only if it is in
            // one of the states checked below.
            bool shouldCreateNewFactory = factory == null;

            //Valid States: Created, Opening, Opened
            //Invalid States: Closing, Closed, Faulted 
            if (!shouldCreateNewFactory)
            {
                CommunicationState state = factory.State;
                if (state == CommunicationState.Closed || state == CommunicationState.Closing || state == CommunicationState.Faulted)
                {
                    shouldCreateNewFactory = true;
                }
            }
            
            if (shouldCreateNewFactory)
            {
				string endpointAddress;
            	// The session branch never updates CurrentSessionEndpoint, because that value
            	// already holds the base address.
            	if (Session.CurrentSessionEndpoint != null)
                {
                    endpointAddress = Session.CurrentSessionEndpoint;
                    if (UseSecureEndpoints)
                    {
                        // As in the global endpoint branch, "Secure" becomes part of
                        // strAppender, so both give, for example, .../ConfigSecure.
                        strAppender = strAppender + "Secure";
                    }

                    if (!string.IsNullOrEmpty(strAppender))
                    {
                        endpointAddress = ExtensionMethods.UriBuilder(new[] { endpointAddress, strAppender });
                    }

					// This BindingParameters block is repeated in the global-endpoint branch, so
					// any change here has to be made there too.
					factory = EndpointHelper.GetChannelFactoryInternal<T>(new BindingParameters(endpointAddress)
					{
						CloseTimeout = CloseTimeout,
						OpenTimeout = OpenTimeout,
						ReceiveTimeout = ReceiveTimeout,
						SendTimeout = SendTimeout,
						Reliable = true,
						TransactionFlowEnabled = true,
						SecurityEnabled = UseSecureEndpoints,
						ReliableBindingInactivityTimeout = TimeSpan.FromTicks(KeepAliveFrequency.Ticks * 2),
						ClientCertificateParameters = ClientSecurityParameters,
					});
                }
                else
                {
                    // Reached only while no session endpoint is set. Whatever this branch or the
                    // fallback below produces is then stored in Session.
                    if (!string.IsNullOrEmpty(GlobalServiceEndpoint))
                    {
                        endpointAddress = GlobalServiceEndpoint;
                        if (UseSecureEndpoints)
                        {
							strAppender = strAppender + "Secure";
                        }

                        if (!string.IsNullOrEmpty(strAppender))
                        {
							endpointAddress = ExtensionMethods.UriBuilder(new[] { endpointAddress, strAppender });
                        }

						factory = EndpointHelper.GetChannelFactoryInternal<T>(new BindingParameters(endpointAddress)
						{
							CloseTimeout = CloseTimeout,
							OpenTimeout = OpenTimeout,
							ReceiveTimeout = ReceiveTimeout,
							SendTimeout = SendTimeout,
							Reliable = true,
							TransactionFlowEnabled = true,
							SecurityEnabled = UseSecureEndpoints,
							ReliableBindingInactivityTimeout = TimeSpan.FromTicks(KeepAliveFrequency.Ticks * 2),
							ClientCertificateParameters = ClientSecurityParameters,
						});
                    }
                    else
                    {
						// With no endpoint configured, EndpointHelper resolves the address from
						// strAppender alone.
						factory = EndpointHelper.GetChannelFactoryInternal<T>(strAppender, null, true, CloseTimeout, OpenTimeout, ReceiveTimeout, SendTimeout, true, true, UseSecureEndpoints, ClientSecurityParameters);
                    }

					endpointAddress = factory.Endpoint.Address.ToString();
					if (!string.IsNullOrEmpty(strAppender) && endpointAddress.EndsWith(strAppender))
					{
						endpointAddress = endpointAddress.Remove(endpointAddress.LastIndexOf(strAppender, StringComparison.Ordinal) - 1);
					}
                    // Storing the base lets the next call take the session branch and append its
                    // own appender again.
                    Session.CurrentSessionEndpoint = endpointAddress;
                }

                // These behaviors have to be added before the factory is opened, which is why they
                // go on each new factory here.
                CredentialManager.AddUMEndpointBehaviorToFactory(factory);
                // The client-id behavior goes on the endpoint of every new factory, in each of the
                // three branches.
                EndpointHelper.AddClientIdBehavior(factory.Endpoint, null);
            }
            // An existing factory in a usable state (Created, Opening or Opened) is returned
            // unchanged. Callers must keep the return value, as Enterprise.GetChannel does, or the
            // new factory is lost.
            return factory;
        }
    }
}

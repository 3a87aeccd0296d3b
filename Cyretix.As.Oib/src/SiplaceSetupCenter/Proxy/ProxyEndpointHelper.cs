/*
 * Holds the proxy's endpoint settings as static state shared by the whole process. Each setting is
 * loaded lazily from application settings under the 'Cyretix.As.Oib.SetupCenter.Proxy' prefix on
 * first read, then cached. Every setter overrides the cached value, so code can replace the
 * configuration before channels are built. Each property uses a sentinel (empty string, null, -1
 * or TimeSpan.Zero) to mean "not yet read", and assigning that sentinel makes the next read go
 * back to configuration. GetChannelFactory gathers the endpoint, timeouts and client certificate
 * into BindingParameters and returns a WCF channel factory with behaviors attached. The
 * certificate lookups receive the prefix constant, while the other keys spell it out in full.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Proxy
{
	internal class ProxyEndpointHelper : EndpointHelper
	{
		private static string s_coreName = string.Empty;

		private static string s_globalServiceEndpoint;

		private static string s_callbackEndpoint = string.Empty;

		private static bool? s_useCoreTcpEndpoint;

		private static bool? s_useCallbackTcpEndpoint;

		private static bool? s_useSecureCoreEndpoints;

		private static int s_callbackPort = -1;

		private static int s_corePort = -1;

		private static int s_callbackGatewayPortNumber = -1;

		private static string s_callbackCertificateValue;

		private static StoreLocation? s_callbackCertificateStoreLocation;

		private static X509FindType? s_callbackCertificateX509FindType;

		private static StoreName? s_callbackCertificateStoreName;

		private static string s_clientCertificateValue;

		private static StoreLocation? s_clientCertificateStoreLocation;

		private static X509FindType? s_clientCertificateX509FindType;

		private static StoreName? s_clientCertificateStoreName;

		private static TimeSpan s_receiveTimeout = TimeSpan.Zero;

		private static TimeSpan s_openTimeout = TimeSpan.Zero;

		private static TimeSpan s_closeTimeout = TimeSpan.Zero;

		private static TimeSpan s_sendTimeout = TimeSpan.Zero;

		private static TimeSpan s_subscriptionTimeout = TimeSpan.Zero;

		/// <summary>
		/// Prefix shared by every app setting key below, e.g.
		/// "Cyretix.As.Oib.SetupCenter.Proxy.CorePort".
		/// </summary>
		private const string AppSettingsPrepender = "Cyretix.As.Oib.SetupCenter.Proxy";

		internal static string OIBCoreName
		{
			get
			{
				// The check is IsNullOrEmpty rather than null. So if the configured name is empty
				// or missing, the setting is read again on every access, and assigning an empty
				// string makes the next read use configuration again.
				if (string.IsNullOrEmpty(s_coreName))
				{
					s_coreName = GetAppSettingString("Cyretix.As.Oib.SetupCenter.Proxy.CoreName", string.Empty);
				}

				return s_coreName;
			}
			set
			{
				s_coreName = value;
			}
		}

		internal static int OIBCorePort
		{
			get
			{
				// If configuration yields -1, or -1 is assigned, the sentinel stays in place and
				// the next read looks the setting up again. 1405 is passed as the default.
				if (s_corePort == -1)
				{
					s_corePort = GetAppSettingInt("Cyretix.As.Oib.SetupCenter.Proxy.CorePort", 1405);
				}

				return s_corePort;
			}
			set
			{
				s_corePort = value;
			}
		}

		internal static bool UseCoreTcpEndpoint
		{
			get
			{
				if (!s_useCoreTcpEndpoint.HasValue)
				{
					s_useCoreTcpEndpoint = GetAppSettingBool("Cyretix.As.Oib.SetupCenter.Proxy.UseCoreTcpEndpoint", false);
				}

				return s_useCoreTcpEndpoint.Value;
			}
			set
			{
				s_useCoreTcpEndpoint = value;
			}
		}

		internal static bool UseSecureCoreEndpoints
		{
			get
			{
				// Same lazy pattern as UseCoreTcpEndpoint, written as a null-coalescing
				// assignment: the first read stores the configured flag, with false as the
				// default, and later reads return the stored value.
				return (s_useSecureCoreEndpoints ?? (s_useSecureCoreEndpoints = GetAppSettingBool("Cyretix.As.Oib.SetupCenter.Proxy.UseSecureCoreEndpoints", false))).Value;
			}
			set
			{
				s_useSecureCoreEndpoints = value;
			}
		}

		internal static bool UseCallbackTcpEndpoint
		{
			get
			{
				if (!s_useCallbackTcpEndpoint.HasValue)
				{
					s_useCallbackTcpEndpoint = GetAppSettingBool("Cyretix.As.Oib.SetupCenter.Proxy.UseCallbackTcpEndpoint", false);
				}

				return s_useCallbackTcpEndpoint.Value;
			}
			set
			{
				s_useCallbackTcpEndpoint = value;
			}
		}

		internal static string CallbackName
		{
			get
			{
				if (string.IsNullOrEmpty(s_callbackEndpoint))
				{
					s_callbackEndpoint = GetAppSettingString("Cyretix.As.Oib.SetupCenter.Proxy.CallbackName", string.Empty);
				}

				return s_callbackEndpoint;
			}
			set
			{
				s_callbackEndpoint = value;
			}
		}

		internal static int CallbackGatewayPort
		{
			get
			{
				if (s_callbackGatewayPortNumber == -1)
				{
					// This property is read-only, so its value can come only from configuration. 0
					// is passed as the default, together with 1 and 65535, the TCP port range.
					s_callbackGatewayPortNumber = GetAppSettingInt("Cyretix.As.Oib.SetupCenter.Proxy.CallbackGatewayPort", 0, 1, 65535);
				}

				return s_callbackGatewayPortNumber;
			}
		}

		internal static int CallbackPort
		{
			get
			{
				if (s_callbackPort == -1)
				{
					// 65535 is passed as the default, and the -1 sentinel rule from OIBCorePort
					// applies here too.
					s_callbackPort = GetAppSettingInt("Cyretix.As.Oib.SetupCenter.Proxy.CallbackPortNumber", 65535);
				}

				return s_callbackPort;
			}
			set
			{
				s_callbackPort = value;
			}
		}

		internal static ServiceSecurityParameters CallbackSecurityParameters
		{
			get
			{
				// When a callback certificate value is present, each read builds new parameters
				// from the four callback certificate settings. Otherwise it returns the inherited
				// CentralCallbackSecurityParameters, and the store location, store name and find
				// type are never loaded.
				if (CallbackSecurityEnabled)
				{
					return new ServiceSecurityParameters(CallbackCertificateStoreLocation, CallbackCertificateStoreName, CallbackCertificateX509FindType, CallbackCertificateValue);
				}

				return CentralCallbackSecurityParameters;
			}
		}

		internal static bool CallbackSecurityEnabled
		{
			get
			{
				// Enabled whenever the certificate value is non-empty, whether the value came from
				// configuration or from SubscriptionDescription.SetCertificateForCallback.
				return !string.IsNullOrEmpty(CallbackCertificateValue);
			}
		}

		internal static string CallbackCertificateValue
		{
			get
			{
				// Null is the only "not yet read" marker here, so an empty configured value is
				// cached and not looked up again. Only assigning null forces a new lookup.
				return s_callbackCertificateValue ?? (s_callbackCertificateValue = GetCallbackCertificateValue("Cyretix.As.Oib.SetupCenter.Proxy"));
			}
			set
			{
				s_callbackCertificateValue = value;
			}
		}

		internal static string CallbackCertificateCommonName
		{
			get
			{
				// Strips the 'CN=' prefix, so 'CN=host01' gives 'host01'. A value in any other
				// form, or no value at all, gives an empty string.
				if (CallbackSecurityEnabled && CallbackCertificateValue.StartsWith("CN="))
				{
					return CallbackCertificateValue.Substring(3);
				}

				return string.Empty;
			}
		}

		internal static StoreLocation CallbackCertificateStoreLocation
		{
			get
			{
				if (!s_callbackCertificateStoreLocation.HasValue)
				{
					s_callbackCertificateStoreLocation = GetCallbackCertificateStoreLocation("Cyretix.As.Oib.SetupCenter.Proxy");
				}

				return s_callbackCertificateStoreLocation.Value;
			}
			set
			{
				s_callbackCertificateStoreLocation = value;
			}
		}

		internal static X509FindType CallbackCertificateX509FindType
		{
			get
			{
				if (!s_callbackCertificateX509FindType.HasValue)
				{
					s_callbackCertificateX509FindType = GetCallbackCertificateX509FindType("Cyretix.As.Oib.SetupCenter.Proxy");
				}

				return s_callbackCertificateX509FindType.Value;
			}
			set
			{
				s_callbackCertificateX509FindType = value;
			}
		}

		internal static StoreName CallbackCertificateStoreName
		{
			get
			{
				if (!s_callbackCertificateStoreName.HasValue)
				{
					s_callbackCertificateStoreName = GetCallbackCertificateStoreName("Cyretix.As.Oib.SetupCenter.Proxy");
				}

				return s_callbackCertificateStoreName.Value;
			}
			set
			{
				s_callbackCertificateStoreName = value;
			}
		}

		internal static ServiceSecurityParameters ClientSecurityParameters
		{
			get
			{
				// Same choice as CallbackSecurityParameters: a non-empty client certificate value
				// builds explicit parameters, otherwise the inherited central client parameters
				// are used.
				if (!string.IsNullOrEmpty(ClientCertificateValue))
				{
					return new ServiceSecurityParameters(ClientCertificateStoreLocation, ClientCertificateStoreName, ClientCertificateX509FindType, ClientCertificateValue);
				}

				return CentralClientSecurityParameters;
			}
		}

		internal static string ClientCertificateValue
		{
			get
			{
				return s_clientCertificateValue ?? (s_clientCertificateValue = GetClientCertificateValue("Cyretix.As.Oib.SetupCenter.Proxy"));
			}
			set
			{
				s_clientCertificateValue = value;
			}
		}

		internal static string ClientCertificateCommonName
		{
			get
			{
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
				if (!s_clientCertificateStoreLocation.HasValue)
				{
					s_clientCertificateStoreLocation = GetClientCertificateStoreLocation("Cyretix.As.Oib.SetupCenter.Proxy");
				}

				return s_clientCertificateStoreLocation.Value;
			}
			set
			{
				s_clientCertificateStoreLocation = value;
			}
		}

		internal static X509FindType ClientCertificateX509FindType
		{
			get
			{
				if (!s_clientCertificateX509FindType.HasValue)
				{
					s_clientCertificateX509FindType = GetClientCertificateX509FindType("Cyretix.As.Oib.SetupCenter.Proxy");
				}

				return s_clientCertificateX509FindType.Value;
			}
			set
			{
				s_clientCertificateX509FindType = value;
			}
		}

		internal static StoreName ClientCertificateStoreName
		{
			get
			{
				if (!s_clientCertificateStoreName.HasValue)
				{
					s_clientCertificateStoreName = GetClientCertificateStoreName("Cyretix.As.Oib.SetupCenter.Proxy");
				}

				return s_clientCertificateStoreName.Value;
			}
			set
			{
				s_clientCertificateStoreName = value;
			}
		}

		internal static string GlobalServiceEndpoint
		{
			get
			{
				// Cached even when empty, because only null triggers the lookup. This endpoint is
				// the base for every factory built by GetChannelFactory.
				return s_globalServiceEndpoint ?? (s_globalServiceEndpoint = GetAppSettingString("Cyretix.As.Oib.SetupCenter.Proxy.Endpoint", string.Empty));
			}
			set
			{
				s_globalServiceEndpoint = value;
			}
		}

		internal static TimeSpan ReceiveTimeout
		{
			get
			{
				// TimeSpan.Zero means "not yet read", so a timeout of zero cannot be stored:
				// assigning zero makes the next read fetch the setting again. The receive timeout
				// defaults to TimeSpan.MaxValue, while open, close and send default to one hour.
				if (s_receiveTimeout == TimeSpan.Zero)
				{
					s_receiveTimeout = GetTS("Cyretix.As.Oib.SetupCenter.Proxy.ReceiveTimeout", TimeSpan.MaxValue);
				}

				return s_receiveTimeout;
			}
			set
			{
				s_receiveTimeout = value;
			}
		}

		internal static TimeSpan OpenTimeout
		{
			get
			{
				if (s_openTimeout == TimeSpan.Zero)
				{
					s_openTimeout = GetTS("Cyretix.As.Oib.SetupCenter.Proxy.OpenTimeout", TimeSpan.FromHours(1.0));
				}

				return s_openTimeout;
			}
			set
			{
				s_openTimeout = value;
			}
		}

		internal static TimeSpan CloseTimeout
		{
			get
			{
				if (s_closeTimeout == TimeSpan.Zero)
				{
					s_closeTimeout = GetTS("Cyretix.As.Oib.SetupCenter.Proxy.CloseTimeout", TimeSpan.FromHours(1.0));
				}

				return s_closeTimeout;
			}
			set
			{
				s_closeTimeout = value;
			}
		}

		internal static TimeSpan SendTimeout
		{
			get
			{
				if (s_sendTimeout == TimeSpan.Zero)
				{
					s_sendTimeout = GetTS("Cyretix.As.Oib.SetupCenter.Proxy.SendTimeout", TimeSpan.FromHours(1.0));
				}

				return s_sendTimeout;
			}
			set
			{
				s_sendTimeout = value;
			}
		}

		internal static TimeSpan SubscriptionTimeout
		{
			get
			{
				if (s_subscriptionTimeout == TimeSpan.Zero)
				{
					// Defaults to six hours and follows the same zero-sentinel rule as the other
					// timeouts.
					s_subscriptionTimeout = GetTS("Cyretix.As.Oib.SetupCenter.Proxy.SubscriptionTimeout", TimeSpan.FromHours(6.0));
				}

				return s_subscriptionTimeout;
			}
			set
			{
				s_subscriptionTimeout = value;
			}
		}

		/// <summary>
		/// strName is passed with GlobalServiceEndpoint into BindingParameters. Each getter used
		/// here triggers its lazy configuration read if no value has been cached or assigned yet.
		/// </summary>
		internal static ChannelFactory<T> GetChannelFactory<T>(string strName)
		{
			BindingParameters bindingParameters = new BindingParameters(GlobalServiceEndpoint, strName)
			{
				CloseTimeout = CloseTimeout,
				OpenTimeout = OpenTimeout,
				SendTimeout = SendTimeout,
				ReceiveTimeout = ReceiveTimeout,
				ClientCertificateParameters = ClientSecurityParameters
			};
			ChannelFactory<T> channelFactory = GetChannelFactoryInternal<T>(bindingParameters);
			// Both behaviors are added to the endpoint before the factory is returned, so they are
			// in place before the caller opens it or creates channels.
			Cyretix.As.Oib.UserManagement.Proxy.Utilities.CredentialManager.AddUMEndpointBehaviorToFactory(channelFactory);
			AddWellKnownApplicationBehavior(channelFactory.Endpoint);
			return channelFactory;
		}
	}
}

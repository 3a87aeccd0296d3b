/*
 * Builds the user-management client's endpoint addresses, timeouts and certificate settings and
 * turns them into WCF channel factories. Each setting is read lazily from app settings and cached
 * in a static field. A sentinel (empty string, -1, TimeSpan.Zero or null) marks "not yet read";
 * the setters override the cache, and writing the sentinel back makes the next read go to
 * configuration again. Host, protocol, port and the bridge flag use the UserManagement prefix,
 * while timeouts and the client certificate use the Proxy prefix. GetChannelFactory combines them
 * all into one binding.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.UserManagement.Proxy
{
	internal class ProxyEndpointHelper : EndpointHelper
	{
		private static TimeSpan s_tsReceiveTimeout = TimeSpan.Zero;
		private static TimeSpan s_tsOpenTimeout = TimeSpan.Zero;
		private static TimeSpan s_tsCloseTimeout = TimeSpan.Zero;
		private static TimeSpan s_tsSendTimeout = TimeSpan.Zero;
		private static string s_serviceComputerName = string.Empty;
		private static string s_serviceProtocol = string.Empty;
		private static int s_tcpPortNumber = -1;
		private static int s_httpPortNumber = -1;
		private static bool? s_useSecureEndpoints;
		private static bool? s_connectToBridge;
		private static string s_clientCertificateValue;
		private static StoreLocation? s_clientCertificateStoreLocation;
		private static X509FindType? s_clientCertificateX509FindType;
		private static StoreName? s_clientCertificateStoreName;
		private const string AppSettingsPrependerUM = "Cyretix.As.Oib.UserManagement";
		private const string AppSettingsPrepender = "Cyretix.As.Oib.UserManagement.Proxy";

		internal static string STSEndpoint
		{
			get { return ServiceProtocol + "://" + ServiceComputerName + ":" + PortNumber + "/Cyretix.As.Oib.UserManagement.STS" + (ConnectToBridge ? ".Bridge" : string.Empty); }
		}

		internal static string UmBaseEndpoint
		{
			get
			{
				return ServiceProtocol + "://" + ServiceComputerName + ":" + PortNumber + "/Cyretix.As.Oib.UserManagement" +
				       (ConnectToBridge ? ".Bridge" : string.Empty);
			}
		}

		internal static bool UseSecureEndpoints
		{
			get
			{
				// The bridge forces secure endpoints; the UseSecureEndpoints setting and setter
				// matter only while ConnectToBridge is false.
				return ConnectToBridge || (s_useSecureEndpoints ??
				                           (s_useSecureEndpoints = GetAppSettingBool(AppSettingsPrependerUM + ".UseSecureEndpoints", false))).Value;
			}
			set { s_useSecureEndpoints = value; }
		}

		internal static bool ConnectToBridge
		{
			get
			{
				return (s_connectToBridge ??
				        (s_connectToBridge = GetAppSettingBool(AppSettingsPrependerUM + ".ConnectToBridge", false))).Value;
			}
			set { s_connectToBridge = value; }
		}

		#region service and port
		internal static string ServiceComputerName
		{
			get
			{
				// An empty setting falls back to "localhost"; assigning an empty name makes the
				// next read consult configuration again.
				if (string.IsNullOrEmpty(s_serviceComputerName))
				{
					s_serviceComputerName = GetAppSettingString(AppSettingsPrependerUM + ".ServiceComputerName", "");
					if (string.IsNullOrEmpty(s_serviceComputerName))
					{
						s_serviceComputerName = "localhost";
					}
				}
				return s_serviceComputerName;
			}
			set { s_serviceComputerName = value; }
		}

		internal static string ServiceProtocol
		{
			get
			{
				if (string.IsNullOrEmpty(s_serviceProtocol))
				{
					s_serviceProtocol = GetAppSettingString(AppSettingsPrependerUM + ".ServiceProtocol", "");
					// Any value other than exactly "net.tcp" or "http", including a different
					// letter case, falls back to net.tcp, whereas the setter throws for it.
					if (!(s_serviceProtocol == "net.tcp" || s_serviceProtocol == "http"))
					{
						s_serviceProtocol = "net.tcp";
					}
				}
				return s_serviceProtocol;
			}
			set
			{
				if (value == "net.tcp" || value == "http")
				{
					s_serviceProtocol = value;
				}
				else
				{
					throw new ArgumentOutOfRangeException("value", "ServiceProtocol must be either net.tcp or http!");
				}
			}
		}

		internal static int PortNumber
		{
			get
			{
				// The port follows the protocol: 1405 by default for http, 1406 otherwise.
				if (ServiceProtocol == "http")
				{
					return HttpPortNumber;
				}
				return TcpPortNumber;
			}
		}

		internal static int TcpPortNumber
		{
			get
			{
				if (s_tcpPortNumber == -1)
				{
					// A configured -1 equals the sentinel, so it is read from configuration again
					// on every access.
					s_tcpPortNumber = GetAppSettingInt(AppSettingsPrependerUM + ".TcpPortNumber", 1406);
				}
				return s_tcpPortNumber;
			}
			set { s_tcpPortNumber = value; }
		}

		internal static int HttpPortNumber
		{
			get
			{
				if (s_httpPortNumber == -1)
				{
					s_httpPortNumber = GetAppSettingInt(AppSettingsPrependerUM + ".HttpPortNumber", 1405);
				}
				return s_httpPortNumber;
			}
			set { s_httpPortNumber = value; }
		}
		#endregion service and port

		#region timeout values
		internal static TimeSpan ReceiveTimeout
		{
			get
			{
				if (s_tsReceiveTimeout == TimeSpan.Zero)
				{
					// The receive timeout defaults to TimeSpan.MaxValue. A configured or assigned
					// zero cannot stick, because zero is the sentinel and triggers a new read.
					s_tsReceiveTimeout = GetTS(AppSettingsPrepender + ".ReceiveTimeout", TimeSpan.MaxValue);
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
					s_tsOpenTimeout = GetTS(AppSettingsPrepender + ".OpenTimeout", TimeSpan.FromMinutes(1));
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
					s_tsCloseTimeout = GetTS(AppSettingsPrepender + ".CloseTimeout", TimeSpan.FromMinutes(1));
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
					s_tsSendTimeout = GetTS(AppSettingsPrepender + ".SendTimeout", TimeSpan.FromHours(1));
				}
				return s_tsSendTimeout;
			}
			set { s_tsSendTimeout = value; }
		}
		#endregion timeout values

		internal static string ClientCertificateValue
		{
			get { return s_clientCertificateValue ?? (s_clientCertificateValue = GetClientCertificateValue(AppSettingsPrepender)); }
			set { s_clientCertificateValue = value; }
		}

		internal static string ClientCertificateCommonName
		{
			get
			{
				// Example: "CN=Server01" yields "Server01"; a value in any other form gives an
				// empty string.
				if (!string.IsNullOrEmpty(ClientCertificateValue) && ClientCertificateValue.StartsWith("CN="))
				{
					return ClientCertificateValue.Substring(3);
				}
				return string.Empty;
			}
		}

		internal static StoreLocation ClientCertificateStoreLocation
		{
			get { return (s_clientCertificateStoreLocation ?? (s_clientCertificateStoreLocation = GetClientCertificateStoreLocation(AppSettingsPrepender))).Value; }
			set { s_clientCertificateStoreLocation = value; }
		}

		internal static X509FindType ClientCertificateX509FindType
		{
			get { return (s_clientCertificateX509FindType ?? (s_clientCertificateX509FindType = GetClientCertificateX509FindType(AppSettingsPrepender))).Value; }
			set { s_clientCertificateX509FindType = value; }
		}

		internal static StoreName ClientCertificateStoreName
		{
			get { return (s_clientCertificateStoreName ?? (s_clientCertificateStoreName = GetClientCertificateStoreName(AppSettingsPrepender))).Value; }
			set { s_clientCertificateStoreName = value; }
		}

		internal static ServiceSecurityParameters ClientSecurityParameters
		{
			get
			{
				// Without a certificate value the inherited central parameters are used; otherwise
				// store location, store name and find type are read as well.
				return string.IsNullOrEmpty(ClientCertificateValue)
					? CentralClientSecurityParameters
					: new ServiceSecurityParameters(ClientCertificateStoreLocation, ClientCertificateStoreName, ClientCertificateX509FindType, ClientCertificateValue);
			}
		}

		internal static ChannelFactory<T> GetChannelFactory<T>(string strSuffix)
		{
			// Example: suffix "Users" with secure endpoints gives
			// ".../Cyretix.As.Oib.UserManagement/UsersSecure". The server must expose a matching
			// address.
			string endpointAddress = UmBaseEndpoint + "/" + strSuffix;
			if (UseSecureEndpoints)
			{
				endpointAddress += "Secure";
			}

			// Security and the "Secure" suffix come from the same flag, so the address and the
			// binding agree.
			var bp = new BindingParameters(endpointAddress)
			{
				Reliable = true,
				CloseTimeout = CloseTimeout,
				OpenTimeout = OpenTimeout,
				ReceiveTimeout = ReceiveTimeout,
				SendTimeout = SendTimeout,
				SecurityEnabled = UseSecureEndpoints,
				ClientCertificateParameters = ClientSecurityParameters,
			};

			var channelFactory = GetChannelFactoryInternal<T>(bp);
			// Behaviors are attached while the factory is still fresh and before it is returned,
			// so no channel has yet been created from it.
			Cyretix.As.Oib.UserManagement.Proxy.Utilities.CredentialManager.AddUMEndpointBehaviorToFactory(channelFactory);
			AddWellKnownApplicationBehavior(channelFactory.Endpoint);
			return channelFactory;
		}
	}
}

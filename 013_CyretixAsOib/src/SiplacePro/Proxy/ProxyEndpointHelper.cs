/*
 * Reads the proxy's connection, timeout, synchronization and callback-certificate settings from
 * application settings, caches each one on first read, and uses them to build WCF channel
 * factories and callback addresses. Each property loads lazily: a null reference, an unset
 * nullable or a zero TimeSpan means "not loaded yet", so a setter can override a value and later
 * reads skip configuration. CreateChannelFactory picks an address from the caller, the session or
 * the configured global endpoint, applies the timeouts and passes the chosen address to
 * SessionManager. GetCallbackAddress picks a callback address by a similar order of precedence.
 */
using System;
using System.Configuration;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;

using Cyretix.As.Oib.Common.ServiceModel.Configuration;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;


namespace Cyretix.As.Oib.SiplacePro.Proxy
{
	internal class ProxyEndpointHelper : EndpointHelper
	{
		private static string s_globalServiceEndpoint;
		private static string s_callbackEndpointBase;
		private static bool? s_synchronizeCachedObjects;
		private static string s_callbackCertificateValue;
		private static StoreLocation? s_callbackCertificateStoreLocation;
		private static X509FindType? s_callbackCertificateX509FindType;
		private static StoreName? s_callbackCertificateStoreName;
		/// <summary>
		/// Zero marks each timeout as not yet loaded, so a setting that itself yields zero is read
		/// again on every access, and assigning zero through a setter makes the next read reload
		/// from configuration.
		/// </summary>
		private static TimeSpan s_receiveTimeout = TimeSpan.Zero;
		private static TimeSpan s_openTimeout = TimeSpan.Zero;
		private static TimeSpan s_closeTimeout = TimeSpan.Zero;
		private static TimeSpan s_sendTimeout = TimeSpan.Zero;
		private static TimeSpan s_synchronizeFrequency = TimeSpan.Zero;

		internal static ServiceSecurityParameters CallbackSecurityParameters
		{
			get
			{
				// An empty certificate value yields default parameters; otherwise the store
				// location, store name and find type are resolved, each loading its own setting on
				// first use.
				if (!string.IsNullOrEmpty(CallbackCertificateValue))
				{
					return new ServiceSecurityParameters(CallbackCertificateStoreLocation, CallbackCertificateStoreName, CallbackCertificateX509FindType, CallbackCertificateValue);
				}
				return new ServiceSecurityParameters();
			}
		}

		internal static string CallbackCertificateValue
		{
			get
			{
				// The empty-string default is cached too, so a missing setting is looked up once;
				// assigning null through the setter makes the next read query configuration again.
				return s_callbackCertificateValue ?? (s_callbackCertificateValue = GetAppSettingString("Cyretix.As.Oib.SiplacePro.Proxy.CallbackCertificateValue", ""));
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
				// Only a value that begins with CN= has a common name here: "CN=Example" yields
				// "Example", while a distinguished name that starts with another attribute yields
				// an empty string.
				if (!string.IsNullOrEmpty(CallbackCertificateValue) && CallbackCertificateValue.StartsWith("CN="))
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
					string location = GetAppSettingString("Cyretix.As.Oib.SiplacePro.Proxy.CallbackCertificateStoreLocation", "localmachine").ToLowerInvariant();
					// Any value other than localmachine, compared after lower-casing, selects
					// CurrentUser, and that includes a misspelled value.
					s_callbackCertificateStoreLocation = location == "localmachine" ? StoreLocation.LocalMachine : StoreLocation.CurrentUser;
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
					string findType = GetAppSettingString("Cyretix.As.Oib.SiplacePro.Proxy.CallbackCertificateX509FindType", "FindBySubjectDistinguishedName").ToLowerInvariant();
					try
					{
						// Lower-casing does no harm because Parse is called with ignoreCase true;
						// an unrecognized name throws and falls back to a subject distinguished
						// name search.
						s_callbackCertificateX509FindType = (X509FindType)Enum.Parse(typeof(X509FindType), findType, true);
					}
					catch
					{
						s_callbackCertificateX509FindType = X509FindType.FindBySubjectDistinguishedName;
					}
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
					string storeName = GetAppSettingString("Cyretix.As.Oib.SiplacePro.Proxy.CallbackCertificateStoreName", "My").ToLowerInvariant();
					try
					{
						// An unrecognized store name falls back to My, the personal certificate
						// store.
						s_callbackCertificateStoreName = (StoreName)Enum.Parse(typeof(StoreName), storeName, true);
					}
					catch
					{
						s_callbackCertificateStoreName = StoreName.My;
					}
				}
				return s_callbackCertificateStoreName.Value;
			}
			set
			{
				s_callbackCertificateStoreName = value;
			}
		}

		internal static bool SynchronizeCachedObjects
		{
			get
			{
				if (!s_synchronizeCachedObjects.HasValue)
				{
					s_synchronizeCachedObjects = GetAppSettingBool("Cyretix.As.Oib.SiplacePro.Proxy.SynchronizeCachedObjects", true);
				}
				return s_synchronizeCachedObjects.Value;
			}
		}

		internal static TimeSpan SynchronizeFrequency
		{
			get
			{
				if (s_synchronizeFrequency == TimeSpan.Zero)
				{
					s_synchronizeFrequency = GetTS("Cyretix.As.Oib.SiplacePro.Proxy.SynchronizeFrequency", TimeSpan.FromMinutes(5d));
				}
				return s_synchronizeFrequency;
			}
		}

		internal static string CallbackEndpointBase
		{
			get
			{
				return s_callbackEndpointBase ?? (s_callbackEndpointBase = GetAppSettingString("Cyretix.As.Oib.SiplacePro.Proxy.CallbackEndpointBase", ""));
			}
		}

		internal static string GlobalServiceEndpoint
		{
			get
			{
				// The configured endpoint is passed through Globals.MakeEndpointComparable before
				// it is cached, and an empty result is cached as well.
				return s_globalServiceEndpoint ?? (s_globalServiceEndpoint = Globals.MakeEndpointComparable(GetAppSettingString("Cyretix.As.Oib.SiplacePro.Proxy.Endpoint", "")));
			}
		}

		internal static TimeSpan ReceiveTimeout
		{
			get
			{
				if (s_receiveTimeout == TimeSpan.Zero)
				{
					// With no setting, receives wait for TimeSpan.MaxValue, which in practice is
					// no limit.
					s_receiveTimeout = GetTS("Cyretix.As.Oib.SiplacePro.Proxy.ReceiveTimeout", TimeSpan.MaxValue);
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
					s_openTimeout = GetTS("Cyretix.As.Oib.SiplacePro.Proxy.OpenTimeout", TimeSpan.FromMinutes(1d));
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
					s_closeTimeout = GetTS("Cyretix.As.Oib.SiplacePro.Proxy.CloseTimeout", TimeSpan.FromMinutes(1d));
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
					s_sendTimeout = GetTS("Cyretix.As.Oib.SiplacePro.Proxy.SendTimeout", TimeSpan.FromHours(1d));
				}
				return s_sendTimeout;
			}
			set
			{
				s_sendTimeout = value;
			}
		}

		/// <summary>
		/// Builds a channel factory for contract T; strName selects the configured endpoint, and it
		/// is used only when neither epa nor a session endpoint supplies an address.
		/// </summary>
		internal static ChannelFactory<T> CreateChannelFactory<T>(string strName, EndpointAddress epa)
		{
			TimeSpan sendTimeout = SendTimeout;
			TimeSpan openTimeout = OpenTimeout;
			// The check-alive contract overrides the configured values with one minute to open and
			// five minutes to send, while close and receive still follow configuration.
			if (strName == "ICheckAliveEnhanced")
			{
				openTimeout = TimeSpan.FromMinutes(1d);
				sendTimeout = TimeSpan.FromMinutes(5d);
			}

			string address = null;
			// An explicit address wins, then the session's current endpoint; only when both are
			// absent is the named configured endpoint used.
			if (epa != null)
			{
				address = epa.ToString();
			}
			else if (SessionManager.CurrentSessionEndpoint != null)
			{
				address = SessionManager.CurrentSessionEndpoint.ToString();
			}

			ChannelFactory<T> factory;
			if (!string.IsNullOrEmpty(address))
			{
				factory = GetChannelFactoryInternal<T>(new BindingParameters(address)
				{
					CloseTimeout = CloseTimeout,
					OpenTimeout = openTimeout,
					SendTimeout = sendTimeout,
					ReceiveTimeout = ReceiveTimeout
				});
			}
			else
			{
				try
				{
					factory = GetChannelFactoryInternal<T>(new BindingParameters(GlobalServiceEndpoint, strName)
					{
						CloseTimeout = CloseTimeout,
						OpenTimeout = openTimeout,
						SendTimeout = sendTimeout,
						ReceiveTimeout = ReceiveTimeout
					});
				}
				catch (InvalidOperationException ex)
				{
					// The original InvalidOperationException is kept as the inner exception, and
					// the message states that neither source of an address was available.
					throw new Exception("No specific SPI Adapter Endpoint was provided and no entry in the app.config was found either.", ex);
				}
			}

			// Once a session endpoint exists, later calls that pass no epa take the session branch
			// above instead of the configured endpoint.
			SessionManager.SetCurrentSessionEndpointIfNotSet(factory.Endpoint.Address);
			AddClientIdBehavior(factory.Endpoint, null);
			// The client-id and application behaviors are attached before return, so every factory
			// built here carries the contracts version from Constants.
			AddWellKnownApplicationBehavior(factory.Endpoint, Cyretix.As.Oib.SiplacePro.Contracts.Constants.ContractsVersion);
			return factory;
		}

		/// <summary>
		/// Resolves the address for the callback service named by strAppender: the session's
		/// callback base comes first, then the configured CallbackEndpointBase; only when both are
		/// empty does the SIPLACE Pro configuration section give a full address for each service.
		/// </summary>
		internal static string GetCallbackAddress(string strAppender)
		{
			string address = null;
			if (!string.IsNullOrEmpty(SessionManager.CurrentCallbackEndpointBase))
			{
				// For example, a session base B with the appender SubscriptionServiceCallback
				// gives B\SubscriptionServiceCallback, with a backslash as the separator.
				address = SessionManager.CurrentCallbackEndpointBase + "\\" + strAppender;
			}
			else if (string.IsNullOrEmpty(CallbackEndpointBase))
			{
				SIPLACEProProxyConfigurationSection section = SIPLACEProProxyConfigurationSection.GetSection();
				if (section == null)
				{
					throw new ConfigurationErrorsException("SessionManager.CurrentCallbackEndpointBase is not set ,Cyretix.As.OIB.SiplacePro.Proxy.CallbackEndpointBase was not specified in the appSettings section of the configuration file, and no configuration section was found for SIPLACE Pro.  One of these items must exist in the configuration for the SIPLACE Pro Proxy to work.  Please update your configuration or set the CurrentCallbackEndpointBase value of the SessionManager at runtime.");
				}
				// An appender that is not listed here leaves address null, and that null still
				// goes on to ReplaceLocalhost.
				switch (strAppender)
				{
					case "SubscriptionServiceCallback":
						address = section.SubscriptionServiceCallback;
						break;
					case "TransactionNotificationServiceCallback":
						address = section.TransactionNotificationServiceCallback;
						break;
					case "ClientUpdateServiceCallback":
						address = section.ClientUpdateServiceCallback;
						break;
					case "SystemMonitorCallback":
						address = section.SystemMonitorCallback;
						break;
				}
			}
			else
			{
				// The configured base is joined with the appender, as for the session value.
				address = CallbackEndpointBase + "\\" + strAppender;
			}
			// The result of every branch, including addresses from the configuration section, goes
			// through ReplaceLocalhost before it is returned.
			address = ReplaceLocalhost(address);
			return address;
		}
	}
}

/*
 * Creates WCF channel factories for the proxy's service and callback contracts and works out the
 * addresses they use. A value set at runtime on SessionManager takes precedence; otherwise
 * addresses come from appSettings or the proxy configuration section. Timeouts and synchronization
 * settings are read from appSettings on first use and cached in static fields, with null or
 * TimeSpan.Zero meaning not yet loaded. GetChannelFactory also stores the resolved address in
 * SessionManager when none is set there, and adds client-id and application behaviors to the
 * endpoint.
 */
using System;
using System.Configuration;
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
		/// <summary>
		/// Nullable so that a stored false can be told apart from a value not yet read.
		/// </summary>
		private static bool? s_synchronizeCachedObjects;

		#region Static Methods

		/// <summary>
		/// strName selects the configured contract entry, used only when no runtime base is set;
		/// strAppender is joined to the runtime base with a backslash.
		/// </summary>
		internal static ChannelFactory<T> GetChannelFactoryForCallback<T>(string strName, string strAppender)
		{
			ChannelFactory<T> factory;

			// If the SessionManager's Currect callback endpoint base has been set, use it.
			//  otherwise, check the master Proxy configuration for the endpoint.
			if (!string.IsNullOrEmpty(SessionManager.CurrentCallbackEndpointBase))
			{
				string newEndpt = SessionManager.CurrentCallbackEndpointBase + '\\' + strAppender;

				// Timeouts here are fixed rather than taken from the configurable properties. Each
				// position gets one hour, except the one where GetChannelFactory passes
				// ReceiveTimeout, which gets TimeSpan.MaxValue.
				factory = new ChannelFactory<T>(CreateBindingFromEndpointString(newEndpt, BindingConstants.CallbackBindingScheme, TimeSpan.FromHours(1), TimeSpan.FromHours(1), TimeSpan.MaxValue, TimeSpan.FromHours(1), true), newEndpt);
			}
			else
			{
				factory = GetChannelFactoryInternal<T>(strName, CallbackEndpointBase, true);
			}

			return factory;
		}

		/// <summary>
		/// Resolution order is SessionManager's runtime base plus appender, then the
		/// CallbackEndpointBase setting plus appender, then the configuration section's property
		/// for that appender. With an empty setting and appender "SystemMonitorCallback", the
		/// result is section.SystemMonitorCallback. That last step throws when no section exists.
		/// </summary>
		internal static string GetCallbackAddress(string strAppender)
		{
			string address = null;
			if (!string.IsNullOrEmpty(SessionManager.CurrentCallbackEndpointBase))
			{
				address = SessionManager.CurrentCallbackEndpointBase + '\\' + strAppender;
			}
			else
			{
				if (string.IsNullOrEmpty(CallbackEndpointBase))
				{
					var section = SIPLACEProProxyConfigurationSection.GetSection();
					if (section == null)
					{
						throw new ConfigurationErrorsException(
							"SessionManager.CurrentCallbackEndpointBase is not set ," +
							"Cyretix.As.OIB.SiplacePro.Proxy.CallbackEndpointBase was not specified in the appSettings section of the " +
							"configuration file, and no configuration section was found for SIPLACE Pro.  One of these items must exist " +
							"in the configuration for the SIPLACE Pro Proxy to work.  Please update your configuration or set the CurrentCallbackEndpointBase value of the SessionManager at runtime.");
					}

					// Only these four appender names are matched; any other leaves address null
					// when it reaches ReplaceLocalhost.
					switch(strAppender)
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
					address = CallbackEndpointBase + '\\' + strAppender;
				}
			}

			// Applied on every path, including the runtime base from SessionManager.
			address = ReplaceLocalhost(address);

			return address;
		}

		internal static ChannelFactory<T> GetChannelFactory<T>(string strName, Session session)
		{
			var sendTimeout = SendTimeout;
			var openTimeout = OpenTimeout;

			// The check-alive contract gets its own open timeout (1 minute) and send timeout (5
			// minutes) instead of the configured ones.
			if(strName == "ICheckAliveEnhanced")
			{
				openTimeout = TimeSpan.FromMinutes(1);
				sendTimeout = TimeSpan.FromMinutes(5);
			}

			string newEndpt = null;
			// session must not be null. Its own endpoint wins over SessionManager's current one,
			// which wins over the configured global endpoint.
			if (session.EndpointAddress != null)
			{
				newEndpt = session.EndpointAddress.ToString();
			}
			else if (SessionManager.CurrentSessionEndpoint != null)
			{
				newEndpt = SessionManager.CurrentSessionEndpoint.ToString();
			}
			ChannelFactory<T> factory;
			// Either use the known session endpoint, or fall back to the configured global endpoint.
			if (!string.IsNullOrEmpty(newEndpt))
			{
				factory = new ChannelFactory<T>(CreateBindingFromEndpointString(newEndpt, BindingConstants.Scheme, CloseTimeout, openTimeout, ReceiveTimeout, sendTimeout, false), newEndpt);
			}
			else
			{
				try
				{
					factory = GetChannelFactoryInternal<T>(strName, GlobalServiceEndpoint, false, CloseTimeout, openTimeout, ReceiveTimeout, sendTimeout);
				}
				catch (InvalidOperationException e)
				{
					// The original InvalidOperationException is kept as InnerException under a
					// message saying neither a runtime nor a configured endpoint exists.
					throw new Exception("No specific SPI Adapter Endpoint was provided and no entry in the app.config was found either.", e);
				}
			}

			// Records this factory's address as the session endpoint when none is set yet, so
			// later calls whose session has no address of its own reuse it.
			SessionManager.SetCurrentSessionEndpointIfNotSet(factory.Endpoint.Address);

			AddClientIdBehavior(factory.Endpoint, null);

			AddWellKnownApplicationBehavior(factory.Endpoint, Contracts.Constants.ContractsVersion);

			return factory;
		}

		#endregion

		#region Properties

		/// <summary>
		/// TimeSpan.Zero marks each timeout as not loaded and makes its getter read appSettings, so
		/// setting a property to Zero makes the next read reload it.
		/// </summary>
		private static TimeSpan s_receiveTimeout = TimeSpan.Zero;
		private static TimeSpan s_openTimeout = TimeSpan.Zero;
		private static TimeSpan s_closeTimeout = TimeSpan.Zero;
		private static TimeSpan s_sendTimeout = TimeSpan.Zero;
		private static TimeSpan s_synchronizeFrequency = TimeSpan.Zero;

		/// <summary>
		/// Read once, defaulting to true when the setting is absent.
		/// </summary>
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
					// Defaults to five minutes, and there is no setter to override it.
					s_synchronizeFrequency = GetTS("Cyretix.As.Oib.SiplacePro.Proxy.SynchronizeFrequency", TimeSpan.FromMinutes(5));
				}

				return s_synchronizeFrequency;
			}
		}

		internal static string CallbackEndpointBase
		{
			get
			{
				// Once a string is stored, even the empty default, the setting is not read again.
				return s_callbackEndpointBase ?? (s_callbackEndpointBase = GetAppSettingString("Cyretix.As.Oib.SiplacePro.Proxy.CallbackEndpointBase", ""));
			}
		}

		internal static string GlobalServiceEndpoint
		{
			get
			{
				// Normalized with MakeEndpointComparable before caching, so it matches addresses
				// normalized the same way elsewhere.
				return s_globalServiceEndpoint ?? (s_globalServiceEndpoint = Globals.MakeEndpointComparable(GetAppSettingString("Cyretix.As.Oib.SiplacePro.Proxy.Endpoint", "")));
			}
		}

		internal static TimeSpan ReceiveTimeout
		{
			get
			{
				if (s_receiveTimeout == TimeSpan.Zero)
				{
					// Defaults to TimeSpan.MaxValue when the setting is absent.
					s_receiveTimeout = GetTS("Cyretix.As.Oib.SiplacePro.Proxy.ReceiveTimeout", TimeSpan.MaxValue);
				}

				return s_receiveTimeout;
			}
			set { s_receiveTimeout = value; }
		}

		internal static TimeSpan OpenTimeout
		{
			get
			{
				if (s_openTimeout == TimeSpan.Zero)
				{
					s_openTimeout = GetTS("Cyretix.As.Oib.SiplacePro.Proxy.OpenTimeout", TimeSpan.FromMinutes(1));
				}

				return s_openTimeout;
			}
			set { s_openTimeout = value; }
		}

		internal static TimeSpan CloseTimeout
		{
			get
			{
				if (s_closeTimeout == TimeSpan.Zero)
				{
					s_closeTimeout = GetTS("Cyretix.As.Oib.SiplacePro.Proxy.CloseTimeout", TimeSpan.FromMinutes(1));
				}

				return s_closeTimeout;
			}
			set { s_closeTimeout = value; }
		}

		internal static TimeSpan SendTimeout
		{
			get
			{
				if (s_sendTimeout == TimeSpan.Zero)
				{
					s_sendTimeout = GetTS("Cyretix.As.Oib.SiplacePro.Proxy.SendTimeout", TimeSpan.FromHours(1));
				}

				return s_sendTimeout;
			}
			set { s_sendTimeout = value; }
		}

		#endregion
	}
}

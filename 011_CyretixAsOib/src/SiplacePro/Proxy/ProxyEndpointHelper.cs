/*
 * Builds WCF channel factories and callback addresses for the proxy, and holds its timeout and
 * synchronization settings. The service address comes from the session, then SessionManager, then
 * the configured global endpoint. Callback addresses come from SessionManager's callback base,
 * then the configured base, then the SIPLACE Pro configuration section. Settings are read from
 * appSettings on first access and cached in static fields, where TimeSpan.Zero or null marks a
 * value not yet loaded.
 */
using System;

using System.ServiceModel.Channels;

using System.Configuration;

using Cyretix.As.Oib.Common.Instrumentation;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.ServiceModel.Configuration;


namespace Cyretix.As.Oib.SiplacePro.Proxy

{
	using System;
	using System.ServiceModel;

	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;



	internal class ProxyEndpointHelper : EndpointHelper
	{
		#region Static Variables

		/// <summary>
		/// Zero means not loaded, so setting a timeout property to TimeSpan.Zero makes its next
		/// read reload the configured value.
		/// </summary>
		private static TimeSpan s_receiveTimeout = TimeSpan.Zero;

		private static TimeSpan s_openTimeout = TimeSpan.Zero;

		private static TimeSpan s_closeTimeout = TimeSpan.Zero;

		private static TimeSpan s_sendTimeout = TimeSpan.Zero;

		private static TimeSpan s_synchronizeFrequency = TimeSpan.Zero;

		/// <summary>
		/// Nullable so that a configured false is cached as well as true.
		/// </summary>
		private static bool? s_synchronizeCachedObjects;

		#endregion



		#region Public Methods

		/// <summary>
		/// With a session callback base, the address is that base, a backslash and strAppender. It
		/// is bound with one-hour close, open and send timeouts and an unlimited receive timeout.
		/// Otherwise the configured CallbackEndpointBase goes to GetChannelFactoryInternal.
		/// </summary>
		internal static ChannelFactory<T> GetChannelFactoryForCallback<T>(string strName, String strAppender)
		{
			//
			// Let the session context determine the current server if not set, otherwise use the configured
			//
			if (!String.IsNullOrEmpty(SessionManager.CurrentCallbackEndpointBase))
			{
				var _strEndpointAddress = SessionManager.CurrentCallbackEndpointBase + "\\" + strAppender;

				var _binding = CreateBindingFromEndpointString(_strEndpointAddress, "",

					TimeSpan.FromHours(1), TimeSpan.FromHours(1), TimeSpan.MaxValue,

					TimeSpan.FromHours(1), true);



				var _channelFactory = new ChannelFactory<T>(_binding, _strEndpointAddress);

				return (_channelFactory);

			}

			var _channelFactory2 = GetChannelFactoryInternal<T>(strName, CallbackEndpointBase, true);

			return (_channelFactory2);

		}



		//
		// Get an endpoint address for a callback
		//
		internal static string GetCallbackAddress(string strAppender)
		{
			string _ret = null;

			//
			// Let the session context determine the current server if not set, otherwise use the configured
			//

			if (!String.IsNullOrEmpty(SessionManager.CurrentCallbackEndpointBase))
			{
				_ret = SessionManager.CurrentCallbackEndpointBase + "\\" + strAppender;
			}
			else
			{
				//
				// Pull the custom SIPLACE section from the configuration.
				// 
				if (String.IsNullOrEmpty(CallbackEndpointBase))
				{
					// The section is consulted only when appSettings gives no callback base. An
					// appender other than the four known names leaves the result null.
					var _scsConfigurationSection = SIPLACEProProxyConfigurationSection.GetSection();

					if (_scsConfigurationSection == null)

					{
						throw new ConfigurationErrorsException(
							"SessionManager.CurrentCallbackEndpointBase is not set " +
							",Cyretix.As.OIB.SiplacePro.Proxy.CallbackEndpointBase was not specified in the appSettings section of the configuration file, and no configuration" +
							" section was found for SIPLACE Pro.  One of these items must exist in the configuration for the SIPLACE Pro Proxy to work.  Please update your configuration or set the CurrentCallbackEndpointBase" +
							" value of the SessionManager at runtime.");
					}

					//
					// Grab the server from the custom config section based on the callback it is to be processed in
					//
					switch (strAppender)
					{
						case "SubscriptionServiceCallback":

							_ret = _scsConfigurationSection.SubscriptionServiceCallback;

							break;



						case "TransactionNotificationServiceCallback":

							_ret = _scsConfigurationSection.TransactionNotificationServiceCallback;

							break;



						case "ClientUpdateServiceCallback":

							_ret = _scsConfigurationSection.ClientUpdateServiceCallback;

							break;



						case "SystemMonitorCallback":

							_ret = _scsConfigurationSection.SystemMonitorCallback;

							break;

					}
				}
				else
				{
					_ret = CallbackEndpointBase + "\\" + strAppender;
				}
			}



			// Every branch, including the section values, passes through ReplaceLocalhost.
			_ret = ReplaceLocalhost(_ret);

			return (_ret);

		}



		internal static ChannelFactory<T>

			GetChannelFactory<T>(string strName, Session session)
		{
			// Local copies let the ICheckAliveEnhanced override apply to this factory only,
			// leaving the shared timeouts untouched.
			var _sendTimeout = SendTimeout;

			var _openTimeout = OpenTimeout;



			//
			// Required for SIPLACE 3.1 compatability. Do not change.
			//
			if (strName == "ICheckAliveEnhanced")
			{
				_openTimeout = TimeSpan.FromMinutes(1);

				_sendTimeout = TimeSpan.FromMinutes(5);
			}



			//
			// Use the bound endpoint address or the global service endpoint if not set.
			//
			string _strEndpointAddress = null;

			// The session's own address wins over the manager's current endpoint. When both are
			// absent, the factory is built from GlobalServiceEndpoint through
			// GetChannelFactoryInternal.
			if (session.EndpointAddress != null)
			{
				_strEndpointAddress = session.EndpointAddress.ToString();

			}
			else if (SessionManager.CurrentSessionEndpoint != null)
			{
				_strEndpointAddress = SessionManager.CurrentSessionEndpoint.ToString();

			}



			ChannelFactory<T> _channelFactory;



			if (!String.IsNullOrEmpty(_strEndpointAddress))
			{
				var _binding = CreateBindingFromEndpointString(

					_strEndpointAddress, "",

					CloseTimeout, _openTimeout, ReceiveTimeout, _sendTimeout, false);



				_channelFactory = new ChannelFactory<T>(_binding, _strEndpointAddress);

			}
			else
			{
				_channelFactory = GetChannelFactoryInternal<T>(strName, GlobalServiceEndpoint,

															  false, CloseTimeout, _openTimeout, ReceiveTimeout, _sendTimeout);

			}



			// The factory's address is passed to SessionManager.SetCurrentSessionEndpointIfNotSet.
			// The client-id and application behaviors are added before the factory is returned, so
			// they are in place before any channel is opened.
			SessionManager.SetCurrentSessionEndpointIfNotSet(_channelFactory.Endpoint.Address);

			AddClientIdBehavior(_channelFactory.Endpoint);

			AddWellKnownApplicationBehavior(_channelFactory.Endpoint, Contracts.Constants.ContractsVersion);

			return (_channelFactory);

		}
		#endregion

		#region Properties

		/// <summary>
		/// Read once from appSettings, with a default of true.
		/// </summary>
		internal static bool SynchronizeCachedObjects

		{

			get

			{

				if (s_synchronizeCachedObjects == null)

				{

					s_synchronizeCachedObjects =

						GetAppSettingBool("Cyretix.As.Oib.SiplacePro.Proxy.SynchronizeCachedObjects", true);

				}



				return (s_synchronizeCachedObjects.Value);

			}

		}



		internal static TimeSpan SynchronizeFrequency
		{

			get

			{

				// GetTS gets five minutes as its default. As with the timeouts, a Zero value
				// counts as unloaded.
				if (s_synchronizeFrequency == TimeSpan.Zero)
				{

					s_synchronizeFrequency = GetTS("Cyretix.As.Oib.SiplacePro.Proxy.SynchronizeFrequency", TimeSpan.FromMinutes(5));

				}



				return (s_synchronizeFrequency);

			}

		}

		#endregion

		#region CallbackEndpointBase

		private static string s_callbackEndpointBase;
		/// <summary>
		/// An empty default is still non-null, so the setting is read only once even when missing.
		/// The empty value then sends GetCallbackAddress to the configuration section.
		/// </summary>
		internal static string CallbackEndpointBase => s_callbackEndpointBase ?? (s_callbackEndpointBase =GetAppSettingString("Cyretix.As.Oib.SiplacePro.Proxy.CallbackEndpointBase", ""));

		#endregion

		#region GlobalServiceEndpoint

		private static string s_globalServiceEndpoint;
		/// <summary>
		/// Normalized with MakeEndpointComparable, so it is lowercase and has localhost replaced by
		/// the machine name, the same form as other compared endpoints.
		/// </summary>
		internal static string GlobalServiceEndpoint => s_globalServiceEndpoint ?? (s_globalServiceEndpoint = Globals.MakeEndpointComparable(GetAppSettingString("Cyretix.As.Oib.SiplacePro.Proxy.Endpoint", "")));

		#endregion

		#region ReceiveTimeout

		internal static TimeSpan ReceiveTimeout
		{
			get
			{
				if (s_receiveTimeout == TimeSpan.Zero)
				{
					// Default timeouts: receive is unlimited, open and close are one minute, and
					// send is one hour.
					s_receiveTimeout = GetTS("Cyretix.As.Oib.SiplacePro.Proxy.ReceiveTimeout", TimeSpan.MaxValue);
				}

				return (s_receiveTimeout);
			}

			set
			{
				s_receiveTimeout = value;
			}
		}

		#endregion

		#region OpenTimeout

		internal static TimeSpan OpenTimeout
		{
			get
			{
				if (s_openTimeout == TimeSpan.Zero)
				{
					s_openTimeout = GetTS("Cyretix.As.Oib.SiplacePro.Proxy.OpenTimeout", TimeSpan.FromMinutes(1));
				}

				return (s_openTimeout);
			}

			set
			{
				s_openTimeout = value;
			}
		}

		#endregion

		#region CloseTimeout

		internal static TimeSpan CloseTimeout
		{
			get
			{
				if (s_closeTimeout == TimeSpan.Zero)
				{
					s_closeTimeout = GetTS("Cyretix.As.Oib.SiplacePro.Proxy.CloseTimeout", TimeSpan.FromMinutes(1));
				}

				return (s_closeTimeout);
			}

			set
			{
				s_closeTimeout = value;
			}
		}

		#endregion

		#region SendTimeout

		internal static TimeSpan SendTimeout
		{
			get
			{
				if (s_sendTimeout == TimeSpan.Zero)
				{
					s_sendTimeout = GetTS("Cyretix.As.Oib.SiplacePro.Proxy.SendTimeout", TimeSpan.FromHours(1));
				}

				return (s_sendTimeout);
			}

			set
			{
				s_sendTimeout = value;
			}
		}

		#endregion
	}
}

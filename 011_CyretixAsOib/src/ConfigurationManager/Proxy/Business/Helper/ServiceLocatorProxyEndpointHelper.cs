using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Helper
{
	/// <summary>
	/// Defines methods for instantiating <code>ServiceModel</code> portions for the configuration manager service library.
	/// Contains methods for instantiating a <code>ServiceModel.ChannelFactory</code> and building an endpoint address.
	/// </summary>
	internal class ServiceLocatorProxyEndpointHelper : EndpointCache
	{
		#region Private Fields

		/// <summary>
		/// Null means the setting has not been read yet. It is loaded lazily by
		/// CallbackEndpointBase.
		/// </summary>
		private static string s_callbackEndpointBase;

		#endregion //Private Fields

		#region Internal Methods also called by ProxyHandler

		/// <summary>
		/// Gets a new instance of a <code>ChannelFactory</code> for the callback.
		/// </summary>
		/// <typeparam name="T">The type of interface to instantiate a <code>ChannelFactory</code> for,</typeparam>
		/// <param name="strName">The type name used for logging.</param>
		/// <param name="strAppender">For multistation and client in one.</param>
		/// <returns>A new instance of a <code>ChannelFactory</code> type.</returns>
		internal static ChannelFactory<T> GetChannelFactoryForCallback<T>(string strName, string strAppender)
		{
			ChannelFactory<T> fac;
			// A session-specific callback base takes precedence, with the appender added after a
			// backslash.
			if (!string.IsNullOrEmpty(Session.CurrentCallbackEndpointBase))
			{
				var endpoint = Session.CurrentCallbackEndpointBase + @"\" + strAppender;
				// Fixed timeouts: close, open and send are one hour each, and receive is
				// unlimited. The configurable properties are not used here.
				var binding = EndpointHelper.CreateBindingFromEndpointString(endpoint, "", TimeSpan.FromHours(1), TimeSpan.FromHours(1), TimeSpan.MaxValue, TimeSpan.FromHours(1), true, true, false);
				fac = new ChannelFactory<T>(binding, endpoint);
			}
			else
			{
				// Falls back to the configured callback base. strAppender is not used on this
				// path.
				fac = EndpointHelper.GetChannelFactoryInternal<T>(strName, CallbackEndpointBase, true);
			}
			return fac;
		}

		/// <summary>
		/// Get callback address
		/// </summary>
		/// <param name="strAppender"></param>
		/// <returns></returns>
		internal static string GetCallbackAddress(string strAppender)
		{
			string result;
			if (!string.IsNullOrEmpty(Session.CurrentCallbackEndpointBase))
			{
				result = Session.CurrentCallbackEndpointBase + @"\" + strAppender;
			}
			else
			{
				result = CallbackEndpointBase;
			}
			// Applied on both paths to the final address.
			result = EndpointHelper.ReplaceLocalhost(result);
			return result;
		}

		/// <summary>
		/// Gets a <code>ChannelFactory</code>.
		/// </summary>
		/// <typeparam name="T">The type of the interface to build an endpoint for.</typeparam>
		/// <param name="isReliable">Indicates if the binding is  reliable session.</param>
		/// <returns>A new instance of <code>ChannelFactory</code>.</returns>
		internal static ChannelFactory<T> GetChannelFactory<T>(bool isReliable, ChannelFactory<T> factory)
		{
			// An existing factory is reused unless it is missing, closed, closing or faulted.
			// Created, opening and opened factories are returned as they are.
			if (factory == null ||
                factory.State == CommunicationState.Closed ||
                factory.State == CommunicationState.Closing ||
                factory.State == CommunicationState.Faulted)
			{
				// Without a session endpoint, the passed factory is returned unchanged, even when
				// it is null or faulted.
				if (Session.CurrentSessionEndpoint != null)
				{
					var configurationManagerAddress = Session.CurrentSessionEndpoint;
					var uri = new Uri(configurationManagerAddress);
					var host = uri.Host;
					var port = uri.Port;
					var scheme = uri.Scheme;
					configurationManagerAddress = scheme + @"://" + host + ":" + port + "/" + @"CYRETIX.AS.OIB.servicelocator";
					if (isReliable)
					{
						configurationManagerAddress += @"/Reliable";
					}
					// Uses the configurable timeouts below, in the order close, open, receive,
					// send.
					var binding = EndpointHelper.CreateBindingFromEndpointString(configurationManagerAddress,
						"",
						CloseTimeout,
						OpenTimeout,
						ReceiveTimeout,
						SendTimeout,
						isReliable,
						true,
						true);
					factory = new ChannelFactory<T>(binding, configurationManagerAddress);
					EndpointHelper.AddClientIdBehavior(factory.Endpoint, null);
				}
			}
			return factory;
		}

		#endregion //Internal Methods also called by ProxyHandler

		#region internal Properties

		/// <summary>
		/// Gets or sets the callback endpoint protocol, address and port.
		/// </summary>
		internal static string CallbackEndpointBase
		{
			// ?? also caches an empty result, so the setting is read once. Assigning null makes
			// the next get read it again.
			get { return s_callbackEndpointBase ?? (s_callbackEndpointBase = EndpointHelper.GetAppSettingString("Cyretix.As.Oib.ServiceLocator.Proxy.CallbackEndpointBase", "")); }
			set { s_callbackEndpointBase = value; }
		}


		private static TimeSpan s_receiveTimeout = TimeSpan.Zero;
		/// <summary>
		/// Gets or sets the maximum amount of time the proxy will wait to receive a response.
		/// </summary>
		internal static TimeSpan ReceiveTimeout
		{
			get
			{
				// Zero marks "not loaded". A configured zero is never cached and is read again on
				// each get. Assigning Zero forces a reload.
				if (s_receiveTimeout == TimeSpan.Zero)
				{
					// Defaults to no limit, unlike the one-hour defaults of the other timeouts.
					s_receiveTimeout = EndpointHelper.GetTS("Cyretix.As.Oib.ServiceLocator.Proxy.ReceiveTimeout", TimeSpan.MaxValue);
				}
				return s_receiveTimeout;
			}
			set { s_receiveTimeout = value; }
		}

		private static TimeSpan s_openTimeout = TimeSpan.Zero;
		/// <summary>
		/// Gets or sets the maximum amount of time the proxy will wait to receive an open response.
		/// Only used for reliable session.
		/// </summary>
		internal static TimeSpan OpenTimeout
		{
			get
			{
				if (s_openTimeout == TimeSpan.Zero)
				{
					s_openTimeout = EndpointHelper.GetTS("Cyretix.As.Oib.ServiceLocator.Proxy.OpenTimeout", TimeSpan.FromHours(1));
				}
				return s_openTimeout;
			}
			set { s_openTimeout = value; }
		}

		private static TimeSpan s_closeTimeout = TimeSpan.Zero;
		/// <summary>
		/// Gets or sets the maximum amount of time the proxy will wait to receive a close response.
		/// Only used for reliable session.
		/// </summary>
		internal static TimeSpan CloseTimeout
		{
			get
			{
				if (s_closeTimeout == TimeSpan.Zero)
				{
					s_closeTimeout = EndpointHelper.GetTS("Cyretix.As.Oib.ServiceLocator.Proxy.CloseTimeout", TimeSpan.FromHours(1));
				}
				return s_closeTimeout;
			}
			set { s_closeTimeout = value; }
		}

		private static TimeSpan s_sendTimeout = TimeSpan.Zero;
		/// <summary>
		/// Gets or sets the maximum amount of time the proxy will wait for a reply.
		/// </summary>
		internal static TimeSpan SendTimeout
		{
			get
			{
				if (s_sendTimeout == TimeSpan.Zero)
				{
					s_sendTimeout = EndpointHelper.GetTS("Cyretix.As.Oib.ServiceLocator.Proxy.SendTimeout", TimeSpan.FromHours(1));
				}
				return s_sendTimeout;
			}
			set { s_sendTimeout = value; }
		}

		#endregion //internal Properties
	}
}

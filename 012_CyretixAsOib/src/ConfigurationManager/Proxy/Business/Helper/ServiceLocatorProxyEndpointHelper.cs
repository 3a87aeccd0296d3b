/*
 * Builds WCF channel factories and callback addresses for the service locator proxy from the
 * current session's endpoints, falling back to app settings. GetChannelFactory keeps a caller's
 * factory while it is usable; otherwise it rebuilds one from the scheme, host and port of
 * Session.CurrentSessionEndpoint plus a fixed service path. The callback helpers prefer the
 * session's callback base joined to an appender with a backslash; when that is null or empty they
 * use the configured CallbackEndpointBase. Timeouts and the callback base are read from settings
 * on first access and cached in static fields.
 */
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;
using System;
using System.Runtime.CompilerServices;
using System.ServiceModel;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Helper
{
    #region Type Cache
    internal class ServiceLocatorProxyEndpointHelper : EndpointCache
    {
        #region Static methods...

        #region GetChannelFactoryForCallback
        
        /// <summary>
        /// When a session callback base is set, the binding gets fixed timeouts in the same order
        /// as GetChannelFactory uses: close, open and send one hour, receive unlimited. Otherwise
        /// creation is delegated with strName and the configured base, so strAppender is ignored on
        /// that path. For example, base "B" and appender "X" give the address "B\X".
        /// </summary>
        internal static ChannelFactory<T> GetChannelFactoryForCallback<T>(string strName, string strAppender)
        {
            string callbackEndpointBase;
            ChannelFactory<T> factory;
            var topicName = strName;
            if (!string.IsNullOrEmpty(Session.CurrentCallbackEndpointBase))
            {
                callbackEndpointBase = Session.CurrentCallbackEndpointBase + "\\" + strAppender;
                factory = new ChannelFactory<T>(EndpointHelper.CreateBindingFromEndpointString(callbackEndpointBase, "", TimeSpan.FromHours(1), TimeSpan.FromHours(1), TimeSpan.MaxValue, TimeSpan.FromHours(1), true, true, false), callbackEndpointBase);
            }
            else
            {
                factory = EndpointHelper.GetChannelFactoryInternal<T>(topicName, CallbackEndpointBase, true);
            }

            return factory;
        }

        /// <summary>
        /// The same base selection as GetChannelFactoryForCallback, then passed through
        /// ReplaceLocalhost. On the fallback path the appender is not added.
        /// </summary>
        internal static string GetCallbackAddress(string strAppender)
        {
            string callbackEndpointBase;
            if (!string.IsNullOrEmpty(Session.CurrentCallbackEndpointBase))
            {
                callbackEndpointBase = Session.CurrentCallbackEndpointBase + "\\" + strAppender;
            }
            else
                callbackEndpointBase = CallbackEndpointBase;

            callbackEndpointBase = EndpointHelper.ReplaceLocalhost(callbackEndpointBase);
            return callbackEndpointBase;
        }

        #endregion


        /// <summary>
        /// The caller must store the returned factory: it is the passed one if still usable,
        /// otherwise a new one. If the session endpoint is null, the passed factory comes back
        /// unchanged, even when it is null or faulted.
        /// </summary>
        internal static ChannelFactory<T> GetChannelFactory<T>(bool isReliable, ChannelFactory<T> factory)
        {
            bool needToUpdateFactory = factory == null;
            if (!needToUpdateFactory)
            {
                var factoryState = factory.State;
                // Created, Opening and Opened factories are kept as they are.
                if (factoryState == CommunicationState.Closed
                    || factoryState == CommunicationState.Closing
                    || factoryState == CommunicationState.Faulted)
                    needToUpdateFactory = true;
            }

            string endp = Session.CurrentSessionEndpoint;

            if (needToUpdateFactory && endp != null)
            {                
                Uri uri = new Uri(endp);
                var host = uri.Host;
                var port = uri.Port;
                var scheme = uri.Scheme;

                endp = scheme + "://" + host + ":" + port + "/" + "CYRETIX.AS.OIB.servicelocator";
                if (isReliable)
                    endp += @"/Reliable";
                factory = new ChannelFactory<T>(EndpointHelper.CreateBindingFromEndpointString(endp, "", CloseTimeout, OpenTimeout, ReceiveTimeout, SendTimeout, isReliable, true, true), endp);
                EndpointHelper.AddClientIdBehavior(factory.Endpoint, null);
            }
           
            return factory;
        }

        /// <summary>
        /// Null means not yet loaded. An empty setting is cached as "" and not re-read, and
        /// assigning null forces a reload on the next get.
        /// </summary>
        internal static string CallbackEndpointBase
        {
            get
            {
                if (s_callbackEndpointBase == null)
                    s_callbackEndpointBase = EndpointHelper.GetAppSettingString("Cyretix.As.Oib.ServiceLocator.Proxy.CallbackEndpointBase", "");
                return s_callbackEndpointBase;
            }
            set
            {
                s_callbackEndpointBase = value;
            }
        }
        /// <summary>
        /// TimeSpan.Zero marks "not loaded", so a configured zero is re-read on every get, and
        /// assigning Zero forces a reload. The same applies to the other three timeouts.
        /// </summary>
        internal static TimeSpan ReceiveTimeout
        {
            get { if (s_receiveTimeout == TimeSpan.Zero) s_receiveTimeout = EndpointHelper.GetTS("Cyretix.As.Oib.ServiceLocator.Proxy.ReceiveTimeout", TimeSpan.MaxValue); return s_receiveTimeout; }
            set { s_receiveTimeout = value; }
        }
        internal static TimeSpan OpenTimeout
        {
            get { if (s_openTimeout == TimeSpan.Zero) s_openTimeout = EndpointHelper.GetTS("Cyretix.As.Oib.ServiceLocator.Proxy.OpenTimeout", TimeSpan.FromHours(1)); return s_openTimeout; }
            set { s_openTimeout = value; }
        }
        internal static TimeSpan CloseTimeout
        {
            get { if (s_closeTimeout == TimeSpan.Zero) s_closeTimeout = EndpointHelper.GetTS("Cyretix.As.Oib.ServiceLocator.Proxy.CloseTimeout", TimeSpan.FromHours(1)); return s_closeTimeout; }
            set { s_closeTimeout = value; }
        }
        internal static TimeSpan SendTimeout
        {
            get { if (s_sendTimeout == TimeSpan.Zero) s_sendTimeout = EndpointHelper.GetTS("Cyretix.As.Oib.ServiceLocator.Proxy.SendTimeout", TimeSpan.FromHours(1)); return s_sendTimeout; }
            set { s_sendTimeout = value; }
        }
        // static caches

        private static string s_callbackEndpointBase;

        private static TimeSpan s_receiveTimeout = TimeSpan.Zero;
        private static TimeSpan s_openTimeout = TimeSpan.Zero;
        private static TimeSpan s_closeTimeout = TimeSpan.Zero;
        private static TimeSpan s_sendTimeout = TimeSpan.Zero;

        #endregion Static methods...
    }
    #endregion Type Cache
}

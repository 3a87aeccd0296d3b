/*
 * Builds WCF channel factories for the configuration proxy, choosing between an endpoint stored on
 * the session and endpoints read from app settings. GetChannelFactory reuses a caller's factory
 * until it is missing or unusable. The first build against the global endpoint records the base
 * address in Session.CurrentSessionEndpoint, so later builds target that address directly.
 * Endpoint strings and timeouts are read lazily into static fields, where null or TimeSpan.Zero
 * means not yet loaded. A user management assembly is probed by reflection once, and its behavior
 * and account name are used only when that probe succeeded.
 */
#region Using directives

using System;
using System.Reflection;
using System.ServiceModel;

using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;

#endregion

#pragma warning disable 1591
namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Helper
{
    internal class ProxyEndpointHelper : EndpointCache
    {
        #region Private members

        // endpoint variables
        private static string s_globalServiceEndpoint;
        /// <summary>
        /// Null means unread; the getter fills it from app settings, and assigning null through the
        /// setter forces a re-read.
        /// </summary>
        private static string s_callbackEndpointBase;

        // timeout variables
        private static TimeSpan s_receiveTimeout = TimeSpan.Zero;
        /// <summary>
        /// TimeSpan.Zero marks each timeout as not yet loaded, so assigning Zero through a setter
        /// makes the next get read the app setting again; a configured zero cannot be kept.
        /// </summary>
        private static TimeSpan s_openTimeout = TimeSpan.Zero;
        private static TimeSpan s_closeTimeout = TimeSpan.Zero;
        private static TimeSpan s_sendTimeout = TimeSpan.Zero;

        // user management variable
        private static bool? s_umProxyAvailable;
        private static MethodInfo s_miAddUMEndpointBehaviorToFactory;
        private static PropertyInfo s_piCurrentUserName;

        #endregion Private members

        #region Public properties

        /// <summary>
        /// When the session has a callback base, builds a factory directly at base + "\\" +
        /// strAppender with one-hour timeouts and TimeSpan.MaxValue in the receive position.
        /// Otherwise it delegates to EndpointHelper with strName and the configured callback base,
        /// and strAppender is not used.
        /// </summary>
        internal static ChannelFactory<T> GetChannelFactoryForCallback<T>(string strName, string strAppender)
        {
            ChannelFactory<T> channelFactory;

            if (!string.IsNullOrEmpty(Session.CurrentCallbackEndpointBase))
            {
                string callbackAddress = Session.CurrentCallbackEndpointBase + "\\" + strAppender;
                channelFactory = new ChannelFactory<T>(EndpointHelper.CreateBindingFromEndpointString(callbackAddress, ""
                    , System.TimeSpan.FromHours(1), System.TimeSpan.FromHours(1), System.TimeSpan.MaxValue, System.TimeSpan.FromHours(1),
                    true, true, false), callbackAddress);
            }
            else
            {
                channelFactory = EndpointHelper.GetChannelFactoryInternal<T>(strName, CallbackEndpointBase, true);
            }

            return channelFactory;
        }

        /// <summary>
        /// Picks the address the same way as GetChannelFactoryForCallback: the session base plus
        /// "\\" and the appender, or the configured base without the appender. Either result passes
        /// through EndpointHelper.ReplaceLocalhost.
        /// </summary>
        internal static string GetCallbackAddress(string strAppender)
        {
            string callbackAddress;
            if (!string.IsNullOrEmpty(Session.CurrentCallbackEndpointBase))
            {
                callbackAddress = Session.CurrentCallbackEndpointBase + "\\" + strAppender;
            }
            else
            {
                callbackAddress = CallbackEndpointBase;
            }

            callbackAddress = EndpointHelper.ReplaceLocalhost(callbackAddress);

            return callbackAddress;
        }

        // Get a channel factory that is only recreated when it is missing,
        // closed, closing or faulted.
        internal static ChannelFactory<T> GetChannelFactory<T>(string strAppender, ChannelFactory<T> factory)
        {
            // A null factory, or one that is Closed, Closing or Faulted, is rebuilt. Factories in
            // the Created, Opening or Opened state are returned unchanged and get no behaviors
            // added again.
            var bRecreateFactory = factory == null;
            if (!bRecreateFactory)
            {
                var state = factory.State;

                // exception says cannot open factory if faulted.
                if (state == CommunicationState.Closed ||
                    state == CommunicationState.Closing ||
                    state == CommunicationState.Faulted)
                {
                    bRecreateFactory = true;
                }
            }

            if (bRecreateFactory)
            {
                string sessionEndpoint;

                // Once a session endpoint is recorded, every rebuild uses it and skips the
                // app-setting endpoint.
                if (Session.CurrentSessionEndpoint != null)
                {
                    sessionEndpoint = Session.CurrentSessionEndpoint;
                    if (!string.IsNullOrEmpty(strAppender))
                    {
                        sessionEndpoint = ExtensionMethods.UriBuilder(new[] { sessionEndpoint, strAppender });
                    }

                    factory = new ChannelFactory<T>(EndpointHelper.CreateBindingFromEndpointString(sessionEndpoint, ""
                                , CloseTimeout, OpenTimeout, ReceiveTimeout, SendTimeout, true
                                , true, true), sessionEndpoint);
                }
                else
                {
                    sessionEndpoint = GlobalServiceEndpoint;
                    if (!string.IsNullOrEmpty(strAppender))
                    {                        
                        sessionEndpoint = ExtensionMethods.UriBuilder(new[] { sessionEndpoint, strAppender });
                    }

                    factory = EndpointHelper
                        .GetChannelFactoryInternal<T>(strAppender, sessionEndpoint, true, CloseTimeout, OpenTimeout, ReceiveTimeout, SendTimeout, true, true);

                    var address = factory.Endpoint.Address.ToString();
                    if (!string.IsNullOrEmpty(strAppender) && address.EndsWith(strAppender))
                    {
                        address = address.Remove(address.LastIndexOf(strAppender, StringComparison.Ordinal) - 1);
                    }
                    Session.CurrentSessionEndpoint = address;
                }

                // Add the client id behavior
                EndpointHelper.AddClientIdBehavior(factory.Endpoint, null);
                AddUMEndpointBehaviorToFactory(factory);
            }

            return factory;
        }

        /// <summary>
        /// A non-null value is cached, so the app setting is read at most once unless the setter
        /// assigns null.
        /// </summary>
        internal static string CallbackEndpointBase
        {
            get
            {
                return s_callbackEndpointBase
                    ?? (s_callbackEndpointBase = EndpointHelper.GetAppSettingString("Cyretix.As.Oib.ConfigurationManager.Proxy.CallbackEndpointBase", ""));
            }
            set { s_callbackEndpointBase = value; }
        }

        internal static string GlobalServiceEndpoint
        {
            get
            {
                return s_globalServiceEndpoint
                    ?? (s_globalServiceEndpoint = EndpointHelper.GetAppSettingString("Cyretix.As.Oib.ConfigurationManager.Proxy.Endpoint", ""));
            }
            set { s_globalServiceEndpoint = value; }
        }


        #endregion Public properties

        #region Timeout properties

        internal static TimeSpan ReceiveTimeout
        {
            get
            {
                if (s_receiveTimeout.Equals(TimeSpan.Zero))
                {
                    // TimeSpan.MaxValue is the fallback passed for receive, while the other three
                    // timeouts pass one hour.
                    s_receiveTimeout = EndpointHelper.GetTS("Cyretix.As.Oib.ConfigurationManager.Proxy.ReceiveTimeout", TimeSpan.MaxValue);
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
                if (s_openTimeout.Equals(TimeSpan.Zero))
                {
                    s_openTimeout = EndpointHelper.GetTS("Cyretix.As.Oib.ConfigurationManager.Proxy.OpenTimeout", TimeSpan.FromHours(1));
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
                if (s_closeTimeout.Equals(TimeSpan.Zero))
                {
                    s_closeTimeout = EndpointHelper.GetTS("Cyretix.As.Oib.ConfigurationManager.Proxy.CloseTimeout", TimeSpan.FromHours(1));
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
                if (s_sendTimeout.Equals(TimeSpan.Zero))
                {
                    s_sendTimeout = EndpointHelper.GetTS("Cyretix.As.Oib.ConfigurationManager.Proxy.SendTimeout", TimeSpan.FromHours(1));
                }
                return s_sendTimeout;
            }
            set
            {
                s_sendTimeout = value;
            }
        }

        #endregion Timeout properties

        #region User management related methods
        /// <summary>
        /// Runs the probe first, then invokes the static AddUMEndpointBehaviorToFactory with the
        /// factory if the assembly is available. Any exception is swallowed, and a null MethodInfo
        /// (type or method not found) makes the call a no-op.
        /// </summary>
        private static void AddUMEndpointBehaviorToFactory(ChannelFactory channelFactory)
        {
            InitializeUmProxy();
            try
            {
                if (s_umProxyAvailable.HasValue && s_umProxyAvailable.Value)
                {
                    // execute the method in the user management proxy class
                    s_miAddUMEndpointBehaviorToFactory?.Invoke(null, BindingFlags.Public | BindingFlags.Static | BindingFlags.InvokeMethod, null, new object[] { channelFactory }, null);
                }
            }
            catch
            {
            }
        }

        internal static string CurrentAccountName
        {
            get
            {
                InitializeUmProxy();
                var result = string.Empty;
                try
                {
                    if (s_umProxyAvailable.HasValue && s_umProxyAvailable.Value)
                    {
                        // execute the property get from the user management proxy class
                        
                        result = s_piCurrentUserName?.GetValue(null, BindingFlags.Public | BindingFlags.Static | BindingFlags.InvokeMethod, null, null, null).ToString();
                    }
                }
                catch
                {
                }

                return result;
            }
        }

        private static void InitializeUmProxy()
        {
            if (!s_umProxyAvailable.HasValue) // means not yet initialized
            {
                try
                {
                    // The assembly is requested at the same version as the executing one, so a
                    // version mismatch fails the load and disables user management for the rest of
                    // the process.
                    var curAssemblyVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                    var credentialManager = Assembly.Load("CYRETIX.AS.OIB.UserManagement.Proxy, Version=" + curAssemblyVersion +
                                                          ", Culture=neutral, PublicKeyToken=200430302DA482E6")?.
                        GetType("Cyretix.As.Oib.UserManagement.Proxy.Utilities.CredentialManager");
                    s_piCurrentUserName = credentialManager?.GetProperty("CurrentAccountName");
                    s_miAddUMEndpointBehaviorToFactory = credentialManager?.GetMethod("AddUMEndpointBehaviorToFactory");
                    // This is set to true even when GetType, GetProperty or GetMethod returned
                    // null; the callers guard those members with ?. instead.
                    s_umProxyAvailable = true;
                }
                catch
                {
                    // If don't have user management proxy dll, reflection will not work.
                    // Set this variable to false so it wouldn't try reflection the next time
                    s_umProxyAvailable = false;
                }
            }
        }
        #endregion User management related methods
    }
}

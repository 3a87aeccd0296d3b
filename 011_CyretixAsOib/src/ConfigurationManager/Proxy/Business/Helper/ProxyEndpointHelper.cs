/*
 * Builds WCF channel factories and callback addresses for the configuration manager proxy. The
 * endpoint comes from the current Session when one is set, and otherwise from app settings.
 * GetChannelFactory reuses a usable factory or builds a new one, and in the settings path it
 * records the base address in Session so later calls stick to it. Endpoint addresses and timeouts
 * sit in static fields that are read lazily from configuration and can be overridden through
 * setters. A user management proxy assembly is loaded once by reflection and, when present, adds
 * an endpoint behavior to new factories and supplies the current account name.
 */
namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Helper
{
    using System;
    using System.Reflection;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;
    using Common.Utilities;

    internal class ProxyEndpointHelper : EndpointCache
    {
        /// <summary>
        /// Null until GlobalServiceEndpoint is first read; once a non-null value is stored, the
        /// setting is not read again, and assigning null makes the next get read it again.
        /// </summary>
        private static string s_globalServiceEndpoint;
        private static string s_callbackEndpointBase;

        /// <summary>
        /// TimeSpan.Zero marks a value as not yet loaded, so the matching property reads its
        /// setting on the next get, and assigning Zero through a setter forces a reload.
        /// </summary>
        private static TimeSpan s_receiveTimeout = TimeSpan.Zero;
        private static TimeSpan s_openTimeout = TimeSpan.Zero;
        private static TimeSpan s_closeTimeout = TimeSpan.Zero;
        private static TimeSpan s_sendTimeout = TimeSpan.Zero;

        // User Management
        private static bool? s_umProxyAvailable = null;
        /// <summary>
        /// Both stay null when the user management type or member is not found; the callers use ?.
        /// so nothing is invoked in that case.
        /// </summary>
        private static MethodInfo s_miAddUMEndpointBehaviorToFactory;
        private static PropertyInfo s_piCurrentUserName;

		/// <summary>
		/// Without a session callback base, strName and the configured base go to EndpointHelper.
		/// With one, the address is the base, a backslash and strAppender, and the binding gets
		/// fixed timeouts: one hour for close, open and send, and an unlimited receive. Unlike
		/// GetChannelFactory, no client id or user management behavior is added.
		/// </summary>
		internal static ChannelFactory<T> GetChannelFactoryForCallback<T>(string strName, string strAppender)
        {
            if (string.IsNullOrEmpty(Session.CurrentCallbackEndpointBase))
            {
                return EndpointHelper.GetChannelFactoryInternal<T>(strName, CallbackEndpointBase, true);
            }
            else
            {
                string uri = Session.CurrentCallbackEndpointBase + "\\" + strAppender;
                Binding b = EndpointHelper.CreateBindingFromEndpointString(uri, "", TimeSpan.FromHours(1), TimeSpan.FromHours(1), TimeSpan.MaxValue, TimeSpan.FromHours(1), true, true, false);
                return new ChannelFactory<T>(b, uri);
            }
        }

        /// <summary>
        /// Chooses the address the same way as GetChannelFactoryForCallback, except that
        /// strAppender is ignored when the configured base is used.
        /// </summary>
        internal static string GetCallbackAddress(string strAppender)
        {
            string uri;
            if (string.IsNullOrEmpty(Session.CurrentCallbackEndpointBase))
            {
                uri = CallbackEndpointBase;
            }
            else
            {
                uri = Session.CurrentCallbackEndpointBase + "\\" + strAppender;
            }

            return EndpointHelper.ReplaceLocalhost(uri);
        }

        /// <summary>
        /// Returns the passed factory unchanged while it is Created, Opening or Opened; only a
        /// null, closing, closed or faulted factory is replaced.
        /// </summary>
        internal static ChannelFactory<T> GetChannelFactory<T>(string strAppender, ChannelFactory<T> factory)
        {
            if (factory == null || factory.State == CommunicationState.Closed || factory.State == CommunicationState.Closing || factory.State == CommunicationState.Faulted)
            {
                // Only null is checked, so an empty session endpoint still takes this branch.
                if ((Session.CurrentSessionEndpoint != null))
                {
                    string currentEndpoint = Session.CurrentSessionEndpoint;
                    if (!string.IsNullOrEmpty(strAppender))
                        currentEndpoint = ExtensionMethods.UriBuilder(new[] { currentEndpoint, strAppender });

                    Binding b = EndpointHelper.CreateBindingFromEndpointString(currentEndpoint, "", CloseTimeout, OpenTimeout, ReceiveTimeout, SendTimeout, true, true, true);
                    factory = new ChannelFactory<T>(b, currentEndpoint);
                }
                else
                {
                    string currentEndpoint = GlobalServiceEndpoint;
                    if (!string.IsNullOrEmpty(strAppender))
                        currentEndpoint = ExtensionMethods.UriBuilder(new[] { currentEndpoint, strAppender });

                    factory = EndpointHelper.GetChannelFactoryInternal<T>(strAppender, currentEndpoint, true, CloseTimeout, OpenTimeout, ReceiveTimeout, SendTimeout, true, true);
					// Store current endpoint to make the default endpoint sticky
					string strSessionEndpoint = factory.Endpoint.Address.ToString();

					if (!String.IsNullOrEmpty(strAppender))
					{
						if (strSessionEndpoint.EndsWith(strAppender))
						{
							strSessionEndpoint = strSessionEndpoint.Remove(strSessionEndpoint.LastIndexOf(strAppender, StringComparison.Ordinal) - 1);
						}
					}
					// After this assignment, later rebuilds take the session branch above, so the
					// endpoint resolved from settings stays in use.
					Session.CurrentSessionEndpoint = strSessionEndpoint;
                }
                // Behaviors are attached only to newly built factories, before they are returned
                // and opened, because WCF rejects changes to endpoint behaviors once a factory is
                // open.
                EndpointHelper.AddClientIdBehavior(factory.Endpoint, null);
                AddUMEndpointBehaviorToFactory(factory);
            }
            return factory;
        }

        internal static string CallbackEndpointBase
        {
            get { return s_callbackEndpointBase ?? (s_callbackEndpointBase = EndpointHelper.GetAppSettingString("Cyretix.As.Oib.ConfigurationManager.Proxy.CallbackEndpointBase", "")); }
            set { s_callbackEndpointBase = value; }
        }

        internal static string GlobalServiceEndpoint
        {
            get { return s_globalServiceEndpoint ?? (s_globalServiceEndpoint = EndpointHelper.GetAppSettingString("Cyretix.As.Oib.ConfigurationManager.Proxy.Endpoint", "")); }
            set { s_globalServiceEndpoint = value; }
        }

        internal static TimeSpan ReceiveTimeout
        {
            get
            {
                if (s_receiveTimeout == TimeSpan.Zero)
                {
                    // Receive defaults to TimeSpan.MaxValue, while the other three timeouts
                    // default to one hour.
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
                if (s_openTimeout == TimeSpan.Zero)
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
                if (s_closeTimeout == TimeSpan.Zero)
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
                if (s_sendTimeout == TimeSpan.Zero)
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

        /// <summary>
        /// Loads the proxy if that has not been tried yet, then invokes its static method with the
        /// factory. Any exception is swallowed, so a failing user management proxy does not stop
        /// factory creation.
        /// </summary>
        private static void AddUMEndpointBehaviorToFactory(ChannelFactory channelFactory)
        {
            InitializeUmProxy();
            try
            {
                if (s_umProxyAvailable != null && (bool) s_umProxyAvailable)
                {
                    s_miAddUMEndpointBehaviorToFactory?.Invoke(null, BindingFlags.InvokeMethod | BindingFlags.Static | BindingFlags.Public, null, new object[] { channelFactory }, null);
                }
            }
            catch
            {
                //does nothing
            }
        }

        internal static string CurrentAccountName
        {
            get
            {
                // The result stays empty when the proxy assembly could not be loaded or when
                // reading the property throws.
                InitializeUmProxy();
                string res = string.Empty;
                try
                {
                    if (s_umProxyAvailable != null && (bool)s_umProxyAvailable)
                    {
                        res = s_piCurrentUserName?.GetValue(null, BindingFlags.InvokeMethod | BindingFlags.Static | BindingFlags.Public, null, null, null).ToString();
                    }
                }
                catch 
                {
                    //does nothing
                }
                return res;
            }
        }

        /// <summary>
        /// s_umProxyAvailable has three states: null means not tried, true means the assembly
        /// loaded, and false means loading threw. Once it is non-null, the load is not attempted
        /// again.
        /// </summary>
        private static void InitializeUmProxy()
        {
            if (s_umProxyAvailable == null)
            {
                try
                {
                    string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                    // The assembly is requested with the same version as the executing assembly,
                    // so a version mismatch makes the load throw and turns user management off.
                    Assembly cyretix = Assembly.Load("CYRETIX.AS.OIB.UserManagement.Proxy, Version=" + version + ", Culture=neutral, PublicKeyToken=200430302DA482E6");
                    Type type = cyretix?.GetType("Cyretix.As.Oib.UserManagement.Proxy.Utilities.CredentialManager");
                    s_piCurrentUserName = type?.GetProperty("CurrentAccountName");
                    s_miAddUMEndpointBehaviorToFactory = type?.GetMethod("AddUMEndpointBehaviorToFactory");
                    // Set to true as soon as the assembly loads, even when the type or its members
                    // were not found.
                    s_umProxyAvailable = true;
                }
                catch
                {
                    s_umProxyAvailable = false;
                }
            }
        }
    }
}

/*
 * Builds and reuses WCF channel factories for the configuration service, and works out the
 * callback address and callback security. Every setting is read lazily from app settings into a
 * static field, and setters can override it. GetChannelFactory picks the endpoint in this order:
 * the endpoint already recorded on Session, then the configured global endpoint, then
 * EndpointHelper's default. The default and global paths record the address they got, minus the
 * appender, into Session.CurrentSessionEndpoint, so later factories take the session path. Each
 * new factory gets the client-id behavior and, when the user-management proxy assembly loads, that
 * proxy's endpoint behavior found by reflection.
 */
using System;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Security.Cryptography.X509Certificates;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Helper
{
    internal class ProxyEndpointHelper : EndpointCache
    {
        #region Fields

        /// <summary>
        /// Nullable and string caches stay null until their property first reads the setting. Once
        /// a value is cached or assigned through a setter, the setting is not read again.
        /// </summary>
        private static string s_globalServiceEndpoint;
        private static string s_callbackEndpointBase;
        private static bool? s_umProxyAvailable;
        private static MethodInfo s_miAddUMEndpointBehaviorToFactory;
        private static PropertyInfo s_piCurrentUserName;
        private static bool? s_useSecureEndpoints;
        private static bool? s_useCallbackUseWindowsSecurity;
        private static string s_callbackCertificateValue;
        private static StoreLocation? s_callbackCertificateStoreLocation;
        private static X509FindType? s_callbackCertificateX509FindType;
        private static StoreName? s_callbackCertificateStoreName;
        /// <summary>
        /// Timeout caches use TimeSpan.Zero to mean "not yet read", so assigning Zero through a
        /// setter makes the next get read the setting again.
        /// </summary>
        private static TimeSpan s_receiveTimeout = TimeSpan.Zero;
        private static TimeSpan s_openTimeout = TimeSpan.Zero;
        private static TimeSpan s_closeTimeout = TimeSpan.Zero;
        private static TimeSpan s_sendTimeout = TimeSpan.Zero;
        private static TimeSpan s_keepAliveFrequency = TimeSpan.Zero;

        #endregion Fields


        #region Properties

        /// <summary>
        /// Picks callback security by priority. Windows security wins outright. Otherwise a
        /// non-empty certificate value selects certificate lookup by store location, store name and
        /// find type. With neither, an empty parameter set is returned.
        /// </summary>
        internal static ServiceSecurityParameters CallbackSecurityParameters
        {
            get
            {
                if (CallbackUseWindowsSecurity)
                    return new ServiceSecurityParameters(true);

                if (!string.IsNullOrEmpty(CallbackCertificateValue))
                    return new ServiceSecurityParameters(CallbackCertificateStoreLocation, CallbackCertificateStoreName,
                                                         CallbackCertificateX509FindType, CallbackCertificateValue);

                return new ServiceSecurityParameters();
            }
        }
        #endregion Properties

        #region Methods

        internal static string GetCallbackAddress(string strAppender)
        {
            string sCallbackEndpointAddress;
            if (!string.IsNullOrEmpty(Session.CurrentCallbackEndpointBase))
                sCallbackEndpointAddress = Session.CurrentCallbackEndpointBase + "\\" + strAppender;
            else
                sCallbackEndpointAddress = CallbackEndpointBase;

            sCallbackEndpointAddress = EndpointHelper.ReplaceLocalhost(sCallbackEndpointAddress);
            return sCallbackEndpointAddress;
        }

        /// <summary>
        /// Returns the given factory when it is usable and otherwise builds a new one, so the
        /// caller must keep the returned instance. A null appender is treated as empty.
        /// </summary>
        internal static ChannelFactory<T> GetChannelFactory<T>(string strAppender, ChannelFactory<T> factory)
        {
            if (strAppender == null)
                strAppender = string.Empty;

            // A factory is replaced only when it is null, Closed, Closing or Faulted. Created,
            // Opening and Opened factories are reused as they are.
            bool shouldCreate = factory == null;
            if (!shouldCreate)
            {
                CommunicationState state = factory.State;
                if (state == CommunicationState.Closed || state == CommunicationState.Closing ||
                    state == CommunicationState.Faulted)
                {
                    // the factory is in a bad state - it is time to recreate.
                    shouldCreate = true;
                }
            }

            if (shouldCreate)
            {
                if (Session.CurrentSessionEndpoint != null)
                {
                    // if the current session endpoint was set try using it first, it is probably current and accurate. if the service can't be reached--
                    // then we will revert to the defaults as per normal behavior.
                    string sConfigEndpoint = Session.CurrentSessionEndpoint;
                    // On both the session path and the global path "Secure" becomes part of the
                    // appender itself, so it goes at the end of the address.
                    if (UseSecureEndpoints)
                        strAppender += "Secure";

                    // UriBuilder joins the endpoint and the appender. With secure endpoints on,
                    // even an empty appender has already become "Secure", so the address always
                    // changes in that case.
                    if (!string.IsNullOrEmpty(strAppender))
                        sConfigEndpoint = ExtensionMethods.UriBuilder(new[] { sConfigEndpoint, strAppender });

                    // Both explicit-endpoint paths build a reliable, transaction-flowing binding.
                    // Its reliable-session inactivity timeout is twice KeepAliveFrequency, so the
                    // 10-minute default gives 20 minutes.
                    factory = EndpointHelper.GetChannelFactoryInternal<T>(new BindingParameters(sConfigEndpoint)
                                                                              {
                                                                                  CloseTimeout = CloseTimeout,
                                                                                  OpenTimeout = OpenTimeout,
                                                                                  ReceiveTimeout = ReceiveTimeout,
                                                                                  SendTimeout = SendTimeout,
                                                                                  Reliable = true,
                                                                                  TransactionFlowEnabled = true,
                                                                                  SecurityEnabled = UseSecureEndpoints,
                                                                                  ReliableBindingInactivityTimeout = TimeSpan.FromTicks(KeepAliveFrequency.Ticks*2)
                                                                              });
                }
                else
                {
                    // check global setting to see if user would like to use default setting
                    if (!string.IsNullOrEmpty(GlobalServiceEndpoint))
                    {
                        // Builds the factory the same way as the session path but starts from the
                        // configured global endpoint. An empty setting falls through to
                        // EndpointHelper's default address, built from the appender alone.
                        string sConfigEndPoint = GlobalServiceEndpoint;
                        if (UseSecureEndpoints)
                            strAppender += "Secure";

                        // modify the endpoint provided by the proxy with the provided appender
                        if (!string.IsNullOrEmpty(strAppender))
                            sConfigEndPoint = ExtensionMethods.UriBuilder(new[] { sConfigEndPoint, strAppender });

                        factory = EndpointHelper.GetChannelFactoryInternal<T>(new BindingParameters(sConfigEndPoint)
                                                                                  {
                                                                                      CloseTimeout = CloseTimeout,
                                                                                      OpenTimeout = OpenTimeout,
                                                                                      ReceiveTimeout = ReceiveTimeout,
                                                                                      SendTimeout = SendTimeout,
                                                                                      Reliable = true,
                                                                                      TransactionFlowEnabled = true,
                                                                                      SecurityEnabled = UseSecureEndpoints,
                                                                                      ReliableBindingInactivityTimeout = TimeSpan.FromTicks(KeepAliveFrequency.Ticks * 2)
                                                                                  });
                    }
                    else
                        factory = EndpointHelper.GetChannelFactoryInternal<T>(strAppender, null, true, CloseTimeout, OpenTimeout, ReceiveTimeout, SendTimeout, true, true, UseSecureEndpoints);

                    string strSession = factory.Endpoint.Address.ToString();
                    if (!string.IsNullOrEmpty(strAppender) && strSession.EndsWith(strAppender))
                        strSession = strSession.Remove(strSession.LastIndexOf(strAppender, StringComparison.Ordinal) - 1);

                    // The session endpoint is stored only on this branch, so once a factory has
                    // been created this way, later calls take the session branch above while it
                    // stays set.
                    Session.CurrentSessionEndpoint = strSession;
                }

                // Both behaviors are added to every newly created factory, whichever branch built
                // it, but not to a reused one.
                EndpointHelper.AddClientIdBehavior(factory.Endpoint, null);

                // add behavior to allow proxy to pass current user credential to service
                AddUMEndpointBehaviorToFactory(factory);
            }

            return factory;
        }

        #endregion Methods

        #region Properties

        internal static bool UseSecureEndpoints
        {
            // Read once from app settings, defaulting to false, then cached. It also decides
            // whether "Secure" is appended to addresses here and in
            // ServiceLocatorProxyEndpointHelper.
            get { return s_useSecureEndpoints ?? (s_useSecureEndpoints = EndpointHelper.GetAppSettingBool("Cyretix.As.Oib.ConfigurationManager.Proxy.UseSecureEndpoints", false)).Value; }
            set { s_useSecureEndpoints = value; }
        }

        /// <summary>
        /// Determines if the callback will use windows security, want or one can optionally specify a certificate.
        /// </summary>
        internal static bool CallbackUseWindowsSecurity
        {
            // Defaults to false. When true, it overrides any certificate settings in
            // CallbackSecurityParameters.
            get { return s_useCallbackUseWindowsSecurity ??( s_useCallbackUseWindowsSecurity = EndpointHelper.GetAppSettingBool("Cyretix.As.Oib.ConfigurationManager.Proxy.CallbackUseWindowsSecurity", false)).Value; }
            set { s_useCallbackUseWindowsSecurity = value; }
        }

        /// <summary>
        /// The serviceuri. Comes from the configuration or CurrentServerName typically.
        /// </summary>
        internal static string CallbackEndpointBase
        {
            // With the empty default and no session callback base, GetCallbackAddress passes an
            // empty string to ReplaceLocalhost.
            get { return s_callbackEndpointBase ?? (s_callbackEndpointBase = EndpointHelper.GetAppSettingString("Cyretix.As.Oib.ConfigurationManager.Proxy.CallbackEndpointBase", "")); }
            set { s_callbackEndpointBase = value; }
        }

        internal static string CallbackCertificateValue
        {
            // A non-empty value is what switches callback security to certificate mode.
            get { return s_callbackCertificateValue ?? ( s_callbackCertificateValue = EndpointHelper.GetAppSettingString("Cyretix.As.Oib.ConfigurationManager.Proxy.CallbackCertificateValue", "")); }
            set { s_callbackCertificateValue = value; }
        }

        internal static string CallbackCertificateCommonName
        {
            get
            {
                // Only a value starting with "CN=" yields a name, so "CN=cfghost" gives "cfghost".
                // Any other value gives an empty string.
                if (!string.IsNullOrEmpty(CallbackCertificateValue) && CallbackCertificateValue.StartsWith("CN="))
                    return CallbackCertificateValue.Substring(3);

                return string.Empty;
            }
        }

        internal static StoreLocation CallbackCertificateStoreLocation
        {
            get
            {
                // Only the text "localmachine", in any letter case, maps to LocalMachine. Every
                // other value, misspellings included, becomes CurrentUser.
                return (s_callbackCertificateStoreLocation ??( s_callbackCertificateStoreLocation = 
                    EndpointHelper.GetAppSettingString("Cyretix.As.Oib.ConfigurationManager.Proxy.CallbackCertificateStoreLocation", "localmachine").ToLowerInvariant() == "localmachine" ?
             StoreLocation.LocalMachine : StoreLocation.CurrentUser)).Value;
           }
            set { s_callbackCertificateStoreLocation = value; }
        }

        internal static X509FindType CallbackCertificateX509FindType
        {
            get
            {
                if (!s_callbackCertificateX509FindType.HasValue)
                {
                    // Parsing ignores case, so lowercasing does not change the outcome. An unknown
                    // name falls back to FindBySubjectDistinguishedName, which is also the default
                    // setting.
                    string strValue = EndpointHelper.GetAppSettingString("Cyretix.As.Oib.ConfigurationManager.Proxy.CallbackCertificateX509FindType", "FindBySubjectDistinguishedName").ToLowerInvariant();
                    try
                    {
                        s_callbackCertificateX509FindType = (X509FindType)Enum.Parse(typeof(X509FindType), strValue, true);
                    }
                    catch
                    {
                        s_callbackCertificateX509FindType = X509FindType.FindBySubjectDistinguishedName;
                    }
                }
                return s_callbackCertificateX509FindType.Value;
            }
            set { s_callbackCertificateX509FindType = value; }
        }

        internal static StoreName CallbackCertificateStoreName
        {
            get
            {
                if (!s_callbackCertificateStoreName.HasValue)
                {
                    // Follows the same parse-or-fall-back pattern as the find type, with My as
                    // both the default and the fallback.
                    string strValue = EndpointHelper.GetAppSettingString("Cyretix.As.Oib.ConfigurationManager.Proxy.CallbackCertificateStoreName", "My").ToLowerInvariant();
                    try
                    {
                        s_callbackCertificateStoreName = (StoreName)Enum.Parse(typeof(StoreName), strValue, true);
                    }
                    catch
                    {
                        s_callbackCertificateStoreName = StoreName.My;
                    }
                }
                return s_callbackCertificateStoreName.Value;
            }
            set { s_callbackCertificateStoreName = value; }
        }

        internal static string GlobalServiceEndpoint
        {
            // An empty value here sends GetChannelFactory to EndpointHelper's default address when
            // no session endpoint is set.
            get { return s_globalServiceEndpoint ?? (s_globalServiceEndpoint = EndpointHelper.GetAppSettingString("Cyretix.As.Oib.ConfigurationManager.Proxy.Endpoint", "")); }
            set { s_globalServiceEndpoint = value; }
        }

        internal static TimeSpan ReceiveTimeout
        {
            get
            {
                // ReceiveTimeout defaults to TimeSpan.MaxValue, unlike the one-hour defaults of
                // the open, close and send timeouts. A setting that resolves to Zero looks the
                // same as "unread", so it is looked up again on every get.
                if (s_receiveTimeout == TimeSpan.Zero)
                    s_receiveTimeout = EndpointHelper.GetTS("Cyretix.As.Oib.ConfigurationManager.Proxy.ReceiveTimeout", TimeSpan.MaxValue);

                return s_receiveTimeout;
            }
            set { s_receiveTimeout = value; }
        }

        internal static TimeSpan OpenTimeout
        {
            get
            {
                if (s_openTimeout == TimeSpan.Zero)
                    s_openTimeout = EndpointHelper.GetTS("Cyretix.As.Oib.ConfigurationManager.Proxy.OpenTimeout", TimeSpan.FromHours(1));

                return s_openTimeout;
            }
            set { s_openTimeout = value; }
        }

        internal static TimeSpan CloseTimeout
        {
            get
            {
                if (s_closeTimeout == TimeSpan.Zero)
                    s_closeTimeout = EndpointHelper.GetTS("Cyretix.As.Oib.ConfigurationManager.Proxy.CloseTimeout", TimeSpan.FromHours(1));

                return s_closeTimeout;
            }
            set { s_closeTimeout = value; }
        }

        internal static TimeSpan SendTimeout
        {
            get
            {
                if (s_sendTimeout == TimeSpan.Zero)
                    s_sendTimeout = EndpointHelper.GetTS("Cyretix.As.Oib.ConfigurationManager.Proxy.SendTimeout", TimeSpan.FromHours(1));

                return s_sendTimeout;
            }
            set { s_sendTimeout = value; }
        }

        internal static TimeSpan KeepAliveFrequency
        {
            get
            {
                // Defaults to 10 minutes. GetChannelFactory doubles it to get the reliable-session
                // inactivity timeout.
                if (s_keepAliveFrequency == TimeSpan.Zero)
                    s_keepAliveFrequency = EndpointHelper.GetTS("Cyretix.As.Oib.ConfigurationManager.Proxy.KeepAliveFrequency", TimeSpan.FromMinutes(10));

                return s_keepAliveFrequency;
            }
            set { s_keepAliveFrequency = value; }
        }

        /// <summary>
        /// Calls the user-management proxy's static AddUMEndpointBehaviorToFactory through
        /// reflection. Any exception is swallowed, which leaves the factory without that behavior.
        /// </summary>
        private static void AddUMEndpointBehaviorToFactory(ChannelFactory channelFactory)
        {
            InitializeUmProxy();
            try
            {
                if (s_umProxyAvailable.HasValue && s_umProxyAvailable.Value)
                {
                    s_miAddUMEndpointBehaviorToFactory?.Invoke(null, BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Static, null, new object[] { channelFactory }, null);
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns the user-management proxy's static CurrentAccountName as text, or empty when the
        /// proxy is unavailable or the call throws. When the assembly loaded but the property was
        /// not found, the null-conditional makes the result null rather than empty.
        /// </summary>
        internal static string CurrentAccountName
        {
            get
            {
                InitializeUmProxy();
                string strAccountName = string.Empty;
                try
                {
                    if (s_umProxyAvailable.HasValue && s_umProxyAvailable.Value)
                        strAccountName = s_piCurrentUserName?.GetValue(null, BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Static, null, null, null).ToString();
                }
                catch {}

                return strAccountName;
            }
        }

        /// <summary>
        /// Does the lookup only while s_umProxyAvailable has no value, and requests the assembly by
        /// full name with the executing assembly's version and EndpointHelper's key token.
        /// Availability is set true whenever no exception occurs, even if the assembly or type
        /// resolves to null; the cached members then stay null and the ?. calls above do nothing. A
        /// failure caches false, and the lookup is not attempted again.
        /// </summary>
        private static void InitializeUmProxy()
        {
            if (!s_umProxyAvailable.HasValue)
            {
                try
                {
                    string strVersion = Cyretix.As.Oib.ConfigurationManager.Proxy.Utilities.AssemblyHelpers.GetExecutingAssemblyVersion().ToString();
                    Type type = Cyretix.As.Oib.ConfigurationManager.Proxy.Utilities.AssemblyHelpers.GetAssembly("CYRETIX.AS.OIB.UserManagement.Proxy, Version=" + strVersion +
                                                                                                             ", Culture=neutral, PublicKeyToken=" + EndpointHelper.cStrStrongKeyToken)?.GetType("Cyretix.As.Oib.UserManagement.Proxy.Utilities.CredentialManager");
                    s_piCurrentUserName = type?.GetProperty("CurrentAccountName");
                    s_miAddUMEndpointBehaviorToFactory = type?.GetMethod("AddUMEndpointBehaviorToFactory");
                    s_umProxyAvailable = true;
                }
                catch
                {
                    s_umProxyAvailable = false;
                }
            }
        }
        #endregion Properties
    }
}

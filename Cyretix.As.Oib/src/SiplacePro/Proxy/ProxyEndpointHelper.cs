/*
 * Supplies the SIPLACE Pro proxy with its WCF connection settings and builds channel factories
 * from them. Each setting sits in a static field that stays empty until its getter first runs; the
 * getter then fetches the value through configuration helpers inherited from EndpointHelper and
 * caches it, and some setters let callers override or reset it. CreateChannelFactory combines the
 * timeouts and client certificate parameters with an endpoint. That endpoint is an explicit
 * address, the session's current endpoint or the configured global endpoint. It then attaches
 * credential, client-id and application behaviours. GetCallbackAddress resolves callback addresses
 * with a similar precedence: session, appSettings, then a configuration section.
 */
using System;
using System.Configuration;
using System.Security.Cryptography.X509Certificates;
using Cyretix.As.Oib.Common.ServiceModel.Configuration;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.UserManagement.Proxy.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy
{
    // ReSharper disable once InconsistentNaming
    internal class ProxyEndpointHelper : EndpointHelper
    {
        #region Private members

        /// <summary>
        /// Cached endpoint after normalisation, where null means not yet read. The field is static,
        /// so every caller shares it, and with no setter it never changes once it holds a non-null
        /// value.
        /// </summary>
        private static string s_globalServiceEndpoint;
        private static string s_callbackEndpointBase;

        /// <summary>
        /// TimeSpan.Zero marks a timeout as not yet loaded. A setting that resolves to zero is
        /// therefore fetched again on every read, and assigning Zero through a setter makes the
        /// next read reload the configured value.
        /// </summary>
        private static TimeSpan s_receiveTimeout = TimeSpan.Zero;
        private static TimeSpan s_openTimeout = TimeSpan.Zero;
        private static TimeSpan s_closeTimeout = TimeSpan.Zero;
        private static TimeSpan s_sendTimeout = TimeSpan.Zero;
        private static TimeSpan s_synchronizeFrequency = TimeSpan.Zero;

        /// <summary>
        /// Null until SynchronizeCachedObjects is first read; the nullable type lets a stored false
        /// count as loaded.
        /// </summary>
        private static bool? s_synchronizeCachedObjects;

        /// <summary>
        /// Callback and client certificate settings. Each field is null until its getter first
        /// loads it, and the setters overwrite the cached value directly.
        /// </summary>
        private static string s_callbackCertificateValue;
        private static StoreLocation? s_callbackCertificateStoreLocation;
        private static X509FindType? s_callbackCertificateX509FindType;
        private static StoreName? s_callbackCertificateStoreName;

        private static string s_clientCertificateValue;
        private static StoreLocation? s_clientCertificateStoreLocation;
        private static X509FindType? s_clientCertificateX509FindType;
        private static StoreName? s_clientCertificateStoreName;

        /// <summary>
        /// Prefix of the configuration keys built here; for example, the send timeout key is
        /// "Cyretix.As.Oib.SiplacePro.Proxy.SendTimeout". The certificate getters receive the bare
        /// prefix instead.
        /// </summary>
        private const string AppSettingsPrepender = "Cyretix.As.Oib.SiplacePro.Proxy";

        #endregion

        #region Static Members

        #region Security
        #region Callback
        /// <summary>
        /// Reading CallbackCertificateValue first triggers its lazy load. The store location, store
        /// name and find type load only when that value is non-empty, so an unset certificate never
        /// touches those settings.
        /// </summary>
        internal static ServiceSecurityParameters CallbackSecurityParameters
        {
            get
            {
                if (!string.IsNullOrEmpty(CallbackCertificateValue))
                {
                    return new ServiceSecurityParameters(CallbackCertificateStoreLocation, CallbackCertificateStoreName,
                        CallbackCertificateX509FindType, CallbackCertificateValue);
                }

                // With no certificate value, parameterless parameters are returned. A new instance
                // is built on each read and is not cached.
                return new ServiceSecurityParameters();
            }
        }

        internal static string CallbackCertificateValue
        {
            get
            {
                // Null means not loaded. If the lookup itself yields null it repeats on every
                // read, and assigning null forces a reload.
                return s_callbackCertificateValue ?? (s_callbackCertificateValue = GetCallbackCertificateValue(AppSettingsPrepender));
            }
            set { s_callbackCertificateValue = value; }
        }

        internal static string CallbackCertificateCommonName
        {
            get
            {
                // Strips a leading "CN=", so "CN=proxyhost" yields "proxyhost"; a value in any
                // other form gives an empty string.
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
                // Loaded on first read, after which only the setter changes it; the store name and
                // find type below follow the same pattern.
                if (!s_callbackCertificateStoreLocation.HasValue)
                {
                    s_callbackCertificateStoreLocation =
                        GetCallbackCertificateStoreLocation(AppSettingsPrepender);
                }

                return s_callbackCertificateStoreLocation.Value;
            }
            set { s_callbackCertificateStoreLocation = value; }
        }

        internal static X509FindType CallbackCertificateX509FindType
        {
            get
            {
                if (!s_callbackCertificateX509FindType.HasValue)
                {
                    s_callbackCertificateX509FindType =
                        GetCallbackCertificateX509FindType(AppSettingsPrepender);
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
                    s_callbackCertificateStoreName =
                        GetCallbackCertificateStoreName(AppSettingsPrepender);
                }

                return s_callbackCertificateStoreName.Value;
            }
            set { s_callbackCertificateStoreName = value; }
        }
        #endregion
        #region Client
        /// <summary>
        /// Mirrors CallbackSecurityParameters for the client certificate. CreateChannelFactory
        /// passes this object as ClientCertificateParameters on both of its binding paths,
        /// rebuilding it on each call.
        /// </summary>
        internal static ServiceSecurityParameters ClientSecurityParameters
        {
            get
            {
                if (!string.IsNullOrEmpty(ClientCertificateValue))
                {
                    return new ServiceSecurityParameters(ClientCertificateStoreLocation, ClientCertificateStoreName,
                        ClientCertificateX509FindType, ClientCertificateValue);
                }

                return new ServiceSecurityParameters();
            }
        }

        internal static string ClientCertificateValue
        {
            get { return s_clientCertificateValue ?? (s_clientCertificateValue = GetClientCertificateValue(AppSettingsPrepender)); }
            set { s_clientCertificateValue = value; }
        }

        internal static string ClientCertificateCommonName
        {
            get
            {
                // Same "CN=" rule as CallbackCertificateCommonName, applied to
                // ClientCertificateValue.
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
                    s_clientCertificateStoreLocation =
                        GetClientCertificateStoreLocation(AppSettingsPrepender);
                }

                return s_clientCertificateStoreLocation.Value;
            }
            set { s_clientCertificateStoreLocation = value; }
        }

        internal static X509FindType ClientCertificateX509FindType
        {
            get
            {
                if (!s_clientCertificateX509FindType.HasValue)
                {
                    s_clientCertificateX509FindType =
                        GetClientCertificateX509FindType(AppSettingsPrepender);
                }

                return s_clientCertificateX509FindType.Value;
            }
            set { s_clientCertificateX509FindType = value; }
        }

        internal static StoreName ClientCertificateStoreName
        {
            get
            {
                if (!s_clientCertificateStoreName.HasValue)
                {
                    s_clientCertificateStoreName =
                        GetClientCertificateStoreName(AppSettingsPrepender);
                }

                return s_clientCertificateStoreName.Value;
            }
            set { s_clientCertificateStoreName = value; }
        }

        #endregion
        #endregion

        /// <summary>
        /// Passes true as the default to GetAppSettingBool. With no setter, the first result stays
        /// for as long as the class is loaded.
        /// </summary>
        internal static bool SynchronizeCachedObjects
        {
            get
            {
                if (!s_synchronizeCachedObjects.HasValue)
                {
                    s_synchronizeCachedObjects =
                        GetAppSettingBool(AppSettingsPrepender + ".SynchronizeCachedObjects", true);
                }

                return s_synchronizeCachedObjects.Value;
            }
        }

        internal static TimeSpan SynchronizeFrequency
        {
            get
            {
                // Uses the zero-means-unloaded rule with five minutes as the default argument;
                // there is no setter.
                if (s_synchronizeFrequency == TimeSpan.Zero)
                {
                    s_synchronizeFrequency = GetTS(AppSettingsPrepender + ".SynchronizeFrequency",
                                                   TimeSpan.FromMinutes(5));
                }

                return s_synchronizeFrequency;
            }
        }

        internal static string CallbackEndpointBase
        {
            get
            {
                // Cached after first read with an empty-string default. GetCallbackAddress treats
                // an empty result as absent and falls back to the configuration section.
                return s_callbackEndpointBase ??
                       (s_callbackEndpointBase = GetAppSettingString(AppSettingsPrepender + ".CallbackEndpointBase", ""));
            }
        }

        internal static string GlobalServiceEndpoint
        {
            // The configured endpoint passes through Globals.MakeEndpointComparable before
            // caching. CreateChannelFactory uses it only when neither an explicit address nor a
            // session endpoint is available.
            get { return s_globalServiceEndpoint ?? (s_globalServiceEndpoint = Globals.MakeEndpointComparable(GetAppSettingString(AppSettingsPrepender + ".Endpoint", ""))); }
        }

        internal static TimeSpan ReceiveTimeout
        {
            get
            {
                if (s_receiveTimeout == TimeSpan.Zero)
                {
                    // TimeSpan.MaxValue is the default, the largest timeout a TimeSpan can
                    // express.
                    s_receiveTimeout = GetTS(AppSettingsPrepender + ".ReceiveTimeout", TimeSpan.MaxValue);
                }

                return s_receiveTimeout;
            }
            set { s_receiveTimeout = value; }
        }

        /// <summary>
        /// Open, close and send timeouts follow the same lazy pattern, with defaults of one minute,
        /// one minute and one hour.
        /// </summary>
        internal static TimeSpan OpenTimeout
        {
            get
            {
                if (s_openTimeout == TimeSpan.Zero)
                {
                    s_openTimeout = GetTS(AppSettingsPrepender + ".OpenTimeout", TimeSpan.FromMinutes(1));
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
                    s_closeTimeout = GetTS(AppSettingsPrepender + ".CloseTimeout", TimeSpan.FromMinutes(1));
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
                    s_sendTimeout = GetTS(AppSettingsPrepender + ".SendTimeout", TimeSpan.FromHours(1));
                }

                return s_sendTimeout;
            }
            set { s_sendTimeout = value; }
        }

        /// <summary>
        /// Builds a channel factory for contract T. strName identifies the configured endpoint only
        /// on the global-endpoint path, and a non-null epa takes priority over every other address
        /// source.
        /// </summary>
        internal static System.ServiceModel.ChannelFactory<T> CreateChannelFactory<T>(string strName,
                                                                                      System.ServiceModel.EndpointAddress
                                                                                          epa)
        {
            TimeSpan timeout = SendTimeout;
            TimeSpan timeoutOpen = OpenTimeout;

            // The "ICheckAliveEnhanced" name ignores the configured open and send timeouts, fixing
            // them at one and five minutes; close and receive still come from configuration.
            if (strName == "ICheckAliveEnhanced")
            {
                timeoutOpen = TimeSpan.FromMinutes(1);
                timeout = TimeSpan.FromMinutes(5);
            }

            string strEndpoint = null;

            // Endpoint precedence is the explicit address, then
            // SessionManager.CurrentSessionEndpoint. If both are absent, strEndpoint stays null
            // and the configured global endpoint is used below.
            if (epa != null)
            {
                strEndpoint = epa.ToString();
            }
            else if (SessionManager.CurrentSessionEndpoint != null)
            {
                strEndpoint = SessionManager.CurrentSessionEndpoint.ToString();
            }

            System.ServiceModel.ChannelFactory<T> channelFactory;            

            // The address-only BindingParameters form serves an explicit or session address, so
            // strName plays no part on this path.
            if (!string.IsNullOrEmpty(strEndpoint))
            {
                channelFactory =
                    GetChannelFactoryInternal<T>(new BindingParameters(strEndpoint)
                    {
                        CloseTimeout = CloseTimeout,
                        OpenTimeout = timeoutOpen,
                        SendTimeout = timeout,
                        ReceiveTimeout = ReceiveTimeout,
                        ClientCertificateParameters = ClientSecurityParameters
                    });
            }
            else
            {
                try
                {
                    // Here GlobalServiceEndpoint and strName together select the binding. An
                    // InvalidOperationException from this call is rethrown as a general Exception,
                    // whose message reports the missing endpoint and whose InnerException keeps
                    // the original.
                    channelFactory =
                        GetChannelFactoryInternal<T>(new BindingParameters(GlobalServiceEndpoint, strName)
                        {
                            CloseTimeout = CloseTimeout,
                            OpenTimeout = timeoutOpen,
                            SendTimeout = timeout,
                            ReceiveTimeout = ReceiveTimeout,
                            ClientCertificateParameters = ClientSecurityParameters
                        });
                }
                catch (InvalidOperationException e)
                {
                    throw new Exception("No specific SPI Adapter Endpoint was provided and no entry in the app.config was found either.", e);
                }
            }

            // Records the chosen address with SessionManager. Later calls with a null epa prefer
            // CurrentSessionEndpoint, so once it is set, subsequent factories reuse that address
            // rather than the global endpoint.
            SessionManager.SetCurrentSessionEndpointIfNotSet(channelFactory.Endpoint.Address);

            // Needed for Client-Side Authentication and configure the endpoint to handle credential management
            CredentialManager.AddUMEndpointBehaviorToFactory(channelFactory);

            // These behaviours attach to the finished factory's Endpoint, so they follow endpoint
            // selection. The client-id behaviour receives null as its second argument, and the
            // application behaviour receives Constants.ContractsVersion.
            AddClientIdBehavior(channelFactory.Endpoint, null);

            AddWellKnownApplicationBehavior(channelFactory.Endpoint, Constants.ContractsVersion);

            return channelFactory;
        }

        #endregion

        /// <summary>
        /// Returns the callback address for strAppender from the first available source:
        /// SessionManager.CurrentCallbackEndpointBase, then CallbackEndpointBase, then a
        /// SIPLACEProProxyConfigurationSection. For example, session base "B" and appender
        /// "SystemMonitorCallback" give "B\SystemMonitorCallback" before ReplaceLocalhost. The two
        /// base sources are joined to the appender with a backslash, while the section holds a
        /// complete address per callback.
        /// </summary>
        internal static string GetCallbackAddress(string strAppender)
        {
            string strEndpoint = null;

            if (!string.IsNullOrEmpty(SessionManager.CurrentCallbackEndpointBase))
            {
                strEndpoint = SessionManager.CurrentCallbackEndpointBase + "\\" + strAppender;
            }
            else
            {
                if (string.IsNullOrEmpty(CallbackEndpointBase))
                {
                    // Attempt to use Configuration File
                    SIPLACEProProxyConfigurationSection section = SIPLACEProProxyConfigurationSection.GetSection();

                    // The section is the last source, so if it is missing the method throws
                    // ConfigurationErrorsException instead of returning null.
                    if (section == null)
                    {
                        throw new ConfigurationErrorsException("SessionManager.CurrentCallbackEndpointBase is not set ," +
                                                               "Cyretix.As.OIB.SiplacePro.Proxy.CallbackEndpointBase was not specified in the appSettings section of the configuration file, " +
                                                               "and no configuration section was found for SIPLACE Pro.  " +
                                                               "One of these items must exist in the configuration for the SIPLACE Pro Proxy to work.  " +
                                                               "Please update your configuration or set the CurrentCallbackEndpointBase value of the SessionManager at runtime.");
                    }

                    // Callback addresses are confusing and non-standard.
                    // This Selector is case-sensitive
                    switch (strAppender)
                    {
                        // Only these four exact names match; any other appender leaves strEndpoint
                        // null, and that null is passed on to ReplaceLocalhost.
                        case "SubscriptionServiceCallback":
                            strEndpoint = section.SubscriptionServiceCallback;
                            break;
                        case "TransactionNotificationServiceCallback":
                            strEndpoint = section.TransactionNotificationServiceCallback;
                            break;
                        case "ClientUpdateServiceCallback":
                            strEndpoint = section.ClientUpdateServiceCallback;
                            break;
                        case "SystemMonitorCallback":
                            strEndpoint = section.SystemMonitorCallback;
                            break;
                    }
                }
                else
                {
                    // The appSettings base is joined with the appender, as for the session value.
                    strEndpoint = CallbackEndpointBase + "\\" + strAppender;
                }
            }

            // Applied to the result from every source, including the session and appSettings
            // bases.
            strEndpoint = ReplaceLocalhost(strEndpoint);

            return strEndpoint;
        }
    }
}

/*
 * Supplies the optimizer proxy's WCF settings and builds its client channel factories. Certificate
 * parameters, endpoint addresses and timeouts are read from app settings on first access and
 * cached in static fields, and setters can override the certificate values. The channel-factory
 * overloads choose an address and timeouts and pass them, with the client certificate parameters,
 * to the inherited GetChannelFactoryInternal. They then attach the user-management, client-id and
 * well-known-application behaviors to the endpoint. Callback addresses come either from a
 * configured base address or from the services section of the loaded configuration.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy
{
    using System;
    using System.ServiceModel;
    using System.Security.Cryptography.X509Certificates;
    using Common.Utilities;
    using Common.ServiceModel.Behaviors;
    using UserManagement.Proxy.Utilities;

    internal class ProxyEndpointHelper : Cyretix.As.Oib.Common.Utilities.EndpointHelper
    {
        #region Security

        // Callback
        private static string s_callbackCertificateValue;
        /// <summary>
        /// Nullable so that null marks a setting that has not been read yet; the getters below load
        /// it once and keep it, and the setters replace it without consulting the app settings.
        /// </summary>
        private static StoreLocation? s_callbackCertificateStoreLocation;
        private static X509FindType? s_callbackCertificateX509FindType;
        private static StoreName? s_callbackCertificateStoreName;

        // Client
        private static string s_clientCertificateValue;
        /// <summary>
        /// Same lazy-load scheme as the callback fields, for the certificate that the outgoing
        /// channel factories pass as ClientCertificateParameters.
        /// </summary>
        private static StoreLocation? s_clientCertificateStoreLocation;
        private static X509FindType? s_clientCertificateX509FindType;
        private static StoreName? s_clientCertificateStoreName;

        /// <summary>
        /// A non-empty callback certificate value builds the parameters from the four lazily loaded
        /// callback settings. A null or empty value falls back to the inherited
        /// CentralCallbackSecurityParameters.
        /// </summary>
        internal static Cyretix.As.Oib.Common.Utilities.ServiceSecurityParameters CallbackSecurityParameters
        {
            get
            {
                if (!string.IsNullOrEmpty(CallbackCertificateValue))
                {
                    return new ServiceSecurityParameters(
                        CallbackCertificateStoreLocation,
                        CallbackCertificateStoreName,
                        CallbackCertificateX509FindType,
                        CallbackCertificateValue);
                }

                return CentralCallbackSecurityParameters;
            }
        }

        internal static string CallbackCertificateValue
        {
            // The ?? caches any non-null result, including an empty string, so the lookup runs
            // once; a lookup that returns null is repeated on the next access.
            get { return s_callbackCertificateValue ?? (s_callbackCertificateValue = GetCallbackCertificateValue(AppSettingsPrepender)); }
            set { s_callbackCertificateValue = value; }
        }

        internal static string CallbackCertificateCommonName
        {
            get
            {
                // For a subject-name value such as "CN=host1" this yields "host1"; a value without
                // the "CN=" prefix, such as a thumbprint, gives an empty string.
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
                // The first read fixes the value for all later calls; assigning the property
                // before that read skips the app-setting lookup entirely. The find type and store
                // name below follow the same rule.
                if (!s_callbackCertificateStoreLocation.HasValue)
                {
                    s_callbackCertificateStoreLocation = GetCallbackCertificateStoreLocation(AppSettingsPrepender);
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
                    s_callbackCertificateX509FindType = GetCallbackCertificateX509FindType(AppSettingsPrepender);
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
                    s_callbackCertificateStoreName = GetCallbackCertificateStoreName(AppSettingsPrepender);
                }

                return s_callbackCertificateStoreName.Value;
            }
            set { s_callbackCertificateStoreName = value; }
        }

        internal static Cyretix.As.Oib.Common.Utilities.ServiceSecurityParameters ClientSecurityParameters
        {
            get
            {
                // The test is written the other way round from the callback case, but the rule is
                // the same: an empty certificate value defers to the inherited
                // CentralClientSecurityParameters.
                if (string.IsNullOrEmpty(ClientCertificateValue))
                {
                    return CentralClientSecurityParameters;
                }

                return new ServiceSecurityParameters(
                    ClientCertificateStoreLocation,
                    ClientCertificateStoreName,
                    ClientCertificateX509FindType,
                    ClientCertificateValue);
            }
        }

        internal static string ClientCertificateValue
        {
            // Same caching rule as CallbackCertificateValue: a non-null result, even an empty one,
            // is kept.
            get { return s_clientCertificateValue ?? (s_clientCertificateValue = GetClientCertificateValue(AppSettingsPrepender)); }
            set { s_clientCertificateValue = value; }
        }

        /// <summary>
        /// Same "CN=" stripping as CallbackCertificateCommonName, applied to the client certificate
        /// value.
        /// </summary>
        internal static string ClientCertificateCommonName
        {
            get
            {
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
                    s_clientCertificateStoreLocation = GetClientCertificateStoreLocation(AppSettingsPrepender);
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
                    s_clientCertificateX509FindType = GetClientCertificateX509FindType(AppSettingsPrepender);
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
                    s_clientCertificateStoreName = GetClientCertificateStoreName(AppSettingsPrepender);
                }

                return s_clientCertificateStoreName.Value;
            }
            set { s_clientCertificateStoreName = value; }
        }

        #endregion

        public static string OptCallbackEndpointBase
        {
            // Read once from the CallbackEndpointBase setting with an empty default and passed
            // through the inherited ReplaceLocalhost before caching. An empty result makes
            // GetOptCallbackAddress fall back to the services section of the configuration.
            get { return s_strCallbackEndpointBase ?? (s_strCallbackEndpointBase = ReplaceLocalhost(GetAppSettingString("Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.CallbackEndpointBase", ""))); }
        }

        /// <summary>
        /// Base address of the optimizer service, cached on first read; GetChannelFactoryInt
        /// derives the per-service addresses from it.
        /// </summary>
        public static string GlobalServiceEndpoint
        {
            get { return s_strGlobalServiceEndpoint ?? (s_strGlobalServiceEndpoint= ReplaceLocalhost(GetAppSettingString("Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Endpoint", ""))); }
        }

        #region Timeouts

        /// <summary>
        /// TimeSpan.Zero marks each timeout as not yet loaded, so a lookup that yields zero is
        /// repeated on every access instead of being cached.
        /// </summary>
        private static TimeSpan s_tsReceiveTimeout = TimeSpan.Zero;
        public static TimeSpan ReceiveTimeout
        {
            get
            {
                if (s_tsReceiveTimeout == TimeSpan.Zero)
                {
                    // Passes TimeSpan.MaxValue as the default, unlike the one-minute open and
                    // close defaults and the one-hour send default below.
                    s_tsReceiveTimeout = GetTS("Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.ReceiveTimeout", TimeSpan.MaxValue);
                }

                return s_tsReceiveTimeout;
            }
        }

        private static TimeSpan s_tsOpenTimeout = TimeSpan.Zero;
        public static TimeSpan OpenTimeout
        {
            get
            {
                if (s_tsOpenTimeout == TimeSpan.Zero)
                {
                    s_tsOpenTimeout = GetTS("Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.OpenTimeout", TimeSpan.FromMinutes(1.0));
                }

                return s_tsOpenTimeout;
            }
        }

        private static TimeSpan s_tsCloseTimeout = TimeSpan.Zero;
        public static TimeSpan CloseTimeout
        {
            get
            {
                if (s_tsCloseTimeout == TimeSpan.Zero)
                {
                    s_tsCloseTimeout = GetTS("Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.CloseTimeout", TimeSpan.FromMinutes(1.0));
                }

                return s_tsCloseTimeout;
            }
        }

        private static TimeSpan s_tsSendTimeout = TimeSpan.Zero;
        public static TimeSpan SendTimeout
        {
            get
            {
                if (s_tsSendTimeout == TimeSpan.Zero)
                {
                    s_tsSendTimeout = GetTS("Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.SendTimeout", TimeSpan.FromHours(1.0));
                }

                return s_tsSendTimeout;
            }
        }
        #endregion

        /// <summary>
        /// Prefix handed to the inherited certificate lookups; the endpoint and timeout properties
        /// spell out their full keys instead.
        /// </summary>
        private const string AppSettingsPrepender = "Cyretix.As.Oib.SiplacePro.Optimizer.Proxy";
        private static string s_strGlobalServiceEndpoint;
        private static string s_strCallbackEndpointBase;

        /// <summary>
        /// Config-driven overload: the null endpoint sends GetChannelFactoryInt into its
        /// GlobalServiceEndpoint branches.
        /// </summary>
        public static ChannelFactory<T> GetChannelFactory<T>(
            string strName,
            string strAppender,
            Cyretix.As.Oib.Common.ServiceModel.Behaviors.ClientIdMessageInspector inspector)
        {
            return GetChannelFactory<T>(strName, null, strAppender, inspector);
        }

        public static ChannelFactory<T> GetChannelFactory<T>(
            System.ServiceModel.EndpointAddress endpointAddress,
            System.ServiceModel.Channels.Binding binding,
            Cyretix.As.Oib.Common.ServiceModel.Behaviors.ClientIdMessageInspector inspector)
        {
            // Timeouts come from the supplied binding when there is one, and from this helper's
            // configured values when binding is null. The address is the endpoint's string form,
            // and no SecurityEnabled flag is set here.
            ChannelFactory<T> factory = GetChannelFactoryInternal<T>(new BindingParameters(endpointAddress.ToString())
            {
                CloseTimeout = binding?.CloseTimeout ?? CloseTimeout,
                OpenTimeout = binding?.OpenTimeout ?? OpenTimeout,
                SendTimeout = binding?.SendTimeout ?? SendTimeout,
                ReceiveTimeout = binding?.ReceiveTimeout ?? ReceiveTimeout,
                ClientCertificateParameters = ClientSecurityParameters
            });

            /** add UserManagement behavior **/
            CredentialManager.AddUMEndpointBehaviorToFactory(factory);

            // The behaviors are added before the factory is returned, so channels the caller
            // creates from it carry them; GetChannelFactoryInt finishes with the same three steps.
            AddClientIdBehavior(factory.Endpoint, inspector);
            AddWellKnownApplicationBehavior(factory.Endpoint);

            return factory;
        }

        /// <summary>
        /// Uses the timeouts configured for this proxy; strEndpoint may be null to select the
        /// GlobalServiceEndpoint branches.
        /// </summary>
        public static ChannelFactory<T> GetChannelFactory<T>(
            string strName,
            string strEndpoint,
            string strAppender,
            Cyretix.As.Oib.Common.ServiceModel.Behaviors.ClientIdMessageInspector inspector)
        {
            return GetChannelFactoryInt<T>(
                strName,
                strEndpoint,
                strAppender,
                inspector,
                OpenTimeout,
                CloseTimeout,
                SendTimeout,
                ReceiveTimeout);
        }

        /// <summary>
        /// Same as the overload below, with a null endpoint.
        /// </summary>
        public static ChannelFactory<T> GetChannelFactoryCheckAlive<T>(
            string strName,
            string strAppender,
            Cyretix.As.Oib.Common.ServiceModel.Behaviors.ClientIdMessageInspector inspector)
        {
            return GetChannelFactoryCheckAlive<T>(strName, null, strAppender, inspector);
        }

        public static ChannelFactory<T> GetChannelFactoryCheckAlive<T>(
            string strName,
            string strEndpoint,
            string strAppender,
            Cyretix.As.Oib.Common.ServiceModel.Behaviors.ClientIdMessageInspector inspector)
        {
            // Fixed timeouts that ignore the timeout settings: ten minutes each for open, close
            // and send, and TimeSpan.MaxValue for receive.
            return GetChannelFactoryInt<T>(
                strName,
                strEndpoint,
                strAppender,
                inspector,
                TimeSpan.FromMinutes(10),
                TimeSpan.FromMinutes(10),
                TimeSpan.FromMinutes(10),
                TimeSpan.MaxValue);
        }

        /// <summary>
        /// The base address comes from OptCallbackEndpointBase through the inherited three-argument
        /// GetChannelFactoryInternal overload; this method adds no behaviors or timeouts itself.
        /// </summary>
        public static ChannelFactory<T> GetChannelFactoryForCallback<T>(string strName, string strAppender)
        {
            return GetChannelFactoryInternal<T>(strName, OptCallbackEndpointBase, true);
        }

        /// <summary>
        /// With a base configured, the name is simply appended: base "B" and "OptimizerNotify" give
        /// "B/OptimizerNotify". Without one, only the three known callback names are looked up in
        /// the configuration, and any other name returns null.
        /// </summary>
        public static string GetOptCallbackAddress(string strAppender)
        {
            string strAddress = null;           // will return Web service address of Callback Service

            if (string.IsNullOrEmpty(OptCallbackEndpointBase))
            {
                // app setting not specified. use endpoint in app config
                switch (strAppender)
                {
                    case "OptimizerNotify":
                        strAddress = GetOptCallbackServiceEndpoint("OptimizerNotify");
                        break;

                    case "ClusterOptimizerNotify":
                        strAddress = GetOptCallbackServiceEndpoint("ClusterOptimizerNotify");
                        break;

                    case "OptimizerStateNotify":
                        strAddress = GetOptCallbackServiceEndpoint("OptimizerStateNotify");
                        break;
                }
            }
            else
            {
                strAddress = OptCallbackEndpointBase + "/" + strAppender;
            }

            return strAddress;
        }

        /// <summary>
        /// Finds the service element whose name is this namespace plus strService and returns the
        /// address of its first endpoint. For example, "OptimizerNotify" matches the element for
        /// Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Services.OptimizerNotify. The result
        /// is null when the section is missing or no service matches; only a null inherited Config
        /// throws.
        /// </summary>
        internal static string GetOptCallbackServiceEndpoint(string strService)
        {
            string strCallbackEndpoint = null;  // will return Web service address of Callback Service

            // get config section with all configured web services
            if (Config != null)
            {
                // The ?. yields null when the configuration has no serviceModel section group,
                // which leaves the result null.
                System.ServiceModel.Configuration.ServicesSection services = System.ServiceModel.Configuration.ServiceModelSectionGroup.GetSectionGroup(Config)?.Services;

                // iterate through all web services defined in app.config
                if (services != null)
                {
                    foreach (System.ServiceModel.Configuration.ServiceElement serviceDesc in services.Services)
                    {
                        // look for this ONE callback web service
                        string strTestWebService = "Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Services." + strService;
                        // The == comparison is ordinal and case-sensitive, and the loop stops at
                        // the first match.
                        if (serviceDesc.Name == strTestWebService)
                        {
                            // found!!
                            strCallbackEndpoint = serviceDesc.Endpoints[0].Address.ToString();
                            break;
                        }
                    }
                }
            }
            else
            {
                throw new ArgumentException("Please specify a valid callback Service address in the ServiceModel config section! ");
            }

            return strCallbackEndpoint;
        }

        /// <summary>
        /// Picks the address by three cases: an explicit strEndpoint, no endpoint and no appender,
        /// or no endpoint with an appender. Each case builds BindingParameters with the given
        /// timeouts and the client certificate parameters before the shared behavior steps.
        /// </summary>
        private static ChannelFactory<T> GetChannelFactoryInt<T>(
            string strName,
            string strEndpoint,
            string strAppender,
            Cyretix.As.Oib.Common.ServiceModel.Behaviors.ClientIdMessageInspector inspector,
            TimeSpan openTimeout,
            TimeSpan closeTimeout,
            TimeSpan sendTimeout,
            TimeSpan receiveTimeout)
        {
            bool securityEnabled;
            ChannelFactory<T> factory;

            if (strEndpoint != null)
            {
                // Security is switched on whenever the explicit endpoint contains "secure" in any
                // casing; only this branch sets SecurityEnabled.
                securityEnabled = strEndpoint.ToLowerInvariant().Contains("secure");
                // ExtensionMethods.UriBuilder joins the endpoint and the appender into the service
                // address.
                string strWebservce = ExtensionMethods.UriBuilder(new[] { strEndpoint, strAppender });

                factory = GetChannelFactoryInternal<T>(new BindingParameters(strWebservce)
                {
                    SecurityEnabled = securityEnabled,
                    CloseTimeout = closeTimeout,
                    OpenTimeout = openTimeout,
                    SendTimeout = sendTimeout,
                    ReceiveTimeout = receiveTimeout,
                    ClientCertificateParameters = ClientSecurityParameters
                });
            }
            else if (string.IsNullOrEmpty(strAppender))
            {
                // Without an appender, the global endpoint is passed unchanged together with
                // strName.
                factory = GetChannelFactoryInternal<T>(new BindingParameters(GlobalServiceEndpoint, strName)
                {
                    CloseTimeout = closeTimeout,
                    OpenTimeout = openTimeout,
                    SendTimeout = sendTimeout,
                    ReceiveTimeout = receiveTimeout,
                    ClientCertificateParameters = ClientSecurityParameters
                });
            }
            else
            {
                if (string.IsNullOrEmpty(GlobalServiceEndpoint))
                {
                    // When no global endpoint is configured, an empty address is passed together
                    // with strName.
                    factory = GetChannelFactoryInternal<T>(new BindingParameters("", strName)
                    {
                        CloseTimeout = closeTimeout,
                        OpenTimeout = openTimeout,
                        SendTimeout = sendTimeout,
                        ReceiveTimeout = receiveTimeout,
                        ClientCertificateParameters = ClientSecurityParameters
                    });
                }
                else
                {
                    string strWebService = ExtensionMethods.UriBuilder(new[] { GlobalServiceEndpoint, strAppender });

                    //special case: client is connecting to the Secure endpoint -> adjust the address
                    int intPos = GlobalServiceEndpoint.ToLowerInvariant().LastIndexOf("/secure", StringComparison.Ordinal);
                    // A global endpoint containing "/Secure" has that segment moved behind the
                    // service name. For "Base/Secure" and appender "Opt", the parts become Base,
                    // Opt and Secure instead of Base/Secure and Opt. LastIndexOf finds the last
                    // occurrence in the lowercased copy.
                    if (intPos >= 0)
                    {
                        strWebService = ExtensionMethods.UriBuilder(new[] { GlobalServiceEndpoint.Substring(0, intPos), strAppender, "Secure" });
                    }

                    factory = GetChannelFactoryInternal<T>(new BindingParameters(strWebService)
                    {
                        CloseTimeout = closeTimeout,
                        OpenTimeout = openTimeout,
                        SendTimeout = sendTimeout,
                        ReceiveTimeout = receiveTimeout,
                        ClientCertificateParameters = ClientSecurityParameters
                    });
                }
            }

            /** add UserManagement behavior **/
            CredentialManager.AddUMEndpointBehaviorToFactory(factory);

            // These are the same finishing steps as the EndpointAddress overload: the
            // user-management behavior first, then the client-id inspector and the
            // well-known-application behavior.
            AddClientIdBehavior(factory.Endpoint, inspector);
            AddWellKnownApplicationBehavior(factory.Endpoint);

            return factory;
        }
    }
}

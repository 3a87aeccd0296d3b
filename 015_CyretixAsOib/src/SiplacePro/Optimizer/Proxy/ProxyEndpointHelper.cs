/*
 * Builds WCF channel factories and callback addresses for the optimizer proxy from application
 * settings that are read lazily. Endpoints, timeouts and the client and callback certificate
 * settings are each fetched on first read through base-class helpers. They are then kept in static
 * fields shared by every caller in the process, so a setter call or the first read fixes the value
 * for all later factories. Every factory path ends by adding the user-management endpoint behavior
 * and a client-id behavior that carries the given inspector. Callback addresses come either from a
 * configured base address plus the service name, or from the service entries in the ServiceModel
 * configuration.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using Cyretix.As.Oib.Common.ServiceModel.Behaviors;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.UserManagement.Proxy.Utilities;
using JetBrains.Annotations;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy
{
    internal class ProxyEndpointHelper : EndpointHelper
    {
        #region Static
        /// <summary>
        /// Each timeout uses TimeSpan.Zero as its not-yet-loaded marker, so a zero result from the
        /// lookup is not cached and the setting is read again on the next access.
        /// </summary>
        private static TimeSpan s_tsReceiveTimeout = TimeSpan.Zero;
        private static TimeSpan s_tsOpenTimeout = TimeSpan.Zero;
        private static TimeSpan s_tsCloseTimeout = TimeSpan.Zero;
        private static TimeSpan s_tsSendTimeout = TimeSpan.Zero;

        /// <summary>
        /// Null means not yet read; a null returned by the settings lookup is read again on every
        /// access, while an empty string is cached.
        /// </summary>
        private static string s_strGlobalServiceEndpoint;
        private static string s_strCallbackEndpointBase;

        /// <summary>
        /// The callback and client certificate groups each hold a search value plus store location,
        /// find type and store name; a nullable without a value means the setting has not been
        /// loaded or set yet.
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
        /// Passed to every certificate lookup below, so the callback and client settings are read
        /// for this proxy.
        /// </summary>
        private const string AppSettingsPrepender = "Cyretix.As.Oib.SiplacePro.Optimizer.Proxy";

        /// <summary>
        /// Uses the four callback certificate settings only when a search value is configured.
        /// Otherwise it falls back to the central callback parameters, and in that case the store,
        /// find-type and location settings are never read.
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

                return CentralCallbackSecurityParameters;
            }
        }

        internal static string CallbackCertificateValue
        {
            // Loaded once on first read; assigning a value through the setter before first use
            // replaces what would come from configuration.
            get { return s_callbackCertificateValue ?? (s_callbackCertificateValue = GetCallbackCertificateValue(AppSettingsPrepender)); }
            set { s_callbackCertificateValue = value; }
        }

        /// <summary>
        /// Strips the leading "CN=", so "CN=Optimizer" yields "Optimizer"; any value not starting
        /// with that exact, case-sensitive prefix, such as "cn=Optimizer" or a thumbprint, yields
        /// an empty string.
        /// </summary>
        internal static string CallbackCertificateCommonName
        {
            get
            {
                if (!string.IsNullOrEmpty(CallbackCertificateValue) && CallbackCertificateValue.StartsWith("CN="))
                    return CallbackCertificateValue.Substring(3);

                return string.Empty;
            }
        }

        internal static StoreLocation CallbackCertificateStoreLocation
        {
            get
            {
                // Read from configuration only while no value is held; after a set or the first
                // read, the cached value is returned unchanged.
                if (!s_callbackCertificateStoreLocation.HasValue)
                    s_callbackCertificateStoreLocation = GetCallbackCertificateStoreLocation(AppSettingsPrepender);

                return s_callbackCertificateStoreLocation.Value;
            }
            set { s_callbackCertificateStoreLocation = value; }
        }

        internal static X509FindType CallbackCertificateX509FindType
        {
            get
            {
                if (!s_callbackCertificateX509FindType.HasValue)
                    s_callbackCertificateX509FindType = GetCallbackCertificateX509FindType(AppSettingsPrepender);

                return s_callbackCertificateX509FindType.Value;
            }
            set { s_callbackCertificateX509FindType = value; }
        }

        internal static StoreName CallbackCertificateStoreName
        {
            get
            {
                if (!s_callbackCertificateStoreName.HasValue)
                    s_callbackCertificateStoreName = GetCallbackCertificateStoreName(AppSettingsPrepender);

                return s_callbackCertificateStoreName.Value;
            }
            set { s_callbackCertificateStoreName = value; }
        }

        /// <summary>
        /// Mirrors CallbackSecurityParameters for the outgoing client certificate: an empty or
        /// missing search value selects the central client parameters, otherwise the four client
        /// settings are combined.
        /// </summary>
        internal static ServiceSecurityParameters ClientSecurityParameters
        {
            get
            {
                if (string.IsNullOrEmpty(ClientCertificateValue))
                {
                    return CentralClientSecurityParameters;
                }

                return new ServiceSecurityParameters(ClientCertificateStoreLocation, ClientCertificateStoreName,
                    ClientCertificateX509FindType, ClientCertificateValue);
            }
        }

        internal static string ClientCertificateValue
        {
            get { return s_clientCertificateValue ?? (s_clientCertificateValue = GetClientCertificateValue(AppSettingsPrepender)); }
            set { s_clientCertificateValue = value; }
        }

        /// <summary>
        /// Same "CN=" stripping as the callback common name, applied to the client value.
        /// </summary>
        internal static string ClientCertificateCommonName
        {
            get
            {
                if (!string.IsNullOrEmpty(ClientCertificateValue) && ClientCertificateValue.StartsWith("CN="))
                    return ClientCertificateValue.Substring(3);

                return string.Empty;
            }
        }

        internal static StoreLocation ClientCertificateStoreLocation
        {
            get
            {
                if (!s_clientCertificateStoreLocation.HasValue)
                    s_clientCertificateStoreLocation = GetClientCertificateStoreLocation(AppSettingsPrepender);

                return s_clientCertificateStoreLocation.Value;
            }
            set { s_clientCertificateStoreLocation = value; }
        }

        internal static X509FindType ClientCertificateX509FindType
        {
            get
            {
                if (!s_clientCertificateX509FindType.HasValue)
                    s_clientCertificateX509FindType = GetClientCertificateX509FindType(AppSettingsPrepender);

                return s_clientCertificateX509FindType.Value;
            }
            set { s_clientCertificateX509FindType = value; }
        }

        internal static StoreName ClientCertificateStoreName
        {
            get
            {
                if (!s_clientCertificateStoreName.HasValue)
                    s_clientCertificateStoreName = GetClientCertificateStoreName(AppSettingsPrepender);

                return s_clientCertificateStoreName.Value;
            }
            set { s_clientCertificateStoreName = value; }
        }

        /// <summary>
        /// Read once from its app setting and passed through ReplaceLocalhost before caching; a
        /// null result is looked up again on each access.
        /// </summary>
        public static string OptCallbackEndpointBase
        {
            get { return s_strCallbackEndpointBase ?? (s_strCallbackEndpointBase = ReplaceLocalhost(GetAppSettingString("Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.CallbackEndpointBase"))); }
        }

        /// <summary>
        /// Base address for the optimizer service itself, cached the same way as the callback base.
        /// </summary>
        public static string GlobalServiceEndpoint
        {
            get
            {
                return s_strGlobalServiceEndpoint ?? (s_strGlobalServiceEndpoint = ReplaceLocalhost(GetAppSettingString("Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Endpoint")));
            }
        }

        /// <summary>
        /// Passes TimeSpan.MaxValue to GetTS along with the key, unlike the one-minute open and
        /// close values and the one-hour send value below.
        /// </summary>
        public static TimeSpan ReceiveTimeout
        {
            get
            {
                if (s_tsReceiveTimeout == TimeSpan.Zero)
                {
                    s_tsReceiveTimeout = GetTS("Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.ReceiveTimeout", TimeSpan.MaxValue);
                }

                return s_tsReceiveTimeout;
            }
        }

        public static TimeSpan OpenTimeout
        {
            get
            {
                if (s_tsOpenTimeout == TimeSpan.Zero)
                {
                    s_tsOpenTimeout = GetTS("Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.OpenTimeout", TimeSpan.FromMinutes(1));
                }

                return s_tsOpenTimeout;
            }
        }

        public static TimeSpan CloseTimeout
        {
            get
            {
                if (s_tsCloseTimeout == TimeSpan.Zero)
                {
                    s_tsCloseTimeout = GetTS("Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.CloseTimeout", TimeSpan.FromMinutes(1));
                }

                return s_tsCloseTimeout;
            }
        }

        public static TimeSpan SendTimeout
        {
            get
            {
                if (s_tsSendTimeout == TimeSpan.Zero)
                {
                    s_tsSendTimeout = GetTS("Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.SendTimeout", TimeSpan.FromHours(1));
                }

                return s_tsSendTimeout;
            }
        }

        /// <summary>
        /// Leaves the endpoint null, so GetChannelFactoryInt picks the address from the appender
        /// and the global endpoint.
        /// </summary>
        [UsedImplicitly]
        public static ChannelFactory<T> GetChannelFactory<T>(string strName, string strAppender, ClientIdMessageInspector inspector)
        {
            return GetChannelFactory<T>(strName, null, strAppender, inspector);
        }

        /// <summary>
        /// Takes each timeout from the supplied binding when one is given, and from the configured
        /// class timeouts when binding is null. The address is the endpoint's string form, so
        /// endpointAddress must not be null.
        /// </summary>
        public static ChannelFactory<T> GetChannelFactory<T>(EndpointAddress endpointAddress, Binding binding, ClientIdMessageInspector inspector)
        {
            var cf = GetChannelFactoryInternal<T>(new BindingParameters(endpointAddress.ToString())
            {
                CloseTimeout = binding?.CloseTimeout ?? CloseTimeout,
                OpenTimeout = binding?.OpenTimeout ?? OpenTimeout,
                SendTimeout = binding?.SendTimeout ?? SendTimeout,
                ReceiveTimeout = binding?.ReceiveTimeout ?? ReceiveTimeout,
                ClientCertificateParameters = ClientSecurityParameters
            });

            CredentialManager.AddUMEndpointBehaviorToFactory(cf);
            AddClientIdBehavior(cf.Endpoint, inspector);

            return cf;
        }

        /// <summary>
        /// Uses the configured open, close, send and receive timeouts; GetChannelFactoryInt decides
        /// how strEndpoint, strName and strAppender choose the address.
        /// </summary>
        public static ChannelFactory<T> GetChannelFactory<T>([CanBeNull] string strName, string strEndpoint, string strAppender, ClientIdMessageInspector inspector)
        {
            return GetChannelFactoryInt<T>(strName, strEndpoint, strAppender, inspector, OpenTimeout, CloseTimeout, SendTimeout, ReceiveTimeout);
        }

        public static ChannelFactory<T> GetChannelFactoryCheckAlive<T>(string strName, string strAppender, ClientIdMessageInspector inspector)
        {
            return GetChannelFactoryCheckAlive<T>(strName, null, strAppender, inspector);
        }

        /// <summary>
        /// Same address selection as GetChannelFactory, but with fixed timeouts of ten minutes for
        /// open, close and send and TimeSpan.MaxValue for receive, ignoring the configured values.
        /// </summary>
        public static ChannelFactory<T> GetChannelFactoryCheckAlive<T>(string strName, string strEndpoint, string strAppender, ClientIdMessageInspector inspector)
        {
            return GetChannelFactoryInt<T>(strName, strEndpoint, strAppender, inspector, TimeSpan.FromMinutes(10), TimeSpan.FromMinutes(10), TimeSpan.FromMinutes(10), TimeSpan.MaxValue);
        }

        public static ChannelFactory<T> GetChannelFactoryForCallback<T>(string strName, string strAppender)
        {
            return GetChannelFactoryInternal<T>(strName, OptCallbackEndpointBase, true);
        }

        /// <summary>
        /// With a callback base configured, the address is the base plus "/" and the appender, so
        /// base "B" and appender "OptimizerNotify" give "B/OptimizerNotify". Without one, only the
        /// three known service names are looked up in the ServiceModel services section; any other
        /// appender returns null.
        /// </summary>
        public static string GetOptCallbackAddress(string strAppender)
        {
            string strCallbackServiceEndpoint = null;
            if (string.IsNullOrEmpty(OptCallbackEndpointBase))
            {
                switch (strAppender)
                {
                    case "OptimizerNotify":
                        strCallbackServiceEndpoint = GetOptCallbackServiceEndpoint("OptimizerNotify");
                        break;
                    case "ClusterOptimizerNotify":
                        strCallbackServiceEndpoint = GetOptCallbackServiceEndpoint("ClusterOptimizerNotify");
                        break;
                    case "OptimizerStateNotify":
                        strCallbackServiceEndpoint = GetOptCallbackServiceEndpoint("OptimizerStateNotify");
                        break;
                }
            }
            else
            {
                strCallbackServiceEndpoint = OptCallbackEndpointBase + "/" + strAppender;
            }

            return strCallbackServiceEndpoint;
        }

        /// <summary>
        /// Requires a loaded configuration and throws ArgumentException when Config is null; a
        /// missing services section or a service with no match returns null.
        /// </summary>
        internal static string GetOptCallbackServiceEndpoint(string strService)
        {
            string strCallbackServiceEndpoint = null;
            if (Config != null)
            {
                ServicesSection servicesSection = ServiceModelSectionGroup.GetSectionGroup(Config)?.Services;
                if (servicesSection != null)
                {
                    //<service name="Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Services.OptimizerNotify">
                    foreach (ServiceElement serviceElement in servicesSection.Services)
                    {
                        // Services are matched by the full type name in this namespace plus
                        // strService, and the first endpoint's address is taken, so a matching
                        // service must declare at least one endpoint.
                        if (serviceElement.Name == "Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Services." + strService)
                        {
                            //get the address attribute and put together the callback address
                            strCallbackServiceEndpoint = serviceElement.Endpoints[0].Address.ToString();
                            break;
                        }
                    }
                }
            }
            else
            {
                throw new ArgumentException("Please specify a valid callback Service address in the ServiceModel config section! ");
            }

            return strCallbackServiceEndpoint;
        }

        /// <summary>
        /// Chooses the address in a fixed order. An explicit endpoint wins; then a missing appender
        /// selects the global endpoint with strName; then an empty global endpoint falls back to
        /// strName alone. Only otherwise is the appender combined with the global endpoint.
        /// </summary>
        private static ChannelFactory<T> GetChannelFactoryInt<T>(string strName, string strEndpoint, string strAppender, ClientIdMessageInspector inspector, TimeSpan openTimeout, TimeSpan closeTimeout, TimeSpan sendTimeout, TimeSpan receiveTimeout)
        {
            ChannelFactory<T> cf;
            if (strEndpoint != null)
            {
                // Security is switched on whenever "secure" appears anywhere in the endpoint, in
                // any letter case; the other branches leave SecurityEnabled unset.
                var bSecure = strEndpoint.ToLowerInvariant().Contains("secure");
                cf = GetChannelFactoryInternal<T>(new BindingParameters(ExtensionMethods.UriBuilder(strEndpoint, strAppender))
                {
                    SecurityEnabled = bSecure,
                    CloseTimeout = closeTimeout,
                    OpenTimeout = openTimeout,
                    SendTimeout = sendTimeout,
                    ReceiveTimeout = receiveTimeout,
                    ClientCertificateParameters = ClientSecurityParameters
                });
            }
            else if (string.IsNullOrEmpty(strAppender))
            {
                cf = GetChannelFactoryInternal<T>(new BindingParameters(GlobalServiceEndpoint, strName)
                {
                    CloseTimeout = closeTimeout,
                    OpenTimeout = openTimeout,
                    SendTimeout = sendTimeout,
                    ReceiveTimeout = receiveTimeout,
                    ClientCertificateParameters = ClientSecurityParameters
                });
            }
            else if (string.IsNullOrEmpty(GlobalServiceEndpoint))
            {
                cf = GetChannelFactoryInternal<T>(new BindingParameters("", strName)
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
                string strEndpointAddress = ExtensionMethods.UriBuilder(GlobalServiceEndpoint, strAppender);
                // If the global endpoint contains "/secure" in any case, the address is rebuilt
                // from the part before its last occurrence, with "Secure" passed as a third
                // argument. So "X/Secure" with appender "OptimizerNotify" becomes UriBuilder("X",
                // "OptimizerNotify", "Secure") instead of appending to "X/Secure".
                var tcpIndex = GlobalServiceEndpoint.ToLowerInvariant().LastIndexOf("/secure", StringComparison.Ordinal);
                if (tcpIndex >= 0)
                {
                    strEndpointAddress = ExtensionMethods.UriBuilder(GlobalServiceEndpoint.Substring(0, tcpIndex), strAppender, "Secure");
                }

                cf = GetChannelFactoryInternal<T>(new BindingParameters(strEndpointAddress)
                {
                    CloseTimeout = closeTimeout,
                    OpenTimeout = openTimeout,
                    SendTimeout = sendTimeout,
                    ReceiveTimeout = receiveTimeout,
                    ClientCertificateParameters = ClientSecurityParameters
                });
            }

            // Applied on every branch, so each factory carries the user-management behavior and
            // the caller's client-id inspector.
            CredentialManager.AddUMEndpointBehaviorToFactory(cf);
            AddClientIdBehavior(cf.Endpoint, inspector);

            return cf;
        }

        #endregion
    }
}

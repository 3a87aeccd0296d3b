#region

using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Security.Cryptography.X509Certificates;

using Cyretix.As.Oib.Common.ServiceModel.Behaviors;
using Cyretix.As.Oib.Common.Utilities;

#endregion

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy
{
    
    /// <summary>
    /// Static helper that reads the optimizer proxy settings from app settings once and caches
    /// them, then builds client channel factories and callback addresses from them.
    /// </summary>
    internal class ProxyEndpointHelper : EndpointHelper
    {
        private static string s_strGlobalServiceEndpoint;

        private static string s_strCallbackEndpointBase;

        internal static ServiceSecurityParameters CallbackSecurityParameters
        {
            get
            {
                // An empty certificate value means no callback certificate is configured, so
                // default security parameters are returned instead of a store lookup.
                if (!string.IsNullOrEmpty(CallbackCertificateValue))
                {
                    return new ServiceSecurityParameters(CallbackCertificateStoreLocation,
                                                         CallbackCertificateStoreName,
                                                         CallbackCertificateX509FindType,
                                                         CallbackCertificateValue);
                }
                return new ServiceSecurityParameters();
            }
        }

        private static string s_callbackCertificateValue;

        internal static string CallbackCertificateValue
        {
            // The ?? caches the first read, including an empty string, so later config changes are
            // not seen until the setter overrides it.
            get { return s_callbackCertificateValue ?? (s_callbackCertificateValue = GetAppSettingString("Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.CallbackCertificateValue", "")); }
            set { s_callbackCertificateValue = value; }
        }

        internal static string CallbackCertificateCommonName
        {
            get
            {
                // Only values of the form "CN=name" give a common name; any other find value, such
                // as a thumbprint, gives an empty string.
                if (!string.IsNullOrEmpty(CallbackCertificateValue)
                    && CallbackCertificateValue.StartsWith("CN="))
                {
                    return CallbackCertificateValue.Substring(3);
                }
                return string.Empty;
            }
        }

        private static StoreLocation? s_callbackCertificateStoreLocation;

        internal static StoreLocation CallbackCertificateStoreLocation
        {
            get
            {
                // Any setting other than "localmachine" (case-insensitive) selects CurrentUser, so
                // a misspelled value quietly falls back to the user store.
                return s_callbackCertificateStoreLocation
                       ?? (s_callbackCertificateStoreLocation
                           = (GetAppSettingString("Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.CallbackCertificateStoreLocation", "localmachine")
                             .ToLowerInvariant() == "localmachine") ? StoreLocation.LocalMachine : StoreLocation.CurrentUser).Value;
            }
            set { s_callbackCertificateStoreLocation = value; }
        }

        private static X509FindType? s_callbackCertificateX509FindType;

        internal static X509FindType CallbackCertificateX509FindType
        {
            get
            {
                if (!s_callbackCertificateX509FindType.HasValue)
                {
                    string strValue = GetAppSettingString("Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.CallbackCertificateX509FindType", "FindBySubjectDistinguishedName").ToLowerInvariant();
                    try
                    {
                        // Parsing ignores case, and an unknown name falls back to
                        // FindBySubjectDistinguishedName instead of failing, so a bad setting
                        // shows up later as a certificate that cannot be found.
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

        private static StoreName? s_callbackCertificateStoreName;

        internal static StoreName CallbackCertificateStoreName
        {
            get
            {
                if (!s_callbackCertificateStoreName.HasValue)
                {
                    string strValue = GetAppSettingString("Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.CallbackCertificateStoreName", "My").ToLowerInvariant();
                    try
                    {
                        // An unknown store name falls back to My, the personal store.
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

        public static string OptCallbackEndpointBase
        {
            // The first value read, with localhost replaced, is cached; an empty result is cached
            // as well and makes GetOptCallbackAddress use the ServiceModel config instead.
            get { return s_strCallbackEndpointBase ?? (s_strCallbackEndpointBase = ReplaceLocalhost(GetAppSettingString("Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.CallbackEndpointBase", ""))); }
        }

        public static string GlobalServiceEndpoint
        {
            get { return s_strGlobalServiceEndpoint ?? (s_strGlobalServiceEndpoint = ReplaceLocalhost(GetAppSettingString("Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Endpoint", ""))); }
        }

        private static TimeSpan s_tsReceiveTimeout = TimeSpan.Zero;
        /// <summary>Maximum time a channel may stay inactive.</summary>
        public static TimeSpan ReceiveTimeout
        {
            get
            {
                // Zero marks a value not yet read, so a configured timeout of zero is read again
                // on every access and never sticks.
                if (s_tsReceiveTimeout == TimeSpan.Zero)
                {
                    // Defaults to no limit, so an idle channel is never closed for inactivity
                    // unless a timeout is configured.
                    s_tsReceiveTimeout = GetTS("Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.ReceiveTimeout", TimeSpan.MaxValue);
                }
                return s_tsReceiveTimeout;
            }
        }

        private static TimeSpan s_tsOpenTimeout = TimeSpan.Zero;

        /// <summary>Maximum time to wait for a response to an "open" operation.</summary>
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

        private static TimeSpan s_tsCloseTimeout = TimeSpan.Zero;

        /// <summary>Maximum time to wait for a response to a "close" operation.</summary>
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

        private static TimeSpan s_tsSendTimeout = TimeSpan.Zero;

        /// <summary>
        /// The timeout a client will wait after starting sending until getting any response (before any response was sent to us!) when communicating with the service.
        /// </summary>
        public static TimeSpan SendTimeout
        {
            get
            {
                if (s_tsSendTimeout == TimeSpan.Zero)
                {
                    // Defaults to one hour, much longer than open and close, which suits long
                    // optimizer calls.
                    s_tsSendTimeout = GetTS("Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.SendTimeout",
                    TimeSpan.FromHours(1));
                }
                return s_tsSendTimeout;
            }
        }

        /// <summary>
        /// Returns specific channel factory.
        /// </summary>
        /// <param name="strName">Name of channel required</param>
        /// <param name="strAppender">endpoint string appender, if null global service endpoint will be used as main endpoint</param>
        /// <param name="inspector">ClientIdMessageInspector tabs client messages to track them</param>
        /// <typeparam name="T">Contract type of service endpoint required</typeparam>
        /// <returns>ChannelFactory for bindings on client.</returns>
        public static ChannelFactory<T> GetChannelFactory<T>(string strName, string strAppender, ClientIdMessageInspector inspector)
        {
            return GetChannelFactory<T>(strName, null, strAppender, inspector);
        }

        public static ChannelFactory<T> GetChannelFactory<T>(EndpointAddress endpointAddress, Binding binding, ClientIdMessageInspector inspector)
        {
            // Timeouts from the given binding win over the configured ones; a null binding falls
            // back to the configured values.
            var ccf = GetChannelFactoryInternal<T>(new BindingParameters(endpointAddress.ToString())
            {
                CloseTimeout = binding?.CloseTimeout ?? CloseTimeout,
                OpenTimeout = binding?.OpenTimeout ?? OpenTimeout,
                SendTimeout = binding?.SendTimeout ?? SendTimeout,
                ReceiveTimeout = binding?.ReceiveTimeout ?? ReceiveTimeout
            });
            AddClientIdBehavior(ccf.Endpoint, inspector);
            AddWellKnownApplicationBehavior(ccf.Endpoint);
            return ccf;
        }

        /// <summary>
        /// Returns specific channel factory.
        /// </summary>
        /// <param name="strName">Name of channel required</param>  
        /// <param name="strEndpoint">endpoint string, if null or empty global service endpoint will be used as main endpoint</param>
        /// <param name="strAppender">endpoint string appender</param>
        /// <param name="inspector">ClientIdMessageInspector tabs client messages to track them</param>
        /// <typeparam name="T">Contract type of service endpoint required</typeparam>
        /// <returns>ChannelFactory for bindings on client.</returns>
        public static ChannelFactory<T> GetChannelFactory<T>(string strName, string strEndpoint, string strAppender, ClientIdMessageInspector inspector)
        {
            return GetChannelFactoryInt<T>(strName, strEndpoint, strAppender, inspector, OpenTimeout, CloseTimeout, SendTimeout, ReceiveTimeout);
        }

        /// <summary>
        /// Returns specia channelfactory for the "are you alive?" check messages.
        /// </summary>
        /// <param name="strName">Name of channel required</param>
        /// <param name="strAppender">endpoint string appender, if null global service endpoint will be used as main endpoint</param>
        /// <param name="inspector">ClientIdMessageInspector tabs client messages to track them</param>
        /// <typeparam name="T">Contract type of service endpoint required</typeparam>
        /// <returns>ChannelFactory for bindings on client.</returns>
        public static ChannelFactory<T> GetChannelFactoryCheckAlive<T>(string strName, string strAppender, ClientIdMessageInspector inspector)
        {
            return GetChannelFactoryCheckAlive<T>(strName, null, strAppender, inspector);
        }

        /// <summary>
        /// Returns specia channelfactory for the "are you alive?" check messages.
        /// </summary>
        /// <param name="strName">Name of channel required</param>
        /// <param name="strEndpoint">endpoint string, if null or empty global service endpoint will be used as main endpoint</param>
        /// <param name="strAppender">endpoint string appender</param>
        /// <param name="inspector">ClientIdMessageInspector tabs client messages to track them</param>
        /// <typeparam name="T">Contract type of service endpoint required</typeparam>
        /// <returns>ChannelFactory for bindings on client.</returns>
        public static ChannelFactory<T> GetChannelFactoryCheckAlive<T>(string strName, string strEndpoint, string strAppender, ClientIdMessageInspector inspector)
        {
            // The alive check keeps its channel open indefinitely and uses fixed 10-minute
            // timeouts instead of the configured ones, so a hanging check does not block for the
            // hour SendTimeout allows.
            return GetChannelFactoryInt<T>(strName, strEndpoint, strAppender, inspector, TimeSpan.FromMinutes(10), TimeSpan.FromMinutes(10), TimeSpan.FromMinutes(10),
                                           // not interested in any answer message.
                                           TimeSpan.MaxValue);
        }

        /// <summary>
        /// Returns specific channel factory for the callback service.
        /// </summary>
        /// <param name="strName">Name of channel required</param>
        /// <param name="strAppender">endpoint string appender, not used; CallbackEndpointBase will be used</param>
        /// <typeparam name="T">Contract type of service endpoint required</typeparam>
        /// <returns>ChannelFactory for bindings on client.</returns>
        public static ChannelFactory<T> GetChannelFactoryForCallback<T>(string strName, string strAppender)
        {
            // strAppender is ignored: every callback factory points at the configured callback
            // base.
            return GetChannelFactoryInternal<T>(strName, OptCallbackEndpointBase, true);
        }

        /// <summary>
        /// Returns specific callback address.
        /// </summary>
        /// <param name="strAppender">Name of service to call back</param>
        /// <returns>name of service callback endpoint</returns>
        public static string GetOptCallbackAddress(string strAppender)
        {
            string strEndpoint = null;
            // With no configured callback base, the address comes from the ServiceModel services
            // section; an appender other than the three known names returns null.
            if (string.IsNullOrEmpty(OptCallbackEndpointBase))
            {
                switch (strAppender)
                {
                    case "OptimizerNotify":
                        strEndpoint = GetOptCallbackServiceEndpoint("OptimizerNotify");
                        break;
                    case "ClusterOptimizerNotify":
                        strEndpoint = GetOptCallbackServiceEndpoint("ClusterOptimizerNotify");
                        break;
                    case "OptimizerStateNotify":
                        strEndpoint = GetOptCallbackServiceEndpoint("OptimizerStateNotify");
                        break;
                }
            }
            else
            {
                strEndpoint = OptCallbackEndpointBase + "/" + strAppender;
            }
            return strEndpoint;
        }

        /// <summary>
        /// Returns the first endpoint address of the service named after the notify class; gives
        /// null when no such service is configured, and throws only when there is no config at all.
        /// </summary>
        internal static string GetOptCallbackServiceEndpoint(string strService)
        {
            string strValue = null;
            if (EndpointHelper.Config != null)
            {
                var services = System.ServiceModel.Configuration.ServiceModelSectionGroup.GetSectionGroup(EndpointHelper.Config)?.Services;
                if (services != null)
                {
                    foreach (System.ServiceModel.Configuration.ServiceElement se in services.Services)
                    {
                        if (se.Name == "Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Services." + strService)
                        {
                            // Only the first endpoint is used, so a service with several endpoints
                            // must list the callback address first.
                            var addr = se.Endpoints[0].Address;
                            strValue = addr.ToString();
                            break;
                        }
                    }
                }
            }
            else
            {
                throw new ArgumentException("Please specify a valid callback Service address in the ServiceModel config section! ");
            }
            return strValue;
        }

        private static ChannelFactory<T> GetChannelFactoryInt<T>(string strName, string strEndpoint, string strAppender, ClientIdMessageInspector inspector,
                                                                 TimeSpan openTimeout, TimeSpan closeTimeout, TimeSpan sendTimeout, TimeSpan receiveTimeout)
        {
            bool bSecure;
            ChannelFactory<T> ccf;
            if (strEndpoint != null)
            {
                // An explicit endpoint is treated as secure whenever its text contains "secure"
                // anywhere, not only as a path segment.
                bSecure = strEndpoint.ToLowerInvariant().Contains("secure");
                ccf = GetChannelFactoryInternal<T>(new BindingParameters(
                    new[] { strEndpoint, strAppender }.UriBuilder())
                {
                    SecurityEnabled = bSecure,
                    CloseTimeout = closeTimeout,
                    OpenTimeout = openTimeout,
                    SendTimeout = sendTimeout,
                    ReceiveTimeout = receiveTimeout
                });
            }
            else
            {
                // Without an appender the endpoint is looked up by channel name on the global
                // endpoint.
                if (string.IsNullOrEmpty(strAppender))
                {
                    ccf = GetChannelFactoryInternal<T>(new BindingParameters(GlobalServiceEndpoint, strName)
                    {
                        CloseTimeout = closeTimeout,
                        OpenTimeout = openTimeout,
                        SendTimeout = sendTimeout,
                        ReceiveTimeout = receiveTimeout
                    });
                }
                else
                {
                    if (string.IsNullOrEmpty(GlobalServiceEndpoint))
                    {
                        // No global endpoint: the endpoint is looked up by name alone with an
                        // empty address.
                        ccf = GetChannelFactoryInternal<T>(new BindingParameters("", strName)
                        {
                            CloseTimeout = closeTimeout,
                            OpenTimeout = openTimeout,
                            SendTimeout = sendTimeout,
                            ReceiveTimeout = receiveTimeout
                        });
                    }
                    else
                    {
                        // endpoint configured to be secure?
                        string uri = new[] { GlobalServiceEndpoint, strAppender }.UriBuilder();

                        // The secure marker is moved after the appender, e.g. ".../Opt/Secure"
                        // with "Notify" becomes ".../Opt/Notify/Secure".
                        int index = GlobalServiceEndpoint.ToLowerInvariant().LastIndexOf("/secure", StringComparison.Ordinal);
                        if (index >= 0)
                        {
                            uri = new[] { GlobalServiceEndpoint.Substring(0, index), strAppender, "Secure" }.UriBuilder();
                        }
                        ccf = GetChannelFactoryInternal<T>(new BindingParameters(uri)
                        {
                            CloseTimeout = closeTimeout,
                            OpenTimeout = openTimeout,
                            SendTimeout = sendTimeout,
                            ReceiveTimeout = receiveTimeout
                        });
                    }
                }
            }
            // Every factory from this path gets the client id tagging and application behaviors,
            // as the address-based overload does.
            AddClientIdBehavior(ccf.Endpoint, inspector);
            AddWellKnownApplicationBehavior(ccf.Endpoint);
            return ccf;
        }
    }
}

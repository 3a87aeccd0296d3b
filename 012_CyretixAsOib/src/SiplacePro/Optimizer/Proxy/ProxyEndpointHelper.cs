/*
 * Builds WCF channel factories and callback addresses for the optimizer proxy from application
 * settings and the service model configuration. The address and timeout properties read their app
 * settings once and cache them in static fields. The GetChannelFactory methods then use them to
 * choose between an explicit endpoint string, a named client endpoint combined with the global
 * base address, or the named endpoint alone. Every factory from GetChannelFactory and
 * GetChannelFactoryCheckAlive gets the client id and well-known application behaviors before it is
 * returned. Callback addresses come either from a configured base URL plus the service name or
 * from the matching service element in the configuration.
 */
using System;

using System.ServiceModel;
using Cyretix.As.Oib.Common.ServiceModel.Behaviors;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.ServiceModel;
using System.Configuration;
using System.ServiceModel.Configuration;
using System.ServiceModel.Channels;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy
{
    /// <summary>
    /// Helper class providing common functionality regarding WCF.
    /// </summary>
    internal class ProxyEndpointHelper : EndpointHelper
    {
        /// <summary>
        /// Cache for GlobalServiceEndpoint. Null means not yet read, while an empty string means
        /// the setting was read and was empty.
        /// </summary>
        private static string strGlobalServiceEndpoint = null;
        /// <summary>
        /// Cache for OptCallbackEndpointBase, with the same null-means-unread rule.
        /// </summary>
        private static string strCallbackEndpointBase = null;

        #region WCF support methods
        #region ChannelFactory Wrapper Methods
        public static ChannelFactory<T> GetChannelFactoryForCallback<T>(string strName, string strAppender)
        {
            // Builds the factory from the named configuration endpoint, with
            // OptCallbackEndpointBase supplied as the address.
            return GetChannelFactoryInternal<T>(strName, OptCallbackEndpointBase, true);
        }

        public static string GetOptCallbackAddress(string strAppender)
        {
            string address = null;
            // With no base URL configured, only the three known callback service names resolve,
            // via their service elements in the configuration. Any other appender leaves the
            // address null.
            if (string.IsNullOrEmpty(OptCallbackEndpointBase))
            {
                switch (strAppender)
                {
                    case "OptimizerNotify":
                        address = GetOptCallbackServiceEndpoint("OptimizerNotify");
                        break;
                    case "ClusterOptimizerNotify":
                        address = GetOptCallbackServiceEndpoint("ClusterOptimizerNotify");
                        break;
                    case "OptimizerStateNotify":
                        address = GetOptCallbackServiceEndpoint("OptimizerStateNotify");
                        break;
                }
            }
            else
            {
                // With a base URL the name is appended after a slash. For example, a base ending
                // in /callbacks and the appender OptimizerNotify give
                // .../callbacks/OptimizerNotify.
                address = OptCallbackEndpointBase + "/" + strAppender;
            }
            return address;
        }
        internal static string GetOptCallbackServiceEndpoint(string strService)
        {
            string endpointAddress = null;
            ServiceModelSectionGroup sectionGroup;
            SectionInformation info;
            ServicesSection servicesSection;
            // Config comes from the base helper. When it is null the method throws instead of
            // returning null, so a missing configuration is reported differently from a missing
            // service entry, which returns null.
            if (Config != null)
            {
                sectionGroup = ServiceModelSectionGroup.GetSectionGroup(Config);
                if (sectionGroup != null)
                {
                    servicesSection = sectionGroup.Services;
                    if (servicesSection != null)
                    {
                        foreach (ServiceElement se in servicesSection.Services)
                        {
                            // Service names are matched against the full namespace-qualified class
                            // name, so strService must equal the class name exactly, such as
                            // OptimizerNotify.
                            if (se.Name == "Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Services." + strService)
                            {
                                // Takes the first endpoint listed for the matched service and
                                // stops scanning, so a later service element with the same name is
                                // never examined.
                                endpointAddress = se.Endpoints[0].Address.ToString();
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                throw new ArgumentException("Please specify a valid callback Service address in the ServiceModel config section! ");
            }
            return endpointAddress;
        }

        public static ChannelFactory<T> GetChannelFactory<T>(string strName, string strAppender, ClientIdMessageInspector inspector)
        {
            // Passing a null endpoint sends the call down the configuration-based branches of the
            // four-argument overload.
            return GetChannelFactory<T>(strName, null, strAppender, inspector);
        }

        public static ChannelFactory<T> GetChannelFactoryCheckAlive<T>(string strName, string strAppender, ClientIdMessageInspector inspector)
        {
            // Passing a null endpoint routes the call to the configuration-based branches of the
            // check-alive overload, where its fixed timeouts apply.
            return GetChannelFactoryCheckAlive<T>(strName, null, strAppender, inspector);
        }

        public static ChannelFactory<T> GetChannelFactoryCheckAlive<T>(string strName, string strEndpoint, string strAppender, ClientIdMessageInspector inspector)
        {
            ChannelFactory<T> factory;
            // An explicit endpoint string bypasses named configuration. The binding is created
            // from the string with the configured timeouts, and the appender is combined into the
            // URI.
            if (strEndpoint != null)
            {
                Binding b = CreateBindingFromEndpointString(strEndpoint, "", CloseTimeout, OpenTimeout, ReceiveTimeout, SendTimeout, false);
                string strUri = ExtensionMethods.UriBuilder(strEndpoint, strAppender);
                factory = new ChannelFactory<T>(b, strUri);
            }
            else if (string.IsNullOrEmpty(strAppender))
            {
                // The configuration branches here pass fixed timeouts in the order close, open,
                // receive, send: 10 minutes, 20 minutes, TimeSpan.MaxValue and 1 hour. They do not
                // use the configurable properties that GetChannelFactory uses.
                factory = GetChannelFactoryInternal<T>(strName, GlobalServiceEndpoint, false, TimeSpan.FromMinutes(10), TimeSpan.FromMinutes(20), TimeSpan.MaxValue, TimeSpan.FromHours(1));
            }
            else
            {
                if (string.IsNullOrEmpty(GlobalServiceEndpoint))
                {
                    // An appender without a global endpoint gets an empty address string, so the
                    // appender is not applied on this path.
                    factory = GetChannelFactoryInternal<T>(strName, "", false, TimeSpan.FromMinutes(10), TimeSpan.FromMinutes(20), TimeSpan.MaxValue, TimeSpan.FromHours(1));
                }
                else
                {
                    string strUri = ExtensionMethods.UriBuilder(GlobalServiceEndpoint, strAppender);
                    factory = GetChannelFactoryInternal<T>(strName, strUri, false, TimeSpan.FromMinutes(10), TimeSpan.FromMinutes(20), TimeSpan.MaxValue, TimeSpan.FromHours(1));
                }
            }
            // Both behaviors are added on every branch, so even factories built from an explicit
            // endpoint string carry the client id inspector.
            AddClientIdBehavior(factory.Endpoint, inspector);
            AddWellKnownApplicationBehavior(factory.Endpoint);
            return factory;
        }

        public static ChannelFactory<T> GetChannelFactory<T>(string strName, string strEndpoint, string strAppender, ClientIdMessageInspector inspector)
        {
            ChannelFactory<T> factory;
            if (strEndpoint != null)
            {
                Binding b = CreateBindingFromEndpointString(strEndpoint, "", CloseTimeout, OpenTimeout, ReceiveTimeout, SendTimeout, false);
                string strUri = ExtensionMethods.UriBuilder(strEndpoint, strAppender);
                factory = new ChannelFactory<T>(b, strUri);
            }
            else if (string.IsNullOrEmpty(strAppender))
            {
                // With no appender the global endpoint is passed as it is; this is an empty string
                // when the setting is absent.
                factory = GetChannelFactoryInternal<T>(strName, GlobalServiceEndpoint, false, CloseTimeout, OpenTimeout, ReceiveTimeout, SendTimeout);
            }
            else
            {
                if (string.IsNullOrEmpty(GlobalServiceEndpoint))
                {
                    factory = GetChannelFactoryInternal<T>(strName, "", false, CloseTimeout, OpenTimeout, ReceiveTimeout, SendTimeout);
                }
                else
                {
                    string strUri = ExtensionMethods.UriBuilder(GlobalServiceEndpoint, strAppender);
                    factory = GetChannelFactoryInternal<T>(strName, strUri, false, CloseTimeout, OpenTimeout, ReceiveTimeout, SendTimeout);
                }
            }
            AddClientIdBehavior(factory.Endpoint, inspector);
            AddWellKnownApplicationBehavior(factory.Endpoint);
            return factory;
        }
        #endregion
        #endregion

        #region Properties
        /// <summary>
        /// Gets the callback endpoint base. This is a URL to which the name of the callback service will be appended.
        /// </summary>
        /// <value>The callback endpoint base.</value>
        public static string OptCallbackEndpointBase
        {
            get
            {
                if (strCallbackEndpointBase == null)
                {
                    // ReplaceLocalhost is applied before caching. The stored value is therefore
                    // the replaced form, and later calls skip both the setting lookup and the
                    // replacement.
                    strCallbackEndpointBase = ReplaceLocalhost(GetAppSettingString("Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.CallbackEndpointBase", ""));
                }
                return strCallbackEndpointBase;
            }
        }

        /// <summary>
        /// Gets the global service endpoint. This is a URL to which first part of the service URI will be appended.
        /// </summary>
        /// <value>The global service endpoint.</value>
        public static string GlobalServiceEndpoint
        {
            get
            {
                if (strGlobalServiceEndpoint == null)
                {
                    strGlobalServiceEndpoint = ReplaceLocalhost(GetAppSettingString("Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Endpoint", ""));
                }
                return strGlobalServiceEndpoint;
            }
        }

        private static TimeSpan tsReceiveTimeout = TimeSpan.Zero;
        /// <summary>
        /// Gets the receive timeout.
        /// </summary>
        /// <value>The receive timeout for a new message.</value>
        public static TimeSpan ReceiveTimeout
        {
            get
            {
                // TimeSpan.Zero marks an unread value; the default handed to GetTS here is
                // TimeSpan.MaxValue.
                if (tsReceiveTimeout == TimeSpan.Zero)
                {
                    tsReceiveTimeout = Cyretix.As.Oib.Common.Utilities.EndpointHelper.GetTS("Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.ReceiveTimeout", TimeSpan.MaxValue);
                }
                return tsReceiveTimeout;
            }
        }

        private static TimeSpan tsOpenTimeout = TimeSpan.Zero;
        /// <summary>
        /// Gets the open timeout.
        /// </summary>
        /// <value>The open timeout for a new session.</value>
        public static TimeSpan OpenTimeout
        {
            get
            {
                if (tsOpenTimeout == TimeSpan.Zero)
                {
                    // The default passed to GetTS is one minute. If GetTS returns zero, the
                    // setting is read again on each access, because zero is also the unread
                    // marker.
                    tsOpenTimeout = Cyretix.As.Oib.Common.Utilities.EndpointHelper.GetTS("Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.OpenTimeout", TimeSpan.FromMinutes(1));
                }
                return tsOpenTimeout;
            }
        }

        private static TimeSpan tsCloseTimeout = TimeSpan.Zero;
        /// <summary>
        /// Gets the close timeout.
        /// </summary>
        /// <value>The close timeout for closing a session.</value>
        public static TimeSpan CloseTimeout
        {
            get
            {
                if (tsCloseTimeout == TimeSpan.Zero)
                {
                    // The default close timeout is one minute, the same zero-as-unread rule
                    // applies.
                    tsCloseTimeout = Cyretix.As.Oib.Common.Utilities.EndpointHelper.GetTS("Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.CloseTimeout", TimeSpan.FromMinutes(1));
                }
                return tsCloseTimeout;
            }
        }

        private static TimeSpan tsSendTimeout = TimeSpan.Zero;
        /// <summary>
        /// Gets the send timeout.
        /// </summary>
        /// <value>The send timeout for a new message.</value>
        public static TimeSpan SendTimeout
        {
            get
            {
                if (tsSendTimeout == TimeSpan.Zero)
                {
                    // The default send timeout is one hour, which matches the fixed send timeout
                    // used by GetChannelFactoryCheckAlive.
                    tsSendTimeout = Cyretix.As.Oib.Common.Utilities.EndpointHelper.GetTS("Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.SendTimeout", TimeSpan.FromHours(1));
                }
                return tsSendTimeout;
            }
        }
        #endregion
    }
}

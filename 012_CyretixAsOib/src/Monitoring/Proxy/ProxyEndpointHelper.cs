namespace Cyretix.As.Oib.Monitoring.Proxy
{
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Description;

    using Cyretix.As.Oib.Common.Utilities;

    /// <summary>
    /// A class used internally by the Proxy to manage endpoints configuration. 
    /// Can also be used by other projects. 
    /// Helps building a standard Binding or ChannelFactory depending on configuration 
    /// </summary>
    internal class ProxyEndpointHelper : EndpointHelper
    {
        #region Static Fields

        /// <summary>
        /// Each configuration string starts as null and is read once on first access; afterwards
        /// the cached value is kept for the life of the process. A missing setting caches as empty
        /// text, so it is not read again.
        /// </summary>
        private static string s_strMonitoringEndpoint = null;

        private static string s_strPublisherEndpoint = null;

        private static string s_strReceiver = null;
        private static string s_strReceiverReliable = null;
        private static string s_strReceiverBatchReliable = null;

        private static string s_strSubscriptionManagerEndpoint = null;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the receiver endpoint configuration string used by the  SimpleMonitoringServisProxy
        /// </summary>
        internal static string Receiver
        {
            get
            {
                if (s_strReceiver == null)
                {
                    s_strReceiver = GetAppSettingString("Cyretix.As.Oib.Monitoring.Proxy.Receiver", "");
                }

                return s_strReceiver;
            }
        }

        /// <summary>
        /// Gets the receiver reliable endpoint configuration string used by the  SimpleMonitoringServisProxy 
        /// </summary>
        internal static string ReceiverReliable
        {
            get
            {
                if (s_strReceiverReliable == null)
                {
                    s_strReceiverReliable = GetAppSettingString("Cyretix.As.Oib.Monitoring.Proxy.ReceiverReliable", "");
                }

                return s_strReceiverReliable;
            }
        }

        /// <summary>
        /// Gets the receiver batch reliable endpoint configuration string used by the  SimpleMonitoringServisProxy 
        /// </summary>
        internal static string ReceiverBatchReliable
        {
            get
            {
                if (s_strReceiverBatchReliable == null)
                {
                    s_strReceiverBatchReliable = GetAppSettingString("Cyretix.As.Oib.Monitoring.Proxy.ReceiverBatchReliable", "");
                }

                return s_strReceiverBatchReliable;
            }
        }

        /// <summary>
        /// Gets the Monitoring Endpoint configuration string 
        /// </summary>
        internal static string MonitoringEndpoint
        {
            get
            {
                if (s_strMonitoringEndpoint==null)
                {
                    s_strMonitoringEndpoint = GetAppSettingString("Cyretix.As.Oib.Monitoring.Proxy.MonitoringEndpoint", "");
                }

                return s_strMonitoringEndpoint;
            }
        }

        /// <summary>
        /// Gets the Subscription Manager Endpoint configuration string 
        /// </summary>
        internal static string SubscriptionManagerEndpoint
        {
            get
            {
                if (s_strSubscriptionManagerEndpoint == null)
                {
                    s_strSubscriptionManagerEndpoint = GetAppSettingString("Cyretix.As.Oib.Monitoring.Proxy.SubscriptionManagerEndpoint", "");
                }

                return s_strSubscriptionManagerEndpoint;
            }
        }

        /// <summary>
        /// Gets the Publisher Endpoint configuration string 
        /// </summary>
        internal static string PublisherEndpoint
        {
            get
            {
                if (s_strPublisherEndpoint == null)
                {
                    s_strPublisherEndpoint = GetAppSettingString("Cyretix.As.Oib.Monitoring.Proxy.PublisherEndpoint", "");
                }

                return s_strPublisherEndpoint;
            }
        }

        /// <summary>
        /// Zero marks a timeout that has not been read yet, so a configured value of zero is never
        /// kept and gets read again on every access.
        /// </summary>
        private static TimeSpan s_tsReceiveTimeout = TimeSpan.Zero;

        /// <summary>
        /// Gets the InnerChannel.ReceiveTimeout timeout
        /// </summary>
        internal static TimeSpan ReceiveTimeout
        {
            get
            {
                if (s_tsReceiveTimeout == TimeSpan.Zero)
                {
                    // The default of TimeSpan.MaxValue means receives wait without a time limit
                    // unless the setting is given.
                    s_tsReceiveTimeout = GetTS("Cyretix.As.Oib.Monitoring.Proxy.ReceiveTimeout", TimeSpan.MaxValue);
                }

                return s_tsReceiveTimeout;
            }
        }

        private static TimeSpan s_tsOpenTimeout = TimeSpan.Zero;

        /// <summary>
        /// Gets the InnerChannel.OpenTimeout timeout
        /// </summary>
        internal static TimeSpan OpenTimeout
        {
            get
            {
                if (s_tsOpenTimeout == TimeSpan.Zero)
                {
                    s_tsOpenTimeout = GetTS("Cyretix.As.Oib.Monitoring.Proxy.OpenTimeout", TimeSpan.FromMinutes(1));
                }

                return s_tsOpenTimeout;
            }
        }

        private static TimeSpan s_tsCloseTimeout = TimeSpan.Zero;

        /// <summary>
        /// Gets the InnerChannel.CloseTimeout timeout
        /// </summary>
        internal static TimeSpan CloseTimeout
        {
            get
            {
                if (s_tsCloseTimeout == TimeSpan.Zero)
                {
                    s_tsCloseTimeout = GetTS("Cyretix.As.Oib.Monitoring.Proxy.CloseTimeout", TimeSpan.FromMinutes(1));
                }

                return s_tsCloseTimeout;
            }
        }

        private static TimeSpan s_tsSendTimeout = TimeSpan.Zero;

        /// <summary>
        /// Gets the InnerChannel.SendTimeout timeout
        /// </summary>
        internal static TimeSpan SendTimeout
        {
            get
            {
                if (s_tsSendTimeout == TimeSpan.Zero)
                {
                    s_tsSendTimeout = GetTS("Cyretix.As.Oib.Monitoring.Proxy.SendTimeout", TimeSpan.FromHours(1));
                }

                return s_tsSendTimeout;
            }
        }

        private static TimeSpan s_tsSubscriptionTimeout = TimeSpan.Zero;

        /// <summary>
        /// Gets the SubscriptionTimeout timeout.
        /// </summary>
        internal static TimeSpan SubscriptionTimeout
        {
            get
            {
                if (s_tsSubscriptionTimeout == TimeSpan.Zero)
                {
                    // When a caller sets this to zero, the next get reads the configuration value
                    // again.
                    s_tsSubscriptionTimeout = GetTS("Cyretix.As.Oib.Monitoring.Proxy.SubscriptionTimeout", TimeSpan.FromHours(6));
                }
                return s_tsSubscriptionTimeout;
            }
            // A value set here takes precedence over the configuration until it is set back to
            // zero.
            set
            {
                s_tsSubscriptionTimeout = value;
            }
        }

        private static TimeSpan s_tsCallbackReceiveTimeout = TimeSpan.Zero;

        /// <summary>
        /// Gets the InnerChannel.ReceiveTimeout timeout used by the CallbackDispatcher
        /// </summary>
        internal static TimeSpan CallbackReceiveTimeout
        {
            get
            {
                if (s_tsCallbackReceiveTimeout == TimeSpan.Zero)
                {
                    s_tsCallbackReceiveTimeout = GetTS("Cyretix.As.Oib.Monitoring.Proxy.CallbackReceiveTimeout", TimeSpan.MaxValue);
                }

                return s_tsCallbackReceiveTimeout;
            }
        }

        private static TimeSpan s_tsCallbackOpenTimeout = TimeSpan.Zero;

        /// <summary>
        /// Gets the InnerChannel.OpenTimeout timeout used by the CallbackDispatcher
        /// </summary>
        internal static TimeSpan CallbackOpenTimeout
        {
            get
            {
                if (s_tsCallbackOpenTimeout == TimeSpan.Zero)
                {
                    s_tsCallbackOpenTimeout = GetTS("Cyretix.As.Oib.Monitoring.Proxy.CallbackOpenTimeout", TimeSpan.FromHours(1));
                }

                return s_tsCallbackOpenTimeout;
            }
        }


        private static TimeSpan s_tsCallbackCloseTimeout = TimeSpan.Zero;

        /// <summary>
        /// Gets the InnerChannel.CloseTimeout timeout used by the CallbackDispatcher
        /// </summary>
        internal static TimeSpan CallbackCloseTimeout
        {
            get
            {
                if (s_tsCallbackCloseTimeout == TimeSpan.Zero)
                {
                    s_tsCallbackCloseTimeout = GetTS("Cyretix.As.Oib.Monitoring.Proxy.CallbackCloseTimeout", TimeSpan.FromHours(1));
                }

                return s_tsCallbackCloseTimeout;
            }
        }

        private static TimeSpan s_tsCallbackSendTimeout = TimeSpan.Zero;

        /// <summary>
        /// Gets the InnerChannel.SendTimeout timeout used by the CallbackDispatcher
        /// </summary>
        internal static TimeSpan CallbackSendTimeout
        {
            get
            {
                if (s_tsCallbackSendTimeout == TimeSpan.Zero)
                {
                    s_tsCallbackSendTimeout = GetTS("Cyretix.As.Oib.Monitoring.Proxy.CallbackSendTimeout", TimeSpan.FromHours(1));
                }

                return s_tsCallbackSendTimeout;
            }
        }

        private static TimeSpan s_tsClearObjectCacheFrequency = TimeSpan.Zero;

        /// <summary>
        /// Gets the frequency used for clearing the object cache used by the ObjectArchive endpoint
        /// </summary>
        internal static TimeSpan ClearObjectCacheFrequency
        {
            get
            {
                if (s_tsClearObjectCacheFrequency == TimeSpan.Zero)
                {
                    s_tsClearObjectCacheFrequency = GetTS("Cyretix.As.Oib.Monitoring.Proxy.ClearObjectCacheFrequency", TimeSpan.FromMinutes(10));
                }

                // The clamp runs on every get, not only on the first load. For example, a
                // configured 30 seconds becomes 1 minute, and 10 days becomes 7 days.
                if (s_tsClearObjectCacheFrequency > TimeSpan.FromDays(7))
                {
                    // max time span is 7 days.
                    s_tsClearObjectCacheFrequency = TimeSpan.FromDays(7);
                }
                else if (s_tsClearObjectCacheFrequency < TimeSpan.FromMinutes(1))
                {
                    // min time span is 1 minute
                    s_tsClearObjectCacheFrequency = TimeSpan.FromMinutes(1);
                }
                return s_tsClearObjectCacheFrequency;
            }
        }

        private static TimeSpan s_tsMaxObjectCacheLifeSpan = TimeSpan.Zero;

        /// <summary>
        /// Gets the maximum life span that the object has in the cache used by the ObjectArchive endpoint
        /// </summary>
        internal static TimeSpan MaxObjectCacheLifeSpan
        {
            get
            {
                if (s_tsMaxObjectCacheLifeSpan == TimeSpan.Zero)
                {
                    s_tsMaxObjectCacheLifeSpan = GetTS("Cyretix.As.Oib.Monitoring.Proxy.MaxObjectCacheLifeSpan", TimeSpan.FromHours(8));
                }

                return s_tsMaxObjectCacheLifeSpan;
            }
        }

        /// <summary>
        /// -1 marks a value that has not been read yet. A negative configured value is stored as 0,
        /// so the setting is loaded only once.
        /// </summary>
        private static int s_clearOnlyIfNumberOfObjectsInCacheAreGreaterThan = -1;

        /// <summary>
        /// Gets the number of objects in cache that should be available so the cache will be cleared as 
        /// well by the ObjectArchive endpoint.
        /// </summary>
        internal static uint ClearOnlyIfNumberOfObjectsInCacheAreGreaterThan
        {
            get
            {
                if (s_clearOnlyIfNumberOfObjectsInCacheAreGreaterThan == -1)
                {
                    s_clearOnlyIfNumberOfObjectsInCacheAreGreaterThan = GetAppSettingInt("Cyretix.As.Oib.Monitoring.Proxy.ClearOnlyIfNumberOfObjectsInCacheAreGreaterThan", 0);
                    if (s_clearOnlyIfNumberOfObjectsInCacheAreGreaterThan < 0)
                    {
                        s_clearOnlyIfNumberOfObjectsInCacheAreGreaterThan = 0;
                    }
                }

                // The cast is safe because the value was clamped to zero or more above; 0 means
                // clearing is not limited by the object count.
                return (uint)s_clearOnlyIfNumberOfObjectsInCacheAreGreaterThan;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Build a proper ChannelFactory depending on the configuration string
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="strServiceName"></param>
        /// <param name="strName"></param>
        /// <returns>a channel factory</returns>
        /// \note ChannelFactory<T> is not thread safe : It is not safe to call CreateChannel() from multiple threads. 
        /// It is also not safe to call CreateChannel() concurrently with Open, Close and Abort. 
        internal static ChannelFactory<T> GetChannelFactory<T>(
            string strServiceName, 
            string strName)
        {
            // Passing null selects the endpoint from configuration according to the service name.
            return GetChannelFactory<T>(strServiceName, strName, null);
        }

        /// <summary>
        /// Build a proper ChannelFactory depending on the configuration string
        /// </summary>
        /// \note ChannelFactory<T> is not thread safe : It is not safe to call CreateChannel() from multiple threads. 
        ///                                              It is also not safe to call CreateChannel() concurrently with Open, Close and Abort. 
        /// <typeparam name="T"></typeparam>
        /// <param name="strServiceName"></param>
        /// <param name="strName"></param>
        /// <param name="strEndpoint">
        /// Spaecifica a special endpoint that this channelFactory will use. OIB monitoring service can accept different types bindings, and proxy should know how to create the proper binding. 
        /// If it is null, the endpoint will be set to the default setting - which is the settings from the provided .config file based on the servicename.
        /// Just define the Binding that you want to use - e.g. net.tcp://localhost:38874/Receiver
        /// If you need to provide special settings, please use the key value format - e.g, Timeout=Hours:1;BufferSize=1026;net.tcp://localhost:38874/Receiver
        /// Valid keys are Timeout and BufferSize.
        /// </param>
        /// <returns>a channel factory</returns>
        internal static ChannelFactory<T> GetChannelFactory<T>(
            string strServiceName,
            string strName,
            string strEndpoint)
        {
            ChannelFactory<T> channelFactory;

            // An explicit endpoint string takes precedence over configuration and gets a binding
            // built from that string.
            if (strEndpoint != null)
            {
                strEndpoint = ReplaceLocalhost(strEndpoint);
                // A Reliable ending on the string turns on a reliable session inside
                // CreateProxyBindingFromEndpointString.
                Binding endpointBinding = CreateProxyBindingFromEndpointString(strEndpoint, "");
                channelFactory = new ChannelFactory<T>(endpointBinding, strEndpoint);
            }
            else
            {
                // select the correct endpoint based on servicename.
                string strRealEndpoint;
                // Any service name other than SubscriptionManager or Publisher falls back to the
                // monitoring endpoint.
                switch (strServiceName)
                {
                    case "SubscriptionManager":
                        strRealEndpoint = SubscriptionManagerEndpoint;
                        break;

                    case "Publisher":
                        strRealEndpoint = PublisherEndpoint;
                        break;

                    default:
                        strRealEndpoint = MonitoringEndpoint;
                        break;
                }

                // Reliable session is needed only when the configured string ends in Reliable,
                // which is case sensitive. An empty or missing setting gives false. The check runs
                // before ReplaceLocalhost, on the raw configured text.
                bool NeedReliableSession = !String.IsNullOrEmpty(strRealEndpoint) ? strRealEndpoint.EndsWith("Reliable") : false;
                strRealEndpoint = ReplaceLocalhost(strRealEndpoint);
                channelFactory = GetChannelFactoryInternal<T>(strName, strRealEndpoint, NeedReliableSession, CloseTimeout, OpenTimeout, ReceiveTimeout, SendTimeout);
            }

            // The behaviour is added on both paths, after the factory is built and before it is
            // returned.
            AddWellKnownApplicationBehavior(channelFactory.Endpoint);

            return channelFactory;
        }

        /// <summary>
        /// Build a proper binding depending on the endpoint configuration string passed.
        /// </summary>
        /// <param name="strEndpoint"></param>
        /// <param name="strBinding"></param>
        /// <returns>a binding</returns>
        internal static Binding CreateProxyBindingFromEndpointString(
            string strEndpoint,
            string strBinding)
        {
            // A null strEndpoint throws here. The suffix test is case sensitive, so a lower-case
            // reliable ending does not turn on the reliable session.
            bool bNeedReliableSession = strEndpoint.EndsWith("Reliable");

            return CreateBindingFromEndpointString(strEndpoint, strBinding, CloseTimeout, OpenTimeout, ReceiveTimeout, SendTimeout, bNeedReliableSession);
        }
        #endregion
    }
}

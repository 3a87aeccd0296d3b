/*
 * Reads proxy endpoint addresses, WCF timeouts and object-cache settings from app settings on
 * first access, caches them in static fields, and builds ChannelFactory instances from them.
 * GetChannelFactory either takes an explicit endpoint and derives a binding from its string, or
 * picks a configured endpoint by service name and delegates to the inherited
 * GetChannelFactoryInternal with the proxy timeouts. In both paths, an address ending in
 * "Reliable" is flagged reliable. Each factory has AddWellKnownApplicationBehavior applied to its
 * endpoint before it is returned.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Cyretix.As.Oib.Common.Utilities;


namespace Cyretix.As.Oib.Monitoring.Proxy
{
    internal class ProxyEndpointHelper : EndpointHelper
    {
        #region Properties

        /// <summary>
        /// Each cached string stays null until its property is first read, since null is the
        /// not-loaded marker. Once GetAppSettingString returns a non-null value (the empty string
        /// is passed as its default), that setting is not read again, because these fields are
        /// assigned only in their getters.
        /// </summary>
        static string _strMonitoringEndpoint = null;
        static string _strSubscriptionManagerEndpoint = null;
        static string _strPublisherEndpoint = null;
        static string _strReceiver = null;
        static string _strReceiverReliable = null;
        static string _strReceiverBatchReliable = null;

        internal static string Receiver
        {
            get
            {
                if (_strReceiver == null)
                {
                    _strReceiver = GetAppSettingString("Cyretix.As.Oib.Monitoring.Proxy.Receiver", "");
                }
                return _strReceiver;
            }
        }
        internal static string ReceiverReliable
        {
            get
            {
                if (_strReceiverReliable == null)
                {
                    _strReceiverReliable = GetAppSettingString("Cyretix.As.Oib.Monitoring.Proxy.ReceiverReliable", "");
                }
                return _strReceiverReliable;
            }
        }
        internal static string ReceiverBatchReliable
        {
            get
            {
                if (_strReceiverBatchReliable == null)
                {
                    _strReceiverBatchReliable = GetAppSettingString("Cyretix.As.Oib.Monitoring.Proxy.ReceiverBatchReliable", "");
                }
                return _strReceiverBatchReliable;
            }
        }
        internal static string MonitoringEndpoint
        {
            get
            {
                if (_strMonitoringEndpoint == null)
                {
                    _strMonitoringEndpoint = GetAppSettingString("Cyretix.As.Oib.Monitoring.Proxy.MonitoringEndpoint", "");
                }
                return _strMonitoringEndpoint;
            }
        }
        internal static string SubscriptionManagerEndpoint
        {
            get
            {
                if (_strSubscriptionManagerEndpoint == null)
                {
                    _strSubscriptionManagerEndpoint = GetAppSettingString("Cyretix.As.Oib.Monitoring.Proxy.SubscriptionManagerEndpoint", "");
                }
                return _strSubscriptionManagerEndpoint;
            }
        }
        internal static string PublisherEndpoint
        {
            get
            {
                if (_strPublisherEndpoint == null)
                {
                    _strPublisherEndpoint = GetAppSettingString("Cyretix.As.Oib.Monitoring.Proxy.PublisherEndpoint", "");
                }
                return _strPublisherEndpoint;
            }
        }

        /// <summary>
        /// TimeSpan.Zero marks an unloaded timeout, so a setting that itself yields zero is never
        /// cached and every get calls GetTS again. For example, a configured zero ReceiveTimeout is
        /// fetched anew on each access and keeps returning zero.
        /// </summary>
        static TimeSpan _tsReceiveTimeout = TimeSpan.Zero;
        internal static TimeSpan ReceiveTimeout
        {
            get
            {
                if (_tsReceiveTimeout == TimeSpan.Zero)
                {
                    // Default arguments differ by property: MaxValue for both receive timeouts,
                    // one minute for proxy open and close, and one hour for proxy send and the
                    // remaining callback timeouts.
                    _tsReceiveTimeout = GetTS("Cyretix.As.Oib.Monitoring.Proxy.ReceiveTimeout", TimeSpan.MaxValue);
                }
                return _tsReceiveTimeout;
            }
        }
        static TimeSpan _tsOpenTimeout = TimeSpan.Zero;
        internal static TimeSpan OpenTimeout
        {
            get
            {
                if (_tsOpenTimeout == TimeSpan.Zero)
                {
                    _tsOpenTimeout = GetTS("Cyretix.As.Oib.Monitoring.Proxy.OpenTimeout", TimeSpan.FromMinutes(1));
                }
                return _tsOpenTimeout;
            }
        }
        static TimeSpan _tsCloseTimeout = TimeSpan.Zero;
        internal static TimeSpan CloseTimeout
        {
            get
            {
                if (_tsCloseTimeout == TimeSpan.Zero)
                {
                    _tsCloseTimeout = GetTS("Cyretix.As.Oib.Monitoring.Proxy.CloseTimeout", TimeSpan.FromMinutes(1));
                }
                return _tsCloseTimeout;
            }
        }
        static TimeSpan _tsSendTimeout = TimeSpan.Zero;
        internal static TimeSpan SendTimeout
        {
            get
            {
                if (_tsSendTimeout == TimeSpan.Zero)
                {
                    _tsSendTimeout = GetTS("Cyretix.As.Oib.Monitoring.Proxy.SendTimeout", TimeSpan.FromHours(1));
                }
                return _tsSendTimeout;
            }
        }
        /// <summary>
        /// Callback timeouts have their own fields and keys, separate from the proxy timeouts that
        /// the channel-factory methods below use.
        /// </summary>
        static TimeSpan _tsCallbackReceiveTimeout = TimeSpan.Zero;
        internal static TimeSpan CallbackReceiveTimeout
        {
            get
            {
                if (_tsCallbackReceiveTimeout == TimeSpan.Zero)
                {
                    _tsCallbackReceiveTimeout = GetTS("Cyretix.As.Oib.Monitoring.Proxy.CallbackReceiveTimeout", TimeSpan.MaxValue);
                }
                return _tsCallbackReceiveTimeout;
            }
        }
        static TimeSpan _tsCallbackOpenTimeout = TimeSpan.Zero;
        internal static TimeSpan CallbackOpenTimeout
        {
            get
            {
                if (_tsCallbackOpenTimeout == TimeSpan.Zero)
                {
                    _tsCallbackOpenTimeout = GetTS("Cyretix.As.Oib.Monitoring.Proxy.CallbackOpenTimeout", TimeSpan.FromHours(1));
                }
                return _tsCallbackOpenTimeout;
            }
        }
        static TimeSpan _tsCallbackCloseTimeout = TimeSpan.Zero;
        internal static TimeSpan CallbackCloseTimeout
        {
            get
            {
                if (_tsCallbackCloseTimeout == TimeSpan.Zero)
                {
                    _tsCallbackCloseTimeout = GetTS("Cyretix.As.Oib.Monitoring.Proxy.CallbackCloseTimeout", TimeSpan.FromHours(1));
                }
                return _tsCallbackCloseTimeout;
            }
        }
        static TimeSpan _tsCallbackSendTimeout = TimeSpan.Zero;
        internal static TimeSpan CallbackSendTimeout
        {
            get
            {
                if (_tsCallbackSendTimeout == TimeSpan.Zero)
                {
                    _tsCallbackSendTimeout = GetTS("Cyretix.As.Oib.Monitoring.Proxy.CallbackSendTimeout", TimeSpan.FromHours(1));
                }
                return _tsCallbackSendTimeout;
            }
        }

        /// <summary>
        /// Unlike the other timeouts, this value is clamped into the range of one minute to seven
        /// days on every get. The clamp also catches zero, so a zero result from GetTS becomes one
        /// minute and the Zero marker is never seen again. Likewise, 30 seconds becomes one minute
        /// and 10 days becomes 7 days.
        /// </summary>
        static TimeSpan _tsClearObjectCacheFrequency = TimeSpan.Zero;
        internal static TimeSpan ClearObjectCacheFrequency
        {
            get
            {
                if (_tsClearObjectCacheFrequency == TimeSpan.Zero)
                {
                    _tsClearObjectCacheFrequency = GetTS("Cyretix.As.Oib.Monitoring.Proxy.ClearObjectCacheFrequency", TimeSpan.FromMinutes(10));
                }

                if (_tsClearObjectCacheFrequency > TimeSpan.FromDays(7))
                {
                    _tsClearObjectCacheFrequency = TimeSpan.FromDays(7);    // Cap at 7 days if the number gets too big
                }
                else if (_tsClearObjectCacheFrequency < TimeSpan.FromMinutes(1))
                {
                    _tsClearObjectCacheFrequency = TimeSpan.FromMinutes(1); // we probably should not allow any faster
                }

                return _tsClearObjectCacheFrequency;
            }
        }

        static TimeSpan _tsMaxObjectCacheLifeSpan = TimeSpan.Zero;
        internal static TimeSpan MaxObjectCacheLifeSpan
        {
            get
            {
                if (_tsMaxObjectCacheLifeSpan == TimeSpan.Zero)
                {
                    // Not clamped, unlike ClearObjectCacheFrequency; the default argument is eight
                    // hours.
                    _tsMaxObjectCacheLifeSpan = GetTS("Cyretix.As.Oib.Monitoring.Proxy.MaxObjectCacheLifeSpan", TimeSpan.FromHours(8));
                }
                return _tsMaxObjectCacheLifeSpan;
            }
        }

        /// <summary>
        /// Stored as an int so that -1 can mark the unloaded state. GetAppSettingInt is given 0 as
        /// its default, and any negative result is raised to 0 before the uint cast, so the cast
        /// never turns a negative into a huge count. For example, a configured -5 is cached as 0
        /// and returned as 0.
        /// </summary>
        static int _clearOnlyIfNumberOfObjectsInCacheAreGreaterThan = -1;
        internal static uint ClearOnlyIfNumberOfObjectsInCacheAreGreaterThan
        {
            get
            {
                if (_clearOnlyIfNumberOfObjectsInCacheAreGreaterThan == -1)
                {
                    _clearOnlyIfNumberOfObjectsInCacheAreGreaterThan = GetAppSettingInt("Cyretix.As.Oib.Monitoring.Proxy.ClearOnlyIfNumberOfObjectsInCacheAreGreaterThan", 0);
                    if (_clearOnlyIfNumberOfObjectsInCacheAreGreaterThan < 0) _clearOnlyIfNumberOfObjectsInCacheAreGreaterThan = 0;
                }
                return (uint)_clearOnlyIfNumberOfObjectsInCacheAreGreaterThan;
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Passing a null endpoint makes the three-argument overload look up the address from
        /// configuration by service name.
        /// </summary>
        internal static ChannelFactory<T> GetChannelFactory<T>(string strServiceName, string strName)
        {
            return GetChannelFactory<T>(strServiceName, strName, null);
        }
        internal static ChannelFactory<T> GetChannelFactory<T>(string strServiceName, string strName, string strEndpoint)
        {
            Binding binding;

            ChannelFactory<T> channelFactory;
            // An explicit endpoint bypasses the configured addresses. Localhost is replaced, a
            // binding is derived from the address string with an empty binding name, and the
            // factory is built directly from that binding and address.
            if (strEndpoint != null)
            {
                strEndpoint = ReplaceLocalhost(strEndpoint);

                binding = CreateProxyBindingFromEndpointString(strEndpoint, string.Empty);

                channelFactory = new ChannelFactory<T>(binding, strEndpoint);
            }
            else
            {
                String strServiceEndpoint; 
                // Only the exact names SubscriptionManager and Publisher select their own
                // endpoints. Every other name uses MonitoringEndpoint, including null, which a
                // switch on string sends to default.
                switch (strServiceName)
                {
                    case "SubscriptionManager":
                        strServiceEndpoint = SubscriptionManagerEndpoint;
                        break;
                    case "Publisher":
                        strServiceEndpoint = PublisherEndpoint;
                        break;
                    default:
                        strServiceEndpoint = MonitoringEndpoint;
                        break;
                }

                // Reliability is decided from the configured address before ReplaceLocalhost runs.
                // The IsNullOrEmpty check makes an empty or null endpoint yield false instead of
                // calling EndsWith on null.
                bool bReliable = (!string.IsNullOrEmpty(strServiceEndpoint) && strServiceEndpoint.EndsWith("Reliable"));

                strServiceEndpoint = ReplaceLocalhost(strServiceEndpoint);

                // Hands over the proxy timeouts, not the callback ones, in close, open, receive,
                // send order, the same order CreateProxyBindingFromEndpointString passes them.
                channelFactory = GetChannelFactoryInternal<T>(strName
                    , strServiceEndpoint
                    , bReliable
                    , CloseTimeout
                    , OpenTimeout
                    , ReceiveTimeout
                    , SendTimeout
                    );
            }

            // Runs for factories from both branches, so explicit and configured endpoints get the
            // same behavior added.
            AddWellKnownApplicationBehavior(channelFactory.Endpoint);

            return channelFactory;
        }

        /// <summary>
        /// Creates the a binding according to the configuration of the binding name.
        /// </summary>
        /// 
        internal static Binding CreateProxyBindingFromEndpointString(string strEndpoint, string strBinding)
        {
            // The caller must pass a non-null address, because EndsWith is called on it directly;
            // GetChannelFactory calls this only inside its strEndpoint != null branch. An address
            // ending in "Reliable" sets the reliable flag.
            bool bReliable = strEndpoint.EndsWith("Reliable");

            // Uses the proxy close, open, receive and send timeouts, so callback timeouts never
            // affect bindings built here.
            return CreateBindingFromEndpointString(strEndpoint, strBinding, CloseTimeout, OpenTimeout, ReceiveTimeout, SendTimeout, bReliable);
        }

        #endregion Methods
    }
}

/*
 * Supplies endpoint addresses, timeouts and channel factories for the line control proxy, building
 * on EndpointHelper. The service endpoint, the callback endpoint base and four timeouts are read
 * from app settings on first use and cached in static fields. GetChannelFactory combines these
 * values into a ChannelFactory and attaches the well-known application behavior to its endpoint.
 */
namespace Cyretix.As.Oib.SiplacePro.LineControl.Proxy
{
    using System;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;

    internal class ProxyEndpointHelper : EndpointHelper
    {
        /// <summary>
        /// Zero marks a timeout as not yet loaded. A configured value of zero is therefore never
        /// cached, and the setting is read again on each access.
        /// </summary>
        private static TimeSpan tsReceiveTimeout = TimeSpan.Zero;
        private static TimeSpan tsOpenTimeout = TimeSpan.Zero;
        private static TimeSpan tsCloseTimeout = TimeSpan.Zero;
        private static TimeSpan tsSendTimeout = TimeSpan.Zero;

        /// <summary>
        /// Null means the setting has not been read yet. An empty result is cached like any other
        /// value.
        /// </summary>
        private static string strGlobalServiceEndpoint;
        private static string strCallbackEndpointBase;

        internal static ChannelFactory<T> GetChannelFactoryForCallback<T>(string strName, string strAppender)
        {
            // Uses the callback endpoint base as the address and always requests a reliable
            // factory.
            return GetChannelFactoryInternal<T>(strName, CallbackEndpointBase, true);
        }

        /// <summary>
        /// With base B set, the result is "B/DownloadReceiver" for any appender of that name.
        /// Without a base, only "DownloadReceiver" resolves, through GetServiceEndpoint, and any
        /// other appender returns null.
        /// </summary>
        internal static string GetCallbackAddress(string strAppender)
        {
            string strReturn = null;

            if (string.IsNullOrEmpty(CallbackEndpointBase))
            {
                switch (strAppender)
                {
                    case "DownloadReceiver":
                        strReturn = GetServiceEndpoint("Cyretix.As.Oib.SiplacePro.LineControl.Proxy.Business.Services.DownloadReceiver");
                        break;
                }
            }
            else
            {
                strReturn = CallbackEndpointBase + "/" + strAppender;
            }

            return strReturn;
        }

        /// <summary>
        /// An explicit strEndpoint wins and is reliable when it ends with "Reliable". Otherwise the
        /// global endpoint is used, optionally extended: global G with appender X gives "G/X".
        /// Reliability is judged on the global endpoint before the appender is added.
        /// </summary>
        internal static ChannelFactory<T> GetChannelFactory<T>(string strName, string strEndpoint, string appender = null)
        {
            ChannelFactory<T> cf;

            if (strEndpoint != null)
            {
                bool bReliable = strEndpoint.EndsWith("Reliable");

                System.ServiceModel.Channels.Binding endpointBinding = CreateBindingFromEndpointString(strEndpoint, "", CloseTimeout, OpenTimeout, ReceiveTimeout, SendTimeout, bReliable);

                cf = new ChannelFactory<T>(endpointBinding, strEndpoint);
            }
            else
            {
                bool bReliable = (!string.IsNullOrEmpty(GlobalServiceEndpoint) && (GlobalServiceEndpoint.EndsWith("Reliable")));

                string strEndpointToUse = GlobalServiceEndpoint;
                if (!string.IsNullOrEmpty(appender))
                {
                    strEndpointToUse = strEndpointToUse + "/" + appender;
                }

                cf = GetChannelFactoryInternal<T>(strName, strEndpointToUse, bReliable, CloseTimeout, OpenTimeout, ReceiveTimeout, SendTimeout);
            }

            // Applied in both branches, so every factory returned here carries the behavior.
            AddWellKnownApplicationBehavior(cf.Endpoint);

            return cf;
        }

        internal static string CallbackEndpointBase
        {
            get
            {
                if (strCallbackEndpointBase == null)
                {
                    strCallbackEndpointBase = GetAppSettingString("Cyretix.As.Oib.SiplacePro.LineControl.Proxy.CallbackEndpointBase", "");
                }

                return strCallbackEndpointBase;
            }
        }

        internal static string GlobalServiceEndpoint
        {
            get
            {
                if (strGlobalServiceEndpoint == null)
                {
                    strGlobalServiceEndpoint = GetAppSettingString("Cyretix.As.Oib.SiplacePro.LineControl.Proxy.Endpoint", "");
                }
                return strGlobalServiceEndpoint;
            }
        }

        internal static TimeSpan ReceiveTimeout
        {
            get
            {
                if (tsReceiveTimeout == TimeSpan.Zero)
                {
                    // Defaults when unset: receive TimeSpan.MaxValue, open and close one minute,
                    // send one hour.
                    tsReceiveTimeout = GetTS("Cyretix.As.Oib.SiplacePro.LineControl.Proxy.ReceiveTimeout", TimeSpan.MaxValue);
                }
                return tsReceiveTimeout;
            }
        }

        internal static TimeSpan OpenTimeout
        {
            get
            {
                if (tsOpenTimeout == TimeSpan.Zero)
                {
                    tsOpenTimeout = GetTS("Cyretix.As.Oib.SiplacePro.LineControl.Proxy.OpenTimeout", TimeSpan.FromMinutes(1));
                }
                return tsOpenTimeout;
            }
        }

        internal static TimeSpan CloseTimeout
        {
            get
            {
                if (tsCloseTimeout == TimeSpan.Zero)
                {
                    tsCloseTimeout = GetTS("Cyretix.As.Oib.SiplacePro.LineControl.Proxy.CloseTimeout", TimeSpan.FromMinutes(1));
                }
                return tsCloseTimeout;
            }
        }

        internal static TimeSpan SendTimeout
        {
            get
            {
                if (tsSendTimeout == TimeSpan.Zero)
                {
                    tsSendTimeout = GetTS("Cyretix.As.Oib.SiplacePro.LineControl.Proxy.SendTimeout", TimeSpan.FromHours(1));
                }
                return tsSendTimeout;
            }
        }

        internal static System.ServiceModel.Channels.Binding CreateBindingFromEndpointString(string strEndpoint, string strBinding,  bool bRealiable)
        {
            // Applies the four cached timeouts, in the close, open, receive, send order the base
            // overload takes.
            return CreateBindingFromEndpointString(strEndpoint, strBinding, CloseTimeout, OpenTimeout, ReceiveTimeout, SendTimeout, bRealiable);
        }
    }
}

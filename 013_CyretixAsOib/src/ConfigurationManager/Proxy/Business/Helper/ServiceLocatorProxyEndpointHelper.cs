/*
 * Builds channel factories for the service locator, deriving its address from the configuration
 * service's session endpoint and reusing the caller's factory while it is in a usable state.
 * Security follows ProxyEndpointHelper.UseSecureEndpoints. The timeouts come from their own app
 * settings, with the same lazy caching where Zero means unread.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Helper
{
    internal class ServiceLocatorProxyEndpointHelper : EndpointCache
    {
        private static TimeSpan s_receiveTimeout = TimeSpan.Zero;
        private static TimeSpan s_openTimeout = TimeSpan.Zero;
        private static TimeSpan s_closeTimeout = TimeSpan.Zero;
        private static TimeSpan s_sendTimeout = TimeSpan.Zero;

        /// <summary>
        /// Returns the given factory unchanged when it is usable or when
        /// Session.CurrentSessionEndpoint is null. In that second case the result is whatever was
        /// passed in, including null or a closed or faulted factory.
        /// </summary>
        internal static ChannelFactory<T> GetChannelFactory<T>(bool isReliable, ChannelFactory<T> factory)
        {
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
                    
                    Uri uri = new Uri(sConfigEndpoint);
                    if (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeNetTcp)
                    {
                        string strHost = uri.Host;
                        int port = uri.Port;
                        string scheme = uri.Scheme;
                        sConfigEndpoint = scheme + "://" + strHost + ":" + port + "/CYRETIX.AS.OIB.servicelocator";
                    }
                    else if (uri.Scheme == Uri.UriSchemeNetPipe)
                    {
                        sConfigEndpoint = uri.Scheme + "://" + uri.Host + "/CYRETIX.AS.OIB.Servicelocator";
                    }
                    
                    // The Secure suffix is added without a separator, so a reliable secure address
                    // ends in "/ReliableSecure" and a non-reliable http one in
                    // "servicelocatorSecure".
                    if (isReliable)
                        sConfigEndpoint += "/Reliable";

                    if (ProxyEndpointHelper.UseSecureEndpoints)
                        sConfigEndpoint += "Secure";

                    // Unlike the configuration service factory, reliability follows the argument,
                    // no reliable-session inactivity timeout is set, and the user-management
                    // behavior is not added.
                    factory = EndpointHelper.GetChannelFactoryInternal<T>(new BindingParameters(sConfigEndpoint)
                                                                              {
                                                                                  CloseTimeout = CloseTimeout,
                                                                                  OpenTimeout = OpenTimeout,
                                                                                  ReceiveTimeout = ReceiveTimeout,
                                                                                  SendTimeout = SendTimeout,
                                                                                  Reliable = isReliable,
                                                                                  TransactionFlowEnabled = true,
                                                                                  SecurityEnabled = ProxyEndpointHelper.UseSecureEndpoints
                                                                              });

                    EndpointHelper.AddClientIdBehavior(factory.Endpoint, null);
                }
            }

            return factory;
        }
  
        internal static TimeSpan ReceiveTimeout
        {
            get
            {
                // Uses the same lazy Zero-sentinel caching as ProxyEndpointHelper but under
                // ServiceLocator setting keys. Receive defaults to TimeSpan.MaxValue and the other
                // timeouts to one hour.
                if (s_receiveTimeout == TimeSpan.Zero)
                    s_receiveTimeout = EndpointHelper.GetTS("Cyretix.As.Oib.ServiceLocator.Proxy.ReceiveTimeout", TimeSpan.MaxValue);

                return s_receiveTimeout;
            }
            set { s_receiveTimeout = value; }
        }

        internal static TimeSpan OpenTimeout
        {
            get
            {
                if (s_openTimeout == TimeSpan.Zero)
                    s_openTimeout = EndpointHelper.GetTS("Cyretix.As.Oib.ServiceLocator.Proxy.OpenTimeout", TimeSpan.FromHours(1));

                return s_openTimeout;
            }
            set { s_openTimeout = value; }
        }

        internal static TimeSpan CloseTimeout
        {
            get
            {
                if (s_closeTimeout == TimeSpan.Zero)
                    s_closeTimeout = EndpointHelper.GetTS("Cyretix.As.Oib.ServiceLocator.Proxy.CloseTimeout", TimeSpan.FromHours(1));

                return s_closeTimeout;
            }
            set { s_closeTimeout = value; }
        }

        internal static TimeSpan SendTimeout
        {
            get
            {
                if (s_sendTimeout == TimeSpan.Zero)
                    s_sendTimeout = EndpointHelper.GetTS("Cyretix.As.Oib.ServiceLocator.Proxy.SendTimeout", TimeSpan.FromHours(1));

                return s_sendTimeout;
            }
            set { s_sendTimeout = value; }
        }
    }
}

/*
 * Builds WCF channel factories for the service locator, reusing the caller's factory unless it is
 * missing or closing, closed or faulted. A new factory's address comes from the session endpoint:
 * for http and net.tcp the host and port are kept and the path is replaced by the service locator
 * path, with suffixes added for reliable and secure use. The four timeouts are read from
 * configuration on first use with defaults, then kept in static fields, and their setters override
 * them. If there is no session endpoint, the given factory comes back unchanged.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Helper
{
    internal class ServiceLocatorProxyEndpointHelper : EndpointCache
    {
        /// <summary>
        /// TimeSpan.Zero means "not yet loaded", so setting zero or configuring zero causes a fresh
        /// read on the next get.
        /// </summary>
        private static TimeSpan s_receiveTimeout = TimeSpan.Zero;
        internal static TimeSpan ReceiveTimeout
        {
            // Defaults to TimeSpan.MaxValue, while the other three timeouts default to one hour.
            get { if (s_receiveTimeout == TimeSpan.Zero) { s_receiveTimeout = EndpointHelper.GetTS("Cyretix.As.Oib.ServiceLocator.Proxy.ReceiveTimeout", TimeSpan.MaxValue); } return s_receiveTimeout; }
            set { s_receiveTimeout = value; }
        }

        private static TimeSpan s_openTimeout = TimeSpan.Zero;
        internal static TimeSpan OpenTimeout
        {
            get { if (s_openTimeout == TimeSpan.Zero) { s_openTimeout = EndpointHelper.GetTS("Cyretix.As.Oib.ServiceLocator.Proxy.OpenTimeout", TimeSpan.FromHours(1)); } return s_openTimeout; }
            set { s_openTimeout = value; }
        }

        private static TimeSpan s_closeTimeout = TimeSpan.Zero;
        internal static TimeSpan CloseTimeout
        {
            get { if (s_closeTimeout == TimeSpan.Zero) { s_closeTimeout = EndpointHelper.GetTS("Cyretix.As.Oib.ServiceLocator.Proxy.CloseTimeout", TimeSpan.FromHours(1)); } return s_closeTimeout; }
            set { s_closeTimeout = value; }
        }

        private static TimeSpan s_sendTimeout = TimeSpan.Zero;
        internal static TimeSpan SendTimeout
        {
            get { if (s_sendTimeout == TimeSpan.Zero) { s_sendTimeout = EndpointHelper.GetTS("Cyretix.As.Oib.ServiceLocator.Proxy.SendTimeout", TimeSpan.FromHours(1)); } return s_sendTimeout; }
            set { s_sendTimeout = value; }
        }

		/// <summary>
		/// Returns null when no factory is passed and Session.CurrentSessionEndpoint is null.
		/// </summary>
		internal static ChannelFactory<T> GetChannelFactory<T>(bool isReliable, ChannelFactory<T> factory)
        {
            bool shouldCreateNewFactory = factory == null;

            //Valid States: Created, Opening, Opened
            //Invalid States: Closing, Closed, Faulted
            if (!shouldCreateNewFactory)
            {
                CommunicationState state = factory.State;
                if (state == CommunicationState.Closed || state == CommunicationState.Closing || state == CommunicationState.Faulted)
                {
                    shouldCreateNewFactory = true;
                }
            }

            if (shouldCreateNewFactory && (Session.CurrentSessionEndpoint != null))
            {
                string endpointAddress = Session.CurrentSessionEndpoint;
                // Needs an absolute URI, or the Uri constructor throws.
                var endpoint = new Uri(endpointAddress);
                if (endpoint.Scheme == Uri.UriSchemeHttp || endpoint.Scheme == Uri.UriSchemeNetTcp)
                {
                    string host = endpoint.Host;
                    int port = endpoint.Port;
                    string scheme = endpoint.Scheme;
                    endpointAddress = scheme + "://" + host + ":" + port + "/CYRETIX.AS.OIB.servicelocator";

                    if (isReliable)
                    {
                        endpointAddress = endpointAddress + "/Reliable";
                    }
                }
                else if (endpoint.Scheme == Uri.UriSchemeNetPipe)
                {
                    // Named pipes drop the port, use a capital S in the path and never get the
                    // reliable suffix.
                    endpointAddress = endpoint.Scheme + "://" + endpoint.Host + "/CYRETIX.AS.OIB.Servicelocator";
                }

                if (ProxyEndpointHelper.UseSecureEndpoints)
                {
                    // The suffix is appended with no separator, for example
                    // .../CYRETIX.AS.OIB.servicelocatorSecure. Schemes other than http, net.tcp
                    // and net.pipe keep the full session address with this suffix.
                    endpointAddress = endpointAddress + "Secure";
                }

				// Transaction flow is on, so an ambient transaction, as tracked by
				// TransactionCache, can flow to the service.
				factory = EndpointHelper.GetChannelFactoryInternal<T>(new BindingParameters(endpointAddress)
				{
					CloseTimeout = CloseTimeout,
					OpenTimeout = OpenTimeout,
					ReceiveTimeout = ReceiveTimeout,
					SendTimeout = SendTimeout,
					Reliable = isReliable,
					TransactionFlowEnabled = true,
					SecurityEnabled = ProxyEndpointHelper.UseSecureEndpoints,
					ClientCertificateParameters = ProxyEndpointHelper.ClientSecurityParameters,
				});
            	// Only new factories get the client id behavior; a reused factory is returned
            	// untouched.
            	EndpointHelper.AddClientIdBehavior(factory.Endpoint, null);
            }

            return factory;
        }

    }
}

/*
 * Carries the settings for creating a receiver and its subscription: delivery mode, subscription
 * timeout and identifier, the subscription manager endpoint and optional binding, an optional
 * XPath filter, and callback certificate lookup data. The internal properties derive callback
 * security from the certificate fields. Security is on only when CallbackCertificateValue is
 * non-empty, and that one switch decides the security parameters, the callback address form and
 * the common name.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;


namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
    public class ReceiverManagerArgs
    {
     
        /// <summary>
        /// Passed to the Subscriber constructor only when a subscription manager endpoint is given.
        /// </summary>
        public bool UnsubscribeOnDispose { get; set; }
        public DeliveryModeType DeliveryMode { get; set; }
        
        /// <summary>
        /// Zero means not set: the subscriber keeps its own timeout, and the expiry uses
        /// ProxyEndpointHelper.SubscriptionTimeout.
        /// </summary>
        public TimeSpan SubscriptionTimeout { get; set; }
        public Identifier SubscriptionIdentifier { get; set; }

        public string ReceiverEndpoint { get; set; }
        public Binding ReceiverBinding { get; set; }
        public bool? AllowDifferentPort { get; set; }

        /// <summary>
        /// Null or empty makes ReceiverManager create a default Subscriber and ignore
        /// SubscriptionManagerBinding.
        /// </summary>
        public string SubscriptionManagerEndpoint { get; set; }
        public Binding SubscriptionManagerBinding { get; set; }

        public XPathFilterAdapter XPathFilterAdapter { get; set; }

        public StoreLocation CallbackCertificateStoreLocation { get; set; }
        public X509FindType  CallbackCertificateX509FindType { get; set; }
        public StoreName CallbackCertificateStoreName { get; set; }
        public string CallbackCertificateValue { get; set; }

        internal bool CallbackSecurityEnabled
        {
            get { return ! string.IsNullOrEmpty(CallbackCertificateValue); }
        }

        internal ServiceSecurityParameters CallbackSecurityParameters
        {
            get 
            {
                if ( CallbackSecurityEnabled )
                {
                    return new ServiceSecurityParameters( CallbackCertificateStoreLocation, 
                                                          CallbackCertificateStoreName, 
                                                          CallbackCertificateX509FindType, 
                                                          CallbackCertificateValue );

                }

                return new ServiceSecurityParameters();
            }
        }

        internal EndpointAddress CallbackEndpointAddress
        {
            get 
            {
                if ( CallbackSecurityEnabled )
                {
                    // The secure address carries the certificate's common name, which is empty
                    // unless the value starts with CN=.
                    return EndpointHelper.GetSecureEndpointAddress( ReceiverEndpoint, CallbackCertificateCommonName );
                }

                return new EndpointAddress( ReceiverEndpoint );
            }
        }

        internal string CallbackCertificateCommonName
        {
            get 
            {
                // Only a subject name in this form yields a name: "CN=Monitor" returns "Monitor".
                // The check is case-sensitive, so "cn=Monitor", or any value without the prefix,
                // returns an empty string.
                if ( CallbackSecurityEnabled && CallbackCertificateValue.StartsWith( "CN=" ) )
                {
                    return CallbackCertificateValue.Substring( 3 );
                }
                
                return string.Empty; 
            } 
        }
    }
}

/*
 * Each public constructor works out an endpoint address, binding and security settings and passes
 * them to StartListenerInternal, so listening starts during construction; the internal constructor
 * only passes reliableCallback to the base.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
    public class Receiver : ReceiverBase
    {
        #region Constructors

        /// <summary>
        /// No arguments are given, so StartListenerInternal uses its own defaults.
        /// </summary>
        public Receiver()
        {
            StartListenerInternal();
        }
        public Receiver(EndpointAddress endpointAddress, Binding binding)
        {
            if (endpointAddress == null)
            {
                throw new ArgumentNullException("endpointAddress", "A non null endpointAddress must be set");
            }
            // The null check comes first, so ToString is never called on a null address.
            if (String.IsNullOrEmpty(endpointAddress.ToString()))
            {
                throw new ArgumentException("A valid endpointAddress must be set", "endpointAddress");
            }

            StartListenerInternal(receiverAddress: endpointAddress, binding: binding);
        }

        public Receiver(string strEndpoint)
        {
            StartListenerInternal(receiverAddress: new EndpointAddress(strEndpoint));
        }

        public Receiver(string strEndpoint, ServiceSecurityParameters securityParameters, bool? allowDifferentPort)
        {
            // If securityParameters is null or UseCertificate is false, the address is built
            // directly from the string; otherwise EndpointHelper builds it using the certificate
            // common name.
            var endpointAddress = 
                securityParameters != null && securityParameters.UseCertificate? 
                EndpointHelper.GetSecureEndpointAddress(strEndpoint, securityParameters.CertificateCommonName):
                new EndpointAddress(strEndpoint);

            // The nullable allowDifferentPort is passed on unchanged.
            StartListenerInternal(securityParameters: securityParameters, receiverAddress: endpointAddress, allowDifferentPort: allowDifferentPort);
        }

        #region private constructors

        //Used to have different callback behavior
        internal Receiver(bool reliableCallback): base(reliableCallback)
        {
            
        }
        #endregion

        #endregion
    }
}

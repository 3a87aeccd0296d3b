using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Contracts.Service;
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
    /// <summary>
    /// Uses the reliable request-reply callback. Every public constructor starts listening at once,
    /// so hosting errors are thrown from the constructor.
    /// </summary>
    public class ReliableReceiver : ReceiverBase
    {
        /// <summary>
        /// Uses the configured reliable receiver address; throws ArgumentException if none is set.
        /// </summary>
        public ReliableReceiver()
            : base()
        {
            StartListener(true, null, null, false, null);
        }

        public ReliableReceiver(System.Nullable<bool> allowDifferentPort)
            : base()
        {
            StartListener(true, null, null, false, allowDifferentPort);
        }

        /// <summary>
        /// Setup a ReliableReceiver
        /// </summary>
        /// <param name="endpointAddress">The EndpointAddress of this Callback. It must not be null or empty.</param>
        /// <param name="binding">The Binding of this Callback. If no Binding is given, it is created from the endpoint address.</param>
        public ReliableReceiver(EndpointAddress endpointAddress, Binding binding) :
            this(endpointAddress, binding, null)
        {
        }

        /// <summary>
        /// Setup a ReliableReceiver
        /// </summary>
        /// <param name="endpointAddress">The EndpointAddress of this Callback. It must not be null or empty.</param>
        /// <param name="binding">The Binding of this Callback. If no Binding is given, it is created from the endpoint address.</param>
        /// <param name="allowDifferentPort">Whether the callback may be hosted on a different port.</param>
        public ReliableReceiver(EndpointAddress endpointAddress, Binding binding, bool? allowDifferentPort)
        {
            // Checked before ToString is called on the address.
            if (endpointAddress == null)
            {
                throw new ArgumentNullException("endpointAddress", "A non null endpointAddress must be set");
            }

            if (string.IsNullOrEmpty(endpointAddress.ToString()))
            {
                throw new ArgumentException("A valid endpointAddress must be set", "endpointAddress");
            }

            if (binding == null)
            {
                binding = EndpointHelper.CreateBindingFromEndpointString(endpointAddress.ToString());
            }
            else
            {
                // assure the given binding uses the default binding parameters
                EndpointHelper.SetDefaultBindingParameters(binding);
            }

            StartListener(true, endpointAddress.ToString(), binding, false, allowDifferentPort);
        }

        /// <summary>
        /// A null or empty strEndpoint falls back to the configured reliable receiver address.
        /// </summary>
        public ReliableReceiver(String strEndpoint)
            : base()
        {
            StartListener(true, strEndpoint, null, false, null);
        }

        public ReliableReceiver(String strEndpoint, bool? allowDifferentPort)
            : base()
        {
            StartListener(true, strEndpoint, null, false, allowDifferentPort);
        }

        /// <summary>
        /// Sets only the mode and starts nothing; the listener is started later through
        /// StartCallback.
        /// </summary>
        internal ReliableReceiver(bool reliableCallback)
            : base(reliableCallback)
        {
        }
    }
}

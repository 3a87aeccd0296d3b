/*
 * A non-reliable receiver: each public constructor starts a one-way callback listener through
 * ReceiverBase.StartListener, using the configured default address when none is given.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
    public class Receiver: ReceiverBase
    {
        public Receiver()
            : base()
        {
            // With a null address and binding, StartListener falls back to
            // ProxyEndpointHelper.Receiver and builds the binding itself; it throws if that
            // setting is empty.
            StartListener(false, null, null, false, null);
        }

        [SuppressMessage("Microsoft.Reliability", 
            "CA2000:DisposeObjectsBeforeLosingScope",
            Justification = "The created Endpoint/Binding is cached by ThreadedCallbackHost")]
        public Receiver(EndpointAddress endpointAddress, Binding binding)
        {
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
                // A binding is now always passed on, so StartListener skips its own binding
                // creation with the configured callback timeouts.
                binding = EndpointHelper.CreateBindingFromEndpointString(endpointAddress.ToString());
            }

            StartListener(false, endpointAddress.ToString(), binding, false, null);
        }

        public Receiver(String strEndpoint)
            : base()
        {
            StartListener(false, strEndpoint, null, false, null);
        }

        /// <summary>
        /// Starts no listener; the caller must call StartCallback later, otherwise
        /// CallbackEndpointString stays null.
        /// </summary>
        internal Receiver(bool reliableCallback)
            : base(reliableCallback)
        {
        }
    }
}

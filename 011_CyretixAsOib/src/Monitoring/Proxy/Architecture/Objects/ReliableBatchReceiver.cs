using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Contracts.Service;
using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;
using System.ServiceModel.Channels;
using System;

namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
    /// <summary>
    /// The ReliableReceiver is used for the Client Proxy to use an alternative Communication Inteface.
    /// The default Mechanism is a Duplex communication using subclass <see cref="ReceiverCallback"/>, using a MonitorNotificationCallbackAdapter which forwards the Call to a Listener
    /// Using a PerCall wide Service model
    /// 
    /// @note \n
    /// A total different communication is needed when crossing Firewall or when the Client can accept connections by design \n
    /// Hence for this case we have the variant SimplexChannel with OneWay communication, using a class instantiating a Host, using a specific Binding using a CallBack Interface
    /// Using a Singleton wide Service model
    /// \n
    /// 
    /// @startuml{ReliableMonitorMessage.png} "Baseline solution using Status For Each Routing" width=10 height=5
    /// 
    /// ReliableBatchReceiver --> StartListener:  StartListener(true, strEndpoint, null, true); 
    /// StartListener --> ReliableBatchReceiver : registerEvents
    /// IHosting <.. ReliableReceiverCallback : use
    /// ReliableBatchReceiverCallback --> IPublishBatchDataRequestReply : use
    /// IPublishBatchDataRequestReply <.. ReliableReceiver : call
    /// ReliableBatchReceiver --|> ReceiverBase : call
    /// ReceiverBase <.. IPublishBatchDataRequestReply: call Publish on endpoint
    /// @enduml
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class ReliableBatchReceiver : ReceiverBase, IPublishBatchDataRequestReply
    {
        #region Constructor
        /// <summary>
        /// Passes a null endpoint and a null binding to StartListener, so the address and binding
        /// used are whatever ReceiverBase picks for null.
        /// </summary>
        public ReliableBatchReceiver()
        {
            StartListener(true, null, null, true, null);
        }

        /// <summary>
        /// With InstanceContextMode.Single, WCF sends every call on the hosted endpoint to this one
        /// instance, so its state is shared across calls.
        /// </summary>
        public ReliableBatchReceiver(EndpointAddress endpointAddress, Binding binding)
        {
            if (endpointAddress == null)
                throw new ArgumentNullException("endpointAddress", "A non null endpointAddress must be set");

            // An address whose string form is empty is rejected before any listener is started.
            if (string.IsNullOrEmpty(endpointAddress.ToString()))
            {
                throw new ArgumentException("A valid endpointAddress must be set", "endpointAddress");
            }

            // When the caller gives no binding, one is derived from the address string.
            if (binding == null)
            {
                binding = EndpointHelper.CreateBindingFromEndpointString(endpointAddress.ToString());
            }
            StartListener(true, endpointAddress.ToString(), binding, true, null);
        }

        /// <summary>
        /// strEndpoint is not checked here and goes to StartListener as given.
        /// </summary>
        public ReliableBatchReceiver(string strEndpoint)
        {
            StartListener(true, strEndpoint, null, true, null);
        }
        #endregion Constructor

        #region Implementation of IPublishBatchDataRequestReply

        /// <summary>
        /// This is an explicit interface implementation, so it can only be called through
        /// IPublishBatchDataRequestReply. The whole batch is forwarded without XPath filtering.
        /// </summary>
        void IPublishBatchDataRequestReply.Publish(BatchSendRequest request)
        {
            OnBatchDataReceived(request);
        }
        #endregion Implementation of IPublishBatchDataRequestReply
    }
}

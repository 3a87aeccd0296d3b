using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Cyretix.As.Oib.Monitoring.Contracts.Service;
using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;

namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
  /// <summary>
  /// Callback for the Two-Way Batch Subscription;
  /// the difference compared to non-batch is that data is SENT in batches to the MHFramework e.g.
  /// </summary>
  [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
  [Obsolete("This class is not working and will be removed in the future")]
  public class ReliableBatchReceiver : ReceiverBase, IPublishBatchDataRequestReply
  {
    #region Constructors (3)

    /// <summary>
    /// Initializes a new instance of the ReliableBatchReceiver class.
    /// </summary>
    public ReliableBatchReceiver()
    {

    }

    /// <summary>
    /// Initializes a new instance of the ReliableBatchReceiver class.
    /// </summary>
    /// <param name="endpointAddress">endpoint to connect to the Subscription Manager<seealso cref="System.ServiceModel.EndpointAddress"/></param>
    /// <param name="binding">binding to connect to the Subscription Manager<seealso cref="System.ServiceModel.Channels.Binding"/></param>
    public ReliableBatchReceiver(EndpointAddress endpointAddress, Binding binding)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ReliableBatchReceiver"/> class.
    /// Endpoint is completely defined as used by subscriber
    /// </summary>
    /// <param name="strEndpoint">The endpoints configuration name.</param>
    public ReliableBatchReceiver(string strEndpoint)
    {
    }
    #endregion

    #region Public Methods (3)

    /// <summary>
    /// Receives batched data from the core
    /// </summary>
    /// <param name="request">The data the core sends and the information to whom data should delivered</param>
    void IPublishBatchDataRequestReply.Publish(BatchSendRequest request)
    {
      
    }
    #endregion Public Methods
  }

  /// <summary>
  /// Batch callback that acknowledges each batch with an empty response and does nothing with its
  /// data.
  /// </summary>
  [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
  [Obsolete("This class is not working and will be removed in the future")]
  public class ReliableBatchReceiverCallback :
    Cyretix.As.Oib.WS.Eventing.Contracts.Service.IBatchRequestResponse
  {
    #region Implementation of IBatchRequestResponse

    /// <summary>
    /// Receives batch data from the core
    /// </summary>
    /// <param name="request">The actual data send by the core</param>
    /// <returns>tells caller that we received the message</returns>
    public BatchSendResponse RequestResponse(BatchSendRequest request)
    {
      // An empty response is all the caller receives as the acknowledgement.
      return new BatchSendResponse();
    }

    #endregion
  }
}

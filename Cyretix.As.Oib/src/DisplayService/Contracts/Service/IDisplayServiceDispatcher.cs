using System.ServiceModel;
using Cyretix.As.Oib.DisplayService.Contracts.Faults;
using Cyretix.As.Oib.DisplayService.Contracts.Messages;
using Cyretix.As.Oib.DisplayService.Contracts.Data;

namespace Cyretix.As.Oib.DisplayService.Contracts.Service
{
    /// <summary>
    /// Service interface for functions that are called 
    /// by dispatcher clients.
    /// </summary>
    [ServiceContract(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Service")]
    public interface IDisplayServiceDispatcher
    {
        #region Message handling

        /// <summary>
        /// Sends a new dispatcher message. It is optionally possible 
        /// to define a message id in the request for this
        /// message. This id has to be unique!
        /// </summary>
        /// <param name="request">
        /// a request object containing all information of a message to be 
        /// registered at the display service.
        /// </param>
        /// <returns>
        /// a response object containing message id
        /// </returns>
        /// <exception cref="DisplayServiceFault">
        /// any faults e.g. invalid references etc.
        /// </exception>
        [OperationContract]
        [FaultContract(typeof(DisplayServiceFault))]
        SendDispatcherMessageResponse SendDispatcherMessage(SendDispatcherMessageRequest request);

        /// <summary>
        /// Updates a summitted dispatcher message.
        /// </summary>
        /// <param name="request">
        /// a request object containing all information of a message to be updated.
        /// </param>
        /// <returns>
        /// a response object containing the message id of the update message.
        /// </returns>
        /// <exception cref="DisplayServiceFault">
        /// any faults e.g. invalid references etc.
        /// </exception>
        [OperationContract]
        [FaultContract(typeof(DisplayServiceFault))]
        UpdateDispatcherMessageResponse UpdateDispatcherMessage(UpdateDispatcherMessageRequest request);

        /// <summary>
        /// Revokes a summitted message.
        /// </summary>
        /// <param name="request">
        /// a request object containing the the message id of the message to be revoked.
        /// </param>
        /// <returns>
        /// a response object containing if the requested message was 
        /// removed or not
        /// </returns>
        /// <exception cref="DisplayServiceFault">
        /// any faults e.g. invalid references etc.
        /// </exception>
        [OperationContract]
        [FaultContract(typeof(DisplayServiceFault))]
        RevokeDispatcherMessageResponse RevokeDispatcherMessage(RevokeDispatcherMessageRequest request); 
        #endregion

        #region Configuration

        /// <summary>
        /// Channel-Ping. Means a direct communication test, whether the service is open and accessable.
        /// </summary>
        [OperationContract(Name = "ChannelPingDispatcher")]
        void ChannelPing(); 
        #endregion

        /// <summary>
        /// Tests connection at the service. This ping will return a PingResponse and is just a quick test
        /// whether the service or a certain service path is reachable.
        /// </summary>
        /// <param name="request">Empty. Request object</param>
        /// <returns>
        /// a response object containing the version of the interface
        /// </returns>
        /// <exception cref="DisplayServiceFault">
        /// any faults
        /// </exception>
        [OperationContract]
        [FaultContract(typeof(DisplayServiceFault))]
        PingResponse Ping(PingRequest request);
    }
}

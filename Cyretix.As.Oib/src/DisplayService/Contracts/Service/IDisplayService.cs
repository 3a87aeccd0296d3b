using System.Collections.Generic;
using System.ServiceModel;
using Cyretix.As.Oib.DisplayService.Contracts.Faults;
using Cyretix.As.Oib.DisplayService.Contracts.Messages;
using Cyretix.As.Oib.DisplayService.Contracts.Data;

namespace Cyretix.As.Oib.DisplayService.Contracts.Service
{
    /// <summary>
    /// Service interface for functions that are called 
    /// by all external service clients.
    /// </summary>
    [ServiceContract(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Service")]
    public interface IDisplayService
    {
        #region Client registration

        /// <summary>
        /// Registers a service client at the display service and returns a 
        /// client registration object containing the public web
        /// service interface.
        /// </summary>
        /// <param name="request">
        /// a request object containing the referenced station/area
        /// and the web service address of the client's web service
        /// interface
        /// </param>
        /// <returns>
        /// a response object containing a client registration object
        /// with unique identifier and remoting address
        /// </returns>
        /// <exception cref="DisplayServiceFault">
        /// any faults e.g. invalid references etc.
        /// </exception>
        [OperationContract]
        [FaultContract(typeof(DisplayServiceFault))]
        ClientRegistrationResponse RegisterClient(ClientRegistrationRequest request);

        /// <summary>
        /// Unregisters a service client.
        /// </summary>
        /// <param name="request">
        /// a request object containing the unique
        /// identifier of the client to be unregistered
        /// </param>
        /// <returns>
        /// a response object containing the unique
        /// identifier of the unregistered client
        /// </returns>
        /// <exception cref="DisplayServiceFault">
        /// any faults e.g. invalid unique identifier etc.
        /// </exception>
        [OperationContract]
        [FaultContract(typeof(DisplayServiceFault))]
        ClientUnregistrationResponse UnregisterClient(ClientUnregistrationRequest request);

        #endregion

        #region Message handling
        /// <summary>
        /// Sends a new message. It is optionally possible to define a message id in the request for this
        /// message. This id has to be unique!
        /// </summary>
        /// <param name="request">
        /// a request object containing all information of a message to be 
        /// registered at the display service.
        /// </param>
        /// <returns>
        /// a response object containing message id
        /// </returns>
        /// <exception cref="DSMessageDeliveryFault">
        /// any faults e.g. invalid references etc.
        /// </exception>
        [OperationContract]
        [FaultContract(typeof(DSMessageDeliveryFault))]
        SendMessageResponse SendMessage(SendMessageRequest request);

        /// <summary>
        /// Updates a message.
        /// </summary>
        /// <param name="request">
        /// a request object containing all information of a message to be updated.
        /// </param>
        /// <returns>
        /// a response object containing the message id of the update message.
        /// </returns>
        /// <exception cref="DSMessageDeliveryFault">
        /// any faults e.g. invalid references etc.
        /// </exception>      
        [OperationContract]
        [FaultContract(typeof(DSMessageDeliveryFault))]
        UpdateMessageResponse UpdateMessage(UpdateMessageRequest request);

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
        /// <exception cref="DSMessageDeliveryFault">
        /// any faults e.g. invalid references etc.
        /// </exception>
        [OperationContract]
        [FaultContract(typeof(DSMessageDeliveryFault))]
        RevokeMessageResponse RevokeMessage(RevokeMessageRequest request);

        #endregion

        #region General informational methods
        /// <summary>
        /// Requests the registrations of all viewers.
        /// </summary>
        /// <returns>
        /// the list of viewer registrations
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(DisplayServiceFault))]
        List<ViewerRegistration> GetAllViewers();

        /// <summary>
        /// Returns message states for the requested message ids. Not included
        /// message ids are not known.
        /// </summary>
        /// <param name="request">a request containing the message ids 
        /// of the requested message states</param>
        /// <returns>
        /// a response object containing the message states
        /// </returns>
        /// <exception cref="DisplayServiceFault">
        /// any faults
        /// </exception>
        [OperationContract]
        [FaultContract(typeof(DisplayServiceFault))]
        GetMessageStatesResponse GetMessageStates(GetMessageStatesRequest request);
        #endregion

        #region Service management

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

        #endregion
    }
}

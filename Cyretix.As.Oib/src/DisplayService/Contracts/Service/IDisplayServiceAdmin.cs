using System.ServiceModel;
using Cyretix.As.Oib.DisplayService.Contracts.Faults;
using Cyretix.As.Oib.DisplayService.Contracts.Messages;
using Cyretix.As.Oib.DisplayService.Contracts.Data;

namespace Cyretix.As.Oib.DisplayService.Contracts.Service
{
    /// <summary>
    /// Service interface for functions that are called only by Display Service Adapters.
    /// </summary>
    [ServiceContract(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Service")]
    public interface IDisplayServiceAdmin
    {
        #region Viewer registrations

        /// <summary>
        /// Registers viewer for messages
        /// </summary>
        /// <param name="request">a request object containing a viewer
        /// registration containing a client id (optional) a viewer remoting 
        /// address and an a type of defining the registration by giving 
        /// the complete path (hierarchically) or using e.g a machine relative
        /// reference. The services of the client is used if the 
        /// client id has not been defined and is not already registered.</param>
        /// <returns>
        /// a response object containing the (generated or given) client id and
        /// true if viewer registration was successfully registered</returns>
        /// <exception cref="DisplayServiceFault">
        /// any faults e.g. invalid references etc.
        /// </exception>
        [OperationContract]
        [FaultContract(typeof(DisplayServiceFault))]
        ViewerRegistrationResponse RegisterViewer(ViewerRegistrationRequest request);

        /// <summary>
        /// Unregister viewer for messages
        /// </summary>
        /// <param name="request">a request object containing viewer
        /// registration containing a client id (optional) a viewer remoting 
        /// address.</param>
        /// <returns>
        /// a response object containing the (generated or given) client id and
        /// true if viewer registration was successfully unregistered</returns>
        /// <exception cref="DisplayServiceFault">
        /// any faults e.g. invalid references etc.
        /// </exception> 
        [OperationContract]
        [FaultContract(typeof(DisplayServiceFault))]
        ViewerUnregistrationResponse UnregisterViewer(ViewerUnregistrationRequest request);

        /// <summary>
        /// Updates a viewer registration according to the delivered support of
        /// the viewer for messages.
        /// </summary>
        /// <param name="request">a request object containing viewer
        /// registration containing an unique id and a list including one or 
        /// several MessageViewerSupports</param>
        /// <returns>
        /// an empty response object</returns>
        /// <exception cref="DisplayServiceFault">
        /// any faults e.g. invalid references etc.
        /// </exception>
        [OperationContract]
        [FaultContract(typeof(DisplayServiceFault))]
        ViewerUpdateResponse UpdateViewerRegistration(ViewerUpdateRequest request);

        /// <summary>
        /// Returns a list of viewer registration clients which are registered at the
        /// display service.
        /// </summary>
        /// <param name="request">Empty. Request does not have any informations.</param>
        /// <returns>
        /// a response object containing a list of client registrations 
        /// registered at the display service.
        /// </returns>
        /// <exception cref="DisplayServiceFault">
        /// any faults
        /// </exception>
        [OperationContract]
        [FaultContract(typeof(DisplayServiceFault))]
        GetViewersResponse GetViewers(GetViewersRequest request);

        /// <summary>
        /// Finds out for a defined subpath if this viewer is registered or not.
        /// </summary>
        /// <param name="request">request object. Containing the complete path of a viewer.</param>
        /// <returns>
        /// a response object containing the information, if this path is registered.
        /// </returns>
        /// <exception cref="DisplayServiceFault">
        /// any faults
        /// </exception>
        [OperationContract]
        [FaultContract(typeof(DisplayServiceFault))]
        IsViewerRegisteredResponse IsViewerRegistered(IsViewerRegisteredRequest request);
        #endregion

        #region Client
        /// <summary>
        /// Returns a list of service clients
        /// </summary>
        /// <param name="request">Empty. Request does not have any informations.</param>
        /// <returns>
        /// a response object containing a list of registered service clients
        /// </returns>
        /// <exception cref="DisplayServiceFault">
        /// any faults
        /// </exception>
        [OperationContract]
        [FaultContract(typeof(DisplayServiceFault))]
        GetClientsResponse GetClients(GetClientsRequest request);

        /// <summary>
        /// Manually unregisters a service client using the 
        /// unique identifier.
        /// </summary>
        /// <param name="request">
        /// a request object containing the unique identifier
        /// of the client to unregister
        /// </param>
        /// <returns>
        /// a response object containing the unique identifier of the
        /// unregistered client
        /// </returns>
        /// <exception cref="DisplayServiceFault">
        /// any faults e.g. invalid unique identifier etc.
        /// </exception>
        [OperationContract]
        [FaultContract(typeof(DisplayServiceFault))]
        ClientUnregistrationResponse UnregisterClient(ClientUnregistrationRequest request);
        #endregion

        #region Messages
        /// <summary>
        /// Returns a list of messages - including acknowledgement status and viewers
        /// on message revoking. Messages being progressed are ignored.
        /// </summary>
        /// <param name="request">Empty. Request does not have any informations.</param>
        /// <returns>
        /// a response object containing a list of messages
        /// of the dispatcher.
        /// </returns>
        /// <exception cref="DisplayServiceFault">
        /// any faults
        /// </exception>
        [OperationContract]
        [FaultContract(typeof(DisplayServiceFault))]
        GetAllMessagesResponse GetAllMessages(GetAllMessagesRequest request);
        
        #endregion

        #region General informational methods
        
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
        /// Updates viewer registrations from monitoring
        /// </summary>
        /// <param name="request">no params</param>
        /// <returns>
        /// empty response object</returns>
        /// <exception cref="DisplayServiceFault">
        /// any faults e.g. invalid references etc.
        /// </exception>
        [OperationContract]
        [FaultContract(typeof(DisplayServiceFault))]
        UpdateViewerRegistrationsFromControlledStationsResponse
            UpdateViewerRegistrationsFromControlledStations(
            UpdateViewerRegistrationsFromControlledStationsRequest request);
        #endregion

        #region Configuration
        /// <summary>
        /// Channel-Ping. Means a direct communication test, whether the service is open and accessable.
        /// </summary>
        [OperationContract]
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

        /// <summary>
        /// Returns the admin settings (e.g. timeout period for messages)
        /// </summary>
        /// <param name="request">Empty. Request object</param>
        /// <returns>
        /// a response object containing the admin settings
        /// </returns>
        /// <exception cref="DisplayServiceFault">
        /// any faults
        /// </exception>
        [OperationContract]
        [FaultContract(typeof(DisplayServiceFault))]
        GetAdminSettingsResponse GetAdminSettings(GetAdminSettingsRequest request);

        /// <summary>
        /// Updates the admin settings (e.g. timeout period for messages)
        /// </summary>
        /// <param name="request">contains the admin settings to be updated</param>
        /// <returns>
        /// an empty response object
        /// </returns>
        /// <exception cref="DisplayServiceFault">
        /// any faults
        /// </exception>
        [OperationContract]
        [FaultContract(typeof(DisplayServiceFault))]
        UpdateAdminSettingsResponse UpdateAdminSettings(UpdateAdminSettingsRequest request);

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
        /// any faults
        /// </exception>
        [OperationContract]
        [FaultContract(typeof(DisplayServiceFault))]
        RevokeMessageResponse RevokeMessageAdmin(RevokeMessageRequest request);

        /// <summary>
        /// Manually unregisters a service client using the 
        /// unique identifier.
        /// This function is an administrative function to enable the
        /// deletion clients at the web service level. It is different
        /// from the "UnregisterClient" function, because it does the cleanup
        /// at the local storage level only and also unregisters the viewers 
        /// (of this client) at the messages. The goal for the separation to 
        /// the other function is that a local user does not act responsible
        /// about the clients (which might might also be on remote machines).
        /// </summary>
        /// <param name="request">
        /// a request object containing the unique identifier
        /// of the client to unregister
        /// </param>
        /// <returns>
        /// a response object containing the unique identifier of the
        /// unregistered client
        /// </returns>
        /// <exception cref="DisplayServiceFault">
        /// any faults e.g. invalid unique identifier etc.
        /// </exception>        
        [OperationContract]
        [FaultContract(typeof(DisplayServiceFault))]
        ClientUnregistrationResponse UnregisterClientAdmin(ClientUnregistrationRequest request);
    }
}

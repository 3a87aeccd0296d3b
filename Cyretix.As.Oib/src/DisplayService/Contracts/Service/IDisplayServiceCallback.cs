using System.ServiceModel;
using Cyretix.As.Oib.DisplayService.Contracts.Faults;
using Cyretix.As.Oib.DisplayService.Contracts.Messages;

namespace Cyretix.As.Oib.DisplayService.Contracts.Service
{
    /// <summary>
    /// This contract defines the service methods provided by a 
    /// client of the display service.
    /// </summary>
    [ServiceContract(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Service")]
    public interface IDisplayServiceCallback
    {
        /// <summary>
        /// Registers received confirmation at the corresponding client.
        /// </summary>
        /// <param name="request">
        /// a request object containing all necessary confirmation information.
        /// </param>
        /// <returns>
        /// a response object containing a (dummy) success flag
        /// </returns>
        /// <exception cref="DisplayServiceFault">
        /// any faults e.g. invalid references etc.
        /// </exception>
        [OperationContract]
        [FaultContract(typeof(DisplayServiceFault))]
        ConfirmationReceivedResponse ConfirmationReceived(ConfirmationReceivedRequest request);

        /// <summary>
        /// Tests connection at the client. This ping will return a PingResponse and is just a quick test
        /// whether the client or a certain client path is reachable.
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

/*
 * Declares a session-bound WCF contract that starts, enables, disables and stops transaction
 * notifications. SessionMode.Required means every call must travel over a session-capable binding,
 * so that calls from one proxy reach the service within one session.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Notifications {
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using System.ServiceModel;
    
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Architectur" +
        "e/Notifications/ITransactionNotificationService", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface ITransactionNotificationService {
        
        /// <summary>
        /// The endpoint address and the binding arrive as plain strings, and their format is left
        /// to the implementation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        void Start(string strEndpointAddress, string strBinding);
        
        [System.ServiceModel.OperationContractAttribute()]
        void Enable();
        
        [System.ServiceModel.OperationContractAttribute()]
        void Disable();
        
        [System.ServiceModel.OperationContractAttribute()]
        void Stop();
    }
}

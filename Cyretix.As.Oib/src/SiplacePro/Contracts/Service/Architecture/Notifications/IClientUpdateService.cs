/*
 * Declares a session-bound contract that starts client update notifications toward a given
 * endpoint address and binding, and stops them.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Notifications {
    using System.ServiceModel;

    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Architectur" +
        "e/Notifications/IClientUpdateService", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IClientUpdateService {
        
        [System.ServiceModel.OperationContractAttribute()]
        void Start(string strEndpointAddress, string strBinding);
        
        [System.ServiceModel.OperationContractAttribute()]
        void Stop();
        
        /// <summary>
        /// These two methods carry no OperationContract, so WCF does not expose them, and only code
        /// holding the implementation directly can call them.
        /// </summary>
        bool GetRemoteNotificationsEnabled();
        
        void SetRemoteNotificationsEnabled(bool bEndabled);
    }
}

/*
 * Declares a session-bound contract that starts system monitoring toward a given endpoint address
 * and binding, and stops it. Both calls must go over a session-capable binding.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Notifications {
    using System.ServiceModel;
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Architectur" +
        "e/Notifications/ISystemMonitor", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface ISystemMonitor {
        
        [System.ServiceModel.OperationContractAttribute()]
        void Start(string strEndpointAddress, string strBinding);
        
        [System.ServiceModel.OperationContractAttribute()]
        void Stop();
    }
}

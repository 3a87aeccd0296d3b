/*
 * Declares the obsolete one-way callback that delivers a SystemMonitorUpdateArgs. The sender waits
 * for no reply, and no fault from the handler is returned to it.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Notifications {
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.SystemMonitor;
    
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Architectur" +
        "e/Notifications/")]
    [System.ObsoleteAttribute()]
    public interface ISystemMonitorCallback {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        void SystemMonitorUpdate(SystemMonitorUpdateArgs args);
    }
}

/*
 * Declares a single session-bound check-alive call that takes a CheckAliveRequest and returns a
 * CheckAliveResponse, under the general Service namespace rather than an Objects sub-namespace.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects {
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
    using System.ServiceModel;

    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface ICheckAliveEnhanced {
        
        [System.ServiceModel.OperationContractAttribute()]
        CheckAliveResponse CheckAliveEnhanced(CheckAliveRequest request);
    }
}

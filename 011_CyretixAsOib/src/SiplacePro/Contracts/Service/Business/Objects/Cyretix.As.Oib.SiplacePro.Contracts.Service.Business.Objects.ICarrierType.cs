/*
 * Declares the session-bound WCF contract for carrier type size and zero-point queries. Each query
 * returns three doubles as out parameters rather than as a return value. WCF carries the out
 * values back in the reply message, so a caller gets them only when the call completes without a
 * fault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System.ServiceModel;
    using System.ServiceModel.Description;
    using System.ServiceModel.Channels;
    using Cyretix.As.Oib.SiplacePro.Contracts;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    
    
    [ServiceContractAttribute(SessionMode=SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/I" +
        "CarrierType")]
    public interface ICarrierType {
        
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void GetSize(int nOid, int nParentId, int nServerId, out double pdX, out double pdY, out double pdZ);
        
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void GetOffsetZeroPoint(int nOid, int nParentId, int nServerId, out double pdX, out double pdY, out double pdZ);
    }
}

/*
 * Reads a wait position, as X and Y doubles, for the object named by nOid, nParentId and
 * nServerId, over a session-bound WCF contract.
 */
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using type = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IHeadPosition")]
    public interface IHeadPosition
    {
        /// <summary>
        /// The wire name defaults to GetWaitPosition, and X and Y come back as out values.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetWaitPosition(int nOid, int nParentId, int nServerId, out double pdX, out double pdY);
    }
}

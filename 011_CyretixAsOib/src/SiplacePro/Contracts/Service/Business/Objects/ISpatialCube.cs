/*
 * Declares a session-bound WCF contract that reads a cube's values as plain doubles, addressed by
 * nOid, nParentId and nServerId. GetCorner and GetDelta each return X, Y and Z through out
 * parameters, which WCF carries in the reply.
 */
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    #region Create service contract

    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ISpatialCube")]
	public interface ISpatialCube
	{
        #region GetDelta
        
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetDelta(int nOid, int nParentId, int nServerId, out double pdX, out double pdY, out double pdZ);
        #endregion // GetDelta
        #region GetCorner
        
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetCorner(int nOid, int nParentId, int nServerId, out double pdX, out double pdY, out double pdZ);
        #endregion // GetCorner
        #region GetCube
        
        /// <summary>
        /// Returns both sets of values in one round trip, corner values first, then delta values.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetCube(int nOid, int nParentId, int nServerId, out double pdCornerX, out double pdCornerY, out double pdCornerZ, out double pdDeltaX, out double pdDeltaY, out double pdDeltaZ);
        #endregion // GetCube
    }

    #endregion // Create service contract
}

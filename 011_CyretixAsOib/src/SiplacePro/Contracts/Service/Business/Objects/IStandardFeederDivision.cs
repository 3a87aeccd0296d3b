/*
 * Declares a session-bound WCF contract of read-only getters for a standard feeder division's
 * component, component shape and X feeder fiducial, each addressed by nOid, nParentId and
 * nServerId. Every getter has an Ni twin that differs only by carrying
 * ReferencePreservingDataContractFormat. Unlike the other contracts in these files, none of its
 * operations declares a FaultContract, so SiplaceProInterfaceFault is not part of its wire
 * description.
 */
using System.ServiceModel;
using Cyretix.As.Oib.Common.ServiceModel.Attributes;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    #region Create service contract

    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IStandardFeederDivision")]
	public interface IStandardFeederDivision
	{
        #region ComponentNi
        
        /// <summary>
        /// Ni twin of get_Component; its distinct Name is required because WCF operation names must
        /// be unique.
        /// </summary>
        [OperationContract(Name = "get_ComponentNi")]
        [ReferencePreservingDataContractFormat]
        Component get_ComponentNi(int nOid, int nParentId, int nServerId);
        #endregion // ComponentNi
        #region Component
        
        [OperationContract(Name = "get_Component")]
        Component get_Component(int nOid, int nParentId, int nServerId);
        #endregion // Component

        #region ComponentShapeNi
        
        /// <summary>
        /// Ni twin of get_ComponentShape, with only the format attribute added.
        /// </summary>
        [OperationContract(Name = "get_ComponentShapeNi")]
        [ReferencePreservingDataContractFormat]
        ComponentShape get_ComponentShapeNi(int nOid, int nParentId, int nServerId);
        #endregion // ComponentShapeNi
        #region ComponentShape
        
        [OperationContract(Name = "get_ComponentShape")]
        ComponentShape get_ComponentShape(int nOid, int nParentId, int nServerId);
        #endregion // ComponentShape

        #region XFeederFiducialNi
        
        /// <summary>
        /// Ni twin of get_XFeederFiducial; both return FiducialType.
        /// </summary>
        [OperationContract(Name = "get_XFeederFiducialNi")]
        [ReferencePreservingDataContractFormat]
        FiducialType get_XFeederFiducialNi(int nOid, int nParentId, int nServerId);
        #endregion // XFeederFiducialNi
        #region XFeederFiducial
        
        [OperationContract(Name = "get_XFeederFiducial")]
        FiducialType get_XFeederFiducial(int nOid, int nParentId, int nServerId);
        #endregion // XFeederFiducial
    }

    #endregion // Create service contract
}

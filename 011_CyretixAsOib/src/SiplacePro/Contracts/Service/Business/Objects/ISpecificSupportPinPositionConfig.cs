/*
 * Declares the session-bound WCF contract for a specific support pin position config. The config
 * is addressed by nOid, nParentId and nServerId in every operation except the two Create calls,
 * which take no ids. Reload returns the current SpecificSupportPinPositionConfig for a triple.
 * AssociationChanged comes as an obsolete AssociationId overload and an _Int overload taking a
 * plain int. set_Omit is the only field setter.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    #region Create service contract

    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ISpecificSupportPinPositionConfig")]
	public interface ISpecificSupportPinPositionConfig
	{
        #region Reload

        /// <summary>
        /// Returns the current data contract for the given triple.
        /// </summary>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        SpecificSupportPinPositionConfig Reload(int nOid, int nParentId, int nServerId);

        #endregion // Reload

        #region AssociationChanged

        /// <summary>
        /// Obsolete form typed as AssociationId; use AssociationChanged_Int.
        /// </summary>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        /// <summary>
        /// Its wire name is the method name, AssociationChanged_Int, since no Name is given.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        #endregion // AssociationChanged

        #region Create
        
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        SpecificSupportPinPositionConfig Create();

        /// <summary>
        /// Sends a complete initial config and returns the created one.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        SpecificSupportPinPositionConfig CreateWithInitialData(SpecificSupportPinPositionConfig dcInitializeData);
        #endregion // Create

        #region Omit
        
        /// <summary>
        /// Write-only in this contract, because no get_Omit is declared.
        /// </summary>
        [OperationContract(Name = "set_Omit")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Omit(int nOid, int nParentId, int nServerId, bool value);
        #endregion // Omit
    }

    #endregion // Create service contract
}

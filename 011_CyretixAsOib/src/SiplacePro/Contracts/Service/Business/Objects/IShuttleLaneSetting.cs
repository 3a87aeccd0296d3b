/*
 * Declares the session-bound WCF contract for a shuttle lane setting. The setting is addressed by
 * the triple nOid, nParentId and nServerId, which every operation except the two Create calls
 * takes. Create and CreateWithInitialData return a ShuttleLaneSetting data contract, Reload
 * returns one for an existing triple, and the other operations change or read single values.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    #region Create service contract

    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IShuttleLaneSetting")]
	public interface IShuttleLaneSetting
	{
        #region Reload

        /// <summary>
        /// Returns a fresh ShuttleLaneSetting for the given triple.
        /// </summary>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ShuttleLaneSetting Reload(int nOid, int nParentId, int nServerId);

        #endregion // Reload

        #region AssociationChanged

        /// <summary>
        /// Obsolete form that takes the AssociationId enum.
        /// </summary>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        /// <summary>
        /// Int form of AssociationChanged. Because it has no Name, its wire name is
        /// AssociationChanged_Int, which keeps it apart from the obsolete overload.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        #endregion // AssociationChanged

        #region Create
        
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ShuttleLaneSetting Create();

        /// <summary>
        /// dcInitializeData travels whole to the service, and the created setting comes back.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ShuttleLaneSetting CreateWithInitialData(ShuttleLaneSetting dcInitializeData);
        #endregion // Create

        #region FixedRailPosition
        
        /// <summary>
        /// Sends the rail position as a double.
        /// </summary>
        [OperationContract(Name = "set_FixedRailPosition")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FixedRailPosition(int nOid, int nParentId, int nServerId, double value);
        #endregion // FixedRailPosition

        #region FixedRailOrientation

        /// <summary>
        /// Only the _Int form exists for the orientation, so callers pass an int; there is no enum
        /// overload.
        /// </summary>
        [OperationContract(Name = "set_FixedRailOrientation_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FixedRailOrientation_Int(int nOid, int nParentId, int nServerId, int value);
        #endregion // FixedRailOrientation

        #region LaneID
        
        /// <summary>
        /// Read-only here, because no set_LaneID is declared.
        /// </summary>
        [OperationContract(Name = "get_LaneID")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_LaneID(int nOid, int nParentId, int nServerId);
        #endregion // LaneID
    }

    #endregion // Create service contract
}

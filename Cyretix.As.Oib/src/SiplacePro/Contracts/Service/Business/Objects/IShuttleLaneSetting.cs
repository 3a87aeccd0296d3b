namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using Faults;
    using System;
    using System.ServiceModel;

    /// <summary>
    /// Exposes operations that can be executed to query and modify settings of a shuttle lane.
    /// </summary>
    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IShuttleLaneSetting", SessionMode = SessionMode.Required)]
    public interface IShuttleLaneSetting : IChannelPing
    {
        #region IShuttleLaneSetting Members

        /// <summary>
        /// Reload
        /// </summary>
        /// <param name="nOid">The OID of the instance that should be reloaded.</param>
        /// <param name="nParentId">The parent ID of the instance that should be reloaded.</param>
        /// <param name="nServerId">The server ID of the instance that should be reloaded.</param>
        [OperationContract(Name="Reload"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ShuttleLaneSetting Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Reload_Long
        /// </summary>
        /// <param name="nOid">The OID of the instance that should be reloaded.</param>
        /// <param name="nParentId">The parent ID of the instance that should be reloaded.</param>
        /// <param name="nServerId">The server ID of the instance that should be reloaded.</param>
        [OperationContract(Name="Reload_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        ShuttleLaneSetting Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Informs the proxy that an association of an instance has changed.
        /// </summary>
        /// <param name="nOid">The OID of the instance.</param>
        /// <param name="nParentId">The parent ID of the instance.</param>
        /// <param name="nServerId">The server ID of the instance.</param>
        /// <param name="aid">The ID of the association that changed.</param>
        [OperationContract(Name="AssociationChanged"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// <summary>
        /// AssociationChanged_Int
        /// </summary>
        /// <param name="nOid">The OID of the instance.</param>
        /// <param name="nParentId">The parent ID of the instance.</param>
        /// <param name="nServerId">The server ID of the instance.</param>
        /// <param name="aid">The ID of the association that changed.</param>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// AssociationChanged_Int_Long
        /// </summary>
        /// <param name="nOid">The OID of the instance.</param>
        /// <param name="nParentId">The parent ID of the instance.</param>
        /// <param name="nServerId">The server ID of the instance.</param>
        /// <param name="aid">The ID of the association that changed.</param>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <summary>
        /// Create
        /// </summary>
        [OperationContract(Name="Create"), FaultContract(typeof(SiplaceProInterfaceFault))]
        ShuttleLaneSetting Create();

        /// <summary>
        /// CreateWithInitialData
        /// </summary>
        [OperationContract(Name="CreateWithInitialData"), FaultContract(typeof(SiplaceProInterfaceFault))]
        ShuttleLaneSetting CreateWithInitialData(ShuttleLaneSetting dcInitializeData);

        /// <summary>
        /// set_FixedRailPosition
        /// </summary>
        /// <param name="nOid">The OID of the instance.</param>
        /// <param name="nParentId">The parent ID of the instance.</param>
        /// <param name="nServerId">The server ID of the instance.</param>
        [OperationContract(Name="set_FixedRailPosition"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_FixedRailPosition(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// set_FixedRailPosition_Long
        /// </summary>
        /// <param name="nOid">The OID of the instance.</param>
        /// <param name="nParentId">The parent ID of the instance.</param>
        /// <param name="nServerId">The server ID of the instance.</param>
        [OperationContract(Name="set_FixedRailPosition_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FixedRailPosition_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// set_FixedRailOrientation_Int
        /// </summary>
        /// <param name="nOid">The OID of the instance.</param>
        /// <param name="nParentId">The parent ID of the instance.</param>
        /// <param name="nServerId">The server ID of the instance.</param>
        [OperationContract(Name="set_FixedRailOrientation_Int"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_FixedRailOrientation_Int(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// set_FixedRailOrientation_Int_Long
        /// </summary>
        /// <param name="nOid">The OID of the instance.</param>
        /// <param name="nParentId">The parent ID of the instance.</param>
        /// <param name="nServerId">The server ID of the instance.</param>
        [OperationContract(Name="set_FixedRailOrientation_Int_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FixedRailOrientation_Int_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// get_LaneID
        /// </summary>
        /// <param name="nOid">The OID of the instance.</param>
        /// <param name="nParentId">The parent ID of the instance.</param>
        /// <param name="nServerId">The server ID of the instance.</param>
        [OperationContract(Name="get_LaneID"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_LaneID(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// get_LaneID_Long
        /// </summary>
        /// <param name="nOid">The OID of the instance.</param>
        /// <param name="nParentId">The parent ID of the instance.</param>
        /// <param name="nServerId">The server ID of the instance.</param>
        [OperationContract(Name="get_LaneID_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_LaneID_Long(long nOid, long nParentId, long nServerId);

        #endregion
    }
}

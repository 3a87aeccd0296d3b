namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using Faults;
    using System;
    using System.ServiceModel;

    /// <summary>
    /// SpecificSupportPinPositionConfig
    /// </summary>
    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ISpecificSupportPinPositionConfig", SessionMode = SessionMode.Required)]
    public interface ISpecificSupportPinPositionConfig : IChannelPing
    {
        #region ISpecificSupportPinPositionConfig Members

        /// <summary>
        /// Reload
        /// </summary>
        /// <param name="nOid">The OID of the instance that should be reloaded.</param>
        /// <param name="nParentId">The parent ID of the instance that should be reloaded.</param>
        /// <param name="nServerId">The server ID of the instance that should be reloaded.</param>
        [OperationContract(Name="Reload"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        SpecificSupportPinPositionConfig Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Reload_Long
        /// </summary>
        /// <param name="nOid">The OID of the instance that should be reloaded.</param>
        /// <param name="nParentId">The parent ID of the instance that should be reloaded.</param>
        /// <param name="nServerId">The server ID of the instance that should be reloaded.</param>
        [OperationContract(Name="Reload_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        SpecificSupportPinPositionConfig Reload_Long(long nOid, long nParentId, long nServerId);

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
        SpecificSupportPinPositionConfig Create();

        /// <summary>
        /// CreateWithInitialData
        /// </summary>
        [OperationContract(Name="CreateWithInitialData"), FaultContract(typeof(SiplaceProInterfaceFault))]
        SpecificSupportPinPositionConfig CreateWithInitialData(SpecificSupportPinPositionConfig dcInitializeData);

        /// <summary>
        /// set_Omit
        /// </summary>
        /// <param name="nOid">The OID of the instance.</param>
        /// <param name="nParentId">The parent ID of the instance.</param>
        /// <param name="nServerId">The server ID of the instance.</param>
        [OperationContract(Name="set_Omit"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Omit(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// set_Omit_Long
        /// </summary>
        /// <param name="nOid">The OID of the instance.</param>
        /// <param name="nParentId">The parent ID of the instance.</param>
        /// <param name="nServerId">The server ID of the instance.</param>
        [OperationContract(Name="set_Omit_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Omit_Long(long nOid, long nParentId, long nServerId, bool value);

        #endregion
    }
}

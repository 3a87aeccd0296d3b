using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// Methods of the object <see cref="SpecialBoardHandlingData"></see>
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.pnp-vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ISpecialBoardHandlingData")]
    public interface ISpecialBoardHandlingData : IChannelPing
    {
    
        #region Method Declarations
        /// <summary>
        /// This method resets all data of the object and refills all with new data independent if the serverId is the used one or another one.
        /// If <paramref name="nParentId"/> is 0 then the object itself is an aggregation and not a list member.
        /// </summary>
        /// <parameter name="nOid">Object id/index, maybe the index in a list.</parameter>
        /// <parameter name="nParentId">Identifies the object aggregation, here it is the parent object id.</parameter>
        /// <parameter name="nServerId">All communication objects that are on this server have an unique server id, > 0. 0 everything on the local communication manager / server.</parameter>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        SpecialBoardHandlingData Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This method resets all data of the object and refills all with new data independent if the serverId is the used one or another one.
        /// If <paramref name="nParentId"/> is 0 then the object itself is an aggregation and not a list member.
        /// </summary>
        /// <parameter name="nOid">Object id/index, maybe the index in a list.</parameter>
        /// <parameter name="nParentId">Identifies the object aggregation, here it is the parent object id.</parameter>
        /// <parameter name="nServerId">All communication objects that are on this server have an unique server id, > 0. 0 everything on the local communication manager / server.</parameter>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        SpecialBoardHandlingData Reload_Long(long nOid, long nParentId, long nServerId);
        

        /// <summary>
        /// The wire name is pinned to "AssociationChanged" with the typed AssociationId parameter,
        /// beside the int-based AssociationChanged_Int and AssociationChanged_Int_Long. All three
        /// are separate operations and must stay in place for as long as any client may still call
        /// them. This contract declares no setters, so board handling data can only be reloaded,
        /// created, or have its association updated through this service. Creating with initial
        /// data is the only way the contract itself allows field values to be supplied. The
        /// contract requires a session, so the binding must support sessions. Every member may
        /// return SiplaceProInterfaceFault.
        /// </summary>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, 
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// <summary>
        /// Changed method - updates an association-member-reference. The AssociationChanged
        /// method has to be called on the object that made the call in the server to
        /// sync the clients with the new server state after calling of the
        /// AssociationChanged on the server.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Changed method - updates an association-member-reference. The AssociationChanged
        /// method has to be called on the object that made the call in the server to
        /// sync the clients with the new server state after calling of the
        /// AssociationChanged on the server.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <summary>
        /// Create a new object.
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        SpecialBoardHandlingData Create();

        /// <summary>
        /// Create a new object with initial data.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        SpecialBoardHandlingData CreateWithInitialData(SpecialBoardHandlingData dcInitializeData);
        #endregion
        
    }
}

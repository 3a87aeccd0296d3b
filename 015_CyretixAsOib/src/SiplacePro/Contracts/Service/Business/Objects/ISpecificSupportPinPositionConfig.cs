using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// Methods of the object <see cref="SpecificSupportPinPositionConfig"></see>
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.pnp-vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ISpecificSupportPinPositionConfig")]
    public interface ISpecificSupportPinPositionConfig : IChannelPing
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
        SpecificSupportPinPositionConfig Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This method resets all data of the object and refills all with new data independent if the serverId is the used one or another one.
        /// If <paramref name="nParentId"/> is 0 then the object itself is an aggregation and not a list member.
        /// </summary>
        /// <parameter name="nOid">Object id/index, maybe the index in a list.</parameter>
        /// <parameter name="nParentId">Identifies the object aggregation, here it is the parent object id.</parameter>
        /// <parameter name="nServerId">All communication objects that are on this server have an unique server id, > 0. 0 everything on the local communication manager / server.</parameter>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        SpecificSupportPinPositionConfig Reload_Long(long nOid, long nParentId, long nServerId);
        

        /// <summary>
        /// The wire name "AssociationChanged" takes the typed AssociationId, while
        /// AssociationChanged_Int and AssociationChanged_Int_Long take an int. Each is its own
        /// operation on the wire, and removing any one of them breaks the clients still bound to
        /// it. Only the long form of the int variant is left unmarked, so new callers should use
        /// that one. Omit is the only field this contract can write, and it is offered in both int
        /// and long forms as set_Omit and set_Omit_Long, under names fixed by the Name property.
        /// The Create methods here are documented as "Creates" rather than "Create", but their wire
        /// names are the same as in the sibling contracts. Sessions are required, so the binding
        /// must support them. Any member may fault with SiplaceProInterfaceFault.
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
        /// Creates a new object.
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        SpecificSupportPinPositionConfig Create();

        /// <summary>
        /// Creates a new object with initial data.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        SpecificSupportPinPositionConfig CreateWithInitialData(SpecificSupportPinPositionConfig dcInitializeData);

        /// <summary>
        /// Write method.
        /// This method sets the value of a method.
        /// </summary>
        /// <parameter name="nOid">Object id/index, maybe the index in a list.</parameter>
        /// <parameter name="nParentId">Identifies the object aggregation, here it is the parent object id.</parameter>
        /// <parameter name="nServerId">All communication objects that are on this server have an unique server id, > 0. 0 everything on the local communication manager / server.</parameter>
        /// <parameter name="value">The value itself.</parameter>
        [OperationContract(Name = "set_Omit")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Omit(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// Write method.
        /// This method sets the value of a method.
        /// </summary>
        /// <parameter name="nOid">Object id/index, maybe the index in a list.</parameter>
        /// <parameter name="nParentId">Identifies the object aggregation, here it is the parent object id.</parameter>
        /// <parameter name="nServerId">All communication objects that are on this server have an unique server id, > 0. 0 everything on the local communication manager / server.</parameter>
        /// <parameter name="value">The value itself.</parameter>
        [OperationContract(Name = "set_Omit_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Omit_Long(long nOid, long nParentId, long nServerId, bool value);
        #endregion
        
    }
}

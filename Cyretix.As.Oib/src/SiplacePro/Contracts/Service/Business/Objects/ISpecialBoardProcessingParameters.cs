using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// Methods of the object <see cref="SpecialBoardProcessingParameters"></see>
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.pnp-vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ISpecialBoardProcessingParameters")]
    public interface ISpecialBoardProcessingParameters : IChannelPing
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
        SpecialBoardProcessingParameters Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This method resets all data of the object and refills all with new data independent if the serverId is the used one or another one.
        /// If <paramref name="nParentId"/> is 0 then the object itself is an aggregation and not a list member.
        /// </summary>
        /// <parameter name="nOid">Object id/index, maybe the index in a list.</parameter>
        /// <parameter name="nParentId">Identifies the object aggregation, here it is the parent object id.</parameter>
        /// <parameter name="nServerId">All communication objects that are on this server have an unique server id, > 0. 0 everything on the local communication manager / server.</parameter>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        SpecialBoardProcessingParameters Reload_Long(long nOid, long nParentId, long nServerId);
        

        /// <summary>
        /// The wire name "AssociationChanged" takes the typed AssociationId, while the _Int
        /// variants take an int. The Obsolete attribute here has no message and no long-id twin
        /// with a typed id exists, so callers moving to long ids must switch to
        /// AssociationChanged_Int_Long. The two setters in this contract exist only in _Long form,
        /// so int-id clients cannot write ActivateZAxisExclusiveHeight or
        /// ExclusiveZAxisMovementHeight. The flag is a bool and the height a double, each sent by
        /// its own call. Because each setter is a separate round trip, another session can observe
        /// one field changed before the other. Creating with initial data supplies both fields in a
        /// single call instead.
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
        SpecialBoardProcessingParameters Create();

        /// <summary>
        /// Create a new object with initial data.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        SpecialBoardProcessingParameters CreateWithInitialData(SpecialBoardProcessingParameters dcInitializeData);

        /// <summary>
        /// Write method.
        /// This method sets the value of a method.
        /// </summary>
        /// <parameter name="nOid">Object id/index, maybe the index in a list.</parameter>
        /// <parameter name="nParentId">Identifies the object aggregation, here it is the parent object id.</parameter>
        /// <parameter name="nServerId">All communication objects that are on this server have an unique server id, > 0. 0 everything on the local communication manager / server.</parameter>
        /// <parameter name="value">The value itself.</parameter>
        [OperationContract(Name = "set_ActivateZAxisExclusiveHeight_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ActivateZAxisExclusiveHeight_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// Write method.
        /// This method sets the value of a method.
        /// </summary>
        /// <parameter name="nOid">Object id/index, maybe the index in a list.</parameter>
        /// <parameter name="nParentId">Identifies the object aggregation, here it is the parent object id.</parameter>
        /// <parameter name="nServerId">All communication objects that are on this server have an unique server id, > 0. 0 everything on the local communication manager / server.</parameter>
        /// <parameter name="value">The value itself.</parameter>
        [OperationContract(Name = "set_ExclusiveZAxisMovementHeight_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ExclusiveZAxisMovementHeight_Long(long nOid, long nParentId, long nServerId, double value);
        #endregion
        
    }
}

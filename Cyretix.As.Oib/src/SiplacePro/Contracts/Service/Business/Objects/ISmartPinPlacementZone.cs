using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// Methods of the object <see cref="SmartPinPlacementZone"></see>
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.pnp-vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ISmartPinPlacementZone")]
    public interface ISmartPinPlacementZone : IChannelPing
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
        SmartPinPlacementZone Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This method resets all data of the object and refills all with new data independent if the serverId is the used one or another one.
        /// If <paramref name="nParentId"/> is 0 then the object itself is an aggregation and not a list member.
        /// </summary>
        /// <parameter name="nOid">Object id/index, maybe the index in a list.</parameter>
        /// <parameter name="nParentId">Identifies the object aggregation, here it is the parent object id.</parameter>
        /// <parameter name="nServerId">All communication objects that are on this server have an unique server id, > 0. 0 everything on the local communication manager / server.</parameter>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        SmartPinPlacementZone Reload_Long(long nOid, long nParentId, long nServerId);
        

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
        SmartPinPlacementZone Create();

        /// <summary>
        /// Create a new object with initial data.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        SmartPinPlacementZone CreateWithInitialData(SmartPinPlacementZone dcInitializeData);

        /// <summary>
        /// Write method.
        /// This method sets the value of a method.
        /// </summary>
        /// <parameter name="nOid">Object id/index, maybe the index in a list.</parameter>
        /// <parameter name="nParentId">Identifies the object aggregation, here it is the parent object id.</parameter>
        /// <parameter name="nServerId">All communication objects that are on this server have an unique server id, > 0. 0 everything on the local communication manager / server.</parameter>
        /// <parameter name="value">The value itself.</parameter>
        [OperationContract(Name = "set_Shape_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Shape_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Write method.
        /// This method sets the value of a method.
        /// </summary>
        /// <parameter name="nOid">Object id/index, maybe the index in a list.</parameter>
        /// <parameter name="nParentId">Identifies the object aggregation, here it is the parent object id.</parameter>
        /// <parameter name="nServerId">All communication objects that are on this server have an unique server id, > 0. 0 everything on the local communication manager / server.</parameter>
        /// <parameter name="value">The value itself.</parameter>
        [OperationContract(Name = "set_X_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_X_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Write method.
        /// This method sets the value of a method.
        /// </summary>
        /// <parameter name="nOid">Object id/index, maybe the index in a list.</parameter>
        /// <parameter name="nParentId">Identifies the object aggregation, here it is the parent object id.</parameter>
        /// <parameter name="nServerId">All communication objects that are on this server have an unique server id, > 0. 0 everything on the local communication manager / server.</parameter>
        /// <parameter name="value">The value itself.</parameter>
        [OperationContract(Name = "set_Y_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Y_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Write method.
        /// This method sets the value of a method.
        /// </summary>
        /// <parameter name="nOid">Object id/index, maybe the index in a list.</parameter>
        /// <parameter name="nParentId">Identifies the object aggregation, here it is the parent object id.</parameter>
        /// <parameter name="nServerId">All communication objects that are on this server have an unique server id, > 0. 0 everything on the local communication manager / server.</parameter>
        /// <parameter name="value">The value itself.</parameter>
        [OperationContract(Name = "set_SizeX_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SizeX_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Write method.
        /// This method sets the value of a method.
        /// </summary>
        /// <parameter name="nOid">Object id/index, maybe the index in a list.</parameter>
        /// <parameter name="nParentId">Identifies the object aggregation, here it is the parent object id.</parameter>
        /// <parameter name="nServerId">All communication objects that are on this server have an unique server id, > 0. 0 everything on the local communication manager / server.</parameter>
        /// <parameter name="value">The value itself.</parameter>
        [OperationContract(Name = "set_SizeY_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SizeY_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Write method.
        /// This method sets the value of a method.
        /// </summary>
        /// <parameter name="nOid">Object id/index, maybe the index in a list.</parameter>
        /// <parameter name="nParentId">Identifies the object aggregation, here it is the parent object id.</parameter>
        /// <parameter name="nServerId">All communication objects that are on this server have an unique server id, > 0. 0 everything on the local communication manager / server.</parameter>
        /// <parameter name="value">The value itself.</parameter>
        [OperationContract(Name = "set_Radius_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Radius_Long(long nOid, long nParentId, long nServerId, double value);
        #endregion
        
    }
}

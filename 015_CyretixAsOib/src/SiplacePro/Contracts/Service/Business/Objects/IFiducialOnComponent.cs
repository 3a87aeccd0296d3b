/*
 * Defines the WCF service contract through which a client creates, reloads and edits one
 * fiducial-on-component object held by the service, including reporting association changes and
 * reading or writing its fiducial type. Every call except the two create operations names the
 * object by a triple of object id, parent id and server id. The contract requires a session, so it
 * must be used over a sessionful channel, and it inherits the ping operation of IChannelPing. Most
 * operations exist as an obsolete 32-bit id form and a 64-bit id form, and each operation declares
 * SiplaceProInterfaceFault as its fault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using System;
    using System.ServiceModel;

    /// <summary>
    /// Interface of the FiducialOnComponent business object
    /// </summary>
    /// <using>None</using>
    [System.ServiceModel.ServiceContract(SessionMode = System.ServiceModel.SessionMode.Required,  Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IFiducialOnComponent")]
    public interface IFiducialOnComponent: 
        Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        /// <summary>
        /// Returns the object's data for a 32-bit id triple; the Obsolete attribute points callers
        /// to Reload_Long.
        /// </summary>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        FiducialOnComponent Reload(
            Int32 nOid,
            Int32 nParentId,
            Int32 nServerId
        );
        
        /// <summary>
        /// Needs its own wire name because WCF requires every operation name in one contract to be
        /// unique, so overloaded methods cannot share a name.
        /// </summary>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialOnComponent Reload_Long(
            Int64 nOid,
            Int64 nParentId,
            Int64 nServerId
        );
        
        /// <summary>
        /// Takes the association as an AssociationId; its Obsolete attribute carries no message,
        /// and AssociationChanged_Int_Long is the non-obsolete variant.
        /// </summary>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(
            Int32 nOid,
            Int32 nParentId,
            Int32 nServerId,
            AssociationId aid
        );

        /// <summary>
        /// Sets no Name, so the method name itself becomes the wire name; the association is passed
        /// as a plain Int32 rather than as an AssociationId.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(
            Int32 nOid,
            Int32 nParentId,
            Int32 nServerId,
            Int32 aid
        );

        /// <summary>
        /// Only the three object ids widen to Int64; the association id stays an Int32.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(
            Int64 nOid,
            Int64 nParentId,
            Int64 nServerId,
            Int32 aid
        );
        
        /// <summary>
        /// Returns the data of a new object and, unlike the other operations, takes no id triple.
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialOnComponent Create();
        
        /// <summary>
        /// Differs from Create only by sending a FiducialOnComponent along as the initial data.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialOnComponent CreateWithInitialData(
            FiducialOnComponent dcInitializeData);
        
        /// <summary>
        /// Has the same signature as get_FiducialType, and the two differ only in wire name.
        /// </summary>
        [OperationContract(Name = "get_FiducialTypeNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        FiducialType get_FiducialTypeNi(
            Int32 nOid,
            Int32 nParentId,
            Int32 nServerId);

        [OperationContract(Name = "get_FiducialType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        FiducialType get_FiducialType(
            Int32 nOid,
            Int32 nParentId,
            Int32 nServerId);
        
        /// <summary>
        /// The value is a nullable Int32, so a caller can send null; the service decides what null
        /// means.
        /// </summary>
        [OperationContract(Name = "set_FiducialType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_FiducialType(
            Int32 nOid, 
            Int32 nParentId, 
            Int32 nServerId, 
            Int32? value);
        
        /// <summary>
        /// Takes a nullable id, while the matching getter get_FiducialTypeRef returns a
        /// non-nullable Int32.
        /// </summary>
        [OperationContract(Name = "set_FiducialTypeRef")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_FiducialTypeRef(
            Int32 nOid, 
            Int32 nParentId, 
            Int32 nServerId, 
            Int32? nCouplerOid
        );
        
        [OperationContract(Name = "get_FiducialTypeRef")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Int32 get_FiducialTypeRef(
            Int32 nOid, 
            Int32 nParentId, 
            Int32 nServerId
        );
        
        /// <summary>
        /// The 64-bit forms of the fiducial type accessors mirror the 32-bit ones, with the suffix
        /// _Long added to each wire name.
        /// </summary>
        [OperationContract(Name = "get_FiducialTypeNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialType get_FiducialTypeNi_Long(
            Int64 nOid,
            Int64 nParentId,
            Int64 nServerId);

        [OperationContract(Name = "get_FiducialType_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialType get_FiducialType_Long(
            Int64 nOid,
            Int64 nParentId,
            Int64 nServerId);
        
        /// <summary>
        /// Widens the value to a nullable Int64, in line with the ids.
        /// </summary>
        [OperationContract(Name = "set_FiducialType_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FiducialType_Long(
            Int64 nOid, 
            Int64 nParentId, 
            Int64 nServerId, 
            Int64? value);
        
        /// <summary>
        /// Like set_FiducialTypeRef, it accepts null while its getter returns a plain number.
        /// </summary>
        [OperationContract(Name = "set_FiducialTypeRef_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_FiducialTypeRef_Long(
            Int64 nOid, 
            Int64 nParentId, 
            Int64 nServerId, 
            Int64? nCouplerOid
        );
        
        /// <summary>
        /// Returns an Int64, so ids above the Int32 range stay usable here.
        /// </summary>
        [OperationContract(Name = "get_FiducialTypeRef_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Int64 get_FiducialTypeRef_Long(
            Int64 nOid, 
            Int64 nParentId, 
            Int64 nServerId
        );
    }
}

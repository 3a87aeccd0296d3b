/*
 * Declares a session-bound WCF service contract for GlueDivision objects. Like the visibility
 * setting, each one is addressed by an object id, a parent id and a server id. Besides Reload,
 * Create and AssociationChanged, the contract exposes the glue material in two shapes. It is
 * available as a full ProcessMaterial through get_GlueMaterial and get_GlueMaterialNi, or as a
 * bare id through get_GlueMaterialRef, each with a matching setter. Every int-id operation except
 * the AssociationId-typed AssociationChanged has a long-id twin.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.ServiceModel;

    /// <summary>
    /// Service contract to support the DataContract <see cref="GlueDivision"/>
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IGlueDivision")]
    public interface IGlueDivision : IChannelPing
    {
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        GlueDivision Reload(
            
            int nOid, 
            int nParentId, 
            int nServerId);
        
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        GlueDivision Reload_Long(
            
            long nOid, 
            long nParentId, 
            long nServerId);

        /// <summary>
        /// Marked obsolete without a message and typed on AssociationId. AssociationChanged_Int
        /// below passes the association as an int instead and is the form that has a long-id twin.
        /// </summary>
        [Obsolete]
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged(
            
            int nOid, 
            int nParentId, 
            int nServerId, 
            AssociationId aid);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(
            
            int nOid, 
            int nParentId, 
            int nServerId, 
            int aid);
        
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(
            
            long nOid, 
            long nParentId, 
            long nServerId, 
            int aid);

        /// <summary>
        /// Returns a GlueDivision built with no ids or initial data. CreateWithInitialData accepts
        /// a filled GlueDivision instead.
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        GlueDivision Create();

        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        GlueDivision CreateWithInitialData(
            GlueDivision dcInitializeData);

        /// <summary>
        /// Returns the material as a ProcessMaterial data contract under the wire name
        /// get_GlueMaterialNi. get_GlueMaterial below has the same signature but is a separate
        /// operation.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_GlueMaterialNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ProcessMaterial get_GlueMaterialNi(
            
            int nOid, 
            int nParentId, 
            int nServerId);
        
        [OperationContract(Name = "get_GlueMaterialNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ProcessMaterial get_GlueMaterialNi_Long(
            
            long nOid, 
            long nParentId, 
            long nServerId);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_GlueMaterial")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ProcessMaterial get_GlueMaterial(
            
            int nOid, 
            int nParentId, 
            int nServerId);
        
        [OperationContract(Name = "get_GlueMaterial_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ProcessMaterial get_GlueMaterial_Long(
            
            long nOid, 
            long nParentId, 
            long nServerId);

        /// <summary>
        /// Both this setter and set_GlueMaterialRef take a nullable id, so the signature lets a
        /// caller send null. Here the argument is named value and in set_GlueMaterialRef it is
        /// nCouplerOid. Both widen to long? in their _Long forms.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "set_GlueMaterial")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_GlueMaterial(
            
            int nOid, 
            int nParentId, 
            int nServerId, 
            int? value);
        
        [OperationContract(Name = "set_GlueMaterial_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_GlueMaterial_Long(
            
            long nOid, 
            long nParentId, 
            long nServerId, 
            long? value);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "set_GlueMaterialRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_GlueMaterialRef(
            
            int nOid, 
            int nParentId, 
            int nServerId, 
            int? nCouplerOid);
        
        [OperationContract(Name = "set_GlueMaterialRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_GlueMaterialRef_Long(
            
            long nOid, 
            long nParentId, 
            long nServerId, 
            long? nCouplerOid);

        /// <summary>
        /// Returns the referenced id as a non-nullable int, even though the matching setter accepts
        /// a nullable value.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_GlueMaterialRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_GlueMaterialRef(
            
            int nOid, 
            int nParentId, 
            int nServerId);
        
        /// <summary>
        /// Returns long, so a reference id such as 3000000000, which is beyond int.MaxValue, fits
        /// only in this form's return type.
        /// </summary>
        [OperationContract(Name = "get_GlueMaterialRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_GlueMaterialRef_Long(
            
            long nOid, 
            long nParentId, 
            long nServerId);
    }
}

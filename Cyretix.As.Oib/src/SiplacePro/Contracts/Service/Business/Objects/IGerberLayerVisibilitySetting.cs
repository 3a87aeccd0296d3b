/*
 * Declares a session-bound WCF service contract for GerberLayerVisibilitySetting objects. Unlike
 * the single-id contract, each call names an object id, a parent id and a server id. Create and
 * CreateWithInitialData build new instances without any ids, while Reload, the AssociationChanged
 * calls and set_Visibility act on an existing triple. Each int-id operation except the
 * AssociationId-typed AssociationChanged has a _Long twin.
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
    /// Service contract to support the DataContract <see cref="GerberLayerVisibilitySetting"/>
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IGerberLayerVisibilitySetting")]
    public interface IGerberLayerVisibilitySetting : IChannelPing
    {
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        GerberLayerVisibilitySetting Reload(
            
            int nOid, 
            int nParentId, 
            int nServerId);
        
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        GerberLayerVisibilitySetting Reload_Long(
            
            long nOid, 
            long nParentId, 
            long nServerId);

        [Obsolete]
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged(
            
            int nOid, 
            int nParentId, 
            int nServerId, 
            AssociationId aid);

        /// <summary>
        /// No Name is set, so the wire name is the method name AssociationChanged_Int. The
        /// association is passed as a plain int instead of an AssociationId, and it stays int in
        /// the _Long form.
        /// </summary>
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

        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        GerberLayerVisibilitySetting Create();

        /// <summary>
        /// Takes a caller-filled GerberLayerVisibilitySetting as initial data, in contrast to the
        /// argument-less Create above.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        GerberLayerVisibilitySetting CreateWithInitialData(
            GerberLayerVisibilitySetting dcInitializeData);

        /// <summary>
        /// Visibility is sent as an int in both forms. Only the three ids are widened to long in
        /// set_Visibility_Int_Long.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "set_Visibility_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Visibility_Int(
            
            int nOid, 
            int nParentId, 
            int nServerId, 
            int value);
        
        [OperationContract(Name = "set_Visibility_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Visibility_Int_Long(
            
            long nOid, 
            long nParentId, 
            long nServerId, 
            int value);
    }
}

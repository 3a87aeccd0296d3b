/*
 * Declares the WCF service contract for StencilImageDefinition objects. A client can create and
 * reload them, report association changes, and read or set the stencil image they point to along
 * with several numeric and flag properties. Calls on an existing object address it by nOid,
 * nParentId and nServerId. Reload and AssociationChanged keep obsolete int forms beside long ones,
 * while the property operations exist only as _Long forms. Every operation declares
 * SiplaceProInterfaceFault as its typed fault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// The two joined literals form one compile-time constant, so the wire namespace is a single
    /// URI that must stay unchanged for clients to match. SessionMode.Required means WCF will only
    /// host or call this contract over a binding that supports sessions.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IStenci" +
        "lImageDefinition", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IStencilImageDefinition : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {

        /// <summary>
        /// The obsolete int form keeps the wire name Reload, while Reload_Long below has its own
        /// name, so both can coexist on the contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StencilImageDefinition Reload(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StencilImageDefinition Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The same three forms as on IStopEdge: a typed AssociationId marked Obsolete without a
        /// message, an int association with int identifiers, and an int association with long
        /// identifiers. The two _Int forms have no Name, so their wire names are their method
        /// names.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Create takes nothing, while CreateWithInitialData seeds the new object from a
        /// StencilImageDefinition data contract. Both return the resulting StencilImageDefinition.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StencilImageDefinition Create();
        
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StencilImageDefinition CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StencilImageDefinition dcInitializeData);
        
        /// <summary>
        /// get_StencilImageNi_Long and get_StencilImage_Long take the same identifier triple and
        /// both return a full StencilImage data contract. They are separate operations with
        /// separate wire names.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StencilImageNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StencilImage get_StencilImageNi_Long(long nOid, long nParentId, long nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_StencilImage_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StencilImage get_StencilImage_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// set_StencilImage_Long and set_StencilImageRef_Long both take a Nullable&lt;long&gt;, so
        /// a caller can send null. get_StencilImageRef_Long returns a plain long, however, so
        /// reading the reference back has no null form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_StencilImage_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_StencilImage_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_StencilImageRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_StencilImageRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_StencilImageRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_StencilImageRef_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Sets ProFlowCapable from a bool; as with the other setters here, only a _Long form
        /// exists.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ProFlowCapable_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ProFlowCapable_Long(long nOid, long nParentId, long nServerId, bool value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_DistanceToImage_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DistanceToImage_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// The _Int in the name marks that the value travels as a plain int rather than a typed
        /// value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Justification_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Justification_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// This and the next two setters take a double each and share the identifier triple. They
        /// differ only in which property they change: RoughAlignV9XFront, RoughAlignV9XRear or
        /// RoughAlignV9Y.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_RoughAlignV9XFront_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_RoughAlignV9XFront_Long(long nOid, long nParentId, long nServerId, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_RoughAlignV9XRear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_RoughAlignV9XRear_Long(long nOid, long nParentId, long nServerId, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_RoughAlignV9Y_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_RoughAlignV9Y_Long(long nOid, long nParentId, long nServerId, double value);
    }
}

/*
 * Declares the sessionful WCF contract for one automatically adjustable dip depth plate object.
 * Through it a client can reload the object, report an association change, or create the object
 * empty or from initial data. The operations match the reload, association-changed and create
 * operations of the attachable head contract, with the same wire names and the same int-to-long
 * pairing, but they use this object's own data contract. Existing objects are addressed by nOid,
 * nParentId and nServerId.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using System.ServiceModel;
    
    
    /// <summary>
    /// Its namespace differs from the attachable head contract, so the repeated operation names
    /// such as Reload and Create do not collide on the wire.
    /// </summary>
    [ServiceContractAttribute(Namespace="http://www.placement-line.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IAutoma" +
        "ticallyAdjustableDipDepthPlate", SessionMode=SessionMode.Required)]
    public interface IAutomaticallyAdjustableDipDepthPlate : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// <summary>
        /// Returns the AutomaticallyAdjustableDipDepthPlate data contract; int-addressed form of
        /// Reload_Long.
        /// </summary>
        [OperationContractAttribute(Name="Reload")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AutomaticallyAdjustableDipDepthPlate Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long form; needed for any nOid above Int32.MaxValue.
        /// </summary>
        [OperationContractAttribute(Name="Reload_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AutomaticallyAdjustableDipDepthPlate Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Obsolete without a message; aid is passed as AssociationId rather than int.
        /// </summary>
        [OperationContractAttribute(Name="AssociationChanged")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// Wire name is the method name because no Name is set; aid is a plain int.
        /// </summary>
        [OperationContractAttribute]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Widens only the object triple to long; aid remains an int.
        /// </summary>
        [OperationContractAttribute]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Takes no arguments and returns the new object's data contract.
        /// </summary>
        [OperationContractAttribute(Name="Create")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AutomaticallyAdjustableDipDepthPlate Create();
        
        /// <summary>
        /// dcInitializeData has the same type as the return value, so previously read data fits
        /// this parameter.
        /// </summary>
        [OperationContractAttribute(Name="CreateWithInitialData")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AutomaticallyAdjustableDipDepthPlate CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AutomaticallyAdjustableDipDepthPlate dcInitializeData);
    }
}

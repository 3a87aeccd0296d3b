/*
 * Declares the session-bound WCF contract for a tolerance-limit object. It provides Reload, two
 * creation operations and four write-only setters for a symmetry flag plus symmetric, upper and
 * lower tolerance values. Every operation except Create and CreateWithInitialData takes the nOid,
 * nParentId and nServerId triple, and each can fail with SiplaceProInterfaceFault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    using System;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.ServiceModel.Attributes;
    
    
    /// <summary>
    /// Requiring a session rules out sessionless bindings. The Namespace must stay identical on
    /// both ends.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.placement-line.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IT" +
        "oleranceLimit")]
    public interface IToleranceLimit {
        
        /// <summary>
        /// Returns a deserialized copy of the tolerance limit, which does not update when the
        /// setters below are called later.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ToleranceLimit Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Obsolete; AssociationChanged_Int carries the association id as a plain int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ToleranceLimit Create();
        
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ToleranceLimit CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ToleranceLimit dcInitializeData);
        
        /// <summary>
        /// The method and its wire Name spell IsSymetrical, while the next operation spells
        /// SymmetricalTolerance, so a client must use each spelling exactly as written.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_IsSymetrical")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_IsSymetrical(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// Values are sent as doubles. The contract states no range and no ordering between upper
        /// and lower tolerance, so nothing at this level stops a caller from sending a lower value
        /// above the upper one.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SymmetricalTolerance")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SymmetricalTolerance(int nOid, int nParentId, int nServerId, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_UpperTolerance")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_UpperTolerance(int nOid, int nParentId, int nServerId, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_LowerTolerance")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LowerTolerance(int nOid, int nParentId, int nServerId, double value);
    }
}

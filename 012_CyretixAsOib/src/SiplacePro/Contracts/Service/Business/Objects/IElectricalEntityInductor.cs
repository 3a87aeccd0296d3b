/*
 * Declares the WCF contract for ElectricalEntityInductor data objects and requires a sessionful
 * binding, so successive calls on one channel run in one session. Its operations return or accept
 * ElectricalEntityInductor instances, or report an association change by ids. Each operation
 * declares SiplaceProInterfaceFault for errors sent to the client. The int-id variants are
 * Obsolete, and a long-id variant sits beside each of them.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    
    /// <summary>
    /// Service Contract for Business Object Inductor
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IEle" +
        "ctricalEntityInductor")]
    public interface IElectricalEntityInductor {
        
        /// <summary>
        /// The fixed Name keeps the wire operation "Reload" stable across code renames. The int
        /// parameters limit each id to 2,147,483,647.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityInductor Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Same ids as Reload widened to long; for example, an nServerId of 2,147,483,648 fits only
        /// here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityInductor Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Obsolete without a message warns callers but points them nowhere. This overload passes
        /// aid as an AssociationId.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// No Name is set, so the method name doubles as the wire name; changing it alters the
        /// contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// Long ids with an int aid; unlike the two overloads above, it is not marked Obsolete.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityInductor Create();

        /// <summary>
        /// Returns an ElectricalEntityInductor built from the dcInitializeData passed in, while
        /// Create takes nothing.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityInductor CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityInductor dcInitializeData);
    }
}

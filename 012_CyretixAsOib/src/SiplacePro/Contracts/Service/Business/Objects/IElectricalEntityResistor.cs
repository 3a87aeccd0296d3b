/*
 * Declares the session-requiring WCF contract for ElectricalEntityResistor data objects. Clients
 * use it to obtain an object by nOid, nParentId and nServerId, to create one with or without
 * initial data, and to send an association change. Every operation declares
 * SiplaceProInterfaceFault as its typed fault. The int-id overloads are marked Obsolete and have
 * long-id counterparts on the same contract.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    
    /// <summary>
    /// Service Contract for Business Object Resistor
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IEle" +
        "ctricalEntityResistor")]
    public interface IElectricalEntityResistor {
        
        /// <summary>
        /// Name "Reload" is what clients see on the wire, whatever the method is called in code.
        /// Each int id tops out at 2,147,483,647, so larger ids must use Reload_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityResistor Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Takes long ids, so an nParentId such as 10,000,000,000 can be passed; the return type is
        /// unchanged.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityResistor Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Obsolete() gives no message, so the warning names no replacement. The aid parameter is
        /// typed as AssociationId here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// Without a Name, the wire name is taken from the method name, so renaming it changes the
        /// published contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// Takes long ids and an int aid, and carries no Obsolete attribute.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityResistor Create();

        /// <summary>
        /// Accepts an ElectricalEntityResistor as dcInitializeData and returns an
        /// ElectricalEntityResistor, whereas Create has no parameters.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityResistor CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityResistor dcInitializeData);
    }
}

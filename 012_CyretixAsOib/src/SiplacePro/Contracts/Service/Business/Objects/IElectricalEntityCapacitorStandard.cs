/*
 * Declares the WCF service contract for ElectricalEntityCapacitorStandard data objects: clients
 * can fetch one by three ids, create one empty or from initial data, and send an association
 * change. Because SessionMode.Required is set, WCF rejects any binding that cannot carry a
 * session, so calls on one channel share one session. Every operation declares
 * SiplaceProInterfaceFault, which a client can catch as FaultException<SiplaceProInterfaceFault>.
 * Ids come in int and long forms, and the int forms are marked Obsolete.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    
    /// <summary>
    /// Service Contract for Business Object CapacitorStandard
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IEle" +
        "ctricalEntityCapacitorStandard")]
    public interface IElectricalEntityCapacitorStandard {
        
        /// <summary>
        /// The explicit Name "Reload" fixes the operation's wire name, so renaming the C# method
        /// does not change what clients call. The int ids stop at int.MaxValue, 2,147,483,647, so
        /// an nOid of 3,000,000,000 can only go through Reload_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityCapacitorStandard Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Takes the same nOid, nParentId and nServerId as Reload, but as long, and returns the
        /// same data contract type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityCapacitorStandard Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Obsolete() carries no message, so callers get a warning that names no replacement. This
        /// form passes aid as an AssociationId, while the _Int forms pass aid as an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// No Name is set here, so the wire name is the method name itself. Renaming
        /// AssociationChanged_Int would change the contract that existing clients bind to.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// This is the only association overload without Obsolete; it widens the three ids to long
        /// and keeps aid as an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityCapacitorStandard Create();

        /// <summary>
        /// Takes a filled ElectricalEntityCapacitorStandard as dcInitializeData and returns an
        /// object of the same type, whereas Create takes no input.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityCapacitorStandard CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityCapacitorStandard dcInitializeData);
    }
}

/*
 * Declares the session-bound WCF contract for ElectricalEntityDiode data objects, with the same
 * operation set as the other electrical entity contracts: fetch by ids, create, create from data,
 * and association change. Every operation lists SiplaceProInterfaceFault as its fault type. The
 * int-id forms carry Obsolete, which only produces compile-time warnings; they stay callable over
 * the wire under their own names.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    
    /// <summary>
    /// Service Contract for Business Object Diode
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IEle" +
        "ctricalEntityDiode")]
    public interface IElectricalEntityDiode {
        
        /// <summary>
        /// Name "Reload" pins the operation name in the service description, so it is independent
        /// of the C# method name. Each int id cannot exceed 2,147,483,647, and larger ids need
        /// Reload_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityDiode Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Long ids let an nOid above int.MaxValue, for example 4,000,000,000, reach the service.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityDiode Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The parameterless Obsolete attribute gives no hint of which method replaces this one.
        /// Here aid is an AssociationId rather than an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// With no Name given, WCF uses the method name AssociationChanged_Int on the wire, so a
        /// rename breaks clients.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// This overload has no Obsolete attribute; it takes long ids and an int aid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityDiode Create();

        /// <summary>
        /// dcInitializeData is an ElectricalEntityDiode, and the operation returns an
        /// ElectricalEntityDiode; Create needs no argument.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityDiode CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityDiode dcInitializeData);
    }
}

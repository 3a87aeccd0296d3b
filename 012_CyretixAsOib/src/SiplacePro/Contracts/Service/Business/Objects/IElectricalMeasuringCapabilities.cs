/*
 * Declares the WCF contract for ElectricalMeasuringCapabilities data objects. Beside the same
 * fetch, create and association operations as the electrical entity contracts, it offers a keyed
 * add, remove and clear group named Capabilities_Int. Each of those targets one object through
 * nOid, nParentId and nServerId, plus key1 for add and remove. SessionMode.Required means a
 * sessionless binding fails when the service starts, so calls on one channel share one session.
 * Every operation declares SiplaceProInterfaceFault. Each int-id operation is Obsolete and sits
 * beside a _Long form.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    
    /// <summary>
    /// Service Contract for Business Object ElectricalMeasuringCapabilities
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IEle" +
        "ctricalMeasuringCapabilities")]
    public interface IElectricalMeasuringCapabilities {
        
        /// <summary>
        /// The explicit Name "Reload" fixes the wire name. The int ids cap at 2,147,483,647;
        /// anything larger needs Reload_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalMeasuringCapabilities Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Same ids as Reload, but long, so an nOid of 3,000,000,000 is accepted.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalMeasuringCapabilities Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The parameterless Obsolete attribute warns callers without naming a replacement. Here
        /// aid is an AssociationId rather than an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// No Name is given, so AssociationChanged_Int is the operation name on the wire.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// The association overload that is not Obsolete, taking long ids and an int aid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalMeasuringCapabilities Create();

        /// <summary>
        /// Returns an ElectricalMeasuringCapabilities built from the dcInitializeData passed in;
        /// Create takes no input.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalMeasuringCapabilities CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalMeasuringCapabilities dcInitializeData);
        
        /// <summary>
        /// value1 is Nullable&lt;int&gt;, so a caller may send no value at all, and a sent value
        /// cannot exceed 2,147,483,647. key1 is an int in both the int and long forms.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Capabilities_IntAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void Capabilities_IntAdd(int nOid, int nParentId, int nServerId, int key1, System.Nullable<int> value1);

        /// <summary>
        /// Only the ids and value1 widen to long, while key1 stays an int. A value1 of
        /// 5,000,000,000 fits here but not in Capabilities_IntAdd.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Capabilities_IntAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void Capabilities_IntAdd_Long(long nOid, long nParentId, long nServerId, int key1, System.Nullable<long> value1);
        
        /// <summary>
        /// Identifies what to remove by the three ids plus key1 alone; no value is passed.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Capabilities_IntRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void Capabilities_IntRemove(int nOid, int nParentId, int nServerId, int key1);

        /// <summary>
        /// The long-id form of Capabilities_IntRemove; key1 is still an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Capabilities_IntRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void Capabilities_IntRemove_Long(long nOid, long nParentId, long nServerId, int key1);
        
        /// <summary>
        /// Takes only the three ids, with no key, so it acts on the whole keyed group of one object
        /// rather than on a single entry.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Capabilities_IntClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void Capabilities_IntClear(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The long-id form of Capabilities_IntClear; like the other _Long operations, it carries
        /// no Obsolete attribute.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Capabilities_IntClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void Capabilities_IntClear_Long(long nOid, long nParentId, long nServerId);
    }
}

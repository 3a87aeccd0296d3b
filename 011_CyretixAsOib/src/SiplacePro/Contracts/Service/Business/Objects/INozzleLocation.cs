/*
 * Declares the session-bound WCF contract for a nozzle location, which pairs a fixed flag with a
 * reference to a NozzleType. A client creates or reloads a NozzleLocation data contract and then
 * edits it through the nOid, nParentId and nServerId triple. The nozzle type can be read three
 * ways: as a full NozzleType data contract, in a form carrying the
 * ReferencePreservingDataContractFormat attribute, or as an int reference.
 */
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/INozzleLocation", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface INozzleLocation
    {
        /// <summary>
        /// bFixed is nullable but objNozzleType is a plain int, so this creation path always needs
        /// a nozzle type value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleLocation CreateInitialized(System.Nullable<bool> bFixed, int objNozzleType);

        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleLocation Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Obsolete without a message. AssociationChanged_Int takes the association as an int
        /// instead of AssociationId.
        /// </summary>
        [System.ObsoleteAttribute]
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        [System.ServiceModel.OperationContractAttribute]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleLocation Create();

        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleLocation CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleLocation dcInitializeData);

        /// <summary>
        /// Takes a plain bool, unlike the nullable bFixed of CreateInitialized.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Fixed")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Fixed(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Differs from get_NozzleType only by the ReferencePreservingDataContractFormat attribute.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_NozzleTypeNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType get_NozzleTypeNi(int nOid, int nParentId, int nServerId);

        [System.ServiceModel.OperationContractAttribute(Name="get_NozzleType")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType get_NozzleType(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// set_NozzleType and set_NozzleTypeRef both take a nullable int, the Ref form naming it
        /// nCouplerOid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_NozzleType")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_NozzleType(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        [System.ServiceModel.OperationContractAttribute(Name="set_NozzleTypeRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_NozzleTypeRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);

        /// <summary>
        /// Returns a plain int, so unlike the two setters the read side cannot carry null.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_NozzleTypeRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_NozzleTypeRef(int nOid, int nParentId, int nServerId);
    }
}

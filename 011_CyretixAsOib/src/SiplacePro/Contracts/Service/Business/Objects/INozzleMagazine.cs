/*
 * Declares a read-only, session-bound WCF contract that returns the type of a nozzle magazine
 * instance named by nOid, nParentId and nServerId. The type comes back as a NozzleMagazineType
 * data contract, in a form carrying the ReferencePreservingDataContractFormat attribute, or as an
 * int reference.
 */
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/INozzleMagazine", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface INozzleMagazine
    {
        [System.ServiceModel.OperationContractAttribute(Name="get_TypeNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazineType get_TypeNi(int nOid, int nParentId, int nServerId);

        [System.ServiceModel.OperationContractAttribute(Name="get_Type")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazineType get_Type(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Returns a plain int, so this operation cannot report a missing type as null.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_TypeRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_TypeRef(int nOid, int nParentId, int nServerId);
    }
}

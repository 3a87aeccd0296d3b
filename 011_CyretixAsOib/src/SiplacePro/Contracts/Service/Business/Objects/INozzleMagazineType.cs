/*
 * Declares the session-bound WCF contract for nozzle magazine type objects, which are loaded by
 * path name or by id rather than created. GetSize and GetOffsetZeroPoint each return two
 * coordinates, taking only nOid, as in the nozzle changer type contract.
 */
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/INozzleMagazineType", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface INozzleMagazineType
    {
        [System.ServiceModel.OperationContractAttribute(Name="Load")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazineType Load(string strPathName);

        /// <summary>
        /// Matches Load(string) and adds only the ReferencePreservingDataContractFormat attribute.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazineType LoadNi(string strPathName);

        /// <summary>
        /// C# overloads Load and LoadNi by parameter type, but WCF needs a unique name for each
        /// operation in a contract. The int variants are therefore exposed as LoadFromId and
        /// LoadFromIdNi.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromId")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazineType Load(int nOid);

        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazineType LoadNi(int nOid);

        /// <summary>
        /// Both values return in one reply as out parameters. The contract does not state their
        /// units.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetSize(int nOid, out double pdX, out double pdY);

        [System.ServiceModel.OperationContractAttribute]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetOffsetZeroPoint(int nOid, out double pdX, out double pdY);
    }
}

/*
 * Declares the session-bound WCF contract for nozzle changer type objects, which are loaded by
 * path name or by id rather than created. Unlike the instance contracts, every query here names
 * its target by nOid alone, and its results come back through out parameters in one reply.
 * GetTrayAndPocketIndex and GetTrayAndPocket map in opposite directions between a magazine and
 * receptacle pair and a tray and pocket index pair, and GetTrayAndPocketCount reports the two
 * counts.
 */
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/INozzleChangerType", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface INozzleChangerType
    {
        [System.ServiceModel.OperationContractAttribute(Name="Load")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChangerType Load(string strPathName);

        /// <summary>
        /// LoadNi matches Load's parameters and return type and adds only the
        /// ReferencePreservingDataContractFormat attribute.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadNi")]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChangerType LoadNi(string strPathName);

        /// <summary>
        /// Load and LoadNi are each overloaded in C# by string and int. WCF allows no two
        /// operations with the same name in one contract, so the int overloads get the distinct
        /// wire names LoadFromId and LoadFromIdNi.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromId")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChangerType Load(int nOid);

        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi")]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChangerType LoadNi(int nOid);

        [System.ServiceModel.OperationContractAttribute]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetOffsetZeroPoint(int nOid, out double pdX, out double pdY);

        [System.ServiceModel.OperationContractAttribute]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetSize(int nOid, out double pdX, out double pdY);

        /// <summary>
        /// Both counts return in the same reply as out values.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetTrayAndPocketCount(int nOid, out int plTrayCount, out int plPocketCount);

        /// <summary>
        /// Both inputs are nullable, so a caller may send null for the magazine or the receptacle.
        /// The tray and pocket indices return as out values.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetTrayAndPocketIndex(int nOid, System.Nullable<int> pNozzleMagazine, System.Nullable<int> pReceptacleNC, out int plTrayIndex, out int plPocketIndex);

        /// <summary>
        /// Runs the reverse direction of GetTrayAndPocketIndex, taking plain int indices and
        /// returning the NozzleMagazine and ReceptacleNC data contracts as out values.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetTrayAndPocket(int nOid, int lTrayIndex, int lPocketIndex, out Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazine ppNozzleMagazine, out Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ReceptacleNC ppReceptacleNC);
    }
}

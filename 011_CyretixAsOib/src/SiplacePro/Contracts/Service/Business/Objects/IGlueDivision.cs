using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.Common.ServiceModel.Attributes;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    /// <summary>
    /// GlueDivision contract. This file will be changed by generator automatically. Any change may effect automatic code generation.
    /// </summary>
    [ServiceContractAttribute(SessionMode=SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/" +
        "IGlueDivision")]
    public interface IGlueDivision {
        /// <summary>
        /// GlueDivision Reload(int nOid, int nParentId, int nServerId);
        /// </summary>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueDivision Reload(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
        /// </summary>
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        /// <summary>
        /// void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        /// <summary>
        /// BusinessObject Create();
        /// </summary>
        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueDivision Create();
        /// <summary>
        /// BusinessObject CreateWithInitialData(BusinessObject dcInitializeData);
        /// </summary>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueDivision CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueDivision dcInitializeData);
        /// <summary>
        /// ProcessMaterial? get_GlueMaterialNi(int nOid, int nParentId, int nServerId);
        /// </summary>
        [OperationContract(Name="get_GlueMaterialNi")]
        [ReferencePreservingDataContractFormatAttribute()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessMaterial get_GlueMaterialNi(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// ProcessMaterial? get_GlueMaterial(int nOid, int nParentId, int nServerId);
        /// </summary>
        [OperationContract(Name="get_GlueMaterial")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessMaterial get_GlueMaterial(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// void set_GlueMaterial(int nOid, int nParentId, int nServerId, ProcessMaterial? value);
        /// </summary>
        [OperationContract(Name="set_GlueMaterial")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_GlueMaterial(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        /// <summary>
        /// void set_GlueMaterialRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);
        /// </summary>
        [OperationContract(Name="set_GlueMaterialRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_GlueMaterialRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);
        /// <summary>
        /// int? get_GlueMaterialRef(int nOid, int nParentId, int nServerId);
        /// </summary>
        [OperationContract(Name="get_GlueMaterialRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_GlueMaterialRef(int nOid, int nParentId, int nServerId);
    }
}

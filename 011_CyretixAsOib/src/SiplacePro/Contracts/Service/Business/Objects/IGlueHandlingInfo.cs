using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    /// <summary>
    /// GlueHandlingInfo contract. This file will be changed by generator automatically. Any change may effect automatic code generation.
    /// </summary>
    [ServiceContractAttribute(SessionMode=SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/" +
        "IGlueHandlingInfo")]
    public interface IGlueHandlingInfo {
        /// <summary>
        /// GlueHandlingInfo Reload(int nOid, int nParentId, int nServerId);
        /// </summary>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueHandlingInfo Reload(int nOid, int nParentId, int nServerId);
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
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueHandlingInfo Create();
        /// <summary>
        /// BusinessObject CreateWithInitialData(BusinessObject dcInitializeData);
        /// </summary>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueHandlingInfo CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueHandlingInfo dcInitializeData);
        /// <summary>
        /// void set_DoInspection(int nOid, int nParentId, int nServerId, bool value);
        /// </summary>
        [OperationContract(Name="set_DoInspection")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DoInspection(int nOid, int nParentId, int nServerId, bool value);
        /// <summary>
        /// void GlueDotsAdd(int nOid, int nParentId, int nServerId, int value);
        /// </summary>
        [OperationContract(Name="GlueDotsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GlueDotsAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        /// <summary>
        /// void GlueDotsRemove(int nOid, int nParentId, int nServerId, int nIndex);
        /// </summary>
        [OperationContract(Name="GlueDotsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GlueDotsRemove(int nOid, int nParentId, int nServerId, int nIndex);
        /// <summary>
        /// void GlueDotsClear(int nOid, int nParentId, int nServerId);
        /// </summary>
        [OperationContract(Name="GlueDotsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GlueDotsClear(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// void GlueDotsSwap(int nOid, int nParentId, int nServerId, int nKey1,int nKey2);
        /// </summary>
        [OperationContract(Name="GlueDotsSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GlueDotsSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
        /// <summary>
        /// void GlueDotsMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
        /// </summary>
        [OperationContract(Name="GlueDotsMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GlueDotsMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
    }
}

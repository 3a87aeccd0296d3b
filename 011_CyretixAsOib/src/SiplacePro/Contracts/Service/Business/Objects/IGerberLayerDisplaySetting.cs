using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.Common.ServiceModel.Attributes;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    /// <summary>
    /// GerberLayerDisplaySetting contract. This file will be changed by generator automatically. Any change may effect automatic code generation.
    /// </summary>
    [ServiceContractAttribute(SessionMode=SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/" +
        "IGerberLayerDisplaySetting")]
    public interface IGerberLayerDisplaySetting {
        /// <summary>
        /// GerberLayerDisplaySetting Reload(int nOid, int nParentId, int nServerId);
        /// </summary>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberLayerDisplaySetting Reload(int nOid, int nParentId, int nServerId);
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
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberLayerDisplaySetting Create();
        /// <summary>
        /// BusinessObject CreateWithInitialData(BusinessObject dcInitializeData);
        /// </summary>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberLayerDisplaySetting CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberLayerDisplaySetting dcInitializeData);
        /// <summary>
        /// void set_Visible(int nOid, int nParentId, int nServerId, bool value);
        /// </summary>
        [OperationContract(Name="set_Visible")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Visible(int nOid, int nParentId, int nServerId, bool value);
        /// <summary>
        /// GerberLayerTypeDisplaySetting? get_GerberLayerTypeDisplaySettingNi(int nOid, int nParentId, int nServerId);
        /// </summary>
        [OperationContract(Name="get_GerberLayerTypeDisplaySettingNi")]
        [ReferencePreservingDataContractFormatAttribute()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberLayerTypeDisplaySetting get_GerberLayerTypeDisplaySettingNi(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// GerberLayerTypeDisplaySetting? get_GerberLayerTypeDisplaySetting(int nOid, int nParentId, int nServerId);
        /// </summary>
        [OperationContract(Name="get_GerberLayerTypeDisplaySetting")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberLayerTypeDisplaySetting get_GerberLayerTypeDisplaySetting(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// void set_GerberLayerTypeDisplaySetting(int nOid, int nParentId, int nServerId, GerberLayerTypeDisplaySetting? value);
        /// </summary>
        [OperationContract(Name="set_GerberLayerTypeDisplaySetting")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_GerberLayerTypeDisplaySetting(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        /// <summary>
        /// void set_GerberLayerTypeDisplaySettingRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);
        /// </summary>
        [OperationContract(Name="set_GerberLayerTypeDisplaySettingRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_GerberLayerTypeDisplaySettingRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);
        /// <summary>
        /// int? get_GerberLayerTypeDisplaySettingRef(int nOid, int nParentId, int nServerId);
        /// </summary>
        [OperationContract(Name="get_GerberLayerTypeDisplaySettingRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_GerberLayerTypeDisplaySettingRef(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// void set_ZOrder(int nOid, int nParentId, int nServerId, int value);
        /// </summary>
        [OperationContract(Name="set_ZOrder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ZOrder(int nOid, int nParentId, int nServerId, int value);
    }
}

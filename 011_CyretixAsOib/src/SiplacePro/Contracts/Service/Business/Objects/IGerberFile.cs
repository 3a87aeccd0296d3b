using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    /// <summary>
    /// Gerber file contract. This file will be changed by generator automatically. Any change may effect automatic code generation.
    /// </summary>
    [ServiceContractAttribute(SessionMode=SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/" +
        "IGerberFile")]
    public interface IGerberFile {
        /// <summary>
        /// GerberFile Reload(int nOid, int nParentId, int nServerId);
        /// </summary>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberFile Reload(int nOid, int nParentId, int nServerId);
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
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberFile Create();
        /// <summary>
        /// BusinessObject CreateWithInitialData(BusinessObject dcInitializeData);
        /// </summary>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberFile CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberFile dcInitializeData);
        /// <summary>
        /// void set_RawGerberData(int nOid, int nParentId, int nServerId, int value);
        /// </summary>
        [OperationContract(Name="set_RawGerberData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_RawGerberData(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        /// <summary>
        /// void set_OriginalFileName(int nOid, int nParentId, int nServerId, string value);
        /// </summary>
        [OperationContract(Name="set_OriginalFileName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OriginalFileName(int nOid, int nParentId, int nServerId, string value);
        /// <summary>
        /// void set_OffsetX(int nOid, int nParentId, int nServerId, double value);
        /// </summary>
        [OperationContract(Name="set_OffsetX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);
        /// <summary>
        /// void set_OffsetY(int nOid, int nParentId, int nServerId, double value);
        /// </summary>
        [OperationContract(Name="set_OffsetY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);
        /// <summary>
        /// void set_Scale(int nOid, int nParentId, int nServerId, double value);
        /// </summary>
        [OperationContract(Name="set_Scale")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Scale(int nOid, int nParentId, int nServerId, double value);
        /// <summary>
        /// void set_Angle(int nOid, int nParentId, int nServerId, double value);
        /// </summary>
        [OperationContract(Name="set_Angle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Angle(int nOid, int nParentId, int nServerId, double value);
        /// <summary>
        /// void set_CoordSys(int nOid, int nParentId, int nServerId, CoordSystem value);
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CoordSys_Int(int nOid, int nParentId, int nServerId, int value);
        /// <summary>
        /// void set_ConsiderBoardSideCoordSysUponRendering(int nOid, int nParentId, int nServerId, bool value);
        /// </summary>
        [OperationContract(Name="set_ConsiderBoardSideCoordSysUponRendering")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ConsiderBoardSideCoordSysUponRendering(int nOid, int nParentId, int nServerId, bool value);
        /// <summary>
        /// void GerberLayerDisplaySettingsAdd(int nOid, int nParentId, int nServerId, int value);
        /// </summary>
        [OperationContract(Name="GerberLayerDisplaySettingsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GerberLayerDisplaySettingsAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        /// <summary>
        /// void GerberLayerDisplaySettingsRemove(int nOid, int nParentId, int nServerId, int nIndex);
        /// </summary>
        [OperationContract(Name="GerberLayerDisplaySettingsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GerberLayerDisplaySettingsRemove(int nOid, int nParentId, int nServerId, int nIndex);
        /// <summary>
        /// void GerberLayerDisplaySettingsClear(int nOid, int nParentId, int nServerId);
        /// </summary>
        [OperationContract(Name="GerberLayerDisplaySettingsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GerberLayerDisplaySettingsClear(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// void GerberLayerDisplaySettingsSwap(int nOid, int nParentId, int nServerId, int nKey1,int nKey2);
        /// </summary>
        [OperationContract(Name="GerberLayerDisplaySettingsSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GerberLayerDisplaySettingsSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
        /// <summary>
        /// void GerberLayerDisplaySettingsMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
        /// </summary>
        [OperationContract(Name="GerberLayerDisplaySettingsMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GerberLayerDisplaySettingsMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
    }
}

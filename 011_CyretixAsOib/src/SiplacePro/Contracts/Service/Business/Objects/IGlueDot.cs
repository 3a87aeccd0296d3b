using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    /// <summary>
    /// GlueDot contract. This file will be changed by generator automatically. Any change may effect automatic code generation.
    /// </summary>
    [ServiceContractAttribute(SessionMode=SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/" +
        "IGlueDot")]
    public interface IGlueDot {
        /// <summary>
        /// GlueDot Reload(int nOid, int nParentId, int nServerId);
        /// </summary>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueDot Reload(int nOid, int nParentId, int nServerId);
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
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueDot Create();
        /// <summary>
        /// BusinessObject CreateWithInitialData(BusinessObject dcInitializeData);
        /// </summary>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueDot CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueDot dcInitializeData);
        /// <summary>
        /// void set_Inspect(int nOid, int nParentId, int nServerId, bool value);
        /// </summary>
        [OperationContract(Name="set_Inspect")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Inspect(int nOid, int nParentId, int nServerId, bool value);
        /// <summary>
        /// void set_Diameter(int nOid, int nParentId, int nServerId, double value);
        /// </summary>
        [OperationContract(Name="set_Diameter")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Diameter(int nOid, int nParentId, int nServerId, double value);
        /// <summary>
        /// void set_DiameterTol(int nOid, int nParentId, int nServerId, double value);
        /// </summary>
        [OperationContract(Name="set_DiameterTol")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DiameterTol(int nOid, int nParentId, int nServerId, double value);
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
        /// void set_TargetRectangleSizeX(int nOid, int nParentId, int nServerId, double value);
        /// </summary>
        [OperationContract(Name="set_TargetRectangleSizeX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TargetRectangleSizeX(int nOid, int nParentId, int nServerId, double value);
        /// <summary>
        /// void set_TargetRectangleSizeY(int nOid, int nParentId, int nServerId, double value);
        /// </summary>
        [OperationContract(Name="set_TargetRectangleSizeY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TargetRectangleSizeY(int nOid, int nParentId, int nServerId, double value);
    }
}

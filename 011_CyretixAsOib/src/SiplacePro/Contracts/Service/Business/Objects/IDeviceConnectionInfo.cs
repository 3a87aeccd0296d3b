#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// Client and service must share this namespace exactly, because WCF qualifies the contract's
    /// messages with it. The literal is split in two and joined at compile time.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IDeviceC" +
        "onnectionInfo", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IDeviceConnectionInfo
    {
        
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DeviceConnectionInfo Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// This operation is obsolete and passes an AssociationId. AssociationChanged_Int below
        /// takes the same ids with the association as a plain int. Its contract attribute sets no
        /// Name, so it is published under its method name, and the two operation names stay
        /// distinct, as WCF requires.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DeviceConnectionInfo Create();

        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DeviceConnectionInfo CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DeviceConnectionInfo dcInitializeData);
        
        /// <summary>
        /// Setters return void and take the value after the ids, so the updated record has to be
        /// fetched through Reload.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LastConnect")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LastConnect(int nOid, int nParentId, int nServerId, System.DateTime value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_LineControlServerIdent")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LineControlServerIdent(int nOid, int nParentId, int nServerId, string value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_MachineID")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_MachineID(int nOid, int nParentId, int nServerId, string value);
    }
}

/*
 * Declares the session-bound WCF contract for barcode feature objects, limited to creating them,
 * reloading their data and reporting association changes, with no setters. Operations that target
 * an existing object address it by object id, parent id and server id, offering an obsolete int
 * form beside a long form, and every operation declares SiplaceProInterfaceFault as its typed
 * fault.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required means the client must open this contract over a binding that supports
    /// sessions. The joined namespace string must match on both ends.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.placement-line.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Object" +
        "s/IBarcodeFeature", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IBarcodeFeature : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BarcodeFeature Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Use this instead of the obsolete Reload; both return a BarcodeFeature data contract for
        /// the given id triple.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BarcodeFeature Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// This form takes an AssociationId, and the two _Int forms take a plain int. Only
        /// AssociationChanged_Int_Long is not obsolete.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <summary>
        /// Creates a BarcodeFeature without any input values.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BarcodeFeature Create();
        
        /// <summary>
        /// The initial data is serialized by value, so the service's result must be read from the
        /// returned BarcodeFeature rather than from the argument.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BarcodeFeature CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BarcodeFeature dcInitializeData);
    }
}

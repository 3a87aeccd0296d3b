/*
 * Declares the WCF session contract for recipe production info: creating it, reloading it as a
 * RecipeProductionInfo data contract, reporting association changes, and writing optimization,
 * download, teach-mode and printer-integrity-check values. Apart from Reload, the Create
 * operations and the association calls, every operation is a void setter, and the contract has no
 * getters, so values are read back through Reload_Long. Each setter takes nOid, nParentId and
 * nServerId first and comes as an obsolete int-id form plus a _Long form. Every operation declares
 * SiplaceProInterfaceFault as its typed fault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    
    
    /// <summary>
    /// SessionMode.Required limits this contract to bindings that support sessions. The namespace
    /// string forms the default action names, and changing it breaks compatibility with existing
    /// clients and services.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Obje" +
        "cts/IRecipeProductionInfo", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IRecipeProductionInfo : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        // CODEGEN: Operation 'Reload' is marked as obsolete
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RecipeProductionInfo Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Because the contract declares no getters, this is its only operation that returns the
        /// stored values.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RecipeProductionInfo Reload_Long(long nOid, long nParentId, long nServerId);
        
        // CODEGEN: Operation 'AssociationChanged' is marked as obsolete
        [System.ObsoleteAttribute()]
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        // CODEGEN: Operation 'AssociationChanged_Int' is marked as obsolete
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Without a Name, the wire operation name is the method name. The association id stays an
        /// int while the object ids are long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// There is no Create(int?) overload in this contract, so no second Name is needed to avoid
        /// a clash.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RecipeProductionInfo Create();
        
        /// <summary>
        /// Sets the initial values in the same request that creates the object, instead of Create
        /// followed by several setter calls.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RecipeProductionInfo CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RecipeProductionInfo dcInitializeData);
        
        // CODEGEN: Operation 'set_LastOptimizedTimeStamp' is marked as obsolete
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_LastOptimizedTimeStamp")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LastOptimizedTimeStamp(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Takes the value as a double, while set_LastOptimizedDateTime_Long sets a value of the
        /// same name from a DateTime. The contract does not link the two setters.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LastOptimizedTimeStamp_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LastOptimizedTimeStamp_Long(long nOid, long nParentId, long nServerId, double value);
        
        // CODEGEN: Operation 'set_LastOptimizedDateTime' is marked as obsolete
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_LastOptimizedDateTime")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LastOptimizedDateTime(int nOid, int nParentId, int nServerId, System.DateTime value);
        
        /// <summary>
        /// The DataContractSerializer sends a DateTime together with its Kind: UTC, local with an
        /// offset, or unspecified. The service sees the intended instant only if the Kind is set
        /// correctly.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LastOptimizedDateTime_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LastOptimizedDateTime_Long(long nOid, long nParentId, long nServerId, System.DateTime value);
        
        // CODEGEN: Operation 'set_DownloadDateTime' is marked as obsolete
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_DownloadDateTime")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DownloadDateTime(int nOid, int nParentId, int nServerId, System.DateTime value);
        
        /// <summary>
        /// Only a DateTime form exists for the download time; no double timestamp setter is
        /// declared for it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_DownloadDateTime_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DownloadDateTime_Long(long nOid, long nParentId, long nServerId, System.DateTime value);
        
        // CODEGEN: Operation 'set_LastDownloadTeachMode_Int' is marked as obsolete
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_LastDownloadTeachMode_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LastDownloadTeachMode_Int(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// The teach mode travels as a plain int, so the contract places no restriction on its
        /// values.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LastDownloadTeachMode_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LastDownloadTeachMode_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        // CODEGEN: Operation 'set_LastPrinterIntegrityCheckTimeStamp' is marked as obsolete
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_LastPrinterIntegrityCheckTimeStamp")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LastPrinterIntegrityCheckTimeStamp(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Like the optimization timestamp, this takes a double and has a DateTime companion
        /// setter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LastPrinterIntegrityCheckTimeStamp_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LastPrinterIntegrityCheckTimeStamp_Long(long nOid, long nParentId, long nServerId, double value);
        
        // CODEGEN: Operation 'set_LastPrinterIntegrityCheckDateTime' is marked as obsolete
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_LastPrinterIntegrityCheckDateTime")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LastPrinterIntegrityCheckDateTime(int nOid, int nParentId, int nServerId, System.DateTime value);
        
        /// <summary>
        /// The same DateTime Kind rule applies as for set_LastOptimizedDateTime_Long. This is the
        /// last operation of the contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LastPrinterIntegrityCheckDateTime_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LastPrinterIntegrityCheckDateTime_Long(long nOid, long nParentId, long nServerId, System.DateTime value);
    }
}

/*
 * Declares a session-bound WCF service contract for reloading, creating and editing
 * PrinterCleaningCycloneDuo objects, and any operation may fail with a SiplaceProInterfaceFault.
 * Objects are addressed by OID, parent ID and server ID. It repeats the Reload, AssociationChanged
 * and Create pattern of the Blue and Cyclone contracts, and the Int32 ID forms are obsolete. Its
 * setters are those of the Cyclone contract, except that the four Advance setters are replaced by
 * a single CleanerFabricAdvance setter.
 */
using System;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    #region Service contract
    /// <summary>
    /// Because SessionMode.Required is set, WCF will not host or open this contract over a binding
    /// without sessions. The Namespace string forms part of the contract's wire identity.
    /// </summary>
    [ServiceContract(
SessionMode=SessionMode.Required,
 Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrinterCleaningCycloneDuo")]
    public interface IPrinterCleaningCycloneDuo : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        /// <summary>
        /// Reload and Reload_Long need separate Name values because WCF requires distinct operation
        /// names. The long form is the one to call for IDs beyond the Int32 range.
        /// </summary>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningCycloneDuo Reload(Int32 nOid, Int32 nParentId, Int32 nServerId);

        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningCycloneDuo Reload_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        /// <summary>
        /// This is the obsolete variant taking an AssociationId; it has no message pointing to a
        /// replacement.
        /// </summary>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete()]
        void AssociationChanged(Int32 nOid, Int32 nParentId, Int32 nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// <summary>
        /// This operation falls back to its method name as the wire name.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 aid);

        /// <summary>
        /// The live association call takes the Int64 ID triple and passes the association as an
        /// Int32.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 aid);

        [OperationContract(Name = "Create")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningCycloneDuo Create();

        /// <summary>
        /// This returns the created PrinterCleaningCycloneDuo after seeding it from
        /// dcInitializeData; Create builds one with no input.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningCycloneDuo CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningCycloneDuo dcInitializeData);

        /// <summary>
        /// CleanerFabricAdvance takes a Double and is the only advance setter in this contract.
        /// </summary>
        [OperationContract(Name = "set_CleanerFabricAdvance_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_CleanerFabricAdvance_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Double value);

        /// <summary>
        /// Every setter returns void, so the new value is seen only through a later Reload_Long.
        /// </summary>
        [OperationContract(Name = "set_VacuumOnDuration_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_VacuumOnDuration_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 value);

        /// <summary>
        /// The Boolean argument is stored as FabricAdvanceStepMode on the object named by the ID
        /// triple.
        /// </summary>
        [OperationContract(Name = "set_FabricAdvanceStepMode_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_FabricAdvanceStepMode_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Boolean value);

        [OperationContract(Name = "set_VacCleanStartTime_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_VacCleanStartTime_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Double value);

        /// <summary>
        /// PasteRidgeRemoval is a Boolean flag, set the same way as in the other cleaning
        /// contracts.
        /// </summary>
        [OperationContract(Name = "set_PasteRidgeRemoval_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PasteRidgeRemoval_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Boolean value);
    }
    #endregion // Service contract
} // namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects

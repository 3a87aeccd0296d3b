/*
 * Declares a session-bound WCF service contract for reloading, creating and editing
 * PrinterCleaningCyclone objects, with SiplaceProInterfaceFault as the declared typed fault on
 * every operation. It has the same addressing as the Blue contract: an OID, a parent ID and a
 * server ID together. It also has the same Reload, AssociationChanged and Create operations, each
 * with an obsolete Int32 form where an Int64 form exists. Its setters cover a larger set of
 * properties, including four advance values and a step-mode flag.
 */
using System;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    #region Service contract
    /// <summary>
    /// Sessions are mandatory, so the client channel must come from a session-capable binding. The
    /// Namespace defines the wire identity of the contract and must stay unchanged for existing
    /// clients.
    /// </summary>
    [ServiceContract(
SessionMode=SessionMode.Required,
 Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrinterCleaningCyclone")]
    public interface IPrinterCleaningCyclone : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        /// <summary>
        /// These Name values must stay unique within the contract, because WCF tells operations
        /// apart by name rather than by C# signature.
        /// </summary>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningCyclone Reload(Int32 nOid, Int32 nParentId, Int32 nServerId);

        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningCyclone Reload_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        /// <summary>
        /// This variant is marked obsolete without a message and is the only one here that takes
        /// the association as an AssociationId type rather than an Int32.
        /// </summary>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete()]
        void AssociationChanged(Int32 nOid, Int32 nParentId, Int32 nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// <summary>
        /// Without a Name argument, the wire name is the method name.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 aid);

        /// <summary>
        /// This is the non-obsolete association call: the IDs are Int64, while aid remains Int32.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 aid);

        [OperationContract(Name = "Create")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningCyclone Create();

        /// <summary>
        /// The dcInitializeData argument supplies the starting values of the new object, while
        /// Create uses no input at all.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningCyclone CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningCyclone dcInitializeData);

        /// <summary>
        /// The four Advance setters (before wet, after wet, before vacuum, before dry) each take a
        /// Double and change only their own property on the object addressed by the ID triple.
        /// </summary>
        [OperationContract(Name = "set_AdvanceBeforeWet_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_AdvanceBeforeWet_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Double value);

        [OperationContract(Name = "set_AdvanceAfterWet_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_AdvanceAfterWet_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Double value);

        [OperationContract(Name = "set_AdvanceBeforeVacuum_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_AdvanceBeforeVacuum_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Double value);

        [OperationContract(Name = "set_AdvanceBeforeDry_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_AdvanceBeforeDry_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Double value);

        /// <summary>
        /// VacuumOnDuration is the one Int32-valued setter in this contract; the other numeric
        /// setters take Double.
        /// </summary>
        [OperationContract(Name = "set_VacuumOnDuration_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_VacuumOnDuration_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 value);

        /// <summary>
        /// This Boolean setter writes FabricAdvanceStepMode.
        /// </summary>
        [OperationContract(Name = "set_FabricAdvanceStepMode_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_FabricAdvanceStepMode_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Boolean value);

        [OperationContract(Name = "set_VacCleanStartTime_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_VacCleanStartTime_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Double value);

        /// <summary>
        /// The Boolean PasteRidgeRemoval and Double VacCleanStartTime setters have the same
        /// signatures as those in the Blue and CycloneDuo contracts.
        /// </summary>
        [OperationContract(Name = "set_PasteRidgeRemoval_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PasteRidgeRemoval_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Boolean value);
    }
    #endregion // Service contract
} // namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects

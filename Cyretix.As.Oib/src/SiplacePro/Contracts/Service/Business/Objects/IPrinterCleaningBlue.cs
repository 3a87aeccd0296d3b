/*
 * Declares a session-bound WCF service contract through which a client reloads, creates and edits
 * PrinterCleaningBlue objects, and any operation may report failure as a typed
 * SiplaceProInterfaceFault. An existing object is addressed by three IDs together: its OID, a
 * parent ID and a server ID. Each set_ operation writes one property and returns nothing, while
 * Reload_Long returns the object as a PrinterCleaningBlue data contract. Calls that come in both
 * Int32 and Int64 ID forms keep the Int32 form only as an obsolete variant.
 */
using System;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    #region Service contract
    /// <summary>
    /// SessionMode.Required makes WCF reject any binding that cannot carry a session. The Namespace
    /// is part of the wire contract, so changing it breaks clients built against the current one.
    /// </summary>
    [ServiceContract(
SessionMode=SessionMode.Required,
 Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrinterCleaningBlue")]
    public interface IPrinterCleaningBlue : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        /// <summary>
        /// WCF does not allow two operations with the same name in one contract, so the explicit
        /// Name gives each one a distinct wire name. Clients bind to these names, so keep them
        /// stable.
        /// </summary>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningBlue Reload(Int32 nOid, Int32 nParentId, Int32 nServerId);

        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningBlue Reload_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        /// <summary>
        /// This variant passes the association as an AssociationId value, while the _Int variants
        /// below pass it as a plain Int32.
        /// </summary>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete()]
        void AssociationChanged(Int32 nOid, Int32 nParentId, Int32 nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// <summary>
        /// With no Name set, the method name itself becomes the operation name on the wire.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 aid);

        /// <summary>
        /// Only the three IDs are widened to Int64 here; the association ID stays Int32.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 aid);

        /// <summary>
        /// Create takes no input, while CreateWithInitialData is seeded from a PrinterCleaningBlue
        /// data contract; both return the resulting PrinterCleaningBlue.
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningBlue Create();

        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningBlue CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningBlue dcInitializeData);

        /// <summary>
        /// Every setter identifies its target by the same OID, parent and server triple as
        /// Reload_Long. None of them returns the updated state, so call Reload_Long to read it
        /// back.
        /// </summary>
        [OperationContract(Name = "set_VacuumOnDuration_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_VacuumOnDuration_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 value);

        /// <summary>
        /// VacCleanStartTime takes a Double, while VacuumOnDuration takes an Int32.
        /// </summary>
        [OperationContract(Name = "set_VacCleanStartTime_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_VacCleanStartTime_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Double value);

        [OperationContract(Name = "set_PasteRidgeRemoval_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PasteRidgeRemoval_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Boolean value);
    }
    #endregion // Service contract
} // namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects

/*
 * Declares a session-bound WCF service contract through which a client reloads, creates and edits
 * advanced nozzle settings objects one property at a time. Every per-object operation names its
 * target by the same three integers: nOid, nParentId and nServerId. Create and
 * CreateWithInitialData take none of them and return a new data contract. Setters return nothing.
 * Reload is the only operation here that returns the whole object, and
 * get_ReferenceRunAngleDegrees is the only single-property getter. Every operation declares
 * SiplaceProInterfaceFault as the typed fault it may return.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.ServiceModel;

	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.Common.ServiceModel.Attributes;

	#region Service Contract

	/// <summary>
	/// SessionMode.Required makes WCF reject any binding that cannot carry a session, so a client
	/// proxy must use a session-capable binding. The Namespace string becomes part of every action
	/// and message name, so changing it breaks clients built against this contract.
	/// </summary>
	[ServiceContract(SessionMode = SessionMode.Required, 
	    Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IAdvancedNozzleSettings")]
    public interface IAdvancedNozzleSettings
    {
		/// <summary>
		/// Returns the object addressed by the nOid, nParentId, nServerId triple as a full data
		/// contract. A failure declared by FaultContract reaches the client as a FaultException of
		/// SiplaceProInterfaceFault.
		/// </summary>
		[OperationContract(Name = "Reload")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        AdvancedNozzleSettings Reload(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// Obsolete only makes compiled callers of this interface get a warning; the operation
		/// stays on the wire. Its explicit Name keeps it apart from AssociationChanged_Int, since
		/// WCF needs distinct operation names within one contract.
		/// </summary>
		[OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

		/// <summary>
		/// With no Name set, the wire name is the method name itself. It takes the association as a
		/// plain int instead of an AssociationId.
		/// </summary>
		[OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

		/// <summary>
		/// Unlike every other operation here, Create takes none of the three address integers and
		/// returns the new object as a data contract.
		/// </summary>
		[OperationContract(Name = "Create")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        AdvancedNozzleSettings Create();

		/// <summary>
		/// dcInitializeData travels as a whole AdvancedNozzleSettings data contract, so one call
		/// can carry many values instead of a chain of setter calls.
		/// </summary>
		[OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        AdvancedNozzleSettings CreateWithInitialData(AdvancedNozzleSettings dcInitializeData);

		/// <summary>
		/// The setters are still request-reply operations, because IsOneWay is not set. A void
		/// return therefore does not hide faults: a SiplaceProInterfaceFault from the service still
		/// reaches the caller.
		/// </summary>
		[OperationContract(Name = "set_DeltaZHeight")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DeltaZHeight(int nOid, int nParentId, int nServerId, double value);

		/// <summary>
		/// set_ReferenceRunAngle and set_ReferenceRunAngleDegrees both take a double. Only the
		/// Degrees variant has a matching getter in this contract.
		/// </summary>
		[OperationContract(Name = "set_ReferenceRunAngle")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ReferenceRunAngle(int nOid, int nParentId, int nServerId, double value);

		[OperationContract(Name = "set_ReducedDurationPlaceDown")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ReducedDurationPlaceDown(int nOid, int nParentId, int nServerId, bool value);

		[OperationContract(Name = "set_DisableAutomaticNozzleChange")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DisableAutomaticNozzleChange(int nOid, int nParentId, int nServerId, bool value);

		/// <summary>
		/// The check modes cross the wire as plain int, so serialization does not limit them to the
		/// members of any enum; any int value reaches the service.
		/// </summary>
		[OperationContract(Name = "set_ComponentPresenceCheckMode")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ComponentPresenceCheckMode(int nOid, int nParentId, int nServerId, int value);

		[OperationContract(Name = "set_ComponentAbsenceCheckMode")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ComponentAbsenceCheckMode(int nOid, int nParentId, int nServerId, int value);

		/// <summary>
		/// Waiting times are plain int; this contract states no unit for them.
		/// </summary>
		[OperationContract(Name = "set_ComponentPickupWaitingTime")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ComponentPickupWaitingTime(int nOid, int nParentId, int nServerId, int value);

		[OperationContract(Name = "set_ComponentPlaceWaitingTime")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ComponentPlaceWaitingTime(int nOid, int nParentId, int nServerId, int value);

		/// <summary>
		/// This flag and set_AdvancedComponentSensorSettings are separate calls. Nothing in the
		/// contract ties a true flag to a non-null settings id, so a client sets each one on its
		/// own.
		/// </summary>
		[OperationContract(Name = "set_HasAdvancedComponentSensorSettings")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_HasAdvancedComponentSensorSettings(int nOid, int nParentId, int nServerId, bool value);

		/// <summary>
		/// The contract's only property getter; all other values come back only as part of Reload.
		/// </summary>
		[OperationContract(Name = "get_ReferenceRunAngleDegrees")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_ReferenceRunAngleDegrees(int nOid, int nParentId, int nServerId);

		[OperationContract(Name = "set_ReferenceRunAngleDegrees")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ReferenceRunAngleDegrees(int nOid, int nParentId, int nServerId, double value);

		/// <summary>
		/// Each Overwrite flag matches by name a value setter above (absence and presence check
		/// modes, pickup and place waiting times). The contract does not link them, so setting a
		/// value and its Overwrite flag takes two calls.
		/// </summary>
		[OperationContract(Name = "set_OverwriteComponentAbsenceCheckMode")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OverwriteComponentAbsenceCheckMode(int nOid, int nParentId, int nServerId, bool value);

		[OperationContract(Name = "set_OverwriteComponentPresenceCheckMode")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OverwriteComponentPresenceCheckMode(int nOid, int nParentId, int nServerId, bool value);

		[OperationContract(Name = "set_OverwriteComponentPickupWaitingTime")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OverwriteComponentPickupWaitingTime(int nOid, int nParentId, int nServerId, bool value);

		[OperationContract(Name = "set_OverwriteComponentPlaceWaitingTime")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OverwriteComponentPlaceWaitingTime(int nOid, int nParentId, int nServerId, bool value);

		[OperationContract(Name = "set_DeactivateMechanicalCentering")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DeactivateMechanicalCentering(int nOid, int nParentId, int nServerId, bool value);

		[OperationContract(Name = "set_DeactivateExternalAirBlastRemoval")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DeactivateExternalAirBlastRemoval(int nOid, int nParentId, int nServerId, bool value);

		/// <summary>
		/// id of the AdvancedComponentSensorSettings that contains the parameter for this advanced nozzle settings object
        /// Note: can be null
		/// </summary>
		[OperationContract(Name = "set_AdvancedComponentSensorSettings")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_AdvancedComponentSensorSettings(int nOid, int nParentId, int nServerId, int? value);
	}

	#endregion
	
}

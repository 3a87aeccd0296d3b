using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// The contract namespace string is part of the wire identity of every operation here: a client
	/// and a service must use the same value, so changing it breaks every deployed client even if
	/// no method signature changes.
	/// </summary>
	[ServiceContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IAdvancedNozzleSettings", SessionMode = SessionMode.Required)]
	public interface IAdvancedNozzleSettings : IChannelPing
	{
		#region Operation Contracts

		#region Generic Methods

		/// <summary>Reloads the specified Proxyobject with the actual Data.</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <returns>An instance of AdvancedNozzleSettings</returns>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		AdvancedNozzleSettings Reload(int nOid, int nParentId, int nServerId);

		/// <summary>Reloads the specified Proxyobject with the actual Data.</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <returns>An instance of AdvancedNozzleSettings</returns>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "Reload_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		AdvancedNozzleSettings Reload_Long(long nOid, long nParentId, long nServerId);

		/// <summary>Invoked when an association of the AdvancedNozzleSettings has created or deleted. Do not use this method to do a new association.</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="aid">Id of the association changed</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "AssociationChanged")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

		/// <summary>Invoked when an association of the AdvancedNozzleSettings has created or deleted. Do not use this method to do a new association.</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="aid">Id of the association changed</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

		/// <summary>Invoked when an association of the AdvancedNozzleSettings has created or deleted. Do not use this method to do a new association.</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="aid">Id of the association changed</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

		#endregion

		#region Static Methods

		/// <summary>Creates a new AdvancedNozzleSettings.</summary>
		/// <returns>The new AdvancedNozzleSettings.</returns>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		AdvancedNozzleSettings Create();

		/// <summary>Creates a new AdvancedNozzleSettings.</summary>
		/// <param name="dcInitializeData">The initial data for the new AdvancedNozzleSettings.</param>
		/// <returns>The new AdvancedNozzleSettings.</returns>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		AdvancedNozzleSettings CreateWithInitialData(AdvancedNozzleSettings dcInitializeData);

		#endregion
		#region Instance Methods

		/// <summary>Sets the DeltaZHeight property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="value">The new DeltaZHeight</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "set_DeltaZHeight")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_DeltaZHeight(int nOid, int nParentId, int nServerId, double value);

		/// <summary>Sets the DeltaZHeight property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="value">The new DeltaZHeight</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "set_DeltaZHeight_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_DeltaZHeight_Long(long nOid, long nParentId, long nServerId, double value);

		/// <summary>Sets the ReferenceRunAngle property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="value">The new ReferenceRunAngle</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "set_ReferenceRunAngle")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_ReferenceRunAngle(int nOid, int nParentId, int nServerId, double value);

		/// <summary>Sets the ReferenceRunAngle property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="value">The new ReferenceRunAngle</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "set_ReferenceRunAngle_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ReferenceRunAngle_Long(long nOid, long nParentId, long nServerId, double value);

		/// <summary>Sets the ReducedDurationPlaceDown property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="value">The new ReducedDurationPlaceDown</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "set_ReducedDurationPlaceDown")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_ReducedDurationPlaceDown(int nOid, int nParentId, int nServerId, bool value);

		/// <summary>Sets the ReducedDurationPlaceDown property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="value">The new ReducedDurationPlaceDown</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "set_ReducedDurationPlaceDown_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ReducedDurationPlaceDown_Long(long nOid, long nParentId, long nServerId, bool value);

		/// <summary>Sets the DisableAutomaticNozzleChange property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="value">The new DisableAutomaticNozzleChange</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "set_DisableAutomaticNozzleChange")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_DisableAutomaticNozzleChange(int nOid, int nParentId, int nServerId, bool value);

		/// <summary>Sets the DisableAutomaticNozzleChange property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="value">The new DisableAutomaticNozzleChange</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "set_DisableAutomaticNozzleChange_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_DisableAutomaticNozzleChange_Long(long nOid, long nParentId, long nServerId, bool value);

		/// <summary>Sets the ComponentPresenceCheckMode property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="value">The new ComponentPresenceCheckMode</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "set_ComponentPresenceCheckMode")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_ComponentPresenceCheckMode(int nOid, int nParentId, int nServerId, int value);

		/// <summary>Sets the ComponentPresenceCheckMode property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="value">The new ComponentPresenceCheckMode</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "set_ComponentPresenceCheckMode_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ComponentPresenceCheckMode_Long(long nOid, long nParentId, long nServerId, int value);

		/// <summary>Sets the ComponentAbsenceCheckMode property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="value">The new ComponentAbsenceCheckMode</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "set_ComponentAbsenceCheckMode")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_ComponentAbsenceCheckMode(int nOid, int nParentId, int nServerId, int value);

		/// <summary>Sets the ComponentAbsenceCheckMode property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="value">The new ComponentAbsenceCheckMode</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "set_ComponentAbsenceCheckMode_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ComponentAbsenceCheckMode_Long(long nOid, long nParentId, long nServerId, int value);

		/// <summary>Sets the ComponentPickupWaitingTime property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="value">The new ComponentPickupWaitingTime</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "set_ComponentPickupWaitingTime")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_ComponentPickupWaitingTime(int nOid, int nParentId, int nServerId, int value);

		/// <summary>Sets the ComponentPickupWaitingTime property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="value">The new ComponentPickupWaitingTime</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "set_ComponentPickupWaitingTime_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ComponentPickupWaitingTime_Long(long nOid, long nParentId, long nServerId, int value);

		/// <summary>Sets the ComponentPlaceWaitingTime property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="value">The new ComponentPlaceWaitingTime</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "set_ComponentPlaceWaitingTime")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_ComponentPlaceWaitingTime(int nOid, int nParentId, int nServerId, int value);

		/// <summary>Sets the ComponentPlaceWaitingTime property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="value">The new ComponentPlaceWaitingTime</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "set_ComponentPlaceWaitingTime_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ComponentPlaceWaitingTime_Long(long nOid, long nParentId, long nServerId, int value);

		/// <summary>Sets the HasAdvancedComponentSensorSettings property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="value">The new HasAdvancedComponentSensorSettings</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "set_HasAdvancedComponentSensorSettings")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_HasAdvancedComponentSensorSettings(int nOid, int nParentId, int nServerId, bool value);

		/// <summary>Sets the HasAdvancedComponentSensorSettings property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="value">The new HasAdvancedComponentSensorSettings</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "set_HasAdvancedComponentSensorSettings_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_HasAdvancedComponentSensorSettings_Long(long nOid, long nParentId, long nServerId, bool value);

		/// <summary>Returns the ReferenceRunAngleDegrees property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "get_ReferenceRunAngleDegrees")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		double get_ReferenceRunAngleDegrees(int nOid, int nParentId, int nServerId);

		/// <summary>Returns the ReferenceRunAngleDegrees property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "get_ReferenceRunAngleDegrees_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		double get_ReferenceRunAngleDegrees_Long(long nOid, long nParentId, long nServerId);

		/// <summary>Sets the ReferenceRunAngleDegrees property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="value">The new ReferenceRunAngleDegrees</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "set_ReferenceRunAngleDegrees")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_ReferenceRunAngleDegrees(int nOid, int nParentId, int nServerId, double value);

		/// <summary>Sets the ReferenceRunAngleDegrees property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="value">The new ReferenceRunAngleDegrees</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "set_ReferenceRunAngleDegrees_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ReferenceRunAngleDegrees_Long(long nOid, long nParentId, long nServerId, double value);

		/// <summary>Sets the OverwriteComponentAbsenceCheckMode property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="value">The new OverwriteComponentAbsenceCheckMode</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "set_OverwriteComponentAbsenceCheckMode")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_OverwriteComponentAbsenceCheckMode(int nOid, int nParentId, int nServerId, bool value);

		/// <summary>Sets the OverwriteComponentAbsenceCheckMode property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="value">The new OverwriteComponentAbsenceCheckMode</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "set_OverwriteComponentAbsenceCheckMode_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_OverwriteComponentAbsenceCheckMode_Long(long nOid, long nParentId, long nServerId, bool value);

		/// <summary>Sets the OverwriteComponentPresenceCheckMode property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="value">The new OverwriteComponentPresenceCheckMode</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "set_OverwriteComponentPresenceCheckMode")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_OverwriteComponentPresenceCheckMode(int nOid, int nParentId, int nServerId, bool value);

		/// <summary>Sets the OverwriteComponentPresenceCheckMode property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="value">The new OverwriteComponentPresenceCheckMode</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "set_OverwriteComponentPresenceCheckMode_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_OverwriteComponentPresenceCheckMode_Long(long nOid, long nParentId, long nServerId, bool value);

		/// <summary>Sets the OverwriteComponentPickupWaitingTime property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="value">The new OverwriteComponentPickupWaitingTime</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "set_OverwriteComponentPickupWaitingTime")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_OverwriteComponentPickupWaitingTime(int nOid, int nParentId, int nServerId, bool value);

		/// <summary>Sets the OverwriteComponentPickupWaitingTime property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="value">The new OverwriteComponentPickupWaitingTime</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "set_OverwriteComponentPickupWaitingTime_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_OverwriteComponentPickupWaitingTime_Long(long nOid, long nParentId, long nServerId, bool value);

		/// <summary>Sets the OverwriteComponentPlaceWaitingTime property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="value">The new OverwriteComponentPlaceWaitingTime</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "set_OverwriteComponentPlaceWaitingTime")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_OverwriteComponentPlaceWaitingTime(int nOid, int nParentId, int nServerId, bool value);

		/// <summary>Sets the OverwriteComponentPlaceWaitingTime property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="value">The new OverwriteComponentPlaceWaitingTime</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "set_OverwriteComponentPlaceWaitingTime_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_OverwriteComponentPlaceWaitingTime_Long(long nOid, long nParentId, long nServerId, bool value);

		/// <summary>Sets the DeactivateMechanicalCentering property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="value">The new DeactivateMechanicalCentering</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "set_DeactivateMechanicalCentering")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_DeactivateMechanicalCentering(int nOid, int nParentId, int nServerId, bool value);

		/// <summary>Sets the DeactivateMechanicalCentering property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="value">The new DeactivateMechanicalCentering</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "set_DeactivateMechanicalCentering_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_DeactivateMechanicalCentering_Long(long nOid, long nParentId, long nServerId, bool value);

		/// <summary>Sets the DeactivateExternalAirBlastRemoval property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="value">The new DeactivateExternalAirBlastRemoval</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "set_DeactivateExternalAirBlastRemoval")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_DeactivateExternalAirBlastRemoval(int nOid, int nParentId, int nServerId, bool value);

		/// <summary>Sets the DeactivateExternalAirBlastRemoval property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="value">The new DeactivateExternalAirBlastRemoval</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "set_DeactivateExternalAirBlastRemoval_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_DeactivateExternalAirBlastRemoval_Long(long nOid, long nParentId, long nServerId, bool value);

		/// <summary>Sets the AdvancedComponentSensorSettings property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="value">The OID of the new AdvancedComponentSensorSettings</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "set_AdvancedComponentSensorSettings")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_AdvancedComponentSensorSettings(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

		/// <summary>Sets the AdvancedComponentSensorSettings property</summary>
		/// <param name="nOid">OID</param>
		/// <param name="nParentId">ParentOid</param>
		/// <param name="nServerId">ServerId of Businesslogic handling the Request</param>
		/// <param name="value">The OID of the new AdvancedComponentSensorSettings</param>
		/// <exception cref="FaultException">Thrown on any architectural level exception </exception>
		[OperationContract(Name = "set_AdvancedComponentSensorSettings_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_AdvancedComponentSensorSettings_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);

		#endregion

		#endregion
	}
}

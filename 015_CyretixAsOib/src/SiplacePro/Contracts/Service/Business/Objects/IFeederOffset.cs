/*
 * Declares a WCF service contract that requires a session. Through it a client creates feeder
 * offset objects, reads and changes their single settings, and asks for derived values such as
 * feeder tolerances and pick points. Nearly every operation names one existing object by three
 * identifiers: object OID, parent id and server id. Most operations come in pairs: an obsolete
 * form with int identifiers and a current form with a _Long suffix and long identifiers. Create,
 * CreateInitialized, CreateWithInitialData and Reload return a whole FeederOffset data object,
 * while each get_ or set_ operation moves one value. Every operation declares
 * SiplaceProInterfaceFault as the typed fault that callers can catch.
 */
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using System;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required makes WCF reject any binding that cannot carry a session when the
    /// channel or host opens, so endpoints for this contract need a sessionful binding. The
    /// Namespace value becomes part of the XML namespace and action names on the wire, so changing
    /// it breaks every client built against the current value. The interface also inherits
    /// IChannelPing, so implementations must provide its members too.
    /// </summary>
    [ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IFeederOffset")]
    public interface IFeederOffset : IChannelPing
    {
		/// <summary>
		/// The two ref doubles travel both ways. WCF serializes their current values into the
		/// request and writes the service's values back into the caller's variables from the reply,
		/// and C# requires them to be assigned before the call. pDipf may be null. No Name is
		/// given, so the wire operation name is the method name, which stays distinct from the
		/// _Long form.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void CalculateFeederTolerances(int nOid, int nParentId, int nServerId, int? pDipf, ref double dblXYTolerance, ref double dblAngleTolerance);
		/// <summary>
		/// Current form of the tolerance calculation. The identifiers and pDipf widen to long, and
		/// the XY and angle tolerances still come back through the two ref parameters.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void CalculateFeederTolerances_Long(long nOid, long nParentId, long nServerId, long? pDipf, ref double dblXYTolerance, ref double dblAngleTolerance);
		/// <summary>
		/// Takes a nullable component argument and returns nothing. The _Long form below widens
		/// both the identifiers and the component to long.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void SetFeederTolerances(int nOid, int nParentId, int nServerId, int? component);
		/// <summary>
		/// Current form of SetFeederTolerances with long identifiers and a long? component.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void SetFeederTolerances_Long(long nOid, long nParentId, long nServerId, long? component);
		/// <summary>
		/// Same shape as SetFeederTolerances, but the nullable argument is componentShape rather
		/// than component. The two are separate wire operations.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void SetFeederTolerances2(int nOid, int nParentId, int nServerId, int? componentShape);
		/// <summary>
		/// Current form of SetFeederTolerances2, with componentShape widened to long? along with
		/// the identifiers.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void SetFeederTolerances2_Long(long nOid, long nParentId, long nServerId, long? componentShape);
		/// <summary>
		/// Every argument except objFiducialType is nullable, so a caller can pass null for any
		/// single value. objFiducialType is a plain int and must always be given. The order does
		/// not group related values: dPackAngleTolerance comes first, dPackXTolerance and
		/// dPackYTolerance come near the end, and dAngle is last. Many neighbours share the same
		/// nullable type, so a swapped pair still compiles, and named arguments guard against this.
		/// </summary>
		[OperationContract(Name="CreateInitialized")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		FeederOffset CreateInitialized(double? dPackAngleTolerance, double? dComponentLocationX, double? dComponentLocationY, double? dComponentLocationZ, int? nWaitTime, int? nComponentCutOffCount, double? dOffsetFiducialX, double? dOffsetFiducialY, int objFiducialType, int? nComponentChangingTime, int? nUserDefinedTapeFeederPickUpPosition, int? nXFeederTravelProfile, int? nPitch, double? dPackXTolerance, double? dPackYTolerance, double? dAngle);
		/// <summary>
		/// Returns a FeederOffset for the object named by the three int identifiers. The explicit
		/// Name keeps the wire name equal to the method name.
		/// </summary>
		[OperationContract(Name="Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		FeederOffset Reload(int nOid, int nParentId, int nServerId);
		/// <summary>
		/// Current form of Reload. It takes long identifiers and has its own wire name,
		/// Reload_Long.
		/// </summary>
		[OperationContract(Name="Reload_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		FeederOffset Reload_Long(long nOid, long nParentId, long nServerId);
		/// <summary>
		/// Carries the association as an AssociationId value. It is marked Obsolete with no
		/// message, so the compiler warning names no replacement. AssociationChanged_Int and
		/// AssociationChanged_Int_Long take the association as a plain int.
		/// </summary>
		[OperationContract(Name="AssociationChanged")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
		/// <summary>
		/// Int form that passes the association id as an int instead of an AssociationId. It is
		/// obsolete in favour of AssociationChanged_Int_Long.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
		/// <summary>
		/// Only the three identifiers widen to long here; aid stays an int, as in the obsolete
		/// form.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
		/// <summary>
		/// Takes no arguments. It shares its C# name with Create(int?), and WCF needs a unique
		/// operation name for each operation in a contract. The Name values Create and
		/// CreateOverloadedConstructor are what let both overloads exist, and dropping either one
		/// stops the contract from loading.
		/// </summary>
		[OperationContract(Name="Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		FeederOffset Create();
		/// <summary>
		/// Overload of Create with a nullable initObj. Null is allowed, and the explicit Name
		/// separates it from the parameterless Create.
		/// </summary>
		[OperationContract(Name="CreateOverloadedConstructor")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		FeederOffset Create(int? initObj);
		/// <summary>
		/// Current form of the overloaded Create, with a long? initObj. Its wire name is
		/// CreateOverloadedConstructor_Long, not Create_Long.
		/// </summary>
		[OperationContract(Name="CreateOverloadedConstructor_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		FeederOffset Create_Long(long? initObj);
		/// <summary>
		/// Takes a whole FeederOffset data object as input rather than separate values, and returns
		/// a FeederOffset.
		/// </summary>
		[OperationContract(Name="CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		FeederOffset CreateWithInitialData(FeederOffset dcInitializeData);
		/// <summary>
		/// Has the same parameter list as set_XFeederTravelProfile further down, but the two are
		/// separate operations with separate wire names. Changing the contract entry of one does
		/// not change the other.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void SetXFeederTravelProfile(int nOid, int nParentId, int nServerId, int xFeederTravelProfile);
		/// <summary>
		/// Only the identifiers widen; the travel profile stays an int.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void SetXFeederTravelProfile_Long(long nOid, long nParentId, long nServerId, int xFeederTravelProfile);
		/// <summary>
		/// Returns the X and Y pick point through ref parameters instead of a return value. They
		/// are sent and received as in the tolerance calculation, and pDipf may be null.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void GetFeederPickpoint(int nOid, int nParentId, int nServerId, int? pDipf, ref double dXPoint, ref double dYPoint);
		/// <summary>
		/// Current form of GetFeederPickpoint with long identifiers and a long? pDipf. It still
		/// returns through the two ref doubles.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void GetFeederPickpoint_Long(long nOid, long nParentId, long nServerId, long? pDipf, ref double dXPoint, ref double dYPoint);
		/// <summary>
		/// The get_ and set_ names follow C# property accessor naming, but each is a plain method
		/// that takes the object identifiers, because OperationContract applies only to methods.
		/// The explicit Name pins the wire name to exactly this spelling.
		/// </summary>
		[OperationContract(Name="set_MeasurePickupPositionBeforeInitialPick")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_MeasurePickupPositionBeforeInitialPick(int nOid, int nParentId, int nServerId, bool value);
		/// <summary>
		/// Current form with long identifiers. This contract declares no getter for this flag.
		/// </summary>
		[OperationContract(Name="set_MeasurePickupPositionBeforeInitialPick_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_MeasurePickupPositionBeforeInitialPick_Long(long nOid, long nParentId, long nServerId, bool value);
		/// <summary>
		/// Write-only in this contract: no get_UseAsSpareComponent operation is declared.
		/// </summary>
		[OperationContract(Name="set_UseAsSpareComponent")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_UseAsSpareComponent(int nOid, int nParentId, int nServerId, bool value);
		/// <summary>
		/// Long-identifier form of set_UseAsSpareComponent. It still takes a plain bool.
		/// </summary>
		[OperationContract(Name="set_UseAsSpareComponent_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_UseAsSpareComponent_Long(long nOid, long nParentId, long nServerId, bool value);
		/// <summary>
		/// Read-only in this contract: there is a getter but no setter for this flag.
		/// </summary>
		[OperationContract(Name="get_CanOverrideAutomaticTapeFeederPickUpPosition")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		bool get_CanOverrideAutomaticTapeFeederPickUpPosition(int nOid, int nParentId, int nServerId);
		/// <summary>
		/// Long-identifier form of get_CanOverrideAutomaticTapeFeederPickUpPosition.
		/// </summary>
		[OperationContract(Name="get_CanOverrideAutomaticTapeFeederPickUpPosition_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool get_CanOverrideAutomaticTapeFeederPickUpPosition_Long(long nOid, long nParentId, long nServerId);
		/// <summary>
		/// This flag sits among several pick-up position members. TapeFeederPickUpPosition has a
		/// getter and a setter, AutomaticTapeFeederPickUpPosition has only a getter, and
		/// UserDefinedTapeFeederPickUpPosition has only a setter in this contract.
		/// </summary>
		[OperationContract(Name="get_UseAutomaticTapeFeederPickupPosition")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		bool get_UseAutomaticTapeFeederPickupPosition(int nOid, int nParentId, int nServerId);
		/// <summary>
		/// Setter paired with the obsolete getter above. The two long forms follow.
		/// </summary>
		[OperationContract(Name="set_UseAutomaticTapeFeederPickupPosition")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_UseAutomaticTapeFeederPickupPosition(int nOid, int nParentId, int nServerId, bool value);
		/// <summary>
		/// Current getter for the flag. Note the spelling Pickup, which differs in case from the
		/// TapeFeederPickUpPosition operations, so name-based lookups must match exactly.
		/// </summary>
		[OperationContract(Name="get_UseAutomaticTapeFeederPickupPosition_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool get_UseAutomaticTapeFeederPickupPosition_Long(long nOid, long nParentId, long nServerId);
		/// <summary>
		/// Current setter for the flag, taking a plain bool.
		/// </summary>
		[OperationContract(Name="set_UseAutomaticTapeFeederPickupPosition_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_UseAutomaticTapeFeederPickupPosition_Long(long nOid, long nParentId, long nServerId, bool value);
		/// <summary>
		/// Wire names here use PickUp with a capital U, unlike
		/// UseAutomaticTapeFeederPickupPosition, and WCF matches operation names case-sensitively.
		/// </summary>
		[OperationContract(Name="get_TapeFeederPickUpPosition")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_TapeFeederPickUpPosition(int nOid, int nParentId, int nServerId);
		/// <summary>
		/// Takes the position as a non-nullable int, so null cannot be sent.
		/// </summary>
		[OperationContract(Name="set_TapeFeederPickUpPosition")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_TapeFeederPickUpPosition(int nOid, int nParentId, int nServerId, int value);
		/// <summary>
		/// Current getter with long identifiers. The position itself stays an int.
		/// </summary>
		[OperationContract(Name="get_TapeFeederPickUpPosition_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int get_TapeFeederPickUpPosition_Long(long nOid, long nParentId, long nServerId);
		/// <summary>
		/// Current setter with long identifiers and an int value.
		/// </summary>
		[OperationContract(Name="set_TapeFeederPickUpPosition_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TapeFeederPickUpPosition_Long(long nOid, long nParentId, long nServerId, int value);
		/// <summary>
		/// Getter only: this contract offers no way to write the automatic position.
		/// </summary>
		[OperationContract(Name="get_AutomaticTapeFeederPickUpPosition")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_AutomaticTapeFeederPickUpPosition(int nOid, int nParentId, int nServerId);
		/// <summary>
		/// Long-identifier form of the automatic position getter, returning an int.
		/// </summary>
		[OperationContract(Name="get_AutomaticTapeFeederPickUpPosition_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int get_AutomaticTapeFeederPickUpPosition_Long(long nOid, long nParentId, long nServerId);
		/// <summary>
		/// Wait time settings are split. UseDefaultWaitTime has a getter and a setter, WaitTime has
		/// only an int setter, and CustomWaitingTime has only a bool setter.
		/// </summary>
		[OperationContract(Name="get_UseDefaultWaitTime")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		bool get_UseDefaultWaitTime(int nOid, int nParentId, int nServerId);
		/// <summary>
		/// Obsolete setter for the default wait time flag.
		/// </summary>
		[OperationContract(Name="set_UseDefaultWaitTime")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_UseDefaultWaitTime(int nOid, int nParentId, int nServerId, bool value);
		/// <summary>
		/// Current getter for the default wait time flag.
		/// </summary>
		[OperationContract(Name="get_UseDefaultWaitTime_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool get_UseDefaultWaitTime_Long(long nOid, long nParentId, long nServerId);
		/// <summary>
		/// Current setter for the default wait time flag.
		/// </summary>
		[OperationContract(Name="set_UseDefaultWaitTime_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_UseDefaultWaitTime_Long(long nOid, long nParentId, long nServerId, bool value);
		/// <summary>
		/// The pack tolerances have setters only in this contract. The value is a plain double,
		/// unlike the nullable tolerances in CreateInitialized, so a setter call cannot pass null.
		/// </summary>
		[OperationContract(Name="set_PackXTolerance")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_PackXTolerance(int nOid, int nParentId, int nServerId, double value);
		/// <summary>
		/// Long-identifier form of set_PackXTolerance.
		/// </summary>
		[OperationContract(Name="set_PackXTolerance_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PackXTolerance_Long(long nOid, long nParentId, long nServerId, double value);
		/// <summary>
		/// Y counterpart of set_PackXTolerance, with the same non-nullable double.
		/// </summary>
		[OperationContract(Name="set_PackYTolerance")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_PackYTolerance(int nOid, int nParentId, int nServerId, double value);
		/// <summary>
		/// Long-identifier form of set_PackYTolerance.
		/// </summary>
		[OperationContract(Name="set_PackYTolerance_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PackYTolerance_Long(long nOid, long nParentId, long nServerId, double value);
		/// <summary>
		/// Sets the angle tolerance, which CreateInitialized takes first as dPackAngleTolerance.
		/// </summary>
		[OperationContract(Name="set_PackAngleTolerance")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_PackAngleTolerance(int nOid, int nParentId, int nServerId, double value);
		/// <summary>
		/// Long-identifier form of set_PackAngleTolerance.
		/// </summary>
		[OperationContract(Name="set_PackAngleTolerance_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PackAngleTolerance_Long(long nOid, long nParentId, long nServerId, double value);
		/// <summary>
		/// X, Y and Z component location each have their own setter. Changing all three takes three
		/// calls, each addressing the object by the same identifiers.
		/// </summary>
		[OperationContract(Name="set_ComponentLocationX")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_ComponentLocationX(int nOid, int nParentId, int nServerId, double value);
		/// <summary>
		/// Long-identifier form for component location X.
		/// </summary>
		[OperationContract(Name="set_ComponentLocationX_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ComponentLocationX_Long(long nOid, long nParentId, long nServerId, double value);
		/// <summary>
		/// Setter for component location Y.
		/// </summary>
		[OperationContract(Name="set_ComponentLocationY")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_ComponentLocationY(int nOid, int nParentId, int nServerId, double value);
		/// <summary>
		/// Long-identifier form for component location Y.
		/// </summary>
		[OperationContract(Name="set_ComponentLocationY_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ComponentLocationY_Long(long nOid, long nParentId, long nServerId, double value);
		/// <summary>
		/// Setter for component location Z.
		/// </summary>
		[OperationContract(Name="set_ComponentLocationZ")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_ComponentLocationZ(int nOid, int nParentId, int nServerId, double value);
		/// <summary>
		/// Long-identifier form for component location Z.
		/// </summary>
		[OperationContract(Name="set_ComponentLocationZ_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ComponentLocationZ_Long(long nOid, long nParentId, long nServerId, double value);
		/// <summary>
		/// Setter for the value that CreateInitialized takes last as dAngle.
		/// </summary>
		[OperationContract(Name="set_Angle")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Angle(int nOid, int nParentId, int nServerId, double value);
		/// <summary>
		/// Long-identifier form of set_Angle, still a double.
		/// </summary>
		[OperationContract(Name="set_Angle_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Angle_Long(long nOid, long nParentId, long nServerId, double value);
		/// <summary>
		/// Takes an int, while UseDefaultWaitTime and CustomWaitingTime are separate bool settings.
		/// </summary>
		[OperationContract(Name="set_WaitTime")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_WaitTime(int nOid, int nParentId, int nServerId, int value);
		/// <summary>
		/// Long-identifier form of set_WaitTime.
		/// </summary>
		[OperationContract(Name="set_WaitTime_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_WaitTime_Long(long nOid, long nParentId, long nServerId, int value);
		/// <summary>
		/// Takes the cut-off count as a non-nullable int.
		/// </summary>
		[OperationContract(Name="set_ComponentCutOffCount")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_ComponentCutOffCount(int nOid, int nParentId, int nServerId, int value);
		/// <summary>
		/// Long-identifier form of set_ComponentCutOffCount.
		/// </summary>
		[OperationContract(Name="set_ComponentCutOffCount_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ComponentCutOffCount_Long(long nOid, long nParentId, long nServerId, int value);
		/// <summary>
		/// X and Y fiducial offsets are set separately as doubles. The barcode fiducial offsets
		/// further down follow the same pattern.
		/// </summary>
		[OperationContract(Name="set_OffsetFiducialX")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_OffsetFiducialX(int nOid, int nParentId, int nServerId, double value);
		/// <summary>
		/// Long-identifier form of set_OffsetFiducialX.
		/// </summary>
		[OperationContract(Name="set_OffsetFiducialX_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_OffsetFiducialX_Long(long nOid, long nParentId, long nServerId, double value);
		/// <summary>
		/// Y counterpart of set_OffsetFiducialX.
		/// </summary>
		[OperationContract(Name="set_OffsetFiducialY")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_OffsetFiducialY(int nOid, int nParentId, int nServerId, double value);
		/// <summary>
		/// Long-identifier form of set_OffsetFiducialY.
		/// </summary>
		[OperationContract(Name="set_OffsetFiducialY_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_OffsetFiducialY_Long(long nOid, long nParentId, long nServerId, double value);
		/// <summary>
		/// get_FiducialTypeNi and get_FiducialType take the same arguments and both return
		/// FiducialType, yet they are distinct wire operations. Callers must pick one by name.
		/// </summary>
		[OperationContract(Name="get_FiducialTypeNi")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		FiducialType get_FiducialTypeNi(int nOid, int nParentId, int nServerId);
		[OperationContract(Name="get_FiducialType")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		FiducialType get_FiducialType(int nOid, int nParentId, int nServerId);
		/// <summary>
		/// Takes a nullable int value, so null can be sent, unlike the plain int fiducial type in
		/// CreateInitialized.
		/// </summary>
		[OperationContract(Name="set_FiducialType")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_FiducialType(int nOid, int nParentId, int nServerId, int? value);
		/// <summary>
		/// Takes a nullable nCouplerOid, which can be null. The matching getter returns a plain
		/// int.
		/// </summary>
		[OperationContract(Name="set_FiducialTypeRef")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_FiducialTypeRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);
		/// <summary>
		/// Returns a non-nullable int, while the setter accepts null.
		/// </summary>
		[OperationContract(Name="get_FiducialTypeRef")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_FiducialTypeRef(int nOid, int nParentId, int nServerId);
		/// <summary>
		/// Long-identifier form of get_FiducialTypeNi, still returning FiducialType.
		/// </summary>
		[OperationContract(Name="get_FiducialTypeNi_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		FiducialType get_FiducialTypeNi_Long(long nOid, long nParentId, long nServerId);
		/// <summary>
		/// Long-identifier form of get_FiducialType.
		/// </summary>
		[OperationContract(Name="get_FiducialType_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		FiducialType get_FiducialType_Long(long nOid, long nParentId, long nServerId);
		/// <summary>
		/// Unlike most _Long forms, which widen only the identifiers, the value here also widens,
		/// to long?.
		/// </summary>
		[OperationContract(Name="set_FiducialType_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_FiducialType_Long(long nOid, long nParentId, long nServerId, long? value);
		/// <summary>
		/// nCouplerOid widens to long? along with the identifiers.
		/// </summary>
		[OperationContract(Name="set_FiducialTypeRef_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_FiducialTypeRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);
		/// <summary>
		/// The return type widens to long here, so callers moving from get_FiducialTypeRef must
		/// store the result in a long.
		/// </summary>
		[OperationContract(Name="get_FiducialTypeRef_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		long get_FiducialTypeRef_Long(long nOid, long nParentId, long nServerId);
		/// <summary>
		/// Same parameter list as SetXFeederTravelProfile near the top, under its own wire name.
		/// </summary>
		[OperationContract(Name="set_XFeederTravelProfile")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_XFeederTravelProfile(int nOid, int nParentId, int nServerId, int value);
		/// <summary>
		/// Long-identifier form; the travel profile stays an int.
		/// </summary>
		[OperationContract(Name="set_XFeederTravelProfile_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_XFeederTravelProfile_Long(long nOid, long nParentId, long nServerId, int value);
		/// <summary>
		/// Component changing time is sent as a plain int.
		/// </summary>
		[OperationContract(Name="set_ComponentChangingTime")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_ComponentChangingTime(int nOid, int nParentId, int nServerId, int value);
		/// <summary>
		/// Long-identifier form of set_ComponentChangingTime.
		/// </summary>
		[OperationContract(Name="set_ComponentChangingTime_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ComponentChangingTime_Long(long nOid, long nParentId, long nServerId, int value);
		/// <summary>
		/// Sets the pitch as a non-nullable int.
		/// </summary>
		[OperationContract(Name="set_Pitch")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Pitch(int nOid, int nParentId, int nServerId, int value);
		/// <summary>
		/// Long-identifier form of set_Pitch.
		/// </summary>
		[OperationContract(Name="set_Pitch_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Pitch_Long(long nOid, long nParentId, long nServerId, int value);
		/// <summary>
		/// Write-only here. Reading the pick-up position goes through get_TapeFeederPickUpPosition
		/// or get_AutomaticTapeFeederPickUpPosition, which are separate operations.
		/// </summary>
		[OperationContract(Name="set_UserDefinedTapeFeederPickUpPosition")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_UserDefinedTapeFeederPickUpPosition(int nOid, int nParentId, int nServerId, int value);
		/// <summary>
		/// Long-identifier form of the user-defined pick-up position setter.
		/// </summary>
		[OperationContract(Name="set_UserDefinedTapeFeederPickUpPosition_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_UserDefinedTapeFeederPickUpPosition_Long(long nOid, long nParentId, long nServerId, int value);
		/// <summary>
		/// Barcode fiducial offsets mirror the fiducial offsets: separate X and Y double setters,
		/// with no getters in this contract.
		/// </summary>
		[OperationContract(Name="set_OffsetBarcodeFiducialX")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_OffsetBarcodeFiducialX(int nOid, int nParentId, int nServerId, double value);
		/// <summary>
		/// Long-identifier form for barcode fiducial X.
		/// </summary>
		[OperationContract(Name="set_OffsetBarcodeFiducialX_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_OffsetBarcodeFiducialX_Long(long nOid, long nParentId, long nServerId, double value);
		/// <summary>
		/// Y counterpart of set_OffsetBarcodeFiducialX.
		/// </summary>
		[OperationContract(Name="set_OffsetBarcodeFiducialY")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_OffsetBarcodeFiducialY(int nOid, int nParentId, int nServerId, double value);
		/// <summary>
		/// Long-identifier form for barcode fiducial Y.
		/// </summary>
		[OperationContract(Name="set_OffsetBarcodeFiducialY_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_OffsetBarcodeFiducialY_Long(long nOid, long nParentId, long nServerId, double value);
		/// <summary>
		/// The barcode fiducial type group mirrors the fiducial type group: two getters with the
		/// same signature, a nullable setter, a nullable reference setter and a reference getter.
		/// </summary>
		[OperationContract(Name="get_BarcodeFiducialTypeNi")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		FiducialType get_BarcodeFiducialTypeNi(int nOid, int nParentId, int nServerId);
		/// <summary>
		/// Second getter with the same arguments and result type as get_BarcodeFiducialTypeNi.
		/// </summary>
		[OperationContract(Name="get_BarcodeFiducialType")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		FiducialType get_BarcodeFiducialType(int nOid, int nParentId, int nServerId);
		/// <summary>
		/// Accepts null through its nullable int value.
		/// </summary>
		[OperationContract(Name="set_BarcodeFiducialType")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_BarcodeFiducialType(int nOid, int nParentId, int nServerId, int? value);
		/// <summary>
		/// Nullable coupler OID, the same as set_FiducialTypeRef.
		/// </summary>
		[OperationContract(Name="set_BarcodeFiducialTypeRef")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_BarcodeFiducialTypeRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);
		/// <summary>
		/// Returns a plain int, while the matching setter accepts null.
		/// </summary>
		[OperationContract(Name="get_BarcodeFiducialTypeRef")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_BarcodeFiducialTypeRef(int nOid, int nParentId, int nServerId);
		/// <summary>
		/// Long-identifier form of get_BarcodeFiducialTypeNi.
		/// </summary>
		[OperationContract(Name="get_BarcodeFiducialTypeNi_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		FiducialType get_BarcodeFiducialTypeNi_Long(long nOid, long nParentId, long nServerId);
		/// <summary>
		/// Long-identifier form of get_BarcodeFiducialType.
		/// </summary>
		[OperationContract(Name="get_BarcodeFiducialType_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		FiducialType get_BarcodeFiducialType_Long(long nOid, long nParentId, long nServerId);
		/// <summary>
		/// The value widens to long? as well as the identifiers.
		/// </summary>
		[OperationContract(Name="set_BarcodeFiducialType_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_BarcodeFiducialType_Long(long nOid, long nParentId, long nServerId, long? value);
		/// <summary>
		/// The coupler OID widens to long?.
		/// </summary>
		[OperationContract(Name="set_BarcodeFiducialTypeRef_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_BarcodeFiducialTypeRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);
		/// <summary>
		/// Returns a long, unlike the int returned by the obsolete form.
		/// </summary>
		[OperationContract(Name="get_BarcodeFiducialTypeRef_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		long get_BarcodeFiducialTypeRef_Long(long nOid, long nParentId, long nServerId);
		/// <summary>
		/// Takes the bulk feeder index as an int. This contract declares no getter for it.
		/// </summary>
		[OperationContract(Name="set_BulkFeederXParameterIndex")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_BulkFeederXParameterIndex(int nOid, int nParentId, int nServerId, int value);
		/// <summary>
		/// Long-identifier form; the index stays an int.
		/// </summary>
		[OperationContract(Name="set_BulkFeederXParameterIndex_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_BulkFeederXParameterIndex_Long(long nOid, long nParentId, long nServerId, int value);
		/// <summary>
		/// Despite the Time in its name, this takes a bool. The numeric wait time goes through
		/// set_WaitTime.
		/// </summary>
		[OperationContract(Name="set_CustomWaitingTime")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_CustomWaitingTime(int nOid, int nParentId, int nServerId, bool value);
		/// <summary>
		/// Long-identifier form of set_CustomWaitingTime, still a bool.
		/// </summary>
		[OperationContract(Name="set_CustomWaitingTime_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_CustomWaitingTime_Long(long nOid, long nParentId, long nServerId, bool value);
		/// <summary>
		/// Write-only int here. The related TapeFeederPickupWindowTypeID has both a getter and a
		/// setter, and UseCustomTapeFeederPickupWindow is a separate bool setter.
		/// </summary>
		[OperationContract(Name="set_CustomTapeFeederPickupWindowTypeID")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_CustomTapeFeederPickupWindowTypeID(int nOid, int nParentId, int nServerId, int value);
		/// <summary>
		/// Long-identifier form of set_CustomTapeFeederPickupWindowTypeID.
		/// </summary>
		[OperationContract(Name="set_CustomTapeFeederPickupWindowTypeID_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_CustomTapeFeederPickupWindowTypeID_Long(long nOid, long nParentId, long nServerId, int value);
		/// <summary>
		/// Bool setter with no getter in this contract.
		/// </summary>
		[OperationContract(Name="set_UseCustomTapeFeederPickupWindow")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_UseCustomTapeFeederPickupWindow(int nOid, int nParentId, int nServerId, bool value);
		/// <summary>
		/// Long-identifier form of set_UseCustomTapeFeederPickupWindow.
		/// </summary>
		[OperationContract(Name="set_UseCustomTapeFeederPickupWindow_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_UseCustomTapeFeederPickupWindow_Long(long nOid, long nParentId, long nServerId, bool value);
		/// <summary>
		/// Getter paired with set_TapeFeederPickupWindowTypeID, returning an int.
		/// </summary>
		[OperationContract(Name="get_TapeFeederPickupWindowTypeID")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_TapeFeederPickupWindowTypeID(int nOid, int nParentId, int nServerId);
		/// <summary>
		/// Obsolete setter for the pickup window type id.
		/// </summary>
		[OperationContract(Name="set_TapeFeederPickupWindowTypeID")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_TapeFeederPickupWindowTypeID(int nOid, int nParentId, int nServerId, int value);
		/// <summary>
		/// Current getter for the pickup window type id; the value stays an int.
		/// </summary>
		[OperationContract(Name="get_TapeFeederPickupWindowTypeID_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int get_TapeFeederPickupWindowTypeID_Long(long nOid, long nParentId, long nServerId);
		/// <summary>
		/// Current setter for the pickup window type id.
		/// </summary>
		[OperationContract(Name="set_TapeFeederPickupWindowTypeID_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TapeFeederPickupWindowTypeID_Long(long nOid, long nParentId, long nServerId, int value);
		/// <summary>
		/// Returns an int rather than a bool, which the _Int part of the name reflects.
		/// </summary>
		[OperationContract(Name="get_SpacerRequired_Int")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_SpacerRequired_Int(int nOid, int nParentId, int nServerId);
		/// <summary>
		/// Long-identifier form, also returning an int.
		/// </summary>
		[OperationContract(Name="get_SpacerRequired_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int get_SpacerRequired_Int_Long(long nOid, long nParentId, long nServerId);
		/// <summary>
		/// This operation and the three after it exist only in _Long form, with no obsolete int
		/// counterpart. Callers that still hold int identifiers must widen them to long to reach
		/// these values. All four are read-only here.
		/// </summary>
		[OperationContract(Name="get_UseBarcodeInterpolation_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool get_UseBarcodeInterpolation_Long(long nOid, long nParentId, long nServerId);
		/// <summary>
		/// Returns the filter as a string. This contract declares no setter for it.
		/// </summary>
		[OperationContract(Name="get_BarcodeInterpolationFilter_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		string get_BarcodeInterpolationFilter_Long(long nOid, long nParentId, long nServerId);
		/// <summary>
		/// Returns the interpolation count as an int.
		/// </summary>
		[OperationContract(Name="get_BarcodeInterpolationCount_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int get_BarcodeInterpolationCount_Long(long nOid, long nParentId, long nServerId);
		/// <summary>
		/// Returns the allowed error count as an int, read-only like the other barcode
		/// interpolation values.
		/// </summary>
		[OperationContract(Name="get_BarcodeInterpolationAllowedErrors_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int get_BarcodeInterpolationAllowedErrors_Long(long nOid, long nParentId, long nServerId);
    }
}

/*
 * Declares a WCF service contract through which a client creates, reloads, reads, writes and
 * computes the settings of feeder offset objects held by a remote service. Each call on an
 * existing object names it by the triple nOid, nParentId and nServerId, so the caller must pass
 * all three ids again on every call. Most operations come in two forms: a legacy form with 32-bit
 * ids, marked obsolete, and a _Long form with 64-bit ids for new callers. The contract needs a
 * sessionful binding, and any operation can report failure as a typed SiplaceProInterfaceFault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using System.ServiceModel;

    /// <summary>
    /// SessionMode.Required makes WCF refuse to open an endpoint for this contract on a binding
    /// that cannot carry a session, such as BasicHttpBinding. The Namespace value is the prefix of
    /// every default action and message namespace here, so changing it breaks every deployed
    /// client. Deriving from IChannelPing puts that interface's operations on the same endpoint and
    /// session.
    /// </summary>
    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IFeederOffset", SessionMode=SessionMode.Required)]
    public interface IFeederOffset : IChannelPing
    {
        /// <summary>
        /// The FaultContract lets the service send a FaultException&lt;SiplaceProInterfaceFault&gt;
        /// that the client can catch as a typed fault. Any other unhandled exception faults the
        /// session channel, and the client must then open a new proxy. The Obsolete message only
        /// raises warning CS0618 for callers compiled against this interface; the operation stays
        /// reachable on the wire.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetFeederTolerances(int nOid, int nParentId, int nServerId, int? component);

        /// <summary>
        /// 64-bit form of SetFeederTolerances; component widens with the ids to long?, and a null
        /// value is sent as a nil element. With no Name given, WCF uses the method name as the
        /// operation name, so renaming the method changes its action and breaks existing clients.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetFeederTolerances_Long(long nOid, long nParentId, long nServerId, long? component);

        /// <summary>
        /// A separate operation from SetFeederTolerances, with the same id triple but a
        /// componentShape argument in place of component.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetFeederTolerances2(int nOid, int nParentId, int nServerId, int? componentShape);

        /// <summary>
        /// 64-bit form of SetFeederTolerances2; componentShape widens to long? in step with the
        /// ids.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetFeederTolerances2_Long(long nOid, long nParentId, long nServerId, long? componentShape);

        /// <summary>
        /// WCF sends both ref doubles in the request and writes the reply's values back into the
        /// caller's variables. Whatever the caller puts in dblXYTolerance and dblAngleTolerance is
        /// therefore sent to the service, and both are overwritten when the call returns.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CalculateFeederTolerances(int nOid, int nParentId, int nServerId, int? pDipf, ref double dblXYTolerance, ref double dblAngleTolerance);

        /// <summary>
        /// Same round-trip of the two ref doubles as the int form; only the ids and pDipf widen to
        /// long.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void CalculateFeederTolerances_Long(long nOid, long nParentId, long nServerId, long? pDipf, ref double dblXYTolerance, ref double dblAngleTolerance);

        /// <summary>
        /// Takes sixteen settings and no id triple. Only objFiducialType is a plain int and must
        /// always be sent; every other argument may be null and then goes out as a nil element.
        /// Many neighbours share the type double?, for example dPackAngleTolerance first and
        /// dPackXTolerance near the end. A swap of positions therefore still compiles, so name the
        /// arguments at call sites.
        /// </summary>
        [OperationContract(Name="CreateInitialized"), FaultContract(typeof(SiplaceProInterfaceFault))]
        FeederOffset CreateInitialized(double? dPackAngleTolerance, double? dComponentLocationX, double? dComponentLocationY, double? dComponentLocationZ, int? nWaitTime, int? nComponentCutOffCount, double? dOffsetFiducialX, double? dOffsetFiducialY, int objFiducialType, int? nComponentChangingTime, int? nUserDefinedTapeFeederPickUpPosition, int? nXFeederTravelProfile, int? nPitch, double? dPackXTolerance, double? dPackYTolerance, double? dAngle);

        /// <summary>
        /// Returns the FeederOffset data for the object named by the 32-bit id triple. The explicit
        /// Name matches the method name, so its action is the same as it would be without the Name.
        /// </summary>
        [OperationContract(Name="Reload"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        FeederOffset Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// 64-bit form of Reload, exposed under its own operation name so both forms can live in
        /// one contract.
        /// </summary>
        [OperationContract(Name="Reload_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        FeederOffset Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Obsolete without a message, so callers get warning CS0612 with no guidance text. This
        /// form takes the AssociationId type, while both _Int forms below pass the association as a
        /// plain int.
        /// </summary>
        [OperationContract(Name="AssociationChanged"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        /// <summary>
        /// Int-based form of AssociationChanged; aid is a plain int here instead of AssociationId.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// Only the three ids widen to long; aid stays a 32-bit int.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <summary>
        /// WCF needs a unique operation name for each method in a contract. The explicit Name
        /// "Create" keeps this parameterless form apart from the Create(int?) overload below, which
        /// would otherwise collide and make the contract fail to load.
        /// </summary>
        [OperationContract(Name="Create"), FaultContract(typeof(SiplaceProInterfaceFault))]
        FeederOffset Create();

        /// <summary>
        /// The C# overload of Create is exposed as CreateOverloadedConstructor. That name, not the
        /// method name, fixes the wire action, so it must stay as it is for existing clients.
        /// </summary>
        [OperationContract(Name="CreateOverloadedConstructor"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        FeederOffset Create(int? initObj);

        /// <summary>
        /// 64-bit form of the Create overload; initObj may be null and is then sent as a nil
        /// element.
        /// </summary>
        [OperationContract(Name="CreateOverloadedConstructor_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        FeederOffset Create_Long(long? initObj);

        /// <summary>
        /// dcInitializeData is serialized into the request, so the service works on its own copy.
        /// The caller's instance is not updated; use the returned FeederOffset instead.
        /// </summary>
        [OperationContract(Name="CreateWithInitialData"), FaultContract(typeof(SiplaceProInterfaceFault))]
        FeederOffset CreateWithInitialData(FeederOffset dcInitializeData);

        /// <summary>
        /// A separate operation from set_XFeederTravelProfile further down, with the same
        /// parameters. Each has its own action, and the contract gives no order or link between
        /// them.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetXFeederTravelProfile(int nOid, int nParentId, int nServerId, int xFeederTravelProfile);

        /// <summary>
        /// The ids widen to long, but xFeederTravelProfile stays a 32-bit int.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetXFeederTravelProfile_Long(long nOid, long nParentId, long nServerId, int xFeederTravelProfile);

        /// <summary>
        /// Like CalculateFeederTolerances, dXPoint and dYPoint go out in the request and are
        /// overwritten with the reply's values when the call returns.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetFeederPickpoint(int nOid, int nParentId, int nServerId, int? pDipf, ref double dXPoint, ref double dYPoint);

        /// <summary>
        /// 64-bit form of GetFeederPickpoint; pDipf widens to long? and the ref doubles round-trip
        /// the same way.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetFeederPickpoint_Long(long nOid, long nParentId, long nServerId, long? pDipf, ref double dXPoint, ref double dYPoint);

        /// <summary>
        /// The get_ and set_ names here are ordinary interface methods, not C# properties. The
        /// explicit Name on each one pins its wire action to that exact spelling, so renaming the
        /// method alone leaves the action unchanged.
        /// </summary>
        [OperationContract(Name="set_MeasurePickupPositionBeforeInitialPick"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_MeasurePickupPositionBeforeInitialPick(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// 64-bit form; the value argument stays bool.
        /// </summary>
        [OperationContract(Name="set_MeasurePickupPositionBeforeInitialPick_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_MeasurePickupPositionBeforeInitialPick_Long(long nOid, long nParentId, long nServerId, bool value);

        /// <summary>
        /// Writes a bool flag on the named object; the contract has no matching getter for it.
        /// </summary>
        [OperationContract(Name="set_UseAsSpareComponent"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_UseAsSpareComponent(int nOid, int nParentId, int nServerId, bool value);

        [OperationContract(Name="set_UseAsSpareComponent_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UseAsSpareComponent_Long(long nOid, long nParentId, long nServerId, bool value);

        /// <summary>
        /// Returns a bool for the named object; it has no setter in this contract.
        /// </summary>
        [OperationContract(Name="get_CanOverrideAutomaticTapeFeederPickUpPosition"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_CanOverrideAutomaticTapeFeederPickUpPosition(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="get_CanOverrideAutomaticTapeFeederPickUpPosition_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_CanOverrideAutomaticTapeFeederPickUpPosition_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Paired with set_UseAutomaticTapeFeederPickupPosition below. Reading the flag back after
        /// setting it needs a second round-trip.
        /// </summary>
        [OperationContract(Name="get_UseAutomaticTapeFeederPickupPosition"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_UseAutomaticTapeFeederPickupPosition(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="get_UseAutomaticTapeFeederPickupPosition_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_UseAutomaticTapeFeederPickupPosition_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Setter counterpart of get_UseAutomaticTapeFeederPickupPosition.
        /// </summary>
        [OperationContract(Name="set_UseAutomaticTapeFeederPickupPosition"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_UseAutomaticTapeFeederPickupPosition(int nOid, int nParentId, int nServerId, bool value);

        [OperationContract(Name="set_UseAutomaticTapeFeederPickupPosition_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UseAutomaticTapeFeederPickupPosition_Long(long nOid, long nParentId, long nServerId, bool value);

        /// <summary>
        /// Returns the pickup position as an int. The contract also has a getter for
        /// AutomaticTapeFeederPickUpPosition and a setter for UserDefinedTapeFeederPickUpPosition,
        /// but their link to this value is not part of the contract.
        /// </summary>
        [OperationContract(Name="get_TapeFeederPickUpPosition"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_TapeFeederPickUpPosition(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Only the ids widen; the position is still returned as a 32-bit int.
        /// </summary>
        [OperationContract(Name="get_TapeFeederPickUpPosition_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_TapeFeederPickUpPosition_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Setter paired with get_TapeFeederPickUpPosition above.
        /// </summary>
        [OperationContract(Name="set_TapeFeederPickUpPosition"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TapeFeederPickUpPosition(int nOid, int nParentId, int nServerId, int value);

        [OperationContract(Name="set_TapeFeederPickUpPosition_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TapeFeederPickUpPosition_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// Read-only in this contract: no set_AutomaticTapeFeederPickUpPosition operation is
        /// declared.
        /// </summary>
        [OperationContract(Name="get_AutomaticTapeFeederPickUpPosition"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_AutomaticTapeFeederPickUpPosition(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="get_AutomaticTapeFeederPickUpPosition_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_AutomaticTapeFeederPickUpPosition_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Paired with set_UseDefaultWaitTime below. set_WaitTime and set_CustomWaitingTime are
        /// separate operations.
        /// </summary>
        [OperationContract(Name="get_UseDefaultWaitTime"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_UseDefaultWaitTime(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="get_UseDefaultWaitTime_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_UseDefaultWaitTime_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Setter counterpart of get_UseDefaultWaitTime.
        /// </summary>
        [OperationContract(Name="set_UseDefaultWaitTime"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_UseDefaultWaitTime(int nOid, int nParentId, int nServerId, bool value);

        [OperationContract(Name="set_UseDefaultWaitTime_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UseDefaultWaitTime_Long(long nOid, long nParentId, long nServerId, bool value);

        /// <summary>
        /// The pack tolerance setters take a plain double, so none of them can send null, while
        /// CreateInitialized takes the same settings as nullable values.
        /// </summary>
        [OperationContract(Name="set_PackXTolerance"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PackXTolerance(int nOid, int nParentId, int nServerId, double value);

        [OperationContract(Name="set_PackXTolerance_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PackXTolerance_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// Y counterpart of set_PackXTolerance; it is a separate round-trip, so setting X and Y
        /// takes two messages.
        /// </summary>
        [OperationContract(Name="set_PackYTolerance"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PackYTolerance(int nOid, int nParentId, int nServerId, double value);

        [OperationContract(Name="set_PackYTolerance_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PackYTolerance_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// Takes a plain double like the other pack tolerance setters; CreateInitialized passes
        /// this value as its first argument.
        /// </summary>
        [OperationContract(Name="set_PackAngleTolerance"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PackAngleTolerance(int nOid, int nParentId, int nServerId, double value);

        [OperationContract(Name="set_PackAngleTolerance_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PackAngleTolerance_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// X, Y and Z each have their own setter, so setting a full location takes three
        /// round-trips. A failure part way leaves the earlier values already sent.
        /// </summary>
        [OperationContract(Name="set_ComponentLocationX"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ComponentLocationX(int nOid, int nParentId, int nServerId, double value);

        [OperationContract(Name="set_ComponentLocationX_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentLocationX_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// Y part of the component location, written by its own call.
        /// </summary>
        [OperationContract(Name="set_ComponentLocationY"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ComponentLocationY(int nOid, int nParentId, int nServerId, double value);

        [OperationContract(Name="set_ComponentLocationY_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentLocationY_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// Z part of the component location, written by its own call.
        /// </summary>
        [OperationContract(Name="set_ComponentLocationZ"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ComponentLocationZ(int nOid, int nParentId, int nServerId, double value);

        [OperationContract(Name="set_ComponentLocationZ_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentLocationZ_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// Plain double setter. In CreateInitialized the same setting is the last argument, dAngle.
        /// </summary>
        [OperationContract(Name="set_Angle"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Angle(int nOid, int nParentId, int nServerId, double value);

        [OperationContract(Name="set_Angle_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Angle_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// The wait time is a plain int here, while CreateInitialized takes it as int?.
        /// </summary>
        [OperationContract(Name="set_WaitTime"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_WaitTime(int nOid, int nParentId, int nServerId, int value);

        [OperationContract(Name="set_WaitTime_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_WaitTime_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// Plain int setter; CreateInitialized takes the same setting as nComponentCutOffCount.
        /// </summary>
        [OperationContract(Name="set_ComponentCutOffCount"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ComponentCutOffCount(int nOid, int nParentId, int nServerId, int value);

        [OperationContract(Name="set_ComponentCutOffCount_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentCutOffCount_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// Fiducial offset setters take plain doubles, one call per axis. The barcode fiducial has
        /// its own setters further down.
        /// </summary>
        [OperationContract(Name="set_OffsetFiducialX"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetFiducialX(int nOid, int nParentId, int nServerId, double value);

        [OperationContract(Name="set_OffsetFiducialX_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetFiducialX_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// Y part of the fiducial offset, written by its own call.
        /// </summary>
        [OperationContract(Name="set_OffsetFiducialY"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetFiducialY(int nOid, int nParentId, int nServerId, double value);

        [OperationContract(Name="set_OffsetFiducialY_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetFiducialY_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// One of two getters that return a FiducialType data contract for the named object;
        /// get_FiducialType below is the other. The contract does not show how their results
        /// differ.
        /// </summary>
        [OperationContract(Name="get_FiducialTypeNi"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        FiducialType get_FiducialTypeNi(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="get_FiducialTypeNi_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialType get_FiducialTypeNi_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Returns a FiducialType data contract; see get_FiducialTypeNi above.
        /// </summary>
        [OperationContract(Name="get_FiducialType"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        FiducialType get_FiducialType(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="get_FiducialType_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialType get_FiducialType_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Writes the fiducial type as a nullable int id, not as a FiducialType object, so reads
        /// and writes use different shapes.
        /// </summary>
        [OperationContract(Name="set_FiducialType"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_FiducialType(int nOid, int nParentId, int nServerId, int? value);

        /// <summary>
        /// The value widens to long? along with the ids.
        /// </summary>
        [OperationContract(Name="set_FiducialType_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FiducialType_Long(long nOid, long nParentId, long nServerId, long? value);

        /// <summary>
        /// Takes the reference id as nCouplerOid; null is sent as a nil element. The getter below
        /// returns a non-nullable number.
        /// </summary>
        [OperationContract(Name="set_FiducialTypeRef"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_FiducialTypeRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

        [OperationContract(Name="set_FiducialTypeRef_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FiducialTypeRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);

        /// <summary>
        /// Returns a 32-bit int.
        /// </summary>
        [OperationContract(Name="get_FiducialTypeRef"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_FiducialTypeRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// This and get_BarcodeFiducialTypeRef_Long are the only getters here whose result widens
        /// to long in the _Long form; every other _Long getter keeps its int, bool or FiducialType
        /// result.
        /// </summary>
        [OperationContract(Name="get_FiducialTypeRef_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_FiducialTypeRef_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Same parameters as SetXFeederTravelProfile near the top, but a different operation and
        /// action.
        /// </summary>
        [OperationContract(Name="set_XFeederTravelProfile"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_XFeederTravelProfile(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// The ids widen; the profile value stays a 32-bit int.
        /// </summary>
        [OperationContract(Name="set_XFeederTravelProfile_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_XFeederTravelProfile_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// Plain int setter; CreateInitialized takes it as nComponentChangingTime.
        /// </summary>
        [OperationContract(Name="set_ComponentChangingTime"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ComponentChangingTime(int nOid, int nParentId, int nServerId, int value);

        [OperationContract(Name="set_ComponentChangingTime_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentChangingTime_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// Plain int setter; CreateInitialized takes it as nPitch.
        /// </summary>
        [OperationContract(Name="set_Pitch"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Pitch(int nOid, int nParentId, int nServerId, int value);

        [OperationContract(Name="set_Pitch_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Pitch_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// A separate setter from set_TapeFeederPickUpPosition, with the same int value type.
        /// </summary>
        [OperationContract(Name="set_UserDefinedTapeFeederPickUpPosition"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_UserDefinedTapeFeederPickUpPosition(int nOid, int nParentId, int nServerId, int value);

        [OperationContract(Name="set_UserDefinedTapeFeederPickUpPosition_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UserDefinedTapeFeederPickUpPosition_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// Barcode fiducial offsets mirror the fiducial offset setters above: one plain double per
        /// axis, each in its own round-trip.
        /// </summary>
        [OperationContract(Name="set_OffsetBarcodeFiducialX"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetBarcodeFiducialX(int nOid, int nParentId, int nServerId, double value);

        [OperationContract(Name="set_OffsetBarcodeFiducialX_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetBarcodeFiducialX_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// Y part of the barcode fiducial offset.
        /// </summary>
        [OperationContract(Name="set_OffsetBarcodeFiducialY"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetBarcodeFiducialY(int nOid, int nParentId, int nServerId, double value);

        [OperationContract(Name="set_OffsetBarcodeFiducialY_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetBarcodeFiducialY_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// Barcode counterpart of get_FiducialTypeNi; returns a FiducialType data contract.
        /// </summary>
        [OperationContract(Name="get_BarcodeFiducialTypeNi"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        FiducialType get_BarcodeFiducialTypeNi(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="get_BarcodeFiducialTypeNi_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialType get_BarcodeFiducialTypeNi_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Barcode counterpart of get_FiducialType.
        /// </summary>
        [OperationContract(Name="get_BarcodeFiducialType"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        FiducialType get_BarcodeFiducialType(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="get_BarcodeFiducialType_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialType get_BarcodeFiducialType_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Like set_FiducialType, it writes a nullable int id while the getters return FiducialType
        /// objects.
        /// </summary>
        [OperationContract(Name="set_BarcodeFiducialType"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BarcodeFiducialType(int nOid, int nParentId, int nServerId, int? value);

        /// <summary>
        /// The value widens to long? with the ids.
        /// </summary>
        [OperationContract(Name="set_BarcodeFiducialType_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BarcodeFiducialType_Long(long nOid, long nParentId, long nServerId, long? value);

        /// <summary>
        /// Barcode counterpart of set_FiducialTypeRef; null is sent as a nil element.
        /// </summary>
        [OperationContract(Name="set_BarcodeFiducialTypeRef"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BarcodeFiducialTypeRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

        [OperationContract(Name="set_BarcodeFiducialTypeRef_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BarcodeFiducialTypeRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);

        /// <summary>
        /// Returns a 32-bit int; the _Long form below returns long.
        /// </summary>
        [OperationContract(Name="get_BarcodeFiducialTypeRef"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_BarcodeFiducialTypeRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Result widens to long together with the ids.
        /// </summary>
        [OperationContract(Name="get_BarcodeFiducialTypeRef_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_BarcodeFiducialTypeRef_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Plain int setter; the contract has no matching getter.
        /// </summary>
        [OperationContract(Name="set_BulkFeederXParameterIndex"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BulkFeederXParameterIndex(int nOid, int nParentId, int nServerId, int value);

        [OperationContract(Name="set_BulkFeederXParameterIndex_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BulkFeederXParameterIndex_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// Takes a bool and is declared apart from set_UseDefaultWaitTime and set_WaitTime. Each of
        /// the three is sent as its own message.
        /// </summary>
        [OperationContract(Name="set_CustomWaitingTime"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CustomWaitingTime(int nOid, int nParentId, int nServerId, bool value);

        [OperationContract(Name="set_CustomWaitingTime_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CustomWaitingTime_Long(long nOid, long nParentId, long nServerId, bool value);

        /// <summary>
        /// One of three pickup window setters, next to set_UseCustomTapeFeederPickupWindow and
        /// set_TapeFeederPickupWindowTypeID. The contract does not say how they affect one another.
        /// </summary>
        [OperationContract(Name="set_CustomTapeFeederPickupWindowTypeID"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CustomTapeFeederPickupWindowTypeID(int nOid, int nParentId, int nServerId, int value);

        [OperationContract(Name="set_CustomTapeFeederPickupWindowTypeID_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CustomTapeFeederPickupWindowTypeID_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// Bool setter that belongs with set_CustomTapeFeederPickupWindowTypeID above; the two are
        /// separate calls.
        /// </summary>
        [OperationContract(Name="set_UseCustomTapeFeederPickupWindow"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_UseCustomTapeFeederPickupWindow(int nOid, int nParentId, int nServerId, bool value);

        [OperationContract(Name="set_UseCustomTapeFeederPickupWindow_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UseCustomTapeFeederPickupWindow_Long(long nOid, long nParentId, long nServerId, bool value);

        /// <summary>
        /// Returns the pickup window type id as an int; set_TapeFeederPickupWindowTypeID below
        /// writes it.
        /// </summary>
        [OperationContract(Name="get_TapeFeederPickupWindowTypeID"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_TapeFeederPickupWindowTypeID(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="get_TapeFeederPickupWindowTypeID_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_TapeFeederPickupWindowTypeID_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Setter paired with get_TapeFeederPickupWindowTypeID.
        /// </summary>
        [OperationContract(Name="set_TapeFeederPickupWindowTypeID"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TapeFeederPickupWindowTypeID(int nOid, int nParentId, int nServerId, int value);

        [OperationContract(Name="set_TapeFeederPickupWindowTypeID_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TapeFeederPickupWindowTypeID_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// The _Int suffix is part of the fixed operation name, and the result is an int.
        /// </summary>
        [OperationContract(Name="get_SpacerRequired_Int"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_SpacerRequired_Int(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The _Long suffix follows _Int in both the method and the operation name; only the ids
        /// widen, and the result stays int.
        /// </summary>
        [OperationContract(Name="get_SpacerRequired_Int_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_SpacerRequired_Int_Long(long nOid, long nParentId, long nServerId);
    }
}

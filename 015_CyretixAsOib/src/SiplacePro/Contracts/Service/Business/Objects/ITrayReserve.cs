/*
 * Declares a WCF service contract for reading and changing tray reserve objects held on a remote
 * server. Creation operations return a TrayReserve data object. Most other operations act on an
 * existing object named by an id triplet of object id, parent id and server id, and each returns
 * one value, fills out parameters or changes one attribute. Most operations come in pairs: an
 * obsolete form keyed by int ids, and a form suffixed _Long keyed by long ids. Both forms stay on
 * the wire, because Obsolete only affects compile-time callers, and every operation declares
 * SiplaceProInterfaceFault so server-side failures reach clients as typed faults.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using System;
    using System.ServiceModel;

    /// <summary>
    /// SessionMode.Required makes WCF reject any binding that cannot carry a session when the host
    /// or channel is opened, so all calls from one proxy run inside one session. The Namespace
    /// becomes the XML namespace of every message and of the generated metadata. Changing it breaks
    /// clients built against the existing contract even if no method changes.
    /// </summary>
    [ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ITrayReserve")]
    public interface ITrayReserve : IChannelPing
    {
        /// <summary>
        /// AssociationChanged carries the association as the AssociationId type, while
        /// AssociationChanged_Int and AssociationChanged_Int_Long pass it as a plain int. The
        /// explicit Name equals the method name, so renaming the C# method would not change the
        /// wire operation.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="AssociationChanged")]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
        /// <summary>
        /// The int-keyed forms limit every id to Int32. An object whose id exceeds 2,147,483,647
        /// can only be reached through the _Long counterpart, which takes the same triplet as long
        /// values.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        /// <summary>
        /// nOid, nParentId and nServerId appear together on nearly every operation below. A caller
        /// must pass all three, as this contract offers no form that takes the object id alone.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        /// <summary>
        /// pComponent and pFeederOffset are nullable, so a caller can send no reference at all.
        /// What the server does with null and what the returned bool signals are decided by the
        /// implementation, not by this contract.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool AssignComponentAndOffset(int nOid, int nParentId, int nServerId, int? pComponent, int? pFeederOffset, bool bIsFixed);
        /// <summary>
        /// Compared with the int form, only the ids and the two references widen to long. bIsFixed
        /// is still a plain bool.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool AssignComponentAndOffset_Long(long nOid, long nParentId, long nServerId, long? pComponent, long? pFeederOffset, bool bIsFixed);
        /// <summary>
        /// Every field except objType is nullable, so a caller supplies only the values it has. For
        /// example, passing null for dAngle leaves the angle to whatever the server chooses. Unlike
        /// most operations here, this one takes no id triplet, because it produces a new
        /// TrayReserve instead of addressing a stored one.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CreateInitialized")]
        TrayReserve CreateInitialized(int? nID, int objType, double? dOffsetX, double? dOffsetY, double? dAngle, bool? bComponentIsFixed, int? nCycleTime, int? nHeadWaitTime);
        /// <summary>
        /// WCF requires operation names to be unique within a contract and cannot dispatch C#
        /// overloads. The explicit Name values "Create" and "CreateOverloadedConstructor" are what
        /// let this method and the next one share the C# name Create.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="Create")]
        TrayReserve Create();
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CreateOverloadedConstructor")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        TrayReserve Create(int? initObj);
        /// <summary>
        /// Create_Long has a distinct C# name and also sets its own Name, so its wire name differs
        /// from the wire name of Create(int?).
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CreateOverloadedConstructor_Long")]
        TrayReserve Create_Long(long? initObj);
        /// <summary>
        /// The whole TrayReserve data contract is sent as one parameter. Only the members that
        /// TrayReserve marks for serialization travel to the server.
        /// </summary>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        TrayReserve CreateWithInitialData(TrayReserve dcInitializeData);
        /// <summary>
        /// In GetPUPValue_Long the ids and pComponentShape widen to long, while lStartTrack stays
        /// int and the result stays int.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        int GetPUPValue(int nOid, int nParentId, int nServerId, int lStartTrack, int? pComponentShape, double dPickupAngle);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int GetPUPValue_Long(long nOid, long nParentId, long nServerId, int lStartTrack, long? pComponentShape, double dPickupAngle);
        /// <summary>
        /// Out parameters are returned in the reply message. The operation has no return value, and
        /// the caller receives X and Y only after the round trip completes; nothing is written to
        /// the variables if a fault is raised.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract]
        void GetOffset(int nOid, int nParentId, int nServerId, out double pdX, out double pdY);
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        void GetOffset_Long(long nOid, long nParentId, long nServerId, out double pdX, out double pdY);
        /// <summary>
        /// SetOffset writes both coordinates in one call. The per-axis writers set_OffsetX and
        /// set_OffsetY further down reach the same pair of values in two separate calls.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetOffset(int nOid, int nParentId, int nServerId, double dX, double dY);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetOffset_Long(long nOid, long nParentId, long nServerId, double dX, double dY);
        /// <summary>
        /// pFeederOffset is nullable, so a caller can send no feeder offset. How null is treated is
        /// left to the implementation.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PutFeederOffset(int nOid, int nParentId, int nServerId, int? pFeederOffset);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PutFeederOffset_Long(long nOid, long nParentId, long nServerId, long? pFeederOffset);
        /// <summary>
        /// The virtual offset vector can be read and written as a pair here or one axis at a time
        /// through the X and Y operations below. A pair call costs one round trip where the
        /// per-axis calls cost two.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetVirtualOffsetVector(int nOid, int nParentId, int nServerId, out double pdX, out double pdY);
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        void GetVirtualOffsetVector_Long(long nOid, long nParentId, long nServerId, out double pdX, out double pdY);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetVirtualOffsetVector(int nOid, int nParentId, int nServerId, double dX, double dY);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetVirtualOffsetVector_Long(long nOid, long nParentId, long nServerId, double dX, double dY);
        /// <summary>
        /// Each per-axis getter returns a single double directly instead of through out parameters.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double GetVirtualOffsetVectorX(int nOid, int nParentId, int nServerId);
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        double GetVirtualOffsetVectorX_Long(long nOid, long nParentId, long nServerId);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetVirtualOffsetVectorX(int nOid, int nParentId, int nServerId, double dX);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetVirtualOffsetVectorX_Long(long nOid, long nParentId, long nServerId, double dX);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double GetVirtualOffsetVectorY(int nOid, int nParentId, int nServerId);
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        double GetVirtualOffsetVectorY_Long(long nOid, long nParentId, long nServerId);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetVirtualOffsetVectorY(int nOid, int nParentId, int nServerId, double dY);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetVirtualOffsetVectorY_Long(long nOid, long nParentId, long nServerId, double dY);
        /// <summary>
        /// Reload returns a TrayReserve for the object named by the triplet. It lets a client
        /// re-read the object after single-attribute changes made through the set_ operations.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        TrayReserve Reload(int nOid, int nParentId, int nServerId);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        TrayReserve Reload_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// A WCF contract cannot declare properties, so attribute writes appear as set_ operations
        /// with the id triplet prepended to the value, and reads appear as get_ operations taking
        /// only the triplet.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Angle(int nOid, int nParentId, int nServerId, double value);
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        void set_Angle_Long(long nOid, long nParentId, long nServerId, double value);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ComponentIsFixed(int nOid, int nParentId, int nServerId, bool value);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentIsFixed_Long(long nOid, long nParentId, long nServerId, bool value);
        /// <summary>
        /// Even in set_ID_Long only the addressing ids are long. The value written stays an int.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ID(int nOid, int nParentId, int nServerId, int value);
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        void set_ID_Long(long nOid, long nParentId, long nServerId, int value);
        /// <summary>
        /// set_CycleTime_Long and set_HeadWaitTime_Long also keep their value parameter as int
        /// while the ids widen.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract]
        void set_CycleTime(int nOid, int nParentId, int nServerId, int value);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CycleTime_Long(long nOid, long nParentId, long nServerId, int value);
        /// <summary>
        /// get_TypeNi and get_Type share the same parameters and both return TrayReserveType. This
        /// contract does not show how their results differ, so that is decided by the
        /// implementation.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract]
        TrayReserveType get_TypeNi(int nOid, int nParentId, int nServerId);
        [OperationContract]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        TrayReserveType get_Type(int nOid, int nParentId, int nServerId);
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Type(int nOid, int nParentId, int nServerId, int? value);
        /// <summary>
        /// set_TypeRef takes the referenced object's id as nCouplerOid, and get_TypeRef returns
        /// that id as a plain number instead of a TrayReserveType object.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TypeRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_TypeRef(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// In the long forms, set_Type_Long and set_TypeRef_Long take long? values, and
        /// get_TypeRef_Long returns long, matching the widened ids.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        TrayReserveType get_TypeNi_Long(long nOid, long nParentId, long nServerId);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        TrayReserveType get_Type_Long(long nOid, long nParentId, long nServerId);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Type_Long(long nOid, long nParentId, long nServerId, long? value);
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        void set_TypeRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_TypeRef_Long(long nOid, long nParentId, long nServerId);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_HeadWaitTime(int nOid, int nParentId, int nServerId, int value);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_HeadWaitTime_Long(long nOid, long nParentId, long nServerId, int value);
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetX_Long(long nOid, long nParentId, long nServerId, double value);
        /// <summary>
        /// The component can be read as a Component data object through get_ComponentNi or
        /// get_Component, or as an id through get_ComponentRef. The long forms below widen that id
        /// to long.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Component get_ComponentNi(int nOid, int nParentId, int nServerId);
        [OperationContract]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Component get_Component(int nOid, int nParentId, int nServerId);
        [OperationContract]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_ComponentRef(int nOid, int nParentId, int nServerId);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Component get_ComponentNi_Long(long nOid, long nParentId, long nServerId);
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        Component get_Component_Long(long nOid, long nParentId, long nServerId);
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        long get_ComponentRef_Long(long nOid, long nParentId, long nServerId);
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetY_Long(long nOid, long nParentId, long nServerId, double value);
        /// <summary>
        /// The ComponentObject operations follow the same pattern as the Component ones. They add
        /// setters that take either a nullable id value or a nullable nCouplerOid.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        Component get_ComponentObjectNi(int nOid, int nParentId, int nServerId);
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract]
        Component get_ComponentObject(int nOid, int nParentId, int nServerId);
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract]
        void set_ComponentObject(int nOid, int nParentId, int nServerId, int? value);
        [OperationContract]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentObjectRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract]
        int get_ComponentObjectRef(int nOid, int nParentId, int nServerId);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Component get_ComponentObjectNi_Long(long nOid, long nParentId, long nServerId);
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        Component get_ComponentObject_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// Both setters take long?, so a caller can send null as the reference.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentObject_Long(long nOid, long nParentId, long nServerId, long? value);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentObjectRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        long get_ComponentObjectRef_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// The _Int operations exchange the orientation as a plain int, while get_Orientation and
        /// set_Orientation use the Orientation90Degrees type.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_Orientation_Int(int nOid, int nParentId, int nServerId);
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Orientation_Int(int nOid, int nParentId, int nServerId, int value);
        /// <summary>
        /// get_Orientation_Int_Long and set_Orientation_Int_Long carry no Obsolete attribute, while
        /// their Orientation90Degrees counterparts do.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_Orientation_Int_Long(long nOid, long nParentId, long nServerId);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Orientation_Int_Long(long nOid, long nParentId, long nServerId, int value);
        [OperationContract]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Orientation90Degrees get_Orientation(int nOid, int nParentId, int nServerId);
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Orientation(int nOid, int nParentId, int nServerId, Orientation90Degrees value);
        /// <summary>
        /// These long-keyed forms are marked Obsolete without a message. C# callers get a compile
        /// warning but no hint text, and the operations are still exposed to clients.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        Orientation90Degrees get_Orientation_Long(long nOid, long nParentId, long nServerId);
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        [Obsolete]
        void set_Orientation_Long(long nOid, long nParentId, long nServerId, Orientation90Degrees value);
        /// <summary>
        /// VerificationAttributes_Int Add, Remove and Clear work on a keyed collection stored on
        /// the object, with an int key and a nullable int value. Remove addresses one entry by key,
        /// and Clear takes no key.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void VerificationAttributes_IntAdd(int nOid, int nParentId, int nServerId, int key1, int? value1);
        [OperationContract]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void VerificationAttributes_IntRemove(int nOid, int nParentId, int nServerId, int key1);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void VerificationAttributes_IntClear(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// In the long form the keys remain int and only the value widens to long?.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        void VerificationAttributes_IntAdd_Long(long nOid, long nParentId, long nServerId, int key1, long? value1);
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        void VerificationAttributes_IntRemove_Long(long nOid, long nParentId, long nServerId, int key1);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void VerificationAttributes_IntClear_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// These forms key the verification attributes by VerificationAttributeType instead of by a
        /// plain int.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract]
        void VerificationAttributesAdd(int nOid, int nParentId, int nServerId, VerificationAttributeType key1, int? value1);
        [OperationContract]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void VerificationAttributesRemove(int nOid, int nParentId, int nServerId, VerificationAttributeType key1);
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract]
        void VerificationAttributesClear(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// Like the Orientation90Degrees long forms, these are obsolete without a message. The
        /// int-keyed VerificationAttributes_Int*_Long operations are not marked obsolete.
        /// </summary>
        [Obsolete]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        void VerificationAttributesAdd_Long(long nOid, long nParentId, long nServerId, VerificationAttributeType key1, long? value1);
        [OperationContract]
        [Obsolete]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void VerificationAttributesRemove_Long(long nOid, long nParentId, long nServerId, VerificationAttributeType key1);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void VerificationAttributesClear_Long(long nOid, long nParentId, long nServerId);
    }
}

/*
 * Declares the WCF service contract through which a client creates tape feeder objects, reloads
 * them, and reads or changes their offset, start track, fixed state, type and tape reserves.
 * Creation and reload calls return a TapeFeeder data object. Nearly every other operation names an
 * existing feeder by the nOid, nParentId and nServerId passed with the call, so the contract
 * itself holds no object reference between calls. Most operations come in pairs: an Obsolete form
 * with int ids and a _Long form with long ids under its own wire name. Each of them can report a
 * SiplaceProInterfaceFault to the client.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

    /// <summary>
    /// SessionMode.Required makes WCF refuse to open the service on a binding that cannot carry a
    /// session, so clients need a sessionful binding. Inheriting IChannelPing exposes that
    /// contract's operations on the same endpoint.
    /// </summary>
    [ServiceContract(Namespace = @"http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ITapeFeeder", SessionMode = SessionMode.Required)]
    public interface ITapeFeeder : IChannelPing
    {
        /// <summary>
        /// The nullable arguments let a caller send null for the start track, the fixed flag or any
        /// of the three offsets. objType is not nullable, so it always carries a value.
        /// </summary>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        TapeFeeder CreateInitialized(int? nStartTrack, bool? bFixed, double? dOffsetX, double? dOffsetY, double? dOffsetZ, int objType);

        /// <summary>
        /// Explicit Name values keep wire names unique, because WCF rejects a contract in which two
        /// operations share a name. This is what lets the int and long forms and the C# overloads
        /// of Create coexist. The Obsolete attribute makes the compiler warn wherever this int form
        /// is called.
        /// </summary>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        TapeFeeder Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Same request as Reload but with 64-bit ids, so objects whose ids exceed the int maximum
        /// of 2,147,483,647 can still be addressed.
        /// </summary>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        TapeFeeder Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Unlike the later variants, this one takes the association as an AssociationId value
        /// rather than an int. Its Obsolete attribute carries no message, and no long-id form
        /// taking AssociationId exists.
        /// </summary>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// <summary>
        /// No Name is set, so the wire operation name is the method name itself; the _Int suffix is
        /// what keeps it apart from AssociationChanged.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// Only the three ids widen to long; aid stays an int, as in AssociationChanged_Int.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <summary>
        /// The parameterless Create and the int? overload below share a C# name, which is why this
        /// one is pinned to the wire name Create and the overload to CreateOverloadedConstructor.
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        TapeFeeder Create();

        /// <summary>
        /// initObj is nullable, so a caller may send null; Create_Long is the replacement that
        /// takes a long.
        /// </summary>
        [OperationContract(Name = "CreateOverloadedConstructor")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        TapeFeeder Create(int? initObj);

        /// <summary>
        /// The C# name differs from the int form, but the wire name keeps the
        /// CreateOverloadedConstructor stem with a _Long suffix, and that is the name a generated
        /// client proxy sees.
        /// </summary>
        [OperationContract(Name = "CreateOverloadedConstructor_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        TapeFeeder Create_Long(long? initObj);

        /// <summary>
        /// Takes a whole TapeFeeder data object as input instead of separate values; it is the same
        /// type the create and reload calls return.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        TapeFeeder CreateWithInitialData(TapeFeeder dcInitializeData);

        /// <summary>
        /// The three out parameters travel back in the reply message, so X, Y and Z arrive together
        /// in one round trip.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetOffset(int nOid, int nParentId, int nServerId, out double pdX, out double pdY, out double pdZ);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetOffset_Long(long nOid, long nParentId, long nServerId, out double pdX, out double pdY, out double pdZ);

        /// <summary>
        /// Takes the same three coordinates that GetOffset returns. set_OffsetX, set_OffsetY and
        /// set_OffsetZ below change one coordinate per call instead.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetOffset(int nOid, int nParentId, int nServerId, double dX, double dY, double dZ);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetOffset_Long(long nOid, long nParentId, long nServerId, double dX, double dY, double dZ);

        /// <summary>
        /// Takes nothing beyond the ids and is paired by name with SetAllUnFixed, whereas set_Fixed
        /// takes an explicit bool.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetAllFixed(int nOid, int nParentId, int nServerId);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetAllFixed_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// The type argument is nullable, so null can be sent; the _Long form widens both the ids
        /// and this argument to long.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PutFeederType(int nOid, int nParentId, int nServerId, int? pFeederType);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PutFeederType_Long(long nOid, long nParentId, long nServerId, long? pFeederType);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetAllUnFixed(int nOid, int nParentId, int nServerId);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetAllUnFixed_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// sourceFeeder is passed as a nullable id, an int here and a long in CopyComponents_Long.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CopyComponents(int nOid, int nParentId, int nServerId, int? sourceFeeder);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CopyComponents_Long(long nOid, long nParentId, long nServerId, long? sourceFeeder);

        /// <summary>
        /// Returns a TapeReserve data object. In the _Long form only the three ids widen; nDivision
        /// stays an int.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        TapeReserve TapeReserveFromDivision(int nOid, int nParentId, int nServerId, int nDivision);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        TapeReserve TapeReserveFromDivision_Long(long nOid, long nParentId, long nServerId, int nDivision);

        /// <summary>
        /// The get_ and set_ prefixes mirror property accessors, but each is a separate operation
        /// that takes the feeder's ids plus the new value. Start track is an int in both forms.
        /// </summary>
        [OperationContract(Name = "set_StartTrack")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_StartTrack(int nOid, int nParentId, int nServerId, int value);

        [OperationContract(Name = "set_StartTrack_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_StartTrack_Long(long nOid, long nParentId, long nServerId, int value);

        [OperationContract(Name = "set_Fixed")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Fixed(int nOid, int nParentId, int nServerId, bool value);

        [OperationContract(Name = "set_Fixed_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Fixed_Long(long nOid, long nParentId, long nServerId, bool value);

        [OperationContract(Name = "set_OffsetX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);

        [OperationContract(Name = "set_OffsetX_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetX_Long(long nOid, long nParentId, long nServerId, double value);

        [OperationContract(Name = "set_OffsetY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);

        [OperationContract(Name = "set_OffsetY_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetY_Long(long nOid, long nParentId, long nServerId, double value);

        [OperationContract(Name = "set_OffsetZ")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetZ(int nOid, int nParentId, int nServerId, double value);

        [OperationContract(Name = "set_OffsetZ_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetZ_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// get_TypeNi and get_Type both return a TapeFeederType object, under different wire names.
        /// </summary>
        [OperationContract(Name = "get_TypeNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        TapeFeederType get_TypeNi(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_TypeNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        TapeFeederType get_TypeNi_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "get_Type")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        TapeFeederType get_Type(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_Type_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        TapeFeederType get_Type_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// The value is a nullable id, an int here and a long in set_Type_Long, while get_Type
        /// returns a full TapeFeederType object rather than an id.
        /// </summary>
        [OperationContract(Name = "set_Type")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Type(int nOid, int nParentId, int nServerId, int? value);

        [OperationContract(Name = "set_Type_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Type_Long(long nOid, long nParentId, long nServerId, long? value);

        /// <summary>
        /// nCouplerOid is a nullable id, but get_TypeRef below returns a non-nullable int, or a
        /// long in its _Long form.
        /// </summary>
        [OperationContract(Name = "set_TypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TypeRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

        [OperationContract(Name = "set_TypeRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TypeRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);

        [OperationContract(Name = "get_TypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_TypeRef(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_TypeRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_TypeRef_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Add takes a nullable key and a nullable value, Remove takes only the key, and Clear
        /// takes neither. Each widens its id arguments to long in its _Long form.
        /// </summary>
        [OperationContract(Name = "TapeReservesAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void TapeReservesAdd(int nOid, int nParentId, int nServerId, int? key1, int? value1);

        [OperationContract(Name = "TapeReservesAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void TapeReservesAdd_Long(long nOid, long nParentId, long nServerId, long? key1, long? value1);

        [OperationContract(Name = "TapeReservesRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void TapeReservesRemove(int nOid, int nParentId, int nServerId, int? key1);

        [OperationContract(Name = "TapeReservesRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void TapeReservesRemove_Long(long nOid, long nParentId, long nServerId, long? key1);

        [OperationContract(Name = "TapeReservesClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void TapeReservesClear(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "TapeReservesClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void TapeReservesClear_Long(long nOid, long nParentId, long nServerId);
    }
}

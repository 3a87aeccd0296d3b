/*
 * Declares the session-bound WCF service contract through which a client reads and changes a
 * linear feeder held by the service. Every operation reports errors as a SiplaceProInterfaceFault.
 * Each feeder operation names its feeder by object id, parent id and server id, passed again on
 * every call. Most operations come in pairs: an int-id form marked Obsolete and a _Long form that
 * takes 64-bit ids. The Create operations and Reload return a LinearFeeder data object, while most
 * of the rest read or set a single value of the feeder named by its ids.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
  using System;
  using System.ServiceModel;

  /// <summary>
  /// SessionMode.Required means the host refuses a binding that cannot carry sessions. The
  /// namespace URI is part of the contract's wire identity, so changing it breaks clients built
  /// against it.
  /// </summary>
  [ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.pickplace.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILinearFeeder")]
  public interface ILinearFeeder : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
  {
    /// <summary>
    /// Obsolete without a message still only raises a compiler warning, and the operation stays
    /// exposed on the wire. This form takes the AssociationId type, while the _Int forms below pass
    /// the association id as a plain int.
    /// </summary>
    [Obsolete]
    [OperationContract(Name="AssociationChanged")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

    /// <summary>
    /// The ids here are 32-bit, so an OID such as 3,000,000,000, which is above int.MaxValue
    /// (2,147,483,647), cannot be passed and needs the _Int_Long form.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [OperationContract(Name="AssociationChanged_Int")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

    /// <summary>
    /// Only the three object ids widen to long; the association id stays int, so the same aid
    /// values work in both _Int forms.
    /// </summary>
    [OperationContract(Name="AssociationChanged_Int_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

    /// <summary>
    /// Create() and the Create(int?) overload below share a C# name, so each carries its own Name.
    /// WCF rejects two operations with the same name in one contract.
    /// </summary>
    [OperationContract(Name="Create")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeeder Create();

    /// <summary>
    /// Every value except objType is nullable, so a caller may send null for any of them; objType
    /// must always be given.
    /// </summary>
    [OperationContract(Name="CreateInitialized")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeeder CreateInitialized(int? nStartTrack, bool? bFixed, double? dOffsetX, double? dOffsetY, double? dOffsetZ, int objType);

    /// <summary>
    /// The wire name CreateOverloadedConstructor differs from the C# name Create, and clients bind
    /// to the wire name, so editing either Name value breaks them.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [OperationContract(Name="CreateOverloadedConstructor")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeeder Create(int? initObj);

    [OperationContract(Name="CreateOverloadedConstructor_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeeder Create_Long(long? initObj);

    /// <summary>
    /// Takes a whole LinearFeeder data object instead of separate values and returns a LinearFeeder
    /// as the result.
    /// </summary>
    [OperationContract(Name="CreateWithInitialData")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeeder CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeeder dcInitializeData);

    /// <summary>
    /// get_Type returns the full LinearFeederType data object, whereas get_TypeRef further down
    /// returns only a number (int, or long in its _Long form).
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [OperationContract(Name="get_Type")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeederType get_Type(int nOid, int nParentId, int nServerId);

    [OperationContract(Name="get_Type_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeederType get_Type_Long(long nOid, long nParentId, long nServerId);

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [OperationContract(Name="get_TypeNi")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeederType get_TypeNi(int nOid, int nParentId, int nServerId);

    [OperationContract(Name="get_TypeNi_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeederType get_TypeNi_Long(long nOid, long nParentId, long nServerId);

    /// <summary>
    /// Property-style get_ and set_ names are ordinary methods because an operation contract can
    /// only be placed on methods, not on C# properties.
    /// </summary>
    [OperationContract(Name="get_TypeRef")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    int get_TypeRef(int nOid, int nParentId, int nServerId);

    [OperationContract(Name="get_TypeRef_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    long get_TypeRef_Long(long nOid, long nParentId, long nServerId);

    [OperationContract(Name="set_Fixed")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_Fixed(int nOid, int nParentId, int nServerId, bool value);

    [OperationContract(Name="set_Fixed_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_Fixed_Long(long nOid, long nParentId, long nServerId, bool value);

    /// <summary>
    /// An offset can be set one axis at a time through set_OffsetX, set_OffsetY and set_OffsetZ, or
    /// all three together through SetOffset.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [OperationContract(Name="set_OffsetX")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_OffsetX(int nOid, int nParentId, int nServerId, double value);

    [OperationContract(Name="set_OffsetX_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_OffsetX_Long(long nOid, long nParentId, long nServerId, double value);

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [OperationContract(Name="set_OffsetY")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_OffsetY(int nOid, int nParentId, int nServerId, double value);

    [OperationContract(Name="set_OffsetY_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_OffsetY_Long(long nOid, long nParentId, long nServerId, double value);

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [OperationContract(Name="set_OffsetZ")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_OffsetZ(int nOid, int nParentId, int nServerId, double value);

    [OperationContract(Name="set_OffsetZ_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_OffsetZ_Long(long nOid, long nParentId, long nServerId, double value);

    /// <summary>
    /// The start track value is an int in both forms; only the ids widen to long.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [OperationContract(Name="set_StartTrack")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_StartTrack(int nOid, int nParentId, int nServerId, int value);

    [OperationContract(Name="set_StartTrack_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_StartTrack_Long(long nOid, long nParentId, long nServerId, int value);

    /// <summary>
    /// set_Type and set_TypeRef take a nullable number rather than a LinearFeederType object, and
    /// the signature allows null.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [OperationContract(Name="set_Type")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_Type(int nOid, int nParentId, int nServerId, int? value);

    [OperationContract(Name="set_Type_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_Type_Long(long nOid, long nParentId, long nServerId, long? value);

    /// <summary>
    /// The value parameter is named nCouplerOid. Parameter names become element names in the
    /// message body, so renaming them breaks existing clients.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [OperationContract(Name="set_TypeRef")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_TypeRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

    [OperationContract(Name="set_TypeRef_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_TypeRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);

    /// <summary>
    /// Returns the feeder named by the three ids as a LinearFeeder data object.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [OperationContract(Name="Reload")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeeder Reload(int nOid, int nParentId, int nServerId);

    [OperationContract(Name="Reload_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeeder Reload_Long(long nOid, long nParentId, long nServerId);

    /// <summary>
    /// Without a Name, the wire name is the method name itself, here GetOffset. The out parameters
    /// travel back in the reply message, not in the request.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void GetOffset(int nOid, int nParentId, int nServerId, out double pdX, out double pdY, out double pdZ);

    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void GetOffset_Long(long nOid, long nParentId, long nServerId, out double pdX, out double pdY, out double pdZ);

    /// <summary>
    /// SetOffset sends all three axes in one call, where the single-axis setters above need one
    /// round trip each.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void SetOffset(int nOid, int nParentId, int nServerId, double dX, double dY, double dZ);

    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void SetOffset_Long(long nOid, long nParentId, long nServerId, double dX, double dY, double dZ);

    /// <summary>
    /// Takes only the feeder's ids and no value.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void SetAllFixed(int nOid, int nParentId, int nServerId);

    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void SetAllFixed_Long(long nOid, long nParentId, long nServerId);

    /// <summary>
    /// PutFeederType takes a nullable number like set_Type, but it is a separate operation on the
    /// wire.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void PutFeederType(int nOid, int nParentId, int nServerId, int? pFeederType);

    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void PutFeederType_Long(long nOid, long nParentId, long nServerId, long? pFeederType);

    /// <summary>
    /// sourceFeeder is a nullable number rather than a LinearFeeder object; the feeder acted on is
    /// the one named by the id triple.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void CopyComponents(int nOid, int nParentId, int nServerId, int? sourceFeeder);

    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void CopyComponents_Long(long nOid, long nParentId, long nServerId, long? sourceFeeder);

    /// <summary>
    /// nDivision stays int even in the _Long form, and the result is a LinearReserve data object.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserve LinearReserveFromDivision(int nOid, int nParentId, int nServerId, int nDivision);

    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserve LinearReserveFromDivision_Long(long nOid, long nParentId, long nServerId, int nDivision);

    /// <summary>
    /// The reserve operations pass keys and values as nullable numbers: Add takes a key and a
    /// value, Remove only a key, and Clear takes neither.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [OperationContract(Name="LinearReservesAdd")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void LinearReservesAdd(int nOid, int nParentId, int nServerId, int? key1, int? value1);

    [OperationContract(Name="LinearReservesAdd_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void LinearReservesAdd_Long(long nOid, long nParentId, long nServerId, long? key1, long? value1);

    [OperationContract(Name="LinearReservesRemove")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void LinearReservesRemove(int nOid, int nParentId, int nServerId, int? key1);

    [OperationContract(Name="LinearReservesRemove_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void LinearReservesRemove_Long(long nOid, long nParentId, long nServerId, long? key1);

    [OperationContract(Name="LinearReservesClear")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void LinearReservesClear(int nOid, int nParentId, int nServerId);

    [OperationContract(Name="LinearReservesClear_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void LinearReservesClear_Long(long nOid, long nParentId, long nServerId);
  }
}

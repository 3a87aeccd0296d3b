/*
 * Declares the WCF service contract for one kind of reserve object: creation, reload, offset reads
 * and writes, component assignment, single-field setters and getters, and verification-attribute
 * edits, each exposed as its own session-bound operation. Apart from the three Create variants,
 * every operation addresses its target by three identifiers, always in the order nOid, nParentId,
 * nServerId. Most operations come in pairs: an int-keyed form marked Obsolete and a long-keyed
 * twin whose name ends in _Long. Every operation declared here lists SiplaceProInterfaceFault as
 * its typed fault, so clients can catch FaultException of that type. Where a Name is given, that
 * Name sets the message action; where none is given, the C# method name does, so renaming either
 * one breaks existing callers.
 */
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using System;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

/// <summary>
/// SessionMode.Required makes WCF reject any binding that cannot carry a session. The operations
/// inherited from IChannelPing join this contract as well. Changing Namespace changes every message
/// action and breaks existing clients.
/// </summary>
[ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILinearReserve", SessionMode = SessionMode.Required)]
public interface ILinearReserve : IChannelPing
{
    /// <summary>
    /// Every parameter is nullable, so a client may send any of the six fields without a value. The
    /// contract itself supplies no defaults.
    /// </summary>
    [OperationContract(Name = "CreateInitialized")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    LinearReserve CreateInitialized(int? nID, double? dOffsetX, double? dOffsetY, bool? bComponentIsFixed, int? nCycleTime, int? nHeadWaitTime);

    /// <summary>
    /// The int identifiers cannot carry values above Int32.MaxValue; Reload_Long accepts the same
    /// three identifiers as long.
    /// </summary>
    [OperationContract(Name = "Reload")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    LinearReserve Reload(int nOid, int nParentId, int nServerId);

    /// <summary>
    /// The object comes back as a serialized LinearReserve data contract, so the caller receives a
    /// copy in the reply message, not a live reference.
    /// </summary>
    [OperationContract(Name = "Reload_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    LinearReserve Reload_Long(long nOid, long nParentId, long nServerId);

    /// <summary>
    /// The association is passed as the AssociationId enum, and this Obsolete attribute has no
    /// message. AssociationChanged_Int_Long is the long-keyed form, and it takes the association as
    /// a plain int.
    /// </summary>
    [OperationContract(Name = "AssociationChanged")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete]
    void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

    /// <summary>
    /// Because no Name is given, the C# method name is the operation name on the wire, so renaming
    /// this method changes its action.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

    /// <summary>
    /// Only the three identifiers widen to long; aid stays int in both the _Int and _Int_Long
    /// forms.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

    /// <summary>
    /// Create, CreateWithInitialData and CreateInitialized are the only operations here that take
    /// no object identifiers.
    /// </summary>
    [OperationContract(Name = "Create")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    LinearReserve Create();

    /// <summary>
    /// dcInitializeData travels to the service as a serialized copy. Any values the service sets
    /// come back only in the returned LinearReserve, never in the argument object.
    /// </summary>
    [OperationContract(Name = "CreateWithInitialData")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    LinearReserve CreateWithInitialData(LinearReserve dcInitializeData);

    /// <summary>
    /// pdX and pdY arrive in the reply message. If the service sends a fault, the client call
    /// throws before the caller can read them.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void GetOffset(int nOid, int nParentId, int nServerId, out double pdX, out double pdY);

    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void GetOffset_Long(long nOid, long nParentId, long nServerId, out double pdX, out double pdY);

    /// <summary>
    /// SetOffset writes both coordinates in one call, while set_OffsetX and set_OffsetY further
    /// down each change one coordinate.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void SetOffset(int nOid, int nParentId, int nServerId, double dX, double dY);

    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void SetOffset_Long(long nOid, long nParentId, long nServerId, double dX, double dY);

    /// <summary>
    /// pComponent and pFeederOffset are nullable, so the request may carry no value for either.
    /// bIsFixed travels in the same message, so the three values reach the service together rather
    /// than through separate setters such as set_ComponentIsFixed.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool AssignComponentAndOffset(int nOid, int nParentId, int nServerId, int? pComponent, int? pFeederOffset, bool bIsFixed);

    /// <summary>
    /// Both nullable references widen to long? together with the three identifiers.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool AssignComponentAndOffset_Long(long nOid, long nParentId, long nServerId, long? pComponent, long? pFeederOffset, bool bIsFixed);

    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    int GetPUPValue(int nOid, int nParentId, int nServerId, int lStartTrack, int? pComponentShape, double dPickupAngle);

    /// <summary>
    /// Only the identifiers and pComponentShape widen to long. lStartTrack stays int and
    /// dPickupAngle stays double in both forms.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    int GetPUPValue_Long(long nOid, long nParentId, long nServerId, int lStartTrack, long? pComponentShape, double dPickupAngle);

    /// <summary>
    /// The set_ and get_ names look like property accessors, but each is a separate remote call on
    /// the session. Setting several fields therefore costs one round trip per field.
    /// </summary>
    [OperationContract(Name = "set_ComponentIsFixed")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_ComponentIsFixed(int nOid, int nParentId, int nServerId, bool value);

    [OperationContract(Name = "set_ComponentIsFixed_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_ComponentIsFixed_Long(long nOid, long nParentId, long nServerId, bool value);

    [OperationContract(Name = "set_ID")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_ID(int nOid, int nParentId, int nServerId, int value);

    /// <summary>
    /// Only the identifiers widen here; the new ID value stays int in both forms.
    /// </summary>
    [OperationContract(Name = "set_ID_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_ID_Long(long nOid, long nParentId, long nServerId, int value);

    /// <summary>
    /// The value is an int, matching the int? nCycleTime field accepted by CreateInitialized;
    /// set_HeadWaitTime follows the same pattern for nHeadWaitTime.
    /// </summary>
    [OperationContract(Name = "set_CycleTime")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_CycleTime(int nOid, int nParentId, int nServerId, int value);

    [OperationContract(Name = "set_CycleTime_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_CycleTime_Long(long nOid, long nParentId, long nServerId, int value);

    [OperationContract(Name = "set_OffsetX")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_OffsetX(int nOid, int nParentId, int nServerId, double value);

    [OperationContract(Name = "set_OffsetX_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_OffsetX_Long(long nOid, long nParentId, long nServerId, double value);

    [OperationContract(Name = "set_HeadWaitTime")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_HeadWaitTime(int nOid, int nParentId, int nServerId, int value);

    [OperationContract(Name = "set_HeadWaitTime_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_HeadWaitTime_Long(long nOid, long nParentId, long nServerId, int value);

    [OperationContract(Name = "set_OffsetY")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_OffsetY(int nOid, int nParentId, int nServerId, double value);

    [OperationContract(Name = "set_OffsetY_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_OffsetY_Long(long nOid, long nParentId, long nServerId, double value);

    /// <summary>
    /// Four getters return a Component: get_ComponentNi, get_Component, get_ComponentObjectNi and
    /// get_ComponentObject, each with a long twin. The contract itself does not distinguish them,
    /// so check the service before swapping one for another.
    /// </summary>
    [OperationContract(Name = "get_ComponentNi")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Component get_ComponentNi(int nOid, int nParentId, int nServerId);

    [OperationContract(Name = "get_ComponentNi_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Component get_ComponentNi_Long(long nOid, long nParentId, long nServerId);

    [OperationContract(Name = "get_Component")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Component get_Component(int nOid, int nParentId, int nServerId);

    [OperationContract(Name = "get_Component_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Component get_Component_Long(long nOid, long nParentId, long nServerId);

    /// <summary>
    /// This returns a reference number rather than an object. The int form cannot represent values
    /// above Int32.MaxValue, which get_ComponentRef_Long returns as long.
    /// </summary>
    [OperationContract(Name = "get_ComponentRef")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    int get_ComponentRef(int nOid, int nParentId, int nServerId);

    [OperationContract(Name = "get_ComponentRef_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    long get_ComponentRef_Long(long nOid, long nParentId, long nServerId);

    [OperationContract(Name = "get_ComponentObjectNi")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Component get_ComponentObjectNi(int nOid, int nParentId, int nServerId);

    [OperationContract(Name = "get_ComponentObjectNi_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Component get_ComponentObjectNi_Long(long nOid, long nParentId, long nServerId);

    [OperationContract(Name = "get_ComponentObject")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Component get_ComponentObject(int nOid, int nParentId, int nServerId);

    [OperationContract(Name = "get_ComponentObject_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Component get_ComponentObject_Long(long nOid, long nParentId, long nServerId);

    /// <summary>
    /// value is nullable, so a request may carry no component reference at all.
    /// </summary>
    [OperationContract(Name = "set_ComponentObject")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_ComponentObject(int nOid, int nParentId, int nServerId, int? value);

    [OperationContract(Name = "set_ComponentObject_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_ComponentObject_Long(long nOid, long nParentId, long nServerId, long? value);

    /// <summary>
    /// Parameter names become element names in the request message, so renaming nCouplerOid breaks
    /// existing clients.
    /// </summary>
    [OperationContract(Name = "set_ComponentObjectRef")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_ComponentObjectRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

    [OperationContract(Name = "set_ComponentObjectRef_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_ComponentObjectRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);

    [OperationContract(Name = "get_ComponentObjectRef")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    int get_ComponentObjectRef(int nOid, int nParentId, int nServerId);

    [OperationContract(Name = "get_ComponentObjectRef_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    long get_ComponentObjectRef_Long(long nOid, long nParentId, long nServerId);

    /// <summary>
    /// The VerificationAttributes_Int* operations key an attribute by a plain int, while the
    /// VerificationAttributes* operations further down key it by the VerificationAttributeType
    /// enum.
    /// </summary>
    [OperationContract(Name = "VerificationAttributes_IntAdd")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void VerificationAttributes_IntAdd(int nOid, int nParentId, int nServerId, int key1, int? value1);

    /// <summary>
    /// Among the verification-attribute operations, only the three VerificationAttributes_Int*_Long
    /// forms carry no Obsolete attribute. key1 stays int here, and value1 widens to long?.
    /// </summary>
    [OperationContract(Name = "VerificationAttributes_IntAdd_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void VerificationAttributes_IntAdd_Long(long nOid, long nParentId, long nServerId, int key1, long? value1);

    [OperationContract(Name = "VerificationAttributes_IntRemove")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void VerificationAttributes_IntRemove(int nOid, int nParentId, int nServerId, int key1);

    [OperationContract(Name = "VerificationAttributes_IntRemove_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void VerificationAttributes_IntRemove_Long(long nOid, long nParentId, long nServerId, int key1);

    [OperationContract(Name = "VerificationAttributes_IntClear")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void VerificationAttributes_IntClear(int nOid, int nParentId, int nServerId);

    [OperationContract(Name = "VerificationAttributes_IntClear_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void VerificationAttributes_IntClear_Long(long nOid, long nParentId, long nServerId);

    /// <summary>
    /// value1 is int? in this form and long? in its _Long twin, while key1 keeps the
    /// VerificationAttributeType type in both.
    /// </summary>
    [OperationContract(Name = "VerificationAttributesAdd")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void VerificationAttributesAdd(int nOid, int nParentId, int nServerId, VerificationAttributeType key1, int? value1);

    /// <summary>
    /// A bare Obsolete gives callers only a compiler warning with no message. The attribute has no
    /// effect on WCF, so the operation stays exposed on the wire.
    /// </summary>
    [OperationContract(Name = "VerificationAttributesAdd_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete]
    void VerificationAttributesAdd_Long(long nOid, long nParentId, long nServerId, VerificationAttributeType key1, long? value1);

    [OperationContract(Name = "VerificationAttributesRemove")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void VerificationAttributesRemove(int nOid, int nParentId, int nServerId, VerificationAttributeType key1);

    [OperationContract(Name = "VerificationAttributesRemove_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete]
    void VerificationAttributesRemove_Long(long nOid, long nParentId, long nServerId, VerificationAttributeType key1);

    [OperationContract(Name = "VerificationAttributesClear")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void VerificationAttributesClear(int nOid, int nParentId, int nServerId);

    /// <summary>
    /// Like the Add and Remove long forms, this one is marked Obsolete without a message.
    /// VerificationAttributes_IntClear_Long is the counterpart without the attribute.
    /// </summary>
    [OperationContract(Name = "VerificationAttributesClear_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete]
    void VerificationAttributesClear_Long(long nOid, long nParentId, long nServerId);
}

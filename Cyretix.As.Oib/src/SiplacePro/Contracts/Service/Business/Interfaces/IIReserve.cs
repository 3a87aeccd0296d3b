/*
 * Declares a sessionful WCF service contract for working with one object that callers address by
 * an OID, a parent id and a server id. Its operations assign a component and feeder offset,
 * compute a PUP value, set the fixed flag, cycle time and head wait time, read and write component
 * and component object references, and add, remove or clear verification attributes. Most
 * operations come as a pair: an int-id form marked obsolete and a long-id form whose wire name
 * ends in _Long. Every operation can report failure as a typed SiplaceProInterfaceFault, and all
 * calls run inside a session.
 */
using System;
using System.ServiceModel;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Interfaces
{
    /// <summary>
    /// SessionMode.Required makes WCF reject any binding that cannot carry a session, so clients
    /// need a session-capable binding such as net.tcp or wsHttp with reliable sessions. The
    /// interface also inherits the operations of IChannelPing.
    /// </summary>
    [ServiceContract(Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Interfaces/IIReserve", SessionMode = SessionMode.Required)]
    public interface IIReserve : IChannelPing
    {
        #region AssignComponentAndOffset

        /// <summary>
        /// The int ids cannot carry values above 2,147,483,647, so an OID past that limit can only
        /// be sent through the _Long form. The obsolete marker only produces a compiler warning, so
        /// existing callers still build.
        /// </summary>
        [OperationContract(Name = "AssignComponentAndOffset")]
        [FaultContract(typeof (SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool AssignComponentAndOffset(int nOid, int nParentId, int nServerId, int? pComponent, int? pFeederOffset, bool bIsFixed);

        /// <summary>
        /// The explicit Name fixes the SOAP action and wire name, so renaming the C# method does
        /// not break deployed clients. pComponent and pFeederOffset are nullable, so null is a
        /// legal value on the wire.
        /// </summary>
        [OperationContract(Name = "AssignComponentAndOffset_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool AssignComponentAndOffset_Long(long nOid, long nParentId, long nServerId, long? pComponent, long? pFeederOffset, bool bIsFixed);

        #endregion

        #region GetPUPValue

        /// <summary>
        /// The result is a plain int with no fault path besides SiplaceProInterfaceFault.
        /// lStartTrack and dPickupAngle are forwarded as given, with no range enforced by the
        /// contract.
        /// </summary>
        [OperationContract(Name = "GetPUPValue")]
        [FaultContract(typeof (SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int GetPUPValue(int nOid, int nParentId, int nServerId, int lStartTrack, int? pComponentShape, double dPickupAngle);

        /// <summary>
        /// Only the ids and pComponentShape widen to long here. lStartTrack stays an int and the
        /// return type stays int, so both keep the int range.
        /// </summary>
        [OperationContract(Name = "GetPUPValue_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int GetPUPValue_Long(long nOid, long nParentId, long nServerId, int lStartTrack, long? pComponentShape, double dPickupAngle);

        #endregion

        #region set_ComponentIsFixed

        /// <summary>
        /// Each set_ operation in this contract is one-way in effect: it returns void, so the only
        /// sign of failure is a SiplaceProInterfaceFault.
        /// </summary>
        [OperationContract(Name = "set_ComponentIsFixed")]
        [FaultContract(typeof (SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ComponentIsFixed(int nOid, int nParentId, int nServerId, bool value);

        [OperationContract(Name = "set_ComponentIsFixed_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentIsFixed_Long(long nOid, long nParentId, long nServerId, bool value);

        #endregion

        #region set_CycleTime

        /// <summary>
        /// value stays an int in both forms of set_CycleTime and set_HeadWaitTime. Only the three
        /// ids change width between the pair.
        /// </summary>
        [OperationContract(Name = "set_CycleTime")]
        [FaultContract(typeof (SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CycleTime(int nOid, int nParentId, int nServerId, int value);

        [OperationContract(Name = "set_CycleTime_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CycleTime_Long(long nOid, long nParentId, long nServerId, int value);

        #endregion

        #region set_HeadWaitTime

        /// <summary>
        /// Like set_CycleTime, this takes an int value alongside the three ids, and the long form
        /// widens only the ids.
        /// </summary>
        [OperationContract(Name = "set_HeadWaitTime")]
        [FaultContract(typeof (SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_HeadWaitTime(int nOid, int nParentId, int nServerId, int value);

        [OperationContract(Name = "set_HeadWaitTime_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_HeadWaitTime_Long(long nOid, long nParentId, long nServerId, int value);

        #endregion

        #region get_ComponentNi

        /// <summary>
        /// Returns a full Component data object rather than an id. The object is serialized by
        /// value, so changes a client makes to it are not sent back unless passed to another
        /// operation.
        /// </summary>
        [OperationContract(Name = "get_ComponentNi")]
        [FaultContract(typeof (SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Component get_ComponentNi(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_ComponentNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Component get_ComponentNi_Long(long nOid, long nParentId, long nServerId);

        #endregion

        #region get_Component

        /// <summary>
        /// Same signature shape as get_ComponentNi. Both return a Component for the same id triple,
        /// and the contract does not state how their results differ.
        /// </summary>
        [OperationContract(Name = "get_Component")]
        [FaultContract(typeof (SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Component get_Component(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_Component_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Component get_Component_Long(long nOid, long nParentId, long nServerId);

        #endregion

        #region get_ComponentRef

        /// <summary>
        /// Returns the reference as an int, so a reference above the int range cannot be returned
        /// through this form.
        /// </summary>
        [OperationContract(Name = "get_ComponentRef")]
        [FaultContract(typeof (SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_ComponentRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The long form widens the return type as well, unlike GetPUPValue_Long.
        /// </summary>
        [OperationContract(Name = "get_ComponentRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_ComponentRef_Long(long nOid, long nParentId, long nServerId);
        #endregion

        #region get_ComponentObjectNi

        /// <summary>
        /// This get_ComponentObject pair mirrors the get_Component pair, with Ni and plain forms
        /// that each return a Component.
        /// </summary>
        [OperationContract(Name = "get_ComponentObjectNi")]
        [FaultContract(typeof (SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Component get_ComponentObjectNi(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_ComponentObjectNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Component get_ComponentObjectNi_Long(long nOid, long nParentId, long nServerId);

        #endregion

        #region get_ComponentObject

        [OperationContract(Name = "get_ComponentObject")]
        [FaultContract(typeof (SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Component get_ComponentObject(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_ComponentObject_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Component get_ComponentObject_Long(long nOid, long nParentId, long nServerId);
        #endregion

        #region set_ComponentObject

        /// <summary>
        /// value is nullable, so a client can send null through either form. The long form widens
        /// value together with the ids.
        /// </summary>
        [OperationContract(Name = "set_ComponentObject")]
        [FaultContract(typeof (SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ComponentObject(int nOid, int nParentId, int nServerId, int? value);

        [OperationContract(Name = "set_ComponentObject_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentObject_Long(long nOid, long nParentId, long nServerId, long? value);

        #endregion

        #region set_ComponentObjectRef

        /// <summary>
        /// The reference argument is named nCouplerOid but is set on the component object. Like
        /// set_ComponentObject, it accepts null.
        /// </summary>
        [OperationContract(Name = "set_ComponentObjectRef")]
        [FaultContract(typeof (SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ComponentObjectRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

        [OperationContract(Name = "set_ComponentObjectRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentObjectRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);

        #endregion

        #region get_ComponentObjectRef

        /// <summary>
        /// This read counterpart of set_ComponentObjectRef returns a non-nullable int, so it cannot
        /// return null even though the setter accepts null.
        /// </summary>
        [OperationContract(Name = "get_ComponentObjectRef")]
        [FaultContract(typeof (SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_ComponentObjectRef(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_ComponentObjectRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_ComponentObjectRef_Long(long nOid, long nParentId, long nServerId);

        #endregion

        #region VerificationAttributes_IntAdd
        /// <summary>
        /// The attribute key is a plain int, while VerificationAttributesAdd takes a
        /// VerificationAttributeType. The two families are separate operations that address the
        /// attributes by different key types.
        /// </summary>
        [OperationContract(Name = "VerificationAttributes_IntAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void VerificationAttributes_IntAdd(int nOid, int nParentId, int nServerId, int key1, int? value1);

        /// <summary>
        /// key1 stays an int in the long form, and only the ids and value1 widen to long.
        /// </summary>
        [OperationContract(Name = "VerificationAttributes_IntAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void VerificationAttributes_IntAdd_Long(long nOid, long nParentId, long nServerId, int key1, long? value1);
        #endregion

        #region VerificationAttributes_IntRemove
        /// <summary>
        /// Removal takes only the key, so the contract requires no value to match.
        /// </summary>
        [OperationContract(Name="VerificationAttributes_IntRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void VerificationAttributes_IntRemove(int nOid, int nParentId, int nServerId, int key1);

        [OperationContract(Name = "VerificationAttributes_IntRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void VerificationAttributes_IntRemove_Long(long nOid, long nParentId, long nServerId, int key1);
        #endregion

        #region VerificationAttributes_IntClear
        /// <summary>
        /// Clear takes only the id triple and carries no key.
        /// </summary>
        [OperationContract(Name = "VerificationAttributes_IntClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void VerificationAttributes_IntClear(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "VerificationAttributes_IntClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void VerificationAttributes_IntClear_Long(long nOid, long nParentId, long nServerId);
        #endregion

        #region VerificationAttributesAdd
        /// <summary>
        /// The key here is the VerificationAttributeType enum. A client and service must agree on
        /// its members, because an unknown enum value fails data contract serialization.
        /// </summary>
        [OperationContract(Name = "VerificationAttributesAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void VerificationAttributesAdd(int nOid, int nParentId, int nServerId, VerificationAttributeType key1, int? value1);

        /// <summary>
        /// Unlike the other _Long operations, this one is also marked obsolete without a message,
        /// so calling either form of VerificationAttributesAdd produces a compiler warning.
        /// </summary>
        [OperationContract(Name = "VerificationAttributesAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void VerificationAttributesAdd_Long(long nOid, long nParentId, long nServerId, VerificationAttributeType key1, long? value1);
        #endregion

        #region VerificationAttributesRemove
        [OperationContract(Name = "VerificationAttributesRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void VerificationAttributesRemove(int nOid, int nParentId, int nServerId, VerificationAttributeType key1);

        /// <summary>
        /// Like VerificationAttributesAdd_Long, this long form is marked obsolete. Both forms of
        /// the enum-keyed remove therefore warn at compile time.
        /// </summary>
        [OperationContract(Name = "VerificationAttributesRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void VerificationAttributesRemove_Long(long nOid, long nParentId, long nServerId, VerificationAttributeType key1);
        #endregion

        #region VerificationAttributesClear
        [OperationContract(Name = "VerificationAttributesClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void VerificationAttributesClear(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The enum-keyed clear is also marked obsolete in its long form. Of the three
        /// VerificationAttributes_Int operations, by contrast, only the int forms are obsolete.
        /// </summary>
        [OperationContract(Name = "VerificationAttributesClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void VerificationAttributesClear_Long(long nOid, long nParentId, long nServerId);
        #endregion
    }
}

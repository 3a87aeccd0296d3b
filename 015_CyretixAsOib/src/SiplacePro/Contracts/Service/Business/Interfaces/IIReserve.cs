using System;
using System.Linq;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Values;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Interfaces
{
    /// <summary>
    /// IReserve service interface
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required,
        Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Interfaces/IIReserve")]
    public interface IIReserve : IChannelPing
    {
        #region Methods

        /// <summary>
        /// This operation has no Name in its OperationContract, so WCF uses the method name as the
        /// operation name on the wire. Renaming the method therefore breaks existing clients,
        /// unlike the operations below whose wire names are pinned by Name. The int and long forms
        /// can coexist only because their method names differ. WCF does not allow two operations
        /// with the same name in one contract, so a plain C# overload here would fail when the
        /// service starts. A null pComponent or pFeederOffset is a legal value in the contract and
        /// is sent as nil. How the service treats it is decided on the server side. The bool result
        /// is the only success signal in the signature. Failures come back as a
        /// SiplaceProInterfaceFault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool AssignComponentAndOffset(int nOid, int nParentId, int nServerId, int? pComponent, int? pFeederOffset, bool bIsFixed);

        /// <param name="nOid">The OID of the assignment ( Object identifier.</param>
        /// <param name="nParentId">The identifier of the parent, i.e. LS-OID</param>
        /// <param name="nServerId">The server id</param>
        /// <param name="pComponent">OID of component</param>
        /// <param name="pFeederOffset">Feeder offset</param>
        /// <param name="bIsFixed">Is Fixed</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool AssignComponentAndOffset_Long(long nOid, long nParentId, long nServerId, long? pComponent, long? pFeederOffset, bool bIsFixed);

        /// <param name="nOid">The OID of the assignment ( Object identifier.</param>
        /// <param name="nParentId">The identifier of the parent, i.e. LS-OID</param>
        /// <param name="nServerId">The server id</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int GetPUPValue(int nOid, int nParentId, int nServerId, int lStartTrack, int? pComponentShape,
            double dPickupAngle);

        /// <param name="nOid">The OID of the assignment ( Object identifier.</param>
        /// <param name="nParentId">The identifier of the parent, i.e. LS-OID</param>
        /// <param name="nServerId">The server id</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int GetPUPValue_Long(long nOid, long nParentId, long nServerId, int lStartTrack, long? pComponentShape,
            double dPickupAngle);

        /// <summary>
        /// The Name attribute fixes the wire operation name to the same text as the method.
        /// Renaming the C# method therefore leaves the name that clients use unchanged. Obsolete
        /// only produces compiler warnings for .NET callers of the contract. The operation stays
        /// exposed, and remote clients can still call it through its wire name. Removing it from
        /// the interface would break clients that are still built against the int identifiers.
        /// </summary>
        [OperationContract(Name = "set_ComponentIsFixed")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ComponentIsFixed(int nOid, int nParentId, int nServerId, bool value);

        /// <param name="nOid">The OID of the assignment ( Object identifier.</param>
        /// <param name="nParentId">The identifier of the parent, i.e. LS-OID</param>
        /// <param name="nServerId">The server id</param>
        /// <param name="value">Component Is Fixed</param>
        [OperationContract(Name = "set_ComponentIsFixed_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentIsFixed_Long(long nOid, long nParentId, long nServerId, bool value);

        /// <summary>
        /// The cycle time stays an int in both forms. Only the three identifiers are widened to
        /// long in set_CycleTime_Long, so switching to the long form does not change the range of
        /// the value itself. Each pair of set and get style operations shares the same three
        /// identifiers: the object OID, the parent OID and the server id. The parent and the server
        /// both take part in addressing the assignment.
        /// </summary>
        [OperationContract(Name = "set_CycleTime")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CycleTime(int nOid, int nParentId, int nServerId, int value);

        /// <param name="nOid">The OID of the assignment ( Object identifier.</param>
        /// <param name="nParentId">The identifier of the parent, i.e. LS-OID</param>
        /// <param name="nServerId">The server id</param>
        /// <param name="value">Cycle Time</param>
        [OperationContract(Name = "set_CycleTime_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CycleTime_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// Like the cycle time, the head wait time is an int in both forms, so moving callers to
        /// the long form changes only the identifier types. The operation returns void. Whether the
        /// call succeeded can only be told by the absence of a SiplaceProInterfaceFault, because no
        /// value comes back.
        /// </summary>
        [OperationContract(Name = "set_HeadWaitTime")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_HeadWaitTime(int nOid, int nParentId, int nServerId, int value);

        /// <param name="nOid">The OID of the assignment ( Object identifier.</param>
        /// <param name="nParentId">The identifier of the parent, i.e. LS-OID</param>
        /// <param name="nServerId">The server id</param>
        /// <param name="value">Head Wait Time</param>
        [OperationContract(Name = "set_HeadWaitTime_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_HeadWaitTime_Long(long nOid, long nParentId, long nServerId, int value);

        /// <param name="nOid">The OID of the assignment ( Object identifier.</param>
        /// <param name="nParentId">The identifier of the parent, i.e. LS-OID</param>
        /// <param name="nServerId">The server id</param>
        [OperationContract(Name = "get_ComponentNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Component get_ComponentNi(int nOid, int nParentId, int nServerId);

        /// <param name="nOid">The OID of the assignment ( Object identifier.</param>
        /// <param name="nParentId">The identifier of the parent, i.e. LS-OID</param>
        /// <param name="nServerId">The server id</param>
        [OperationContract(Name = "get_Component")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Component get_Component(int nOid, int nParentId, int nServerId);

        /// <param name="nOid">The OID of the assignment ( Object identifier.</param>
        /// <param name="nParentId">The identifier of the parent, i.e. LS-OID</param>
        /// <param name="nServerId">The server id</param>
        [OperationContract(Name = "get_ComponentRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_ComponentRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Gets the component assigned to the request as the 'first source component'.
        /// </summary>
        /// <param name="nOid">The OID of the assignment (Object identifier).</param>
        /// <param name="nParentId">The identifier of the parent, i.e. LS-OID</param>
        /// <param name="nServerId">The server id</param>
        [OperationContract(Name = "get_ComponentNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Component get_ComponentNi_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Gets the component assigned to the request as the 'first source component'.
        /// </summary>
        /// <param name="nOid">The OID of the assignment (Object identifier).</param>
        /// <param name="nParentId">The identifier of the parent, i.e. LS-OID</param>
        /// <param name="nServerId">The server id</param>
        [OperationContract(Name = "get_Component_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Component get_Component_Long(long nOid, long nParentId, long nServerId);

        /// <param name="nOid">The OID of the assignment (Object identifier).</param>
        /// <param name="nParentId">The identifier of the parent, i.e. LS-OID</param>
        /// <param name="nServerId">The server id</param>
        /// <returns>The component OID referenceds by the 'UnitComponent'.</returns>
        [OperationContract(Name = "get_ComponentRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_ComponentRef_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// This form and get_ComponentObject both return a Component object, while
        /// get_ComponentObjectRef returns only the OID. Callers that need just the reference can
        /// avoid sending the whole object over the wire. The int form and the long form differ only
        /// in the types of their identifiers. Both are kept so that existing int clients keep
        /// working while new clients use long OIDs.
        /// </summary>
        [OperationContract(Name = "get_ComponentObjectNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Component get_ComponentObjectNi(int nOid, int nParentId, int nServerId);

        /// <param name="nOid">The OID of the assignment ( Object identifier.</param>
        /// <param name="nParentId">The identifier of the parent, i.e. LS-OID</param>
        /// <param name="nServerId">The server id</param>
        [OperationContract(Name = "get_ComponentObject")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Component get_ComponentObject(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The value is a nullable int in this form and a nullable long in
        /// set_ComponentObject_Long. An OID above int.MaxValue can only be passed through the long
        /// form. If a client keeps calling this form with a value narrowed to int, that value will
        /// silently overflow. Like every operation in this contract, it needs an established
        /// session, because the contract uses SessionMode.Required. It therefore needs a binding
        /// that supports sessions. A binding without sessions is rejected when the channel is
        /// opened, not when this call is made.
        /// </summary>
        [OperationContract(Name = "set_ComponentObject")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ComponentObject(int nOid, int nParentId, int nServerId, int? value);

        /// <summary>
        /// A null nCouplerOid is a valid argument. According to the docs on the long form, null
        /// removes the component reference of this request rather than setting it. Because the
        /// reference can be cleared this way, callers of get_ComponentObjectRef must be ready for a
        /// result that no longer points to a component. The explicit Name must stay unique across
        /// the contract. The long form keeps this name and adds the _Long suffix, so both forms can
        /// be served from one endpoint.
        /// </summary>
        [OperationContract(Name = "set_ComponentObjectRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ComponentObjectRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

        /// <param name="nOid">The OID of the assignment ( Object identifier.</param>
        /// <param name="nParentId">The identifier of the parent, i.e. LS-OID</param>
        /// <param name="nServerId">The server id</param>
        [OperationContract(Name = "get_ComponentObjectRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_ComponentObjectRef(int nOid, int nParentId, int nServerId);

        /// <param name="nOid">The OID of the assignment ( Object identifier.</param>
        /// <param name="nParentId">The identifier of the parent, i.e. LS-OID</param>
        /// <param name="nServerId">The server id</param>
        [OperationContract(Name = "get_ComponentObjectNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Component get_ComponentObjectNi_Long(long nOid, long nParentId, long nServerId);

        /// <param name="nOid">The OID of the assignment ( Object identifier.</param>
        /// <param name="nParentId">The identifier of the parent, i.e. LS-OID</param>
        /// <param name="nServerId">The server id</param>
        [OperationContract(Name = "get_ComponentObject_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Component get_ComponentObject_Long(long nOid, long nParentId, long nServerId);

        /// <param name="nOid">The OID of the assignment ( Object identifier.</param>
        /// <param name="nParentId">The identifier of the parent, i.e. LS-OID</param>
        /// <param name="nServerId">The server id</param>
        [OperationContract(Name = "set_ComponentObject_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentObject_Long(long nOid, long nParentId, long nServerId, long? value);

        /// <summary>
        /// Sets the component reference referenced by the 'UnitComponent' which is associated with the request.
        /// </summary>
        /// <param name="nOid">The OID of the assignment (Object identifier).</param>
        /// <param name="nParentId">The identifier of the parent, i.e. LS-OID</param>
        /// <param name="nServerId">The server id</param>
        /// <param name="nCouplerOid">
        /// becomes <c>Nullable</c> in new interface version; optional parameter, null causes reference to
        /// this component request to be removed.</param>
        [OperationContract(Name = "set_ComponentObjectRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentObjectRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);

        /// <summary>
        /// Gets the component reference referenced by the 'UnitComponent' which is associated with the request.
        /// </summary>
        /// <param name="nOid">The OID of the assignment (Object identifier).</param>
        /// <param name="nParentId">The identifier of the parent, i.e. LS-OID</param>
        /// <param name="nServerId">The server id</param>
        /// <returns>The component OID referenceds by the 'UnitComponent'.</returns>
        [OperationContract(Name = "get_ComponentObjectRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_ComponentObjectRef_Long(long nOid, long nParentId, long nServerId);


        /// <summary>
        /// Adds an integer attribute to the request's verification attributes.
        /// </summary>
        /// <param name="nOid">The OID of the assignment ( Object identifier.</param>
        /// <param name="nParentId">The identifier of the parent, i.e. LS-OID</param>
        /// <param name="nServerId">The server id</param>
        /// <param name="key1">At runtime, this key must be unique</param>
        /// <param name="value1">The value of the additional configuration.</param>
        [OperationContract(Name = "VerificationAttributes_IntAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void VerificationAttributes_IntAdd(int nOid, int nParentId, int nServerId, int key1, int? value1);

        /// <summary>
        /// Removes an integer attribute from the request's verification attributes.
        /// </summary>
        /// <param name="nOid">The OID of the assignment ( Object identifier.</param>
        /// <param name="nParentId">The identifier of the parent, i.e. LS-OID</param>
        /// <param name="nServerId">The server id</param>
        /// <param name="key1">The key to remove, this can also be inherited keys</param>
        [OperationContract(Name = "VerificationAttributes_IntRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void VerificationAttributes_IntRemove(int nOid, int nParentId, int nServerId, int key1);

        /// <summary>
        /// Clear all integer attributes from the assignment's verification attributes.
        /// </summary>
        /// <param name="nOid">The OID of the assignment ( Object identifier.</param>
        /// <param name="nParentId">The identifier of the parent, i.e. LS-OID</param>
        /// <param name="nServerId">The server id</param>
        [OperationContract(Name = "VerificationAttributes_IntClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void VerificationAttributes_IntClear(int nOid, int nParentId, int nServerId);


        /// <summary>
        /// Adds an integer attribute to the request's verification attributes.
        /// </summary>
        /// <param name="nOid">The OID of the assignment (Object identifier.</param>
        /// <param name="nParentId">The identifier of the parent, i.e. LS-OID</param>
        /// <param name="nServerId">The server id</param>
        /// <param name="key1">At runtime, this key must be unique</param>
        /// <param name="value1">The value of the additional configuration.</param>
        [OperationContract(Name = "VerificationAttributes_IntAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void VerificationAttributes_IntAdd_Long(long nOid, long nParentId, long nServerId, int key1, long? value1);

        /// <summary>
        /// Removes an integer attribute from the request's verification attributes.
        /// </summary>
        /// <param name="nOid">The OID of the assignment ( Object identifier.</param>
        /// <param name="nParentId">The identifier of the parent, i.e. LS-OID</param>
        /// <param name="nServerId">The server id</param>
        /// <param name="key1">The key to remove, this can also be inherited keys</param>
        [OperationContract(Name = "VerificationAttributes_IntRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void VerificationAttributes_IntRemove_Long(long nOid, long nParentId, long nServerId, int key1);

        /// <summary>
        /// Clear all integer attributes from the assignment's verification attributes.
        /// </summary>
        /// <param name="nOid">The OID of the assignment (Object identifier.</param>
        /// <param name="nParentId">The identifier of the parent, i.e. LS-OID</param>
        /// <param name="nServerId">The server id</param>
        [OperationContract(Name = "VerificationAttributes_IntClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void VerificationAttributes_IntClear_Long(long nOid, long nParentId, long nServerId);


        /// <summary>
        /// Adds an enumeration attribute to the request's verification attributes.
        /// </summary>
        /// <param name="nOid">The OID of the assignment ( Object identifier.</param>
        /// <param name="nParentId">The identifier of the parent, i.e. LS-OID</param>
        /// <param name="nServerId">The server id</param>
        /// <param name="key1">At runtime, this key must be unique</param>
        /// <param name="value1">The value of the additional configuration.</param>
        [OperationContract(Name = "VerificationAttributesAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void VerificationAttributesAdd(int nOid, int nParentId, int nServerId, VerificationAttributeType key1, int? value1);

        /// <summary>
        /// Removes an enumeration attribute from the assignment's verification attributes.
        /// </summary>
        /// <param name="nOid">The OID of the assignment ( Object identifier.</param>
        /// <param name="nParentId">The identifier of the parent, i.e. LS-OID</param>
        /// <param name="nServerId">The server id</param>
        /// <param name="key1">The key to remove, this can also be inherited keys</param>
        [OperationContract(Name = "VerificationAttributesRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void VerificationAttributesRemove(int nOid, int nParentId, int nServerId, VerificationAttributeType key1);

        /// <summary>
        /// Clear all enumeration attributes from the assignment's verification attributes.
        /// </summary>
        /// <param name="nOid">The OID of the assignment ( Object identifier.</param>
        /// <param name="nParentId">The identifier of the parent, i.e. LS-OID</param>
        /// <param name="nServerId">The server id</param>
        [OperationContract(Name = "VerificationAttributesClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void VerificationAttributesClear(int nOid, int nParentId, int nServerId);


        /// <summary>
        /// Adds an enumeration attribute to the request's verification attributes.
        /// </summary>
        /// <param name="nOid">The OID of the assignment (Object identifier.</param>
        /// <param name="nParentId">The identifier of the parent, i.e. LS-OID</param>
        /// <param name="nServerId">The server id</param>
        /// <param name="key1">At runtime, this key must be unique</param>
        /// <param name="value1">The value of the additional configuration.</param>
        [OperationContract(Name = "VerificationAttributesAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void VerificationAttributesAdd_Long(long nOid, long nParentId, long nServerId, VerificationAttributeType key1, long? value1);

        /// <summary>
        /// Removes an enumeration attribute from the assignment's verification attributes.
        /// </summary>
        /// <param name="nOid">The OID of the assignment (Object identifier.</param>
        /// <param name="nParentId">The identifier of the parent, i.e. LS-OID</param>
        /// <param name="nServerId">The server id</param>
        /// <param name="key1">The key to remove, this can also be inherited keys</param>
        [OperationContract(Name = "VerificationAttributesRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void VerificationAttributesRemove_Long(long nOid, long nParentId, long nServerId, VerificationAttributeType key1);

        /// <summary>
        /// Clear all enumeration attributes from the assignment's verification attributes.
        /// </summary>
        /// <param name="nOid">The OID of the assignment (Object identifier.</param>
        /// <param name="nParentId">The identifier of the parent, i.e. LS-OID</param>
        /// <param name="nServerId">The server id</param>
        [OperationContract(Name = "VerificationAttributesClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void VerificationAttributesClear_Long(long nOid, long nParentId, long nServerId);

        #endregion
    }
}

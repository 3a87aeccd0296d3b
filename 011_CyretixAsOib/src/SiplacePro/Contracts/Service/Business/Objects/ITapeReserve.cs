/*
 * Declares the WCF service contract through which a client drives a tape-reserve business object
 * that lives on the service side. Apart from the three creation operations (Create,
 * CreateWithInitialData, CreateInitialized), every operation names its target with the same three
 * integers, nOid, nParentId and nServerId, rather than passing the object itself. Reads come back
 * as serialized copies, and changes are sent as separate set_ or action calls against that triple.
 * Each operation declares SiplaceProInterfaceFault, so a service-side error reaches the client as
 * a typed FaultException instead of an untyped fault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    using System;
    using System.ServiceModel;
    using System.Collections;
    using Cyretix.As.Oib.Common.ServiceModel.Attributes;
    
    
    /// <summary>
    /// SessionMode.Required makes WCF refuse a binding that cannot carry a session, so this
    /// contract cannot be exposed over a sessionless binding such as basicHttpBinding. The
    /// Namespace string is part of every message action, so client and service must use exactly the
    /// same text, split across the two literals as shown.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.placement-line.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ITa" +
        "peReserve")]
    public interface ITapeReserve {
        
        /// <summary>
        /// Name fixes the wire action, so renaming the C# method does not change the message. All
        /// four arguments are nullable, so a caller may leave any of pitch, fixed flag, cycle time
        /// or head wait time unset. The contract itself gives no default for a null value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeReserve CreateInitialized(System.Nullable<int> nTapePitch, System.Nullable<bool> bComponentIsFixed, System.Nullable<int> nCycleTime, System.Nullable<int> nHeadWaitTime);
        
        /// <summary>
        /// With no Name given, the method name is the operation name on the wire. Besides the
        /// object triple it takes a start track, an optional shape and a pickup angle, whereas
        /// GetCalculatedPUPValue takes only the triple.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int GetPUPValue(int nOid, int nParentId, int nServerId, int lStartTrack, System.Nullable<int> pComponentShape, double dPickupAngle);
        
        /// <summary>
        /// Returns a TapeReserve data contract for the object named by the triple. The client gets
        /// a deserialized copy, so a later set_ call does not update an instance returned earlier,
        /// and Reload must be called again to see the change.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeReserve Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Marked obsolete, so callers compiling against it get a warning. AssociationChanged_Int
        /// is the same operation with the association id passed as a plain int instead of the
        /// AssociationId type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Takes no triple and no input; the new object comes back as a data contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeReserve Create();
        
        /// <summary>
        /// dcInitializeData is sent by value. The TapeReserve returned is a separate deserialized
        /// instance, not the one the caller passed in.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeReserve CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeReserve dcInitializeData);

        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double GetPUPYOffset(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Component and feeder offset are nullable, but bIsFixed is not, so the fixed flag must
        /// always be stated. The outcome is reported as a bool rather than only through the
        /// declared fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool AssignComponentAndOffset(int nOid, int nParentId, int nServerId, System.Nullable<int> pComponent, System.Nullable<int> pFeederOffset, bool bIsFixed);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ResetUserDefinedPickupPosition(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int GetCalculatedPUPValue(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// These setters use explicit get_/set_ accessor-style names. This contract declares no
        /// get_ operation for tape pitch, fixed flag, cycle time or head wait time.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_TapePitch")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_TapePitch(int nOid, int nParentId, int nServerId, int value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_ComponentIsFixed")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ComponentIsFixed(int nOid, int nParentId, int nServerId, bool value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_CycleTime")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_CycleTime(int nOid, int nParentId, int nServerId, int value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_HeadWaitTime")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_HeadWaitTime(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// The Ni getters carry ReferencePreservingDataContractFormat. Their plain twins,
        /// get_Component and get_ComponentObject, return the same Component type without it.
        /// Changing which attribute sits on which operation changes the serialization the client
        /// receives.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_ComponentNi")]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component get_ComponentNi(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_Component")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component get_Component(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Returns a plain int where get_Component returns a Component; get_ComponentObjectRef
        /// follows the same pattern for the component object.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_ComponentRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_ComponentRef(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_ComponentObjectNi")]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component get_ComponentObjectNi(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_ComponentObject")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component get_ComponentObject(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Takes a nullable int, not the Component that the matching getters return, so setting and
        /// reading use different shapes.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ComponentObject")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ComponentObject(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        /// <summary>
        /// Same parameter shape as set_ComponentObject, but the value is named nCouplerOid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ComponentObjectRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ComponentObjectRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_ComponentObjectRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_ComponentObjectRef(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_HasUserDefinedPickupPosition")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_HasUserDefinedPickupPosition(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_CanOverrideAutomaticTapeFeederPickUpPosition")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_CanOverrideAutomaticTapeFeederPickUpPosition(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// The result is a non-generic ArrayList, so the data contract serializer must know each
        /// element's runtime type on both client and service for the call to deserialize.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SupportedPickUpPositionValuesNi")]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        ArrayList get_SupportedPickUpPositionValuesNi(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_SupportedPickUpPositionValues")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        ArrayList get_SupportedPickUpPositionValues(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Add, Remove and Clear form a trio keyed by an int key1, with a nullable value on Add.
        /// The obsolete VerificationAttributesAdd and VerificationAttributesRemove take the
        /// VerificationAttributeType enum in the same key position.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="VerificationAttributes_IntAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void VerificationAttributes_IntAdd(int nOid, int nParentId, int nServerId, int key1, System.Nullable<int> value1);
        
        [System.ServiceModel.OperationContractAttribute(Name="VerificationAttributes_IntRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void VerificationAttributes_IntRemove(int nOid, int nParentId, int nServerId, int key1);
        
        [System.ServiceModel.OperationContractAttribute(Name="VerificationAttributes_IntClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void VerificationAttributes_IntClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Obsolete; VerificationAttributes_IntAdd is the int-keyed form of this operation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="VerificationAttributesAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void VerificationAttributesAdd(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.VerificationAttributeType key1, System.Nullable<int> value1);
    
        [System.ServiceModel.OperationContractAttribute(Name="VerificationAttributesRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void VerificationAttributesRemove(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.VerificationAttributeType key1);
        
        /// <summary>
        /// Unlike its Add and Remove siblings, this Clear is not marked obsolete, even though
        /// VerificationAttributes_IntClear takes exactly the same parameters.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="VerificationAttributesClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void VerificationAttributesClear(int nOid, int nParentId, int nServerId);
    }
}

/*
 * Declares the WCF service contract through which clients create, reload and edit station location
 * objects and query their table, gantry, nozzle changer and feeder settings. Factory operations
 * (Create, CreateWithInitialData, CreateInitialized) take no object identifiers and return a
 * StationLocation data contract. Every other operation takes the same leading trio nOid, nParentId
 * and nServerId, followed by its own arguments. Property-style pairs such as
 * get_NozzlePerReceptacle and set_NozzlePerReceptacle are plain operations on the wire, so each
 * read or write is a separate service call. The contract requires a session, so the binding must
 * support sessions, and calls through one client channel share that session.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required makes WCF reject bindings without session support when the service or
    /// client is opened. The namespace is two literals joined at compile time. That joined value is
    /// the contract's XML namespace, so changing either part breaks wire compatibility with
    /// existing clients.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/" +
        "IStationLocation")]
    public interface IStationLocation
    {
        /// <summary>
        /// The seven integer arguments match the setters declared below: set_AttachableHead through
        /// set_HeadMountedComponentCamera, plus set_Table for objTable. This lets one call build an
        /// object that would otherwise need several separate set calls.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationLocation CreateInitialized(int objAttachableHead, int objFlipChipCamera, int objCoplanCamera, int objComponentSensor, int objStationaryComponentCamera, int objHeadMountedComponentCamera, int objTable);
        
        /// <summary>
        /// Every operation declares SiplaceProInterfaceFault as a typed fault, so clients can catch
        /// FaultException&lt;SiplaceProInterfaceFault&gt; rather than a generic fault. The explicit
        /// Name keeps the wire operation name fixed even if the C# method is renamed. Obsolete only
        /// raises compiler warnings in client code that calls this method; the operation stays in
        /// the contract and is still callable.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ComponentCamera")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("This property was removed in SIPLACE Pro V6.0 and will be removed in future versio" +
            "ns of OIB")]
        void set_ComponentCamera(int nOid, int nParentId, int nServerId, int? value);
        
        /// <summary>
        /// The nullable int parameter lets a caller send null as well as a number, because int?
        /// serializes as a nillable element. The same pattern appears on the other set_ operations
        /// and on AssignTable.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_NozzleChanger")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("This property was removed in SIPLACE Pro V7.0 and will be removed in future versio" +
            "ns of OIB")]
        void set_NozzleChanger(int nOid, int nParentId, int nServerId, int? value);
        
        /// <summary>
        /// This is the second nozzle changer slot, parallel to set_NozzleChanger, and it carries
        /// the same obsolete marking.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_NozzleChanger2")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("This property was removed in SIPLACE Pro V7.0 and will be removed in future versio" +
            "ns of OIB")]
        void set_NozzleChanger2(int nOid, int nParentId, int nServerId, int? value);
        
        /// <summary>
        /// Reload returns a fresh StationLocation data contract for the object identified by the
        /// trio. It does not modify any copy the client already holds, so callers must use the
        /// returned instance.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationLocation Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// The obsolete AssociationChanged takes an AssociationId, while AssociationChanged_Int
        /// below takes a plain int. The two need different operation names, because WCF requires
        /// operation names within one contract to be unique.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// Without a Name argument, the wire operation name is the method name itself. Renaming
        /// this method therefore changes the contract that clients see.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Create takes no arguments and returns a new StationLocation data contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationLocation Create();
        
        /// <summary>
        /// The caller supplies a StationLocation data contract as initial data and receives a
        /// StationLocation in return.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationLocation CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationLocation dcInitializeData);
        
        /// <summary>
        /// iRow selects which nozzle changer row to remove. Which values are accepted and what
        /// happens for an out-of-range row is up to the service implementation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void RemoveNozzleChangerOnRow(int nOid, int nParentId, int nServerId, int iRow);
        
        /// <summary>
        /// The bool result tells the caller the outcome of the removal request, unlike
        /// RemoveNozzleChangerOnRow, which returns nothing.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool RemoveInvalidNozzleChangers(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// The feeder type is nullable, so the offset can be requested with null instead of a
        /// specific type. The result is a Point2d data contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point2d GetFeederTableSpecificMountOffset(int nOid, int nParentId, int nServerId, int? iFeederType);
        
        /// <summary>
        /// The check combines a starting track with a nullable feeder type and returns a yes/no
        /// answer.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool IsFeederAllowed(int nOid, int nParentId, int nServerId, int startTrack, int? feederType);
        
        /// <summary>
        /// AssignTable and set_Table have the same parameter shape (trio plus int?) but are
        /// separate wire operations.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssignTable(int nOid, int nParentId, int nServerId, int? newVal);
        
        /// <summary>
        /// This returns a StationLocation data contract for the object identified by the trio, just
        /// like Reload and the factory operations.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationLocation GetAssociatedStationLocation(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This returns the StaticSupportPinPicker data contract linked to the object identified by
        /// the trio.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticSupportPinPicker GetStaticSupportPinPicker(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// The setters from here through set_HeadMountedComponentCamera correspond one-to-one to
        /// the CreateInitialized arguments objAttachableHead through objHeadMountedComponentCamera.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_AttachableHead")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_AttachableHead(int nOid, int nParentId, int nServerId, int? value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_FlipChipCamera")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_FlipChipCamera(int nOid, int nParentId, int nServerId, int? value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_CoplanCamera")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_CoplanCamera(int nOid, int nParentId, int nServerId, int? value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_ComponentSensor")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ComponentSensor(int nOid, int nParentId, int nServerId, int? value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_StationaryComponentCamera")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_StationaryComponentCamera(int nOid, int nParentId, int nServerId, int? value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_HeadMountedComponentCamera")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_HeadMountedComponentCamera(int nOid, int nParentId, int nServerId, int? value);
        
        /// <summary>
        /// get_Number returns a plain int, so unlike the nullable setters it can never carry null.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Number")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_Number(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This operation and get_AssignedGantry share a signature and return type. The only
        /// declared difference is the ReferencePreservingDataContractFormat attribute on this
        /// operation. get_TableNi and get_Table follow the same pairing.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_AssignedGantryNi")]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Gantry get_AssignedGantryNi(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This is the counterpart of get_AssignedGantryNi without the
        /// ReferencePreservingDataContractFormat attribute.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_AssignedGantry")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Gantry get_AssignedGantry(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// NozzlePerReceptacle and NozzlePerReceptacle2 each have their own get/set pair. Setting
        /// one has no declared link to the other.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_NozzlePerReceptacle")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_NozzlePerReceptacle(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_NozzlePerReceptacle")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_NozzlePerReceptacle(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// This is the second read/write pair, parallel to get_NozzlePerReceptacle and
        /// set_NozzlePerReceptacle.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_NozzlePerReceptacle2")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_NozzlePerReceptacle2(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_NozzlePerReceptacle2")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_NozzlePerReceptacle2(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// This flag is read-only in the contract: no matching set_ operation is declared.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_EnablePerPocketNozzleChanger")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_EnablePerPocketNozzleChanger(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This matches get_Table but adds the ReferencePreservingDataContractFormat attribute.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_TableNi")]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table get_TableNi(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_Table")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table get_Table(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// set_Table, set_TableRef and AssignTable all accept a nullable int, but they are three
        /// distinct operations. Callers must pick the one whose service behaviour they need.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Table")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Table(int nOid, int nParentId, int nServerId, int? value);
        
        /// <summary>
        /// The argument here is named nCouplerOid rather than value, although its type matches the
        /// other setters.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_TableRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_TableRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);
        
        /// <summary>
        /// get_TableRef returns a non-nullable int even though set_TableRef accepts null, so a null
        /// written through the setter cannot come back as null from this getter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_TableRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_TableRef(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This read-only flag has no matching setter in the contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SupportsTableDeconfiguration")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_SupportsTableDeconfiguration(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// NozzleChangersAdd, NozzleChangersRemove and NozzleChangersClear edit a collection keyed
        /// by key1. Add pairs each key with a nullable value, and Remove needs only the key.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="NozzleChangersAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void NozzleChangersAdd(int nOid, int nParentId, int nServerId, int key1, int? value1);
        
        /// <summary>
        /// This removes the entry for key1. What happens for a key that is not present depends on
        /// the service implementation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="NozzleChangersRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void NozzleChangersRemove(int nOid, int nParentId, int nServerId, int key1);
        
        /// <summary>
        /// This clears all entries in one call instead of one NozzleChangersRemove call per key.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="NozzleChangersClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void NozzleChangersClear(int nOid, int nParentId, int nServerId);
    }
}

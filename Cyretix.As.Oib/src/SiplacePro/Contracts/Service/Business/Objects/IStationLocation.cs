/*
 * Declares the WCF service contract through which a client creates, reads and changes station
 * location objects held by the service. Every operation declared here, except the three create
 * operations, names its target by the triple nOid, nParentId, nServerId. Most operations come in
 * pairs: an obsolete form with int identifiers and a form with a _Long suffix that takes long
 * identifiers. The suffix is needed because a WCF contract cannot hold two operations with the
 * same wire name. Errors declared by the fault contracts reach the client as a fault whose detail
 * is a SiplaceProInterfaceFault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System.ServiceModel;
    using System.Collections.Generic;

    /// <summary>
    /// SessionMode.Required makes WCF refuse, when the service host or client channel is opened,
    /// any endpoint whose binding cannot carry a session. The two Namespace literals are joined by
    /// the compiler into one constant, which becomes the XML namespace of every message in the
    /// contract; changing it changes the wire contract, so clients built against the old value
    /// would no longer match.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IStati" +
        "onLocation")]
    public interface IStationLocation : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        /// <summary>
        /// Takes seven plain int values and returns a new StationLocation data object; there is no
        /// identifier triple because the object does not exist yet. The parameters line up by name
        /// with the six setters from set_AttachableHead to set_HeadMountedComponentCamera plus
        /// set_Table, which take the same values one at a time. Those setters take nullable values,
        /// while these parameters are not nullable, so null cannot be passed here. There is no
        /// _Long form, so all seven values must fit in an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationLocation CreateInitialized(int objAttachableHead, int objFlipChipCamera, int objCoplanCamera, int objComponentSensor, int objStationaryComponentCamera, int objHeadMountedComponentCamera, int objTable);

        /// <summary>
        /// Has no _Long form, and any C# call to it raises an Obsolete compiler warning. The
        /// explicit Name fixes the wire name, so renaming the C# method would not change the action
        /// that clients send.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ComponentCamera")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("This property was removed in SIPLACE Pro V6.0 and will be removed in future versions of O" +
            "IB")]
        void set_ComponentCamera(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        /// <summary>
        /// Neither this setter nor set_NozzleChanger2 has a _Long form. The long-identifier
        /// operations that touch nozzle changers are the NozzleChangers*_Long group,
        /// RemoveNozzleChangerOnRow_Long and RemoveInvalidNozzleChangers_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_NozzleChanger")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of O" +
            "IB")]
        void set_NozzleChanger(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        [System.ServiceModel.OperationContractAttribute(Name="set_NozzleChanger2")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of O" +
            "IB")]
        void set_NozzleChanger2(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        /// <summary>
        /// Returns the StationLocation data object for the given triple. Because the identifiers
        /// are int, object ids above int.MaxValue cannot be addressed through this form, which is
        /// why Reload_Long exists. The two forms are separate wire operations named Reload and
        /// Reload_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationLocation Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// All _Long operations in this contract follow one rule. The identifier triple widens to
        /// long, and so do nullable object references such as value, newVal, feederType and value1.
        /// Plain indexes and keys stay int: iRow, startTrack, magazineIndex, receptacleIndex, key1
        /// and aid. For example, RemoveNozzleChangerOnRow_Long(5000000000, 1, 1, 2) needs the long
        /// form for the first id, but the row is still the int 2.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationLocation Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Marked Obsolete with no message, so the compiler warning gives the caller no hint of a
        /// replacement. AssociationChanged_Int and AssociationChanged_Int_Long pass the association
        /// as a plain int instead of an AssociationId.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// <summary>
        /// No Name is set, so the wire name is the method name, AssociationChanged_Int. That keeps
        /// it apart from AssociationChanged, which takes the same identifier triple but an
        /// AssociationId.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// Only the identifiers widen in this form; aid stays int, so an aid value used with
        /// AssociationChanged_Int can be passed here unchanged.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <summary>
        /// Takes no input at all. CreateInitialized and CreateWithInitialData seed the new object
        /// with values, and all three return a StationLocation data object.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationLocation Create();

        /// <summary>
        /// Seeds the new object from a whole StationLocation data object rather than from the seven
        /// ints of CreateInitialized. Over WCF the returned object is deserialized on the client,
        /// so it is a separate instance from dcInitializeData, even if the two carry equal data.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationLocation CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationLocation dcInitializeData);

        /// <summary>
        /// Returns nothing, so a client sees the effect only through a later read such as
        /// Reload_Long. A failure arrives as a SiplaceProInterfaceFault rather than as a return
        /// value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void RemoveNozzleChangerOnRow(int nOid, int nParentId, int nServerId, int iRow);

        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void RemoveNozzleChangerOnRow_Long(long nOid, long nParentId, long nServerId, int iRow);

        /// <summary>
        /// Unlike RemoveNozzleChangerOnRow, this reports its outcome as a bool. The contract does
        /// not define what true and false mean; that is up to the service implementation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool RemoveInvalidNozzleChangers(int nOid, int nParentId, int nServerId);

        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool RemoveInvalidNozzleChangers_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Returns a bool computed from four inputs: the nullable nozzleChanger and magType
        /// references and the int magazineIndex and receptacleIndex. Either nullable may be sent as
        /// null on the wire, because the contract does not require a value for them.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool IsNozzleChangerMagazinePocketReachable(int nOid, int nParentId, int nServerId, System.Nullable<int> nozzleChanger, System.Nullable<int> magType, int magazineIndex, int receptacleIndex);

        /// <summary>
        /// Both references widen to Nullable&lt;long&gt; here, but both indexes stay int. A caller
        /// moving from the int form therefore converts only the identifiers and these two
        /// references.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool IsNozzleChangerMagazinePocketReachable_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nozzleChanger, System.Nullable<long> magType, int magazineIndex, int receptacleIndex);

        /// <summary>
        /// Has no int-identifier form, so callers must use long identifiers here. The
        /// List&lt;int&gt; result is serialized as a collection of ints. A generated client proxy
        /// may expose it as an array or as a list, depending on how the proxy was generated.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.Generic.List<int> CalculateBlockedTracksOnTable_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Returns a Point2d data object for the target object. The feeder type is nullable, so the
        /// request can be sent with null in place of a type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point2d GetFeederTableSpecificMountOffset(int nOid, int nParentId, int nServerId, System.Nullable<int> iFeederType);

        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point2d GetFeederTableSpecificMountOffset_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> iFeederType);

        /// <summary>
        /// startTrack stays int in both forms, while feederType widens from Nullable&lt;int&gt; to
        /// Nullable&lt;long&gt; in IsFeederAllowed_Long. The result is a plain bool, with errors
        /// reported through the fault contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool IsFeederAllowed(int nOid, int nParentId, int nServerId, int startTrack, System.Nullable<int> feederType);

        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool IsFeederAllowed_Long(long nOid, long nParentId, long nServerId, int startTrack, System.Nullable<long> feederType);

        /// <summary>
        /// AssignTable, set_Table and set_TableRef each take a nullable id for the same target
        /// triple. They are three separate wire operations, and this contract does not say how
        /// their effects differ.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssignTable(int nOid, int nParentId, int nServerId, System.Nullable<int> newVal);

        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssignTable_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> newVal);

        /// <summary>
        /// Returns a StationLocation, the same type that Reload returns, for the given triple.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationLocation GetAssociatedStationLocation(int nOid, int nParentId, int nServerId);

        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationLocation GetAssociatedStationLocation_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Returns a whole StaticSupportPinPicker data object rather than an id, so that object's
        /// data is serialized into the reply.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticSupportPinPicker GetStaticSupportPinPicker(int nOid, int nParentId, int nServerId);

        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticSupportPinPicker GetStaticSupportPinPicker_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// This is the first of six setters, ending with set_HeadMountedComponentCamera, that share
        /// one shape: the identifier triple plus a Nullable&lt;int&gt; value. In each matching
        /// _Long form both the identifiers and the value widen to long, and the Name carries the
        /// _Long suffix.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_AttachableHead")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_AttachableHead(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        /// <summary>
        /// Because Name is set explicitly, the wire name set_AttachableHead_Long stays fixed even
        /// if the C# method is renamed. Clients generated from this contract depend on that name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_AttachableHead_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_AttachableHead_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);

        [System.ServiceModel.OperationContractAttribute(Name="set_FlipChipCamera")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_FlipChipCamera(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        [System.ServiceModel.OperationContractAttribute(Name="set_FlipChipCamera_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_FlipChipCamera_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);

        [System.ServiceModel.OperationContractAttribute(Name="set_CoplanCamera")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CoplanCamera(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        /// <summary>
        /// Like the other setters in this group, it returns void, so a client that needs the stored
        /// value afterwards must read it back, for example with Reload_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_CoplanCamera_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_CoplanCamera_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);

        [System.ServiceModel.OperationContractAttribute(Name="set_ComponentSensor")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ComponentSensor(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        [System.ServiceModel.OperationContractAttribute(Name="set_ComponentSensor_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ComponentSensor_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);

        [System.ServiceModel.OperationContractAttribute(Name="set_StationaryComponentCamera")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_StationaryComponentCamera(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        [System.ServiceModel.OperationContractAttribute(Name="set_StationaryComponentCamera_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_StationaryComponentCamera_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);

        [System.ServiceModel.OperationContractAttribute(Name="set_HeadMountedComponentCamera")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_HeadMountedComponentCamera(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        [System.ServiceModel.OperationContractAttribute(Name="set_HeadMountedComponentCamera_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_HeadMountedComponentCamera_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);

        /// <summary>
        /// The return type is a plain int in both forms; only the identifier types differ between
        /// get_Number and get_Number_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Number")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_Number(int nOid, int nParentId, int nServerId);

        [System.ServiceModel.OperationContractAttribute(Name="get_Number_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_Number_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// get_AssignedGantryNi and get_AssignedGantry take the same parameters and return the same
        /// Gantry type, yet they are separate wire operations. This contract does not distinguish
        /// them any further.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_AssignedGantryNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Gantry get_AssignedGantryNi(int nOid, int nParentId, int nServerId);

        [System.ServiceModel.OperationContractAttribute(Name="get_AssignedGantryNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Gantry get_AssignedGantryNi_Long(long nOid, long nParentId, long nServerId);

        [System.ServiceModel.OperationContractAttribute(Name="get_AssignedGantry")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Gantry get_AssignedGantry(int nOid, int nParentId, int nServerId);

        [System.ServiceModel.OperationContractAttribute(Name="get_AssignedGantry_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Gantry get_AssignedGantry_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Reading and writing this flag are separate operations, each with its own _Long form. A
        /// read-modify-write by a client therefore takes two round trips.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_NozzlePerReceptacle")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_NozzlePerReceptacle(int nOid, int nParentId, int nServerId);

        [System.ServiceModel.OperationContractAttribute(Name="get_NozzlePerReceptacle_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_NozzlePerReceptacle_Long(long nOid, long nParentId, long nServerId);

        [System.ServiceModel.OperationContractAttribute(Name="set_NozzlePerReceptacle")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_NozzlePerReceptacle(int nOid, int nParentId, int nServerId, bool value);

        [System.ServiceModel.OperationContractAttribute(Name="set_NozzlePerReceptacle_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_NozzlePerReceptacle_Long(long nOid, long nParentId, long nServerId, bool value);

        /// <summary>
        /// This is a second flag with the same get and set pattern as NozzlePerReceptacle, carried
        /// on its own wire operations.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_NozzlePerReceptacle2")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_NozzlePerReceptacle2(int nOid, int nParentId, int nServerId);

        [System.ServiceModel.OperationContractAttribute(Name="get_NozzlePerReceptacle2_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_NozzlePerReceptacle2_Long(long nOid, long nParentId, long nServerId);

        [System.ServiceModel.OperationContractAttribute(Name="set_NozzlePerReceptacle2")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_NozzlePerReceptacle2(int nOid, int nParentId, int nServerId, bool value);

        [System.ServiceModel.OperationContractAttribute(Name="set_NozzlePerReceptacle2_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_NozzlePerReceptacle2_Long(long nOid, long nParentId, long nServerId, bool value);

        /// <summary>
        /// Read-only in this contract, because no matching set operation is declared.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_EnablePerPocketNozzleChanger")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_EnablePerPocketNozzleChanger(int nOid, int nParentId, int nServerId);

        [System.ServiceModel.OperationContractAttribute(Name="get_EnablePerPocketNozzleChanger_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_EnablePerPocketNozzleChanger_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// get_TableNi and get_Table follow the same pattern as the two gantry getters: identical
        /// parameters and the same Table return type, but separate wire names.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_TableNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table get_TableNi(int nOid, int nParentId, int nServerId);

        [System.ServiceModel.OperationContractAttribute(Name="get_TableNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table get_TableNi_Long(long nOid, long nParentId, long nServerId);

        [System.ServiceModel.OperationContractAttribute(Name="get_Table")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table get_Table(int nOid, int nParentId, int nServerId);

        [System.ServiceModel.OperationContractAttribute(Name="get_Table_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table get_Table_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Takes a nullable table id. set_TableRef below takes a nullable value named nCouplerOid,
        /// while get_TableRef returns a non-nullable id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Table")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Table(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        [System.ServiceModel.OperationContractAttribute(Name="set_Table_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Table_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);

        [System.ServiceModel.OperationContractAttribute(Name="set_TableRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TableRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);

        [System.ServiceModel.OperationContractAttribute(Name="set_TableRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_TableRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);

        /// <summary>
        /// The int form returns int and get_TableRef_Long returns long, so the returned id widens
        /// along with the arguments. The return type is not nullable, so a reply always carries a
        /// number.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_TableRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_TableRef(int nOid, int nParentId, int nServerId);

        [System.ServiceModel.OperationContractAttribute(Name="get_TableRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_TableRef_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// A read-only bool; no setter for it is declared in this contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SupportsTableDeconfiguration")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_SupportsTableDeconfiguration(int nOid, int nParentId, int nServerId);

        [System.ServiceModel.OperationContractAttribute(Name="get_SupportsTableDeconfiguration_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_SupportsTableDeconfiguration_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// The NozzleChangers operations act on entries keyed by the int key1. Add takes a key and
        /// a nullable value, Remove takes only the key, and Clear takes neither. In the _Long
        /// forms, key1 stays int while the identifiers and value1 widen to long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="NozzleChangersAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void NozzleChangersAdd(int nOid, int nParentId, int nServerId, int key1, System.Nullable<int> value1);

        [System.ServiceModel.OperationContractAttribute(Name="NozzleChangersAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void NozzleChangersAdd_Long(long nOid, long nParentId, long nServerId, int key1, System.Nullable<long> value1);

        [System.ServiceModel.OperationContractAttribute(Name="NozzleChangersRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void NozzleChangersRemove(int nOid, int nParentId, int nServerId, int key1);

        /// <summary>
        /// Takes only the key, so an entry's value is not needed to remove it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="NozzleChangersRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void NozzleChangersRemove_Long(long nOid, long nParentId, long nServerId, int key1);

        [System.ServiceModel.OperationContractAttribute(Name="NozzleChangersClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void NozzleChangersClear(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Takes only the identifier triple and no key, unlike NozzleChangersAdd_Long and
        /// NozzleChangersRemove_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="NozzleChangersClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void NozzleChangersClear_Long(long nOid, long nParentId, long nServerId);
    }
}

/*
 * Declares WCF service contracts through which clients work with business objects on a server:
 * group types, HawkEye areas, head positions, height-measuring area grids and areas, and
 * high-priority zones. Each contract requires a session and extends IChannelPing, so a host or
 * channel factory for it only opens on a binding that supports sessions, and the channel can also
 * be pinged. Most operations address one object by the triple of object id, parent id and server
 * id. Members marked obsolete take that triple as int, and their replacements take it as long.
 * Reload and the Create calls return the object's data contract, while each setter changes one
 * property on the server and returns nothing. Every operation declares SiplaceProInterfaceFault,
 * so server errors reach clients as typed faults.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{

    /// <summary>
    /// Contract for group type objects. The XML namespace ends in the interface name, which keeps
    /// this contract's messages apart from the other contracts here that reuse operation names such
    /// as Reload, Create and AssociationChanged.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.placement-line.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IGroupType"
    , SessionMode=System.ServiceModel.SessionMode.Required)
    ]
    public interface IGroupType : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        /// <summary>
        /// Takes a single int rather than the object id triple and returns the GroupType data
        /// contract. This contract has no long-typed counterpart for it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupType CreateInitialized(int objGroup);

        /// <summary>
        /// Obsolete with the error flag false, so callers still compile but get a warning pointing
        /// them to Reload_Long. The wire names Reload and Reload_Long differ, which WCF needs
        /// because operation names must be unique within one contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.", false)]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupType Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Same lookup with 64-bit ids. An int id widens to long without loss, so a caller of
        /// Reload can switch by passing the same values: ids 12, 3 and 1 become 12L, 3L and 1L.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupType Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Receives the association as the AssociationId type. A bare [Obsolete] only warns, like
        /// the others here. The _Int variants below send aid as a plain int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        [System.Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// <summary>
        /// OperationContract has no Name here, so WCF uses the method name AssociationChanged_Int
        /// as the operation name; renaming the method changes the wire contract and breaks existing
        /// clients.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.", false)]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// Only the three ids widen to long; aid stays an int in both this and the obsolete
        /// variant.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <summary>
        /// Takes no arguments; the caller gets back the created object's GroupType data contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupType Create();

        /// <summary>
        /// The initial values travel as a serialized GroupType, so changes the server makes are
        /// visible only in the returned GroupType and never in the caller's dcInitializeData
        /// instance.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupType CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupType dcInitializeData);

        /// <summary>
        /// Returns the ObjectBase base class rather than a GroupType data contract, so any derived
        /// type sent back through this return must be known to the data contract serializer. newVal
        /// is the Business.Types.GroupType type, not the Business.Objects.GroupType data contract
        /// that Reload returns.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.", false)]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase NewGroupType(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.GroupType newVal);

        /// <summary>
        /// Same call with newVal passed as a plain int instead of a Business.Types.GroupType value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.", false)]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase NewGroupType_Int(int nOid, int nParentId, int nServerId, int newVal);

        /// <summary>
        /// Preferred form: the ids are long and newVal stays an int, as in NewGroupType_Int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase NewGroupType_Int_Long(long nOid, long nParentId, long nServerId, int newVal);

        /// <summary>
        /// Reads the single Name property by id triple without transferring the whole object as
        /// Reload does. The explicit Name keeps the wire name get_Name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Name")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.", false)]
        string get_Name(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Writes Name on the object the triple identifies; the contract itself puts no length or
        /// content limit on value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Name")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.", false)]
        void set_Name(int nOid, int nParentId, int nServerId, string value);

        /// <summary>
        /// Long-id form of get_Name; the same numeric ids give the same object once widened.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Name_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        string get_Name_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Returns void, so a value the server rejects reaches the caller only as a
        /// SiplaceProInterfaceFault, not through a return value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Name_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        void set_Name_Long(long nOid, long nParentId, long nServerId, string value);

        /// <summary>
        /// value is nullable, so a client can send null in place of a group id; the serializer
        /// sends it as nil rather than as zero.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Group")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.", false)]
        void set_Group(int nOid, int nParentId, int nServerId, int? value);

        /// <summary>
        /// Both the ids and the nullable value widen to long; an int? used with set_Group converts
        /// implicitly to long?, and null stays null.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Group_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        void set_Group_Long(long nOid, long nParentId, long nServerId, long? value);
    }

    /// <summary>
    /// Contract for HawkEye area objects. It has the same Reload, AssociationChanged and Create
    /// operations as IGroupType, but its setters for name, rates, thresholds and the four edge
    /// coordinates exist only in long-id form.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.placement-line.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IHawkEyeArea"
    , SessionMode=System.ServiceModel.SessionMode.Required)
    ]
    public interface IHawkEyeArea : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {

        /// <summary>
        /// Obsolete int form; returns the HawkEyeArea data contract for the given triple.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.", false)]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HawkEyeArea Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Long-id form; callers should move to this one, since the int form compiles with a
        /// warning.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HawkEyeArea Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Same AssociationId-based notification as in IGroupType; it is obsolete and warns at
        /// compile time.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        [System.Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// <summary>
        /// The wire name is the method name, as in the other contracts, which works because each
        /// contract has its own namespace.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.", false)]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// Long-id notification; aid remains an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <summary>
        /// Parameterless create returning the new HawkEyeArea data contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HawkEyeArea Create();

        /// <summary>
        /// The returned HawkEyeArea is a separate deserialized object; dcInitializeData is not
        /// updated in place.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HawkEyeArea CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HawkEyeArea dcInitializeData);

        /// <summary>
        /// Only the long-id form of the name setter appears in this contract, so callers here must
        /// already hold 64-bit ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Name_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        void set_Name_Long(long nOid, long nParentId, long nServerId, string value);

        /// <summary>
        /// Sends one int; the contract sets no range, so values such as 0 or negatives are passed
        /// through to the service as given.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_StartRate_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        void set_StartRate_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// Set separately from StartRate; the two values travel in different calls and different
        /// messages.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Rate_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        void set_Rate_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// Each threshold is sent as its own int; the contract carries no ordering constraint
        /// between WarningThreshold and ErrorThreshold.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_WarningThreshold_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        void set_WarningThreshold_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// Like the warning threshold, applied by its own call, so the two thresholds are updated
        /// one after the other rather than together.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ErrorThreshold_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        void set_ErrorThreshold_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// The four edges are set one call at a time, so the area passes through intermediate
        /// states. For example, moving an area from Left 10/Right 40 to Left 50/Right 80 by setting
        /// Left first leaves Left 50 beyond Right 40 until set_Right_Long runs.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Left_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        void set_Left_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// Bottom edge as a double; ordering the calls against set_Top_Long matters just as it does
        /// for Left and Right.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Bottom_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        void set_Bottom_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// Right edge; see set_Left_Long for why the call order matters when an area is moved.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Right_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        void set_Right_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// Top edge; it is paired with set_Bottom_Long in the same way Right is paired with Left.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Top_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        void set_Top_Long(long nOid, long nParentId, long nServerId, double value);
    }

    /// <summary>
    /// Contract with a single query for a wait position, in int and long id forms. Unlike the other
    /// contracts here, it has no Reload, Create or setter operations.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.placement-line.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IHeadPosition"
    , SessionMode=System.ServiceModel.SessionMode.Required)
    ]
    public interface IHeadPosition : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        /// <summary>
        /// Returns X and Y through out parameters. WCF carries both in the reply message, so the
        /// call is request-reply and the two values arrive together.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.", false)]
        void GetWaitPosition(int nOid, int nParentId, int nServerId, out double pdX, out double pdY);

        /// <summary>
        /// Long-id form of the wait position query with the same pair of out doubles.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        void GetWaitPosition_Long(long nOid, long nParentId, long nServerId, out double pdX, out double pdY);
    }

    /// <summary>
    /// Contract for height-measuring area grid objects, whose only setters are the area counts
    /// along X and Y.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.placement-line.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IHeightMeasuringAreaGrid"
    , SessionMode=System.ServiceModel.SessionMode.Required)
    ]
    public interface IHeightMeasuringAreaGrid : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        /// <summary>
        /// Obsolete int form returning the HeightMeasuringAreaGrid data contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.", false)]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HeightMeasuringAreaGrid Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Long-id form of Reload for the grid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HeightMeasuringAreaGrid Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Obsolete AssociationId-based notification, matching the other contracts.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        [System.Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// <summary>
        /// Int-id notification with aid as an int; it is obsolete in favour of
        /// AssociationChanged_Int_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.", false)]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// Long-id notification; aid stays an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <summary>
        /// Parameterless create returning a new grid data contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HeightMeasuringAreaGrid Create();

        /// <summary>
        /// Creates a grid from caller-supplied data and returns the resulting
        /// HeightMeasuringAreaGrid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HeightMeasuringAreaGrid CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HeightMeasuringAreaGrid dcInitializeData);

        /// <summary>
        /// The counts are sent as int, one axis per call, so a grid resized from 2 by 3 to 4 by 5
        /// is 4 by 3 on the server between this call and set_AreaCountY_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_AreaCountX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        void set_AreaCountX_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// Y count; it is applied independently of the X count set above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_AreaCountY_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        void set_AreaCountY_Long(long nOid, long nParentId, long nServerId, int value);
    }

    /// <summary>
    /// Contract for height-measuring areas objects, with the usual Reload, association and create
    /// operations plus a single type setter.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.placement-line.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IHeightMeasuringAreas"
    , SessionMode=System.ServiceModel.SessionMode.Required)
    ]
    public interface IHeightMeasuringAreas : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        /// <summary>
        /// Obsolete int form returning the HeightMeasuringAreas data contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.", false)]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HeightMeasuringAreas Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Long-id form of Reload.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HeightMeasuringAreas Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Obsolete AssociationId-based notification.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        [System.Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// <summary>
        /// Obsolete int-id notification with an int aid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.", false)]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// Long-id notification for these objects.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <summary>
        /// Parameterless create returning a new HeightMeasuringAreas data contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HeightMeasuringAreas Create();

        /// <summary>
        /// Creates from a full data contract and returns the server's result as a separate object.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HeightMeasuringAreas CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HeightMeasuringAreas dcInitializeData);

        /// <summary>
        /// The explicit wire name keeps the _Int_Long suffix, matching the method name, and value
        /// is a plain int rather than a typed enumeration parameter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_HeightMeasuringAreaType_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        void set_HeightMeasuringAreaType_Int_Long(long nOid, long nParentId, long nServerId, int value);
    }

    /// <summary>
    /// Contract for high-priority zone objects, whose setters are the minimum pitch in X and Y.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.placement-line.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IHighPriorityZone"
    , SessionMode=System.ServiceModel.SessionMode.Required)
    ]
    public interface IHighPriorityZone : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        /// <summary>
        /// Obsolete int form returning the HighPriorityZone data contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.", false)]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HighPriorityZone Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Long-id form of Reload for zones.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HighPriorityZone Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Obsolete AssociationId-based notification.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        [System.Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// <summary>
        /// Obsolete int-id notification.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.", false)]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// Long-id association notification; aid stays an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <summary>
        /// Parameterless create returning a new HighPriorityZone data contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HighPriorityZone Create();

        /// <summary>
        /// Creates a zone from initial data; changes made by the server show only in the returned
        /// value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HighPriorityZone CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HighPriorityZone dcInitializeData);

        /// <summary>
        /// Sends the X pitch as a double; the contract places no lower bound on it, so zero or
        /// negative values reach the service unchanged.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_MinimumPitchX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        void set_MinimumPitchX_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// Y pitch, set by its own call independently of the X pitch.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_MinimumPitchY_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault)) ]
        void set_MinimumPitchY_Long(long nOid, long nParentId, long nServerId, double value);
    }
}

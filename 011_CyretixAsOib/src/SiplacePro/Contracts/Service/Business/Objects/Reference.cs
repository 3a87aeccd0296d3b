/*
 * Declares five WCF service contracts through which a client creates, loads and edits objects held
 * by a remote service: two kinds of type object that are read by path or id, and three kinds of
 * machine-side object that are created and then changed one field at a time. Every contract
 * requires a session, so calls made on one channel share server-side state, and a client must keep
 * that channel open between a create or load and the later calls on the same object. Results come
 * back as data contract objects. Later calls name their target by integer ids instead of sending
 * the object back, and each operation can fail with the same declared fault type.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    using System;
    
    
    /// <summary>
    /// SessionMode.Required makes WCF reject any binding that cannot carry a session, so this
    /// contract cannot be hosted on a plain sessionless HTTP binding. This contract, like the other
    /// type-object contract further down, addresses objects by a single nOid rather than the
    /// three-id form the machine-side contracts use.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILinearReserveType")]
    public interface ILinearReserveType {
        
        /// <summary>
        /// WCF needs a unique operation name for each method, so each Load overload gets its own
        /// Name. This one resolves the object by a path string, and its LoadFromId twin further
        /// down resolves it by numeric id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Load")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType Load(string strPathName);
        
        /// <summary>
        /// Takes the same input and returns the same type as Load. It differs only by the extra
        /// serializer-format attribute and by its own operation name, so a client chooses the wire
        /// format by choosing which operation to call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadNi")]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType LoadNi(string strPathName);
        
        /// <summary>
        /// Overloads Load by parameter type. The explicit name LoadFromId keeps its message action
        /// apart from the string-path Load, which would otherwise collide with it on the wire.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromId")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType Load(int nOid);
        
        /// <summary>
        /// Id-based counterpart of LoadNi. It carries the same format attribute and a separate
        /// operation name so that it does not clash with LoadFromId.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi")]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType LoadNi(int nOid);
        
        /// <summary>
        /// The X and Y values come back as out parameters, which WCF places in the reply message,
        /// so one round trip returns both. No Name is set, so the operation name defaults to the
        /// method name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetSize(int nOid, out double pdX, out double pdY);
        
        /// <summary>
        /// This two-axis zero-point getter has the same shape as GetSize. The matrix tray feeder
        /// type contract below declares a three-axis version with a Z output.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetOffsetZeroPoint(int nOid, out double pdX, out double pdY);
    }
}

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    using System;
    
    
    /// <summary>
    /// Session-bound contract for an acceleration object. Unlike the type contracts, it addresses
    /// an existing instance by the triple nOid, nParentId and nServerId.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IMTCAcceleration")]
    public interface IMTCAcceleration {
        
        /// <summary>
        /// Both values are Nullable&lt;double&gt;, so a caller can leave either acceleration unset
        /// in the request instead of being forced to send a number.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MTCAcceleration CreateInitialized(System.Nullable<double> dMaxCarrierYAccel, System.Nullable<double> dMaxCarrierZAccel);
        
        /// <summary>
        /// Fetches the current state of an existing object again, identified by all three ids. It
        /// is the way to pick up changes made by the setter operations below.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MTCAcceleration Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Marked Obsolete, so C# callers compiled against this interface get a warning. It takes
        /// the association as an AssociationId data type, while AssociationChanged_Int carries it
        /// as a plain int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// Int-typed form of AssociationChanged and not marked obsolete. With no explicit Name, its
        /// operation name is AssociationChanged_Int, which keeps it apart from the obsolete
        /// operation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Creates an object with no initial values, which is the simplest of the three create
        /// paths in this contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MTCAcceleration Create();
        
        /// <summary>
        /// Takes a whole data contract object as the seed values, so every field can be set in one
        /// call. CreateInitialized can only pass the two nullable accelerations.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MTCAcceleration CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MTCAcceleration dcInitializeData);
        
        /// <summary>
        /// Property setters are exposed as separate operations named after the compiler's set_
        /// accessor pattern. Each sends the three ids plus the new value, so a change costs one
        /// round trip per field.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_MaxCarrierYAccel")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_MaxCarrierYAccel(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Z-axis counterpart of set_MaxCarrierYAccel, with the same addressing and round-trip
        /// cost.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_MaxCarrierZAccel")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_MaxCarrierZAccel(int nOid, int nParentId, int nServerId, double value);
    }
}

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    using System;
    
    
    /// <summary>
    /// Contract for a nozzle acceleration object. It follows the same create, reload, association
    /// and setter layout as the carrier acceleration contract above, but with boolean fields.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IMachineNozzleAcceleration")]
    public interface IMachineNozzleAcceleration {
        
        /// <summary>
        /// Takes six Nullable&lt;bool&gt; flags. UseForPlacement and UseForElectricalMeasuring are
        /// not among them, so they can be set only through CreateWithInitialData or their own
        /// setters.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MachineNozzleAcceleration CreateInitialized(System.Nullable<bool> bUseMaxX, System.Nullable<bool> bUseMaxY, System.Nullable<bool> bUseMaxZUp, System.Nullable<bool> bUseMaxZDown, System.Nullable<bool> bUseMaxDP, System.Nullable<bool> bUseMaxStar);
        
        /// <summary>
        /// Re-reads the object by its three ids, matching Reload in the other machine-side
        /// contracts.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MachineNozzleAcceleration Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Obsolete variant taking the AssociationId type. Callers compiled against it get a
        /// warning, and AssociationChanged_Int is the non-obsolete alternative.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// Integer form of the association-change notice. Its default operation name is the method
        /// name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Creates an object with no supplied values.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MachineNozzleAcceleration Create();
        
        /// <summary>
        /// Seeds all fields from a supplied data contract object, including the two flags that
        /// CreateInitialized cannot pass.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MachineNozzleAcceleration CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MachineNozzleAcceleration dcInitializeData);
        
        /// <summary>
        /// Each of the boolean setters from here on sends one flag per call, addressed by the three
        /// ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_UseMaxX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_UseMaxX(int nOid, int nParentId, int nServerId, bool value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_UseMaxY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_UseMaxY(int nOid, int nParentId, int nServerId, bool value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_UseMaxZUp")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_UseMaxZUp(int nOid, int nParentId, int nServerId, bool value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_UseMaxZDown")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_UseMaxZDown(int nOid, int nParentId, int nServerId, bool value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_UseMaxDP")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_UseMaxDP(int nOid, int nParentId, int nServerId, bool value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_UseMaxStar")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_UseMaxStar(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// This flag and the next one can be set individually but cannot be passed to
        /// CreateInitialized.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_UseForPlacement")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_UseForPlacement(int nOid, int nParentId, int nServerId, bool value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_UseForElectricalMeasuring")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_UseForElectricalMeasuring(int nOid, int nParentId, int nServerId, bool value);
    }
}

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    using System;
    
    
    /// <summary>
    /// Largest contract here. Beyond create, reload and field setters, it adds operations for
    /// placing tray reserves and components into tower levels and for editing the carrier lists of
    /// two towers.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IMatrixTrayFeeder")]
    public interface IMatrixTrayFeeder {
        
        /// <summary>
        /// All value parameters are nullable except objType, so a caller must always send objType
        /// while it may leave any of the others unset.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeeder CreateInitialized(System.Nullable<double> dAccelerationZ, System.Nullable<double> dAccelerationY, System.Nullable<int> nStartTrack, System.Nullable<bool> bFixed, System.Nullable<double> dOffsetX, System.Nullable<double> dOffsetY, System.Nullable<double> dOffsetZ, int objType);
        
        /// <summary>
        /// Re-reads the feeder by its three ids, for example after the tray, offset or carrier
        /// operations below.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeeder Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Obsolete association notice taking the AssociationId type, kept alongside the int form
        /// that follows.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// Non-obsolete int form of the association notice.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Parameterless create. The next method overloads it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeeder Create();
        
        /// <summary>
        /// Overloads Create with a nullable initObj, and the Name CreateOverloadedConstructor keeps
        /// the two Create methods distinct as operations. A caller may send no value for initObj.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateOverloadedConstructor")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeeder Create(System.Nullable<int> initObj);
        
        /// <summary>
        /// Seeds the new feeder from a full data contract object.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeeder CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeeder dcInitializeData);
        
        /// <summary>
        /// The reserve is passed as a Nullable&lt;int&gt; rather than an object, and the target is
        /// a tower and level pair. The bool result reports the outcome to the caller.
        /// AddTrayReserve2 has the same shape but takes a reserve type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool AddTrayReserve(int nOid, int nParentId, int nServerId, System.Nullable<int> pReserve, int lTower, int lLevel, bool bFitReserve);
        
        /// <summary>
        /// Removes a reserve identified the same way AddTrayReserve identifies it.
        /// RemoveTrayReserveFromLevelIndex instead locates the reserve by position.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool RemoveTrayReserve(int nOid, int nParentId, int nServerId, System.Nullable<int> pReserve);
        
        /// <summary>
        /// Locates the reserve by tower, index and level instead of by reference. Note the
        /// parameter order: lIndex comes before lLevel, unlike AddTrayReserve where tower is
        /// followed directly by level.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool RemoveTrayReserveFromLevelIndex(int nOid, int nParentId, int nServerId, int lTower, int lIndex, int lLevel);
        
        /// <summary>
        /// Tower and level come before the reserve and component references here, which is a
        /// different order from AddTrayReserve. Both references are nullable ints.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool AssignComponent(int nOid, int nParentId, int nServerId, int lTower, int lLevel, System.Nullable<int> pReserve, System.Nullable<int> pComponent);
        
        /// <summary>
        /// All three offset axes come back in one reply as out parameters. SetOffset writes them
        /// together, and set_OffsetX, set_OffsetY and set_OffsetZ write them one at a time.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetOffset(int nOid, int nParentId, int nServerId, out double pdX, out double pdY, out double pdZ);
        
        /// <summary>
        /// Writes X, Y and Z in one call, so one round trip replaces three single-axis setter
        /// calls.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SetOffset(int nOid, int nParentId, int nServerId, double dX, double dY, double dZ);
        
        /// <summary>
        /// Takes only the three ids and no value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SetAllFixed(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Passes the feeder type as a nullable int reference. set_TrayFeederType and set_Type
        /// below have the same parameter shape.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PutFeederType(int nOid, int nParentId, int nServerId, System.Nullable<int> pFeederType);
        
        /// <summary>
        /// The source feeder is identified by a nullable int, while the target is the feeder named
        /// by the three ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CopyComponents(int nOid, int nParentId, int nServerId, System.Nullable<int> sourceFeeder);
        
        /// <summary>
        /// Moves a given tray reserve to nToLevel within nTower, and the bool reports the result.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool MoveTrayToLevel(int nOid, int nParentId, int nServerId, System.Nullable<int> trayReserve, int nTower, int nToLevel);
        
        /// <summary>
        /// Takes a carrier type reference. GetLevel2 has the same shape but takes a carrier
        /// reference, so callers must pick the operation that matches what they hold.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int GetLevel(int nOid, int nParentId, int nServerId, System.Nullable<int> carrierType, int nTower);
        
        /// <summary>
        /// Carrier-based counterpart of GetLevel, with a separate operation name that defaults to
        /// the method name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int GetLevel2(int nOid, int nParentId, int nServerId, System.Nullable<int> carrier, int nTower);
        
        /// <summary>
        /// Same argument layout as AddTrayReserve, but the nullable int refers to a reserve type
        /// rather than a reserve.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool AddTrayReserve2(int nOid, int nParentId, int nServerId, System.Nullable<int> trayReserveType, int nTower, int nLevel, bool bFitReserve);
        
        /// <summary>
        /// Single-field setters from here on follow the set_ naming pattern and the three-id
        /// addressing.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_AccelerationZ")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_AccelerationZ(int nOid, int nParentId, int nServerId, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_AccelerationY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_AccelerationY(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// MultipleTraysPerLevel is settable here but cannot be passed to CreateInitialized.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_MultipleTraysPerLevel")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_MultipleTraysPerLevel(int nOid, int nParentId, int nServerId, bool value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_StartTrack")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_StartTrack(int nOid, int nParentId, int nServerId, int value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_Fixed")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Fixed(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// set_OffsetX, set_OffsetY and set_OffsetZ each change one axis. SetOffset changes all
        /// three in one call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetZ")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetZ(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Returns the tray feeder type as a data object with the extra serializer-format
        /// attribute. get_TrayFeederType returns the same type without it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_TrayFeederTypeNi")]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType get_TrayFeederTypeNi(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_TrayFeederType")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType get_TrayFeederType(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Assigns the tray feeder type by nullable int reference.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_TrayFeederType")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_TrayFeederType(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        /// <summary>
        /// Sets the same association as set_TrayFeederType, but through a nullable nCouplerOid.
        /// get_TrayFeederTypeRef reads that id back as a plain int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_TrayFeederTypeRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_TrayFeederTypeRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);
        
        /// <summary>
        /// Returns an int rather than the type object, so a caller can get the reference without
        /// transferring the whole MatrixTrayFeederType.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_TrayFeederTypeRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_TrayFeederTypeRef(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// get_Type, set_Type and the Ref operations that follow repeat the TrayFeederType group
        /// for the Type association, using the same parameter and return shapes.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_TypeNi")]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType get_TypeNi(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_Type")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType get_Type(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_Type")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Type(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_TypeRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_TypeRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_TypeRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_TypeRef(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Carrier list for tower 1. Add appends a nullable int reference, Remove takes a position,
        /// Swap and Move take two keys, and Clear empties the list. Each is a separate round trip.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Tower1CarriersAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void Tower1CarriersAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        [System.ServiceModel.OperationContractAttribute(Name="Tower1CarriersRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void Tower1CarriersRemove(int nOid, int nParentId, int nServerId, int nIndex);
        
        [System.ServiceModel.OperationContractAttribute(Name="Tower1CarriersClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void Tower1CarriersClear(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="Tower1CarriersSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void Tower1CarriersSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
        
        [System.ServiceModel.OperationContractAttribute(Name="Tower1CarriersMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void Tower1CarriersMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// Tower 2 has its own carrier list operations, mirroring the Tower1Carriers set one for
        /// one. Changing one tower's list does not go through the other's operations.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Tower2CarriersAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void Tower2CarriersAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        [System.ServiceModel.OperationContractAttribute(Name="Tower2CarriersRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void Tower2CarriersRemove(int nOid, int nParentId, int nServerId, int nIndex);
        
        [System.ServiceModel.OperationContractAttribute(Name="Tower2CarriersClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void Tower2CarriersClear(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="Tower2CarriersSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void Tower2CarriersSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
        
        [System.ServiceModel.OperationContractAttribute(Name="Tower2CarriersMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void Tower2CarriersMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
    }
}

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    using System;
    
    
    /// <summary>
    /// Type-object contract for matrix tray feeders, addressed by a single nOid like the linear
    /// reserve type contract at the top. Unlike that one, its geometry getters return three axes.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IMatrixTrayFeederType")]
    public interface IMatrixTrayFeederType {
        
        /// <summary>
        /// Checks a candidate start track against the type identified by nOid and returns a bool.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool AcceptStartTrack(int nOid, int lStartTrack);
        
        /// <summary>
        /// Loads by path string. The other three load operations vary by id versus path and by the
        /// format attribute, and each has its own operation name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Load")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType Load(string strPathName);
        
        [System.ServiceModel.OperationContractAttribute(Name="LoadNi")]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType LoadNi(string strPathName);
        
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromId")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType Load(int nOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi")]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType LoadNi(int nOid);
        
        /// <summary>
        /// Each geometry getter returns its values as out parameters in one reply.
        /// GetCarrierOffset1 and GetCarrierOffset2 return separate offsets.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetCarrierOffset1(int nOid, out double pdX, out double pdY, out double pdZ);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetCarrierOffset2(int nOid, out double pdX, out double pdY, out double pdZ);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetSize(int nOid, out double pdX, out double pdY, out double pdZ);
        
        /// <summary>
        /// Returns only X and Y, unlike the three-axis getters around it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetOffsetHole1Hole2(int nOid, out double pdX, out double pdY);
        
        /// <summary>
        /// Three-axis zero point. The linear reserve type contract's GetOffsetZeroPoint has no Z
        /// output.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetOffsetZeroPoint(int nOid, out double pdX, out double pdY, out double pdZ);
    }
}

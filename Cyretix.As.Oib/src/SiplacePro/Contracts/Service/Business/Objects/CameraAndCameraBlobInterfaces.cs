/*
 * Declares two WCF service contracts, ICamera and ICameraBlob, through which a client reads,
 * changes and creates camera and camera-blob business objects on a SiplacePro service. Most
 * operations identify an object by three ids: an object id, a parent id and a server id. Each such
 * operation comes in an obsolete form that takes int ids and a current form ending in _Long that
 * takes long ids. Both contracts require a session and inherit IChannelPing. Data moves as the
 * Camera, StaticCamera and CameraBlob data contracts or as plain values, and any operation may
 * report a failure as a typed SiplaceProInterfaceFault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    using system = global::System;
    
    
    /// <summary>
    /// SessionMode.Required makes WCF refuse a binding that cannot carry a session, so every call
    /// from one client proxy runs in one session. The Namespace string becomes the XML namespace of
    /// the contract's messages and metadata, so changing it breaks clients generated against it.
    /// </summary>
    [global::System.ServiceModel.ServiceContractAttribute(SessionMode=global::System.ServiceModel.SessionMode.Required, Namespace=@"http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ICamera")]
    public interface ICamera : global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// <summary>
        /// Name fixes the operation name on the wire. WCF does not allow two operations with the
        /// same name in one contract, so the int and long forms cannot share a name and the long
        /// form is published as Reload_Long. The Obsolete attribute only raises a compiler warning
        /// for callers; the operation stays callable. The FaultContract lets the service send a
        /// SiplaceProInterfaceFault that the client can catch as a typed FaultException.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Takes the same three ids as Reload, widened to long, and returns the object as a Camera
        /// data contract.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Takes the association as an AssociationId value, where the _Int forms below take a plain
        /// int. Obsolete has no message here, so the warning gives callers no replacement hint.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// No Name is given, so the wire name defaults to the method name AssociationChanged_Int.
        /// Renaming this method therefore changes the contract seen by clients.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// This is the current form of the association call. The three ids are long, but the
        /// association id stays an int.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Takes no ids and returns a Camera data contract.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="Create")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera Create();
        
        /// <summary>
        /// The caller passes a Camera data contract whose values seed the new object, and the
        /// created camera comes back as a Camera.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera CreateWithInitialData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera dcInitializeData);
        
        /// <summary>
        /// Has the same parameters and return type as get_StaticCamera below but is a separate
        /// operation under its own name. Calling the wrong one still compiles, so pick by name.
        /// Which object is returned is decided by the service implementation.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_StaticCameraNi")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticCamera get_StaticCameraNi(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This is the long-id form of get_StaticCameraNi.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_StaticCameraNi_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticCamera get_StaticCameraNi_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Part of a get_/set_ pair named like property accessors. It returns the related
        /// StaticCamera as a data contract for the object given by the three ids.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_StaticCamera")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticCamera get_StaticCamera(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This is the long-id form of get_StaticCamera.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_StaticCamera_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticCamera get_StaticCamera_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The value is a nullable int, so a caller can pass null. The service implementation
        /// decides what null means. In the long form below, the value widens to nullable long
        /// together with the ids.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_StaticCamera")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        void set_StaticCamera(int nOid, int nParentId, int nServerId, system.@Nullable<int> value);
        
        /// <summary>
        /// Current form. Both the ids and the value are long here, so values above int range only
        /// fit through this operation.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_StaticCamera_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_StaticCamera_Long(long nOid, long nParentId, long nServerId, system.@Nullable<long> value);
        
        /// <summary>
        /// Sets the reference through nCouplerOid. Like the ids, it is nullable int here and
        /// nullable long in the _Long form.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_StaticCameraRef")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        void set_StaticCameraRef(int nOid, int nParentId, int nServerId, system.@Nullable<int> nCouplerOid);
        
        /// <summary>
        /// This is the long form of set_StaticCameraRef, with a nullable long reference.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_StaticCameraRef_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_StaticCameraRef_Long(long nOid, long nParentId, long nServerId, system.@Nullable<long> nCouplerOid);
        
        /// <summary>
        /// Returns a plain int, while the setter accepts null. The return type cannot carry null,
        /// so the service decides how an unset reference is reported.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_StaticCameraRef")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        int get_StaticCameraRef(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Returns the reference as a long, matching the long ids of set_StaticCameraRef_Long.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_StaticCameraRef_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_StaticCameraRef_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Takes no object ids, only the static camera as an int, and returns the new Camera.
        /// Unlike most int operations in this contract, it is not marked obsolete.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera CreateInitialized(int objStaticCamera);
    }

    /// <summary>
    /// Follows the same pattern as ICamera for camera-blob objects, with its own namespace. It also
    /// requires a session and inherits IChannelPing.
    /// </summary>
    [global::System.ServiceModel.ServiceContractAttribute(SessionMode=global::System.ServiceModel.SessionMode.Required, Namespace=@"http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ICameraBlob")]
    public interface ICameraBlob : global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {

        /// <summary>
        /// Returns the object named by the three int ids as a CameraBlob data contract.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This is the long-id form of Reload, published under the name Reload_Long.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Takes a typed AssociationId and is obsolete with no message, as in ICamera.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// No Name is set, so the method name is the wire name. The association is passed as an
        /// int.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Current form, with long ids and an int association id.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Takes no arguments and returns a new CameraBlob data contract.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="Create")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob Create();
        
        /// <summary>
        /// Seeds the new blob from the passed CameraBlob data contract and returns the created one.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob CreateWithInitialData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob dcInitializeData);
        
        /// <summary>
        /// Takes a double value. The contract states no unit, so callers must follow whatever the
        /// service expects.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_MeasureTimeOnStation")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        void set_MeasureTimeOnStation(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// This is the long-id form. The double value is unchanged.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_MeasureTimeOnStation_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_MeasureTimeOnStation_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Takes a DateTime. How its Kind is kept or converted depends on the serializer and the
        /// service, so callers should not assume time-zone handling.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_Created")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        void set_Created(int nOid, int nParentId, int nServerId, System.DateTime value);
        
        /// <summary>
        /// This is the long-id form of set_Created.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_Created_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Created_Long(long nOid, long nParentId, long nServerId, System.DateTime value);
        
        /// <summary>
        /// The stream is passed as a nullable int, so null is accepted. The service implementation
        /// decides what null means.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_Stream")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        void set_Stream(int nOid, int nParentId, int nServerId, system.@Nullable<int> value);
        
        /// <summary>
        /// Current form. The stream value widens to nullable long along with the ids.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_Stream_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Stream_Long(long nOid, long nParentId, long nServerId, system.@Nullable<long> value);
        
        /// <summary>
        /// Sets the type from a plain int. set_Type below takes a BlobType instead, and both of
        /// them use int ids.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_Type_Int")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        void set_Type_Int(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// Sets the type as an int for long ids.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_Type_Int_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Type_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Takes the type as a BlobType value with int ids and is obsolete.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_Type")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        void set_Type(int nOid, int nParentId, int nServerId, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobType value);
        
        /// <summary>
        /// Returns the created time as a string. The service decides its format, so callers that
        /// need the value should not parse it on assumptions.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_CreatedDateString")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        string get_CreatedDateString(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This is the long-id form of get_CreatedDateString.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_CreatedDateString_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_CreatedDateString_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Takes no object ids. It builds a blob from the given values, where every argument except
        /// objStream is nullable and so may be left unset. It is obsolete without a message, and
        /// CreateWithInitialData takes a whole CameraBlob instead.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.Obsolete()]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob CreateInitialized(system.@Nullable<double> dMeasureTimeOnStation, system.@Nullable<System.DateTime> objCreated, int objStream, system.@Nullable<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobType> objType);
    }
}

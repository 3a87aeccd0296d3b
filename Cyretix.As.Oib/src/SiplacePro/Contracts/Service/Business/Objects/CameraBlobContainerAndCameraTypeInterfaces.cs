/*
 * Declares two sessionful WCF service contracts: one for camera blob containers and one for camera
 * types. Both inherit the operations of IChannelPing. The blob container contract creates or
 * reloads a container and edits three keyed collections on an object addressed by an oid, parent
 * id and server id triple. The camera type contract loads types by path or by id and answers
 * per-id queries. Many operations come as an obsolete int-id form paired with a long-id form, and
 * each has its own wire name because WCF rejects two operations with the same name in one
 * contract. Every operation declares SiplaceProInterfaceFault as its typed fault, and
 * SessionMode.Required means clients must use a binding that supports sessions.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    /// <summary>
    /// Represents the interface of the channel of the camera blob container service
    /// </summary>
    // C#: Creates the ServiceContractAttribute
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ICame" +
        "raBlobContainer", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface ICameraBlobContainer : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// <summary>
        /// Returns a CameraBlobContainer for the object addressed by the oid, parent id and server
        /// id triple, the same triple used by every collection edit below. This int form caps each
        /// id at int.MaxValue (2,147,483,647), so an oid such as 3,000,000,000 can only be passed
        /// through Reload_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlobContainer Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id counterpart of Reload, sent under its own wire name Reload_Long. Changing either
        /// Name value changes the operation that existing clients call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlobContainer Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Reports an association change using the AssociationId type. It is marked obsolete
        /// without a message, so callers get the compiler's default obsolete warning. Neither of
        /// the two newer variants keeps the AssociationId parameter type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// Takes the same arguments as AssociationChanged, but aid is an int. No Name is given, so
        /// WCF uses the method name AssociationChanged_Int as the operation name, which keeps it
        /// distinct from AssociationChanged.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// The only AssociationChanged variant not marked obsolete. The ids widen to long while aid
        /// stays int, so a caller holding an AssociationId must supply it as an int here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Parameterless creation that returns a new CameraBlobContainer. It has no int/long pair
        /// because no id is passed in.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlobContainer Create();
        
        /// <summary>
        /// Takes a CameraBlobContainer as initial data and returns the created container.
        /// Parameters are serialized across the channel, so anything the service sets is seen by
        /// the client only through the returned object, not through dcInitializeData.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlobContainer CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlobContainer dcInitializeData);
        
        /// <summary>
        /// Adds an entry to the line collection, keyed by key1, key2 and an int key3, with value1
        /// as the value. Key1, key2 and value1 are nullable and may be sent as null. This is the
        /// obsolete int-id form of LineCameraBlobs_IntAdd_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LineCameraBlobs_IntAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void LineCameraBlobs_IntAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> key1, System.Nullable<int> key2, int key3, System.Nullable<int> value1);
        
        /// <summary>
        /// Widens the ids, key1, key2 and value1 to long, while key3 stays int. Of the four line
        /// Add operations it is the only one without the obsolete mark, because both BlobVisionType
        /// variants carry it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LineCameraBlobs_IntAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void LineCameraBlobs_IntAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> key1, System.Nullable<long> key2, int key3, System.Nullable<long> value1);
        
        /// <summary>
        /// Takes the same addressing triple and keys as LineCameraBlobs_IntAdd, minus value1.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LineCameraBlobs_IntRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void LineCameraBlobs_IntRemove(int nOid, int nParentId, int nServerId, System.Nullable<int> key1, System.Nullable<int> key2, int key3);
        
        /// <summary>
        /// Long-id remove for the int-key3 line collection. Like its matching add, it is the
        /// variant left unmarked by the obsolete attribute.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LineCameraBlobs_IntRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void LineCameraBlobs_IntRemove_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> key1, System.Nullable<long> key2, int key3);
        
        /// <summary>
        /// Takes only the addressing triple and no keys, so nothing selects individual entries of
        /// the line collection.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LineCameraBlobs_IntClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void LineCameraBlobs_IntClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id clear for the int-key3 line collection. Its wire name
        /// LineCameraBlobs_IntClear_Long keeps it apart from the BlobVisionType clear.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LineCameraBlobs_IntClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void LineCameraBlobs_IntClear_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Same shape as LineCameraBlobs_IntAdd, except that key3 is typed as BlobVisionType
        /// instead of int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LineCameraBlobsAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void LineCameraBlobsAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> key1, System.Nullable<int> key2, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType key3, System.Nullable<int> value1);
        
        /// <summary>
        /// Both the int and the long forms of the BlobVisionType add are obsolete, this one without
        /// a message. The unmarked add for line blobs is LineCameraBlobs_IntAdd_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LineCameraBlobsAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void LineCameraBlobsAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> key1, System.Nullable<long> key2, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType key3, System.Nullable<long> value1);
        
        /// <summary>
        /// BlobVisionType remove: it keys the entry by key1, key2 and key3 like the add, without
        /// value1, and uses int ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LineCameraBlobsRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void LineCameraBlobsRemove(int nOid, int nParentId, int nServerId, System.Nullable<int> key1, System.Nullable<int> key2, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType key3);
        
        /// <summary>
        /// Long-id BlobVisionType remove, also marked obsolete with no message.
        /// LineCameraBlobs_IntRemove_Long is the unmarked counterpart.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LineCameraBlobsRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void LineCameraBlobsRemove_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> key1, System.Nullable<long> key2, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType key3);
        
        /// <summary>
        /// Clear for the BlobVisionType line operations with int ids. Like every clear, it takes
        /// only the addressing triple.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LineCameraBlobsClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void LineCameraBlobsClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id clear that is still obsolete. Its signature matches
        /// LineCameraBlobs_IntClear_Long, and only the wire name differs.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LineCameraBlobsClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void LineCameraBlobsClear_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Station-level twin of LineCameraBlobs_IntAdd, with the same parameter list: nullable
        /// key1 and key2, an int key3 and a nullable value1.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="StationCameraBlobs_IntAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void StationCameraBlobs_IntAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> key1, System.Nullable<int> key2, int key3, System.Nullable<int> value1);
        
        /// <summary>
        /// Long-id station add with key3 still an int. It is the only one of the four station Add
        /// operations not marked obsolete.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="StationCameraBlobs_IntAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void StationCameraBlobs_IntAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> key1, System.Nullable<long> key2, int key3, System.Nullable<long> value1);
        
        /// <summary>
        /// Removes a station entry by key1, key2 and the int key3, with no value argument.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="StationCameraBlobs_IntRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void StationCameraBlobs_IntRemove(int nOid, int nParentId, int nServerId, System.Nullable<int> key1, System.Nullable<int> key2, int key3);
        
        /// <summary>
        /// Long-id station remove for the int-key3 form, left without the obsolete mark like its
        /// add.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="StationCameraBlobs_IntRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void StationCameraBlobs_IntRemove_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> key1, System.Nullable<long> key2, int key3);
        
        /// <summary>
        /// Clear for the int-key3 station collection, addressed only by the oid, parent id and
        /// server id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="StationCameraBlobs_IntClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void StationCameraBlobs_IntClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id counterpart of StationCameraBlobs_IntClear, exposed under the wire name
        /// StationCameraBlobs_IntClear_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="StationCameraBlobs_IntClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void StationCameraBlobs_IntClear_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Station add whose key3 is a BlobVisionType rather than an int. The ids and nullable
        /// values are int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="StationCameraBlobsAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void StationCameraBlobsAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> key1, System.Nullable<int> key2, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType key3, System.Nullable<int> value1);
        
        /// <summary>
        /// Marked obsolete with no message even though the ids are long. The unmarked station add
        /// is StationCameraBlobs_IntAdd_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="StationCameraBlobsAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void StationCameraBlobsAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> key1, System.Nullable<long> key2, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType key3, System.Nullable<long> value1);
        
        /// <summary>
        /// Station remove keyed by key1, key2 and a BlobVisionType key3, with int ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="StationCameraBlobsRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void StationCameraBlobsRemove(int nOid, int nParentId, int nServerId, System.Nullable<int> key1, System.Nullable<int> key2, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType key3);
        
        /// <summary>
        /// Long-id BlobVisionType station remove, still obsolete. StationCameraBlobs_IntRemove_Long
        /// has the same ids and key1 and key2 types, but an int key3.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="StationCameraBlobsRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void StationCameraBlobsRemove_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> key1, System.Nullable<long> key2, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType key3);
        
        /// <summary>
        /// Obsolete int-id clear paired with the BlobVisionType station operations.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="StationCameraBlobsClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void StationCameraBlobsClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id clear that also carries the obsolete mark. StationCameraBlobs_IntClear_Long
        /// takes the same arguments without it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="StationCameraBlobsClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void StationCameraBlobsClear_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The plain CameraBlobs collection takes one key fewer than the line and station ones: a
        /// nullable key1 and an int key2, plus a nullable value1.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CameraBlobs_IntAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CameraBlobs_IntAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> key1, int key2, System.Nullable<int> value1);
        
        /// <summary>
        /// Long form of the two-key add, widening the ids, key1 and value1 while key2 stays int. It
        /// is the only CameraBlobs add not marked obsolete.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CameraBlobs_IntAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CameraBlobs_IntAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> key1, int key2, System.Nullable<long> value1);
        
        /// <summary>
        /// Removes by the nullable key1 and the int key2 under int ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CameraBlobs_IntRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CameraBlobs_IntRemove(int nOid, int nParentId, int nServerId, System.Nullable<int> key1, int key2);
        
        /// <summary>
        /// Long-id two-key remove, not marked obsolete.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CameraBlobs_IntRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CameraBlobs_IntRemove_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> key1, int key2);
        
        /// <summary>
        /// Clears the two-key collection using int ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CameraBlobs_IntClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CameraBlobs_IntClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id clear for the two-key int collection.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CameraBlobs_IntClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CameraBlobs_IntClear_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Two-key add whose key2 is a BlobVisionType instead of an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CameraBlobsAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CameraBlobsAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> key1, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType key2, System.Nullable<int> value1);
        
        /// <summary>
        /// BlobVisionType add with long ids, marked obsolete with no message.
        /// CameraBlobs_IntAdd_Long is the unmarked alternative.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CameraBlobsAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void CameraBlobsAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> key1, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType key2, System.Nullable<long> value1);
        
        /// <summary>
        /// Two-key BlobVisionType remove with int ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CameraBlobsRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CameraBlobsRemove(int nOid, int nParentId, int nServerId, System.Nullable<int> key1, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType key2);
        
        /// <summary>
        /// Long-id BlobVisionType remove, also obsolete.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CameraBlobsRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void CameraBlobsRemove_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> key1, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType key2);
        
        /// <summary>
        /// Obsolete int-id clear matching the BlobVisionType CameraBlobs operations.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CameraBlobsClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CameraBlobsClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id clear still marked obsolete. CameraBlobs_IntClear_Long has an identical
        /// parameter list without the mark.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CameraBlobsClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void CameraBlobsClear_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Third creation path, parameterless like Create but exposed as the separate operation
        /// CreateInitialized. WCF dispatches by operation name, so its place at the end of the
        /// contract has no effect on calls.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlobContainer CreateInitialized();
    }
    
    /// <summary>
    /// Represents the interface of the channel of the camera type service
    /// </summary>
    // C#: Creates the ServiceContractAttribute
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ICame" +
        "raType", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface ICameraType : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// <summary>
        /// Loads a CameraType by a path name string. Unlike the id loads, it has no int/long pair.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Load")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType Load(string strPathName);
        
        /// <summary>
        /// Has the same parameter and return type as Load(string) but is exposed as the operation
        /// LoadNi, so the two are separate calls on the wire.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType LoadNi(string strPathName);
        
        /// <summary>
        /// This C# overload of Load must carry a different wire name, LoadFromId, because WCF
        /// rejects two operations named Load in one contract. Callers through this interface still
        /// write Load(id).
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromId")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType Load(int nOid);
        
        /// <summary>
        /// The C# method is Load_Long, but the wire name is LoadFromId_Long, which is the name
        /// clients generated from metadata see.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromId_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType Load_Long(long nOid);
        
        /// <summary>
        /// Int-id overload of LoadNi, renamed on the wire to LoadFromIdNi for the same unique-name
        /// rule as LoadFromId.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType LoadNi(int nOid);
        
        /// <summary>
        /// Long-id form, called LoadNi_Long in C# and LoadFromIdNi_Long on the wire.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType LoadNi_Long(long nOid);
        
        /// <summary>
        /// Batch load that takes a List&lt;long&gt; and returns a Dictionary keyed by long. It has
        /// only a long form, and with no Name set, its wire name is the method name. The dictionary
        /// is serialized as a sequence of key/value pairs and rebuilt as a Dictionary on the
        /// client.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType> LoadMultiple(System.Collections.Generic.List<long> idsOfObjects);
        
        /// <summary>
        /// Asks, for the camera type with this oid, about a PrecisionClass value passed as the
        /// typed parameter. No Name is set, so the wire name is SupportsPrecisionClass.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool SupportsPrecisionClass(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PrecisionClass nPrecisionClass);
        
        /// <summary>
        /// Same question with the precision class passed as an int, so the caller supplies its
        /// integer value rather than a PrecisionClass.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool SupportsPrecisionClass_Int(int nOid, int nPrecisionClass);
        
        /// <summary>
        /// The only SupportsPrecisionClass variant not marked obsolete: the oid is long and the
        /// precision class stays an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool SupportsPrecisionClass_Int_Long(long nOid, int nPrecisionClass);
        
        /// <summary>
        /// Named like a property getter but declared as an operation taking nOid, so each call
        /// names the camera type by id instead of reading a loaded CameraType.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_IsLedSensor")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_IsLedSensor(int nOid);
        
        /// <summary>
        /// Long-id form of the same query, with the wire name get_IsLedSensor_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_IsLedSensor_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_IsLedSensor_Long(long nOid);
        
        /// <summary>
        /// Boolean per-id query with an int oid, obsolete in favour of the _Long form that follows.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_IsCompTopUndersideCorrelation")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_IsCompTopUndersideCorrelation(int nOid);
        
        /// <summary>
        /// Long-id form of get_IsCompTopUndersideCorrelation, not marked obsolete.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_IsCompTopUndersideCorrelation_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_IsCompTopUndersideCorrelation_Long(long nOid);
        
        /// <summary>
        /// Boolean per-id query with an int oid. Its wire name repeats the C# name exactly.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_IsFlipChipOrLedSensor")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_IsFlipChipOrLedSensor(int nOid);
        
        /// <summary>
        /// Long-id counterpart of get_IsFlipChipOrLedSensor.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_IsFlipChipOrLedSensor_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_IsFlipChipOrLedSensor_Long(long nOid);
        
        /// <summary>
        /// Returns an int for the camera type with this int oid. It is marked obsolete.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StationDeviceId")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_StationDeviceId(int nOid);
        
        /// <summary>
        /// The id widens to long, but the returned value is still an int, the same return type as
        /// the obsolete form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StationDeviceId_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_StationDeviceId_Long(long nOid);
    }
}

/*
 * Declares the session-bound WCF contract for camera blob container objects, whose operations fall
 * under three collection names: LineCameraBlobs, StationCameraBlobs and CameraBlobs. A container
 * comes from Create, CreateWithInitialData or CreateInitialized and is refreshed with Reload. Each
 * collection is then changed by Add, Remove and Clear operations that name the container by the
 * nOid, nParentId and nServerId triple. Each collection has an int-keyed _Int family and a family
 * keyed by BlobVisionType. In the BlobVisionType family, Add and Remove are obsolete, but Clear,
 * which takes no key, is not.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Description;
    using System.ServiceModel.Channels;
    using Cyretix.As.Oib.SiplacePro.Contracts;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.Common.ServiceModel.Attributes;
    
    
    /// <summary>
    /// Session mode and namespace are part of the wire contract, so a client proxy must use a
    /// session-capable binding and the matching namespace.
    /// </summary>
    [ServiceContractAttribute(SessionMode=SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/I" +
        "CameraBlobContainer")]
    public interface ICameraBlobContainer {
        
        /// <summary>
        /// Returns the container's current state for the given triple.
        /// </summary>
        [OperationContractAttribute(Name="Reload")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlobContainer Reload(int nOid, int nParentId, int nServerId);
        
        [OperationContractAttribute(Name="AssociationChanged")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [ObsoleteAttribute]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// Takes the association id as an int and is exposed under its method name, since no Name
        /// is set.
        /// </summary>
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Returns a new container data contract, whereas CreateWithInitialData takes a filled-in
        /// CameraBlobContainer as its starting values.
        /// </summary>
        [OperationContractAttribute(Name="Create")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlobContainer Create();
        
        [OperationContractAttribute(Name="CreateWithInitialData")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlobContainer CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlobContainer dcInitializeData);
        
        /// <summary>
        /// Adds value1 under a three-part key. key1 and key2 may be null on the wire, but key3 may
        /// not, so a caller cannot leave the last key part empty. Remove below takes the same three
        /// parts without a value, so an entry is addressed by its key, not by its value.
        /// </summary>
        [OperationContractAttribute(Name="LineCameraBlobs_IntAdd")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void LineCameraBlobs_IntAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> key1, System.Nullable<int> key2, int key3, System.Nullable<int> value1);
        
        [OperationContractAttribute(Name="LineCameraBlobs_IntRemove")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void LineCameraBlobs_IntRemove(int nOid, int nParentId, int nServerId, System.Nullable<int> key1, System.Nullable<int> key2, int key3);
        
        /// <summary>
        /// Clears the line collection without any key. LineCameraBlobsClear further down takes the
        /// same arguments and, unlike its Add and Remove siblings, is not obsolete.
        /// </summary>
        [OperationContractAttribute(Name="LineCameraBlobs_IntClear")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void LineCameraBlobs_IntClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Same key shape as LineCameraBlobs_IntAdd, except that key3 is a BlobVisionType. The
        /// obsolete marker only produces compiler warnings for callers; WCF still exposes the
        /// operation.
        /// </summary>
        [OperationContractAttribute(Name="LineCameraBlobsAdd")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [ObsoleteAttribute]
        void LineCameraBlobsAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> key1, System.Nullable<int> key2, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType key3, System.Nullable<int> value1);
        
        [OperationContractAttribute(Name="LineCameraBlobsRemove")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [ObsoleteAttribute]
        void LineCameraBlobsRemove(int nOid, int nParentId, int nServerId, System.Nullable<int> key1, System.Nullable<int> key2, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType key3);
        
        [OperationContractAttribute(Name="LineCameraBlobsClear")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void LineCameraBlobsClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// The station collection mirrors the line collection: nullable key1 and key2, a required
        /// int key3 and a nullable value1.
        /// </summary>
        [OperationContractAttribute(Name="StationCameraBlobs_IntAdd")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void StationCameraBlobs_IntAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> key1, System.Nullable<int> key2, int key3, System.Nullable<int> value1);
        
        [OperationContractAttribute(Name="StationCameraBlobs_IntRemove")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void StationCameraBlobs_IntRemove(int nOid, int nParentId, int nServerId, System.Nullable<int> key1, System.Nullable<int> key2, int key3);
        
        [OperationContractAttribute(Name="StationCameraBlobs_IntClear")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void StationCameraBlobs_IntClear(int nOid, int nParentId, int nServerId);
        
        [OperationContractAttribute(Name="StationCameraBlobsAdd")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [ObsoleteAttribute]
        void StationCameraBlobsAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> key1, System.Nullable<int> key2, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType key3, System.Nullable<int> value1);
        
        [OperationContractAttribute(Name="StationCameraBlobsRemove")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [ObsoleteAttribute]
        void StationCameraBlobsRemove(int nOid, int nParentId, int nServerId, System.Nullable<int> key1, System.Nullable<int> key2, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType key3);
        
        [OperationContractAttribute(Name="StationCameraBlobsClear")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void StationCameraBlobsClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// The CameraBlobs collection uses a two-part key, a nullable key1 and a required int key2,
        /// which is one part fewer than the line and station collections.
        /// </summary>
        [OperationContractAttribute(Name="CameraBlobs_IntAdd")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void CameraBlobs_IntAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> key1, int key2, System.Nullable<int> value1);
        
        [OperationContractAttribute(Name="CameraBlobs_IntRemove")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void CameraBlobs_IntRemove(int nOid, int nParentId, int nServerId, System.Nullable<int> key1, int key2);
        
        [OperationContractAttribute(Name="CameraBlobs_IntClear")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void CameraBlobs_IntClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Here key2 is the BlobVisionType that the _Int form carries as an int.
        /// </summary>
        [OperationContractAttribute(Name="CameraBlobsAdd")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [ObsoleteAttribute]
        void CameraBlobsAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> key1, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType key2, System.Nullable<int> value1);
        
        [OperationContractAttribute(Name="CameraBlobsRemove")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [ObsoleteAttribute]
        void CameraBlobsRemove(int nOid, int nParentId, int nServerId, System.Nullable<int> key1, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType key2);
        
        [OperationContractAttribute(Name="CameraBlobsClear")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void CameraBlobsClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Unlike CreateInitialized on the blob and carrier contracts, this one takes no arguments
        /// and is reached under its own wire name, separate from Create.
        /// </summary>
        [OperationContractAttribute(Name="CreateInitialized")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlobContainer CreateInitialized();
    }
}

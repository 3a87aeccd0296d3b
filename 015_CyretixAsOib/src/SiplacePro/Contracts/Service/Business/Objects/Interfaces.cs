/*
 * Declares two session-based WCF service contracts, one for camera blob containers and one for
 * camera types, through which a client asks the server to load, create or change these objects by
 * object id. Both interfaces inherit the operations of IChannelPing, so one proxy can also ping
 * its channel. Many operations come in pairs: a form taking 32-bit ids, marked obsolete, and a
 * form taking 64-bit ids. The OperationContract Name fixes each wire operation name, so C#
 * overloads that share a method name still map to distinct operations. Every operation declares
 * SiplaceProInterfaceFault, so server errors of that type reach the client as typed faults.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;
using System.Xml.Serialization;
using Cyretix.As.Oib.SiplacePro.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Processes;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Spc;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Spc.Config;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
  /// <summary>
  /// SessionMode.Required makes WCF reject any binding that cannot carry a session when the channel
  /// or host is opened. The Namespace becomes the contract's XML namespace in metadata and
  /// messages, so changing it breaks clients built against the current value.
  /// </summary>
  [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ICameraBlobContainer")]
  public interface ICameraBlobContainer : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
  {
    /// <summary>
    /// Returns a CameraBlobContainer for the object, parent and server ids given. The Obsolete
    /// attribute only raises a compiler warning at call sites; the operation stays in the wire
    /// contract under the name Reload.
    /// </summary>
    [OperationContract(Name = "Reload")][System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlobContainer Reload(int nOid, int nParentId, int nServerId)
    ;
    /// <summary>
    /// Same call as Reload with 64-bit ids, exposed under its own operation name Reload_Long.
    /// Renaming it would make it a different operation for existing clients.
    /// </summary>
    [OperationContract(Name = "Reload_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlobContainer Reload_Long(long nOid, long nParentId, long nServerId)
    ;
    /// <summary>
    /// Takes the association as an AssociationId value instead of a number. The Obsolete attribute
    /// has no message, so callers get the default warning text. The operation returns nothing, but
    /// it is not one-way, so the caller still waits for the reply and can receive the declared
    /// fault.
    /// </summary>
    [OperationContract(Name = "AssociationChanged")][System.Obsolete()]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid)
    ;
    /// <summary>
    /// No Name is given here, so the wire name is the method name itself, AssociationChanged_Int.
    /// The association id is passed as a plain int.
    /// </summary>
    [OperationContract][System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid)
    ;
    /// <summary>
    /// Of the AssociationChanged forms, this is the only one without an Obsolete mark: 64-bit
    /// object ids with an int association id. Its wire name is also taken from the method name.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid)
    ;
    /// <summary>
    /// Takes no arguments and returns a new CameraBlobContainer.
    /// </summary>
    [OperationContract(Name = "Create")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlobContainer Create()
    ;
    /// <summary>
    /// The caller supplies a CameraBlobContainer data contract in dcInitializeData, and a
    /// CameraBlobContainer is returned. The returned one, not the argument, reflects what the
    /// server holds.
    /// </summary>
    [OperationContract(Name = "CreateWithInitialData")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlobContainer CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlobContainer dcInitializeData)
    ;
    /// <summary>
    /// Adds an entry to LineCameraBlobs using three keys: two nullable ints and a required int
    /// key3, plus a nullable value1. The _Int forms take key3 as a plain int, where the forms
    /// without _Int take a BlobVisionType enum in that slot.
    /// </summary>
    [OperationContract(Name = "LineCameraBlobs_IntAdd")][System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void LineCameraBlobs_IntAdd(int nOid, int nParentId, int nServerId, int? key1, int? key2, int key3, int? value1)
    ;
    /// <summary>
    /// Removes the entry identified by the same three keys that the matching Add takes, without a
    /// value.
    /// </summary>
    [OperationContract(Name = "LineCameraBlobs_IntRemove")][System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void LineCameraBlobs_IntRemove(int nOid, int nParentId, int nServerId, int? key1, int? key2, int key3)
    ;
    /// <summary>
    /// Clears LineCameraBlobs on the object, taking only the three ids.
    /// </summary>
    [OperationContract(Name = "LineCameraBlobs_IntClear")][System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void LineCameraBlobs_IntClear(int nOid, int nParentId, int nServerId)
    ;
    /// <summary>
    /// The 64-bit form of LineCameraBlobs_IntAdd. The ids and the nullable keys and value widen to
    /// long, while key3 stays a 32-bit int.
    /// </summary>
    [OperationContract(Name = "LineCameraBlobs_IntAdd_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void LineCameraBlobs_IntAdd_Long(long nOid, long nParentId, long nServerId, long? key1, long? key2, int key3, long? value1)
    ;
    /// <summary>
    /// Remove counterpart with 64-bit ids and nullable long keys. key3 is still int, so it must fit
    /// 32 bits.
    /// </summary>
    [OperationContract(Name = "LineCameraBlobs_IntRemove_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void LineCameraBlobs_IntRemove_Long(long nOid, long nParentId, long nServerId, long? key1, long? key2, int key3)
    ;
    /// <summary>
    /// The 64-bit counterpart of LineCameraBlobs_IntClear.
    /// </summary>
    [OperationContract(Name = "LineCameraBlobs_IntClear_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void LineCameraBlobs_IntClear_Long(long nOid, long nParentId, long nServerId)
    ;
    /// <summary>
    /// The enum-keyed form of the add: key3 is a BlobVisionType instead of an int. Since
    /// BlobVisionType is part of the contract, adding or renaming its members changes what both
    /// sides must agree on.
    /// </summary>
    [OperationContract(Name = "LineCameraBlobsAdd")][System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void LineCameraBlobsAdd(int nOid, int nParentId, int nServerId, int? key1, int? key2, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType key3, int? value1)
    ;
    /// <summary>
    /// Enum-keyed removal, matching LineCameraBlobsAdd by key1, key2 and key3.
    /// </summary>
    [OperationContract(Name = "LineCameraBlobsRemove")][System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void LineCameraBlobsRemove(int nOid, int nParentId, int nServerId, int? key1, int? key2, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType key3)
    ;
    /// <summary>
    /// Enum-keyed clear with 32-bit ids. Apart from its wire name, its signature matches
    /// LineCameraBlobs_IntClear.
    /// </summary>
    [OperationContract(Name = "LineCameraBlobsClear")][System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void LineCameraBlobsClear(int nOid, int nParentId, int nServerId)
    ;
    /// <summary>
    /// Even with 64-bit ids this enum-keyed form carries Obsolete. Among the LineCameraBlobs add
    /// operations, only LineCameraBlobs_IntAdd_Long is left unmarked.
    /// </summary>
    [OperationContract(Name = "LineCameraBlobsAdd_Long")][System.Obsolete()]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void LineCameraBlobsAdd_Long(long nOid, long nParentId, long nServerId, long? key1, long? key2, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType key3, long? value1)
    ;
    /// <summary>
    /// Obsolete enum-keyed removal with 64-bit ids. LineCameraBlobs_IntRemove_Long is the unmarked
    /// alternative.
    /// </summary>
    [OperationContract(Name = "LineCameraBlobsRemove_Long")][System.Obsolete()]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void LineCameraBlobsRemove_Long(long nOid, long nParentId, long nServerId, long? key1, long? key2, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType key3)
    ;
    /// <summary>
    /// Obsolete enum-keyed clear with 64-bit ids. LineCameraBlobs_IntClear_Long is the unmarked
    /// alternative.
    /// </summary>
    [OperationContract(Name = "LineCameraBlobsClear_Long")][System.Obsolete()]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void LineCameraBlobsClear_Long(long nOid, long nParentId, long nServerId)
    ;
    /// <summary>
    /// StationCameraBlobs has the same shape as LineCameraBlobs: two nullable keys, an int key3 and
    /// a nullable value1, with 32-bit ids.
    /// </summary>
    [OperationContract(Name = "StationCameraBlobs_IntAdd")][System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void StationCameraBlobs_IntAdd(int nOid, int nParentId, int nServerId, int? key1, int? key2, int key3, int? value1)
    ;
    /// <summary>
    /// Removes by the three StationCameraBlobs keys with 32-bit ids.
    /// </summary>
    [OperationContract(Name = "StationCameraBlobs_IntRemove")][System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void StationCameraBlobs_IntRemove(int nOid, int nParentId, int nServerId, int? key1, int? key2, int key3)
    ;
    /// <summary>
    /// Clears StationCameraBlobs with 32-bit ids.
    /// </summary>
    [OperationContract(Name = "StationCameraBlobs_IntClear")][System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void StationCameraBlobs_IntClear(int nOid, int nParentId, int nServerId)
    ;
    /// <summary>
    /// In the StationCameraBlobs add group, this is the unmarked form: long ids, nullable long keys
    /// and value, int key3.
    /// </summary>
    [OperationContract(Name = "StationCameraBlobs_IntAdd_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void StationCameraBlobs_IntAdd_Long(long nOid, long nParentId, long nServerId, long? key1, long? key2, int key3, long? value1)
    ;
    /// <summary>
    /// The unmarked StationCameraBlobs removal, with key3 kept as a 32-bit int.
    /// </summary>
    [OperationContract(Name = "StationCameraBlobs_IntRemove_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void StationCameraBlobs_IntRemove_Long(long nOid, long nParentId, long nServerId, long? key1, long? key2, int key3)
    ;
    /// <summary>
    /// The unmarked StationCameraBlobs clear.
    /// </summary>
    [OperationContract(Name = "StationCameraBlobs_IntClear_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void StationCameraBlobs_IntClear_Long(long nOid, long nParentId, long nServerId)
    ;
    /// <summary>
    /// Enum-keyed StationCameraBlobs add with 32-bit ids. key3 is a BlobVisionType.
    /// </summary>
    [OperationContract(Name = "StationCameraBlobsAdd")][System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void StationCameraBlobsAdd(int nOid, int nParentId, int nServerId, int? key1, int? key2, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType key3, int? value1)
    ;
    /// <summary>
    /// Enum-keyed StationCameraBlobs removal with 32-bit ids.
    /// </summary>
    [OperationContract(Name = "StationCameraBlobsRemove")][System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void StationCameraBlobsRemove(int nOid, int nParentId, int nServerId, int? key1, int? key2, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType key3)
    ;
    /// <summary>
    /// Enum-keyed StationCameraBlobs clear with 32-bit ids.
    /// </summary>
    [OperationContract(Name = "StationCameraBlobsClear")][System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void StationCameraBlobsClear(int nOid, int nParentId, int nServerId)
    ;
    /// <summary>
    /// Enum-keyed add with 64-bit ids. It is marked Obsolete without a message, like its
    /// LineCameraBlobs counterpart.
    /// </summary>
    [OperationContract(Name = "StationCameraBlobsAdd_Long")][System.Obsolete()]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void StationCameraBlobsAdd_Long(long nOid, long nParentId, long nServerId, long? key1, long? key2, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType key3, long? value1)
    ;
    /// <summary>
    /// Enum-keyed removal with 64-bit ids, marked Obsolete without a message.
    /// </summary>
    [OperationContract(Name = "StationCameraBlobsRemove_Long")][System.Obsolete()]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void StationCameraBlobsRemove_Long(long nOid, long nParentId, long nServerId, long? key1, long? key2, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType key3)
    ;
    /// <summary>
    /// Enum-keyed clear with 64-bit ids, marked Obsolete without a message.
    /// </summary>
    [OperationContract(Name = "StationCameraBlobsClear_Long")][System.Obsolete()]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void StationCameraBlobsClear_Long(long nOid, long nParentId, long nServerId)
    ;
    /// <summary>
    /// CameraBlobs uses one fewer key than the Line and Station collections: one nullable key1, a
    /// required int key2 and a nullable value1.
    /// </summary>
    [OperationContract(Name = "CameraBlobs_IntAdd")][System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void CameraBlobs_IntAdd(int nOid, int nParentId, int nServerId, int? key1, int key2, int? value1)
    ;
    /// <summary>
    /// Removes by key1 and key2. key2 is a required int, so it cannot be left out the way key1 can.
    /// </summary>
    [OperationContract(Name = "CameraBlobs_IntRemove")][System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void CameraBlobs_IntRemove(int nOid, int nParentId, int nServerId, int? key1, int key2)
    ;
    /// <summary>
    /// Clears CameraBlobs with 32-bit ids.
    /// </summary>
    [OperationContract(Name = "CameraBlobs_IntClear")][System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void CameraBlobs_IntClear(int nOid, int nParentId, int nServerId)
    ;
    /// <summary>
    /// The unmarked CameraBlobs add. key1 and value1 become nullable long; key2 stays int.
    /// </summary>
    [OperationContract(Name = "CameraBlobs_IntAdd_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void CameraBlobs_IntAdd_Long(long nOid, long nParentId, long nServerId, long? key1, int key2, long? value1)
    ;
    /// <summary>
    /// The unmarked CameraBlobs removal with 64-bit ids.
    /// </summary>
    [OperationContract(Name = "CameraBlobs_IntRemove_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void CameraBlobs_IntRemove_Long(long nOid, long nParentId, long nServerId, long? key1, int key2)
    ;
    /// <summary>
    /// The unmarked CameraBlobs clear with 64-bit ids.
    /// </summary>
    [OperationContract(Name = "CameraBlobs_IntClear_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void CameraBlobs_IntClear_Long(long nOid, long nParentId, long nServerId)
    ;
    /// <summary>
    /// Enum-keyed CameraBlobs add: here key2 is the BlobVisionType, where the Line and Station
    /// forms use key3.
    /// </summary>
    [OperationContract(Name = "CameraBlobsAdd")][System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void CameraBlobsAdd(int nOid, int nParentId, int nServerId, int? key1, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType key2, int? value1)
    ;
    /// <summary>
    /// Enum-keyed CameraBlobs removal with 32-bit ids.
    /// </summary>
    [OperationContract(Name = "CameraBlobsRemove")][System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void CameraBlobsRemove(int nOid, int nParentId, int nServerId, int? key1, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType key2)
    ;
    /// <summary>
    /// Enum-keyed CameraBlobs clear with 32-bit ids.
    /// </summary>
    [OperationContract(Name = "CameraBlobsClear")][System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void CameraBlobsClear(int nOid, int nParentId, int nServerId)
    ;
    /// <summary>
    /// Enum-keyed CameraBlobs add with 64-bit ids, marked Obsolete without a message.
    /// </summary>
    [OperationContract(Name = "CameraBlobsAdd_Long")][System.Obsolete()]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void CameraBlobsAdd_Long(long nOid, long nParentId, long nServerId, long? key1, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType key2, long? value1)
    ;
    /// <summary>
    /// Enum-keyed CameraBlobs removal with 64-bit ids, marked Obsolete without a message.
    /// </summary>
    [OperationContract(Name = "CameraBlobsRemove_Long")][System.Obsolete()]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void CameraBlobsRemove_Long(long nOid, long nParentId, long nServerId, long? key1, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobVisionType key2)
    ;
    /// <summary>
    /// Enum-keyed CameraBlobs clear with 64-bit ids, marked Obsolete without a message.
    /// </summary>
    [OperationContract(Name = "CameraBlobsClear_Long")][System.Obsolete()]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void CameraBlobsClear_Long(long nOid, long nParentId, long nServerId)
    ;
    /// <summary>
    /// A third creation operation, taking no arguments, separate from Create and
    /// CreateWithInitialData. The contract does not show how its result differs from Create.
    /// </summary>
    [OperationContract(Name = "CreateInitialized")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlobContainer CreateInitialized()
    ;
  }
  /// <summary>
  /// A separate contract with its own namespace. It also requires a session and inherits
  /// IChannelPing. It offers loading CameraType objects and querying single attributes by object
  /// id.
  /// </summary>
  [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ICameraType")]
  public interface ICameraType : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
  {
    /// <summary>
    /// Loads a CameraType by path name string, not by id. The C# method name Load is shared with
    /// the id-based overload, and Name keeps the two apart on the wire.
    /// </summary>
    [OperationContract(Name = "Load")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType Load(string strPathName)
    ;
    /// <summary>
    /// A second path-based load exposed as LoadNi. Its signature is the same as Load; only the
    /// operation name differs.
    /// </summary>
    [OperationContract(Name = "LoadNi")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType LoadNi(string strPathName)
    ;
    /// <summary>
    /// This C# overload of Load is exposed as LoadFromId. WCF does not allow two operations named
    /// Load in one contract, so without this Name the contract would be rejected.
    /// </summary>
    [OperationContract(Name = "LoadFromId")][System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType Load(int nOid)
    ;
    /// <summary>
    /// The 64-bit id load, exposed as LoadFromId_Long.
    /// </summary>
    [OperationContract(Name = "LoadFromId_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType Load_Long(long nOid)
    ;
    /// <summary>
    /// The id-based overload of LoadNi, exposed as LoadFromIdNi so it does not clash with the
    /// path-based LoadNi.
    /// </summary>
    [OperationContract(Name = "LoadFromIdNi")][System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType LoadNi(int nOid)
    ;
    /// <summary>
    /// The 64-bit form of LoadFromIdNi.
    /// </summary>
    [OperationContract(Name = "LoadFromIdNi_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType LoadNi_Long(long nOid)
    ;
    /// <summary>
    /// Takes a list of 64-bit ids and returns CameraType objects in a dictionary keyed by long, so
    /// several objects arrive in one round trip instead of one per id. Having no Name, its wire
    /// name is LoadMultiple.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType> LoadMultiple(List<long> idsOfObjects)
    ;
    /// <summary>
    /// The precision class is passed as a PrecisionClass enum. The attribute order differs from the
    /// other operations but has no effect; the wire name is the method name.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool SupportsPrecisionClass(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PrecisionClass nPrecisionClass)
    ;
    /// <summary>
    /// Same query with the precision class passed as a plain int.
    /// </summary>
    [OperationContract][System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool SupportsPrecisionClass_Int(int nOid, int nPrecisionClass)
    ;
    /// <summary>
    /// Of the precision-class queries, this is the only unmarked one: a 64-bit id and an int
    /// precision class.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool SupportsPrecisionClass_Int_Long(long nOid, int nPrecisionClass)
    ;
    /// <summary>
    /// Named like a property getter, but it is a full operation that needs the object id. Each call
    /// is a separate request-reply round trip.
    /// </summary>
    [OperationContract(Name = "get_IsLedSensor")][System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool get_IsLedSensor(int nOid)
    ;
    /// <summary>
    /// 64-bit id form of the LED sensor flag query.
    /// </summary>
    [OperationContract(Name = "get_IsLedSensor_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool get_IsLedSensor_Long(long nOid)
    ;
    /// <summary>
    /// Returns one boolean flag of the CameraType identified by a 32-bit id.
    /// </summary>
    [OperationContract(Name = "get_IsCompTopUndersideCorrelation")][System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool get_IsCompTopUndersideCorrelation(int nOid)
    ;
    /// <summary>
    /// 64-bit id form of get_IsCompTopUndersideCorrelation.
    /// </summary>
    [OperationContract(Name = "get_IsCompTopUndersideCorrelation_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool get_IsCompTopUndersideCorrelation_Long(long nOid)
    ;
    /// <summary>
    /// Returns one boolean flag of the CameraType with the given 32-bit id.
    /// </summary>
    [OperationContract(Name = "get_IsFlipChipOrLedSensor")][System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool get_IsFlipChipOrLedSensor(int nOid)
    ;
    /// <summary>
    /// 64-bit id form of get_IsFlipChipOrLedSensor.
    /// </summary>
    [OperationContract(Name = "get_IsFlipChipOrLedSensor_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool get_IsFlipChipOrLedSensor_Long(long nOid)
    ;
    /// <summary>
    /// Returns an int station device id for the CameraType with the given id.
    /// </summary>
    [OperationContract(Name = "get_StationDeviceId")][System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    int get_StationDeviceId(int nOid)
    ;
    /// <summary>
    /// Only the object id widens to long here; the returned station device id stays a 32-bit int.
    /// </summary>
    [OperationContract(Name = "get_StationDeviceId_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    int get_StationDeviceId_Long(long nOid)
    ;
  }
}

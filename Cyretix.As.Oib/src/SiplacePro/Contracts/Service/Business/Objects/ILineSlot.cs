/*
 * Declares the WCF service contract for a LineSlot. It covers reloading and creating a slot,
 * asking whether it contains a station, moving devices to a lane, and editing its ordered list of
 * line devices. Operations on an existing slot take object, parent and server ids. Each comes as
 * an obsolete int form beside a _Long form, which callers are directed to use. Every operation may
 * fail with a typed SiplaceProInterfaceFault, and the required session restricts the contract to
 * bindings that support sessions.
 */
using System.ServiceModel;
using System;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// Existing clients depend on the namespace and on the explicit operation names below. The
    /// interface also inherits IChannelPing, so an implementing service serves those operations
    /// too.
    /// </summary>
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILineSlot", SessionMode = SessionMode.Required)]
    public interface ILineSlot : IChannelPing
    {
        [OperationContract(Name = "Reload"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        LineSlot Reload(int nOid, int nParentId, int nServerId);
        [OperationContract(Name = "Reload_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        LineSlot Reload_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// Obsolete with no message. The _Int forms replace the AssociationId argument with a plain
        /// int.
        /// </summary>
        [OperationContract(Name = "AssociationChanged"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        /// <summary>
        /// Without a Name, the wire name is the method name itself, so a rename changes the
        /// contract.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        /// <summary>
        /// Create takes no ids and so has no long twin. CreateWithInitialData takes a LineSlot as
        /// its starting data.
        /// </summary>
        [OperationContract(Name = "Create"), FaultContract(typeof(SiplaceProInterfaceFault))]
        LineSlot Create();
        [OperationContract(Name = "CreateWithInitialData"), FaultContract(typeof(SiplaceProInterfaceFault))]
        LineSlot CreateWithInitialData(LineSlot dcInitializeData);
        /// <summary>
        /// The three MoveDeviceLane pairs share one shape. They differ only in the parameter name
        /// of the nullable fourth argument, spGenericDeviceInLine, spInspectionSystemInLine or
        /// spPrinterInLine. Each passes the target lane as nLaneID, which stays int in the long
        /// forms, and returns a LineDevice.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        LineDevice MoveDeviceLane(int nOid, int nParentId, int nServerId, Nullable<int> spGenericDeviceInLine, int nLaneID);
        /// <summary>
        /// The long form widens the three ids and the nullable device argument to long; nLaneID
        /// stays int.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        LineDevice MoveDeviceLane_Long(long nOid, long nParentId, long nServerId, Nullable<long> spGenericDeviceInLine, int nLaneID);
        /// <summary>
        /// The Name is omitted, so the method name is the operation name on the wire.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        LineDevice MoveDeviceLane2(int nOid, int nParentId, int nServerId, Nullable<int> spInspectionSystemInLine, int nLaneID);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        LineDevice MoveDeviceLane2_Long(long nOid, long nParentId, long nServerId, Nullable<long> spInspectionSystemInLine, int nLaneID);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        LineDevice MoveDeviceLane3(int nOid, int nParentId, int nServerId, Nullable<int> spPrinterInLine, int nLaneID);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        LineDevice MoveDeviceLane3_Long(long nOid, long nParentId, long nServerId, Nullable<long> spPrinterInLine, int nLaneID);
        /// <summary>
        /// A property getter exposed as an ordinary operation, named get_ and taking the slot's
        /// ids. It returns a bool in both forms.
        /// </summary>
        [OperationContract(Name = "get_ContainsStationInLine"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_ContainsStationInLine(int nOid, int nParentId, int nServerId);
        [OperationContract(Name = "get_ContainsStationInLine_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_ContainsStationInLine_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// In the device-list edits, Add takes a nullable value as wide as the ids. Remove uses an
        /// int index, and Swap and Move use int keys, which are not widened in the _Long forms.
        /// </summary>
        [OperationContract(Name = "LineDevicesAdd"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void LineDevicesAdd(int nOid, int nParentId, int nServerId, Nullable<int> value);
        [OperationContract(Name = "LineDevicesAdd_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void LineDevicesAdd_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);
        [OperationContract(Name = "LineDevicesRemove"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void LineDevicesRemove(int nOid, int nParentId, int nServerId, int nIndex);
        [OperationContract(Name = "LineDevicesRemove_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void LineDevicesRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);
        [OperationContract(Name = "LineDevicesClear"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void LineDevicesClear(int nOid, int nParentId, int nServerId);
        [OperationContract(Name = "LineDevicesClear_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void LineDevicesClear_Long(long nOid, long nParentId, long nServerId);
        [OperationContract(Name = "LineDevicesSwap"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void LineDevicesSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
        [OperationContract(Name = "LineDevicesSwap_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void LineDevicesSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);
        /// <summary>
        /// Move names a source key and a target key, whereas Swap exchanges the entries at two
        /// keys.
        /// </summary>
        [OperationContract(Name = "LineDevicesMove"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void LineDevicesMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
        [OperationContract(Name = "LineDevicesMove_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void LineDevicesMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);
    }
}

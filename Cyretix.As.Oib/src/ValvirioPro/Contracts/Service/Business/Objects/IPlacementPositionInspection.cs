/*
 * Declares the session-based WCF contract for one placement position inspection record on the
 * server. It covers creating and reloading the record, reading and writing its display length,
 * display width and inspect flag, and reading whether teach data is available. It also covers
 * writing the record's length, width, X and Y offsets and omit flag, and editing its CameraBlobs
 * entries. Records are addressed by object id, parent id and server id, and each id-taking
 * operation exists in an obsolete int-id form and a long-id form with its own wire name.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using System;
    using System.ServiceModel;

    /// <summary>
    /// A binding without session support is rejected when the channel or host opens, because
    /// SessionMode.Required is set; IChannelPing's operations become part of this contract through
    /// inheritance.
    /// </summary>
    [ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.valvirio.com/OIB/2008/05/ValvirioPro/Contracts/Service/Business/Objects/IPlacementPositionInspection")]
    public interface IPlacementPositionInspection : IChannelPing
    {
        /// <summary>
        /// Obsolete carries no message here, so callers get a bare compiler warning; the
        /// association is typed as AssociationId, while the _Int forms below take a plain int.
        /// </summary>
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [OperationContract(Name="AssociationChanged")]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        /// <summary>
        /// Declares no Name, so the method name itself is the wire name and renaming it breaks
        /// clients.
        /// </summary>
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [OperationContract]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        /// <summary>
        /// Long-id replacement for AssociationChanged_Int; the association value remains an int.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        /// <summary>
        /// Returns a new record as a PlacementPositionInspection data contract without taking any
        /// input.
        /// </summary>
        [OperationContract(Name="Create")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection Create();
        /// <summary>
        /// Seeds the new record from the caller-supplied data contract instead of starting empty.
        /// </summary>
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [OperationContract(Name="CreateWithInitialData")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection dcInitializeData);
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="Reload")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection Reload(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// Returns the whole record, so it is the way to read values such as length, width, offsets
        /// and omit, which have setters but no getters in this contract.
        /// </summary>
        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection Reload_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// Each get_ operation returns a single value of the record instead of the full data
        /// contract that Reload returns.
        /// </summary>
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [OperationContract(Name="get_DisplayLength")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_DisplayLength(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// Long-id form of get_DisplayLength; it also returns a double.
        /// </summary>
        [OperationContract(Name="get_DisplayLength_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_DisplayLength_Long(long nOid, long nParentId, long nServerId);
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [OperationContract(Name="get_DisplayWidth")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_DisplayWidth(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="get_DisplayWidth_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_DisplayWidth_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// Reads the inspect flag as a bool; it pairs with set_Inspect and set_Inspect_Long further
        /// down.
        /// </summary>
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [OperationContract(Name="get_Inspect")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_Inspect(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="get_Inspect_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_Inspect_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// TeachDataAvailable has no setter in this contract, so clients can read this flag but
        /// cannot write it here.
        /// </summary>
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="get_TeachDataAvailable")]
        bool get_TeachDataAvailable(int nOid, int nParentId, int nServerId);
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [OperationContract(Name="get_TeachDataAvailable_Long")]
        bool get_TeachDataAvailable_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// DisplayLength and DisplayWidth are the only double values with both a getter and a
        /// setter in this contract.
        /// </summary>
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="set_DisplayLength")]
        void set_DisplayLength(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name="set_DisplayLength_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DisplayLength_Long(long nOid, long nParentId, long nServerId, double value);
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="set_DisplayWidth")]
        void set_DisplayWidth(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name="set_DisplayWidth_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DisplayWidth_Long(long nOid, long nParentId, long nServerId, double value);
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [OperationContract(Name="set_Inspect")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Inspect(int nOid, int nParentId, int nServerId, bool value);
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [OperationContract(Name="set_Inspect_Long")]
        void set_Inspect_Long(long nOid, long nParentId, long nServerId, bool value);
        /// <summary>
        /// Length and Width are separate from DisplayLength and DisplayWidth; they are write-only
        /// here and come back only through Reload or Reload_Long.
        /// </summary>
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [OperationContract(Name="set_Length")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Length(int nOid, int nParentId, int nServerId, double value);
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [OperationContract(Name="set_Length_Long")]
        void set_Length_Long(long nOid, long nParentId, long nServerId, double value);
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [OperationContract(Name="set_Width")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Width(int nOid, int nParentId, int nServerId, double value);
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [OperationContract(Name="set_Width_Long")]
        void set_Width_Long(long nOid, long nParentId, long nServerId, double value);
        /// <summary>
        /// The offset setters take doubles and, like the other setters here, return nothing.
        /// </summary>
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="set_OffsetX")]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name="set_OffsetX_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetX_Long(long nOid, long nParentId, long nServerId, double value);
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="set_OffsetY")]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name="set_OffsetY_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetY_Long(long nOid, long nParentId, long nServerId, double value);
        /// <summary>
        /// Omit is a write-only bool in this contract; there is no get_Omit.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [OperationContract(Name="set_Omit")]
        void set_Omit(int nOid, int nParentId, int nServerId, bool value);
        [OperationContract(Name="set_Omit_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Omit_Long(long nOid, long nParentId, long nServerId, bool value);
        /// <summary>
        /// key1 and value1 are nullable, so a caller may send null for either, while key2 must
        /// always carry a value.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="CameraBlobs_IntAdd")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CameraBlobs_IntAdd(int nOid, int nParentId, int nServerId, int? key1, int key2, int? value1);
        /// <summary>
        /// Alongside the ids, key1 and value1 widen to long?, but key2 stays a plain int.
        /// </summary>
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [OperationContract(Name="CameraBlobs_IntAdd_Long")]
        void CameraBlobs_IntAdd_Long(long nOid, long nParentId, long nServerId, long? key1, int key2, long? value1);
        /// <summary>
        /// Takes only the three ids, with no keys or values.
        /// </summary>
        [OperationContract(Name="CameraBlobs_IntClear")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CameraBlobs_IntClear(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="CameraBlobs_IntClear_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CameraBlobs_IntClear_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// Takes the same key1 and key2 types as CameraBlobs_IntAdd but no value.
        /// </summary>
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [OperationContract(Name="CameraBlobs_IntRemove")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CameraBlobs_IntRemove(int nOid, int nParentId, int nServerId, int? key1, int key2);
        /// <summary>
        /// Long-id form of CameraBlobs_IntRemove; key1 widens to long? while key2 stays int, as in
        /// the add call.
        /// </summary>
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [OperationContract(Name="CameraBlobs_IntRemove_Long")]
        void CameraBlobs_IntRemove_Long(long nOid, long nParentId, long nServerId, long? key1, int key2);
    }
}

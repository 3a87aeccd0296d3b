/*
 * Defines the WCF service contract through which a client creates carriers and reads or changes
 * one carrier's omit level, conveyor tray lane, tray position relative to the board, level,
 * carrier type, table owner and tray reserve list. Every operation except the three creation calls
 * selects the carrier with the triple nOid, nParentId, nServerId. Most operations come twice: an
 * obsolete form with Int32 ids and a form with Int64 ids, usually suffixed _Long. Each operation
 * can report a SiplaceProInterfaceFault, and the contract requires a session-capable binding.
 */
using System;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required makes WCF reject this contract on a binding without sessions, so calls
    /// made through one proxy share one session. The namespace string sets the XML namespace of the
    /// contract's messages, and client and server must use the same string.
    /// </summary>
    [ServiceContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ICarrier", SessionMode = SessionMode.Required)]
    public interface ICarrier : IChannelPing
    {
        /// <summary>
        /// Obsolete without the error flag only raises a compiler warning, so these Int32 forms
        /// still compile and remain callable on the wire. Reload_Long takes the same three ids as
        /// Int64 and also returns a Carrier.
        /// </summary>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Carrier Reload(Int32 nOid, Int32 nParentId, Int32 nServerId);

        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Carrier Reload_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        /// <summary>
        /// The oldest form passes the association as an AssociationId and carries a bare Obsolete
        /// with no message. AssociationChanged_Int passes the association as an Int32.
        /// AssociationChanged_Int_Long is the only form with Int64 ids.
        /// </summary>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(Int32 nOid, Int32 nParentId, Int32 nServerId, AssociationId aid);

        /// <summary>
        /// This operation and the next set no Name, so WCF uses the method name itself as the wire
        /// operation name, and renaming either method changes that name for clients.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 aid);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 aid);

        /// <summary>
        /// The three creation calls take no id triple and each returns a Carrier.
        /// CreateWithInitialData also sends a Carrier as input.
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Carrier Create();

        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Carrier CreateWithInitialData(Carrier dcInitializeData);

        /// <summary>
        /// WCF operations must be methods, so property access is exposed as set_ and get_ methods
        /// whose Name strings keep those accessor-style names in the messages.
        /// </summary>
        [OperationContract(Name = "set_OmitLevel")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OmitLevel(Int32 nOid, Int32 nParentId, Int32 nServerId, Boolean value);

        [OperationContract(Name = "set_OmitLevel_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OmitLevel_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Boolean value);

        /// <summary>
        /// Lane and tray position each have a form with an Int32 value and a form with an enum
        /// value. Only the Int32-value form has an Int64-id counterpart, so a client using long ids
        /// must send the lane or position as its integer value.
        /// </summary>
        [OperationContract(Name = "set_ConveyorTrayLane_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ConveyorTrayLane_Int(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 value);

        [OperationContract(Name = "set_ConveyorTrayLane_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ConveyorTrayLane_Int_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 value);

        /// <summary>
        /// This ConveyorLaneType form, like the ConveyorTrayPosition form further down, exists only
        /// with Int32 ids.
        /// </summary>
        [OperationContract(Name = "set_ConveyorTrayLane")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ConveyorTrayLane(Int32 nOid, Int32 nParentId, Int32 nServerId, ConveyorLaneType value);

        [OperationContract(Name = "set_ConveyorTrayPositionRelativeToBoard_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ConveyorTrayPositionRelativeToBoard_Int(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 value);

        [OperationContract(Name = "set_ConveyorTrayPositionRelativeToBoard_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ConveyorTrayPositionRelativeToBoard_Int_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 value);

        [OperationContract(Name = "set_ConveyorTrayPositionRelativeToBoard")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ConveyorTrayPositionRelativeToBoard(Int32 nOid, Int32 nParentId, Int32 nServerId, ConveyorTrayPosition value);

        /// <summary>
        /// get_Level_Long widens only the ids; the level itself is Int32 in both forms.
        /// </summary>
        [OperationContract(Name = "get_Level")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Int32 get_Level(Int32 nOid, Int32 nParentId, Int32 nServerId);

        [OperationContract(Name = "get_Level_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Int32 get_Level_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        /// <summary>
        /// The Ni getter and the plain getter for the carrier type, and likewise the pair for the
        /// table owner, take identical arguments and return the same type; only the operation name
        /// distinguishes them.
        /// </summary>
        [OperationContract(Name = "get_CarrierTypeNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        CarrierType get_CarrierTypeNi(Int32 nOid, Int32 nParentId, Int32 nServerId);

        [OperationContract(Name = "get_CarrierTypeNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        CarrierType get_CarrierTypeNi_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        [OperationContract(Name = "get_CarrierType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        CarrierType get_CarrierType(Int32 nOid, Int32 nParentId, Int32 nServerId);

        [OperationContract(Name = "get_CarrierType_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        CarrierType get_CarrierType_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        [OperationContract(Name = "get_TableOwnerNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Table get_TableOwnerNi(Int32 nOid, Int32 nParentId, Int32 nServerId);

        [OperationContract(Name = "get_TableOwnerNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Table get_TableOwnerNi_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        [OperationContract(Name = "get_TableOwner")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Table get_TableOwner(Int32 nOid, Int32 nParentId, Int32 nServerId);

        [OperationContract(Name = "get_TableOwner_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Table get_TableOwner_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        /// <summary>
        /// Unlike the level, this result widens along with the ids: it is Int32 here and Int64 in
        /// get_TableOwnerRef_Long.
        /// </summary>
        [OperationContract(Name = "get_TableOwnerRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Int32 get_TableOwnerRef(Int32 nOid, Int32 nParentId, Int32 nServerId);

        [OperationContract(Name = "get_TableOwnerRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Int64 get_TableOwnerRef_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);


        /// <summary>
        /// The value is nullable, and its width follows the ids (Int32 here, Int64 in the _Long
        /// form), so a client can send null for it.
        /// </summary>
        [OperationContract(Name = "TrayReservesAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void TrayReservesAdd(Int32 nOid, Int32 nParentId, Int32 nServerId, Nullable<Int32> value);

        [OperationContract(Name = "TrayReservesAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void TrayReservesAdd_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Nullable<Int64> value);

        /// <summary>
        /// Remove, Swap and Move address entries by Int32 index or key in both forms, so only the
        /// carrier ids widen. For example, TrayReservesSwap_Long(5000000000, p, s, 0, 2) names a
        /// carrier id beyond Int32 range but still passes keys 0 and 2 as Int32.
        /// </summary>
        [OperationContract(Name = "TrayReservesRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void TrayReservesRemove(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 nIndex);

        [OperationContract(Name = "TrayReservesRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void TrayReservesRemove_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 nIndex);

        [OperationContract(Name = "TrayReservesClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void TrayReservesClear(Int32 nOid, Int32 nParentId, Int32 nServerId);

        [OperationContract(Name = "TrayReservesClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void TrayReservesClear_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        [OperationContract(Name = "TrayReservesSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void TrayReservesSwap(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 nKey1, Int32 nKey2);

        [OperationContract(Name = "TrayReservesSwap_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void TrayReservesSwap_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 nKey1, Int32 nKey2);

        [OperationContract(Name = "TrayReservesMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void TrayReservesMove(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 nKeyFrom, Int32 nKeyTo);

        [OperationContract(Name = "TrayReservesMove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void TrayReservesMove_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 nKeyFrom, Int32 nKeyTo);

        /// <summary>
        /// bOmitLevel is Nullable&lt;Boolean&gt;, so true, false and null are all valid arguments
        /// on the wire.
        /// </summary>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Carrier CreateInitialized(Nullable<Boolean> bOmitLevel);
    }
}

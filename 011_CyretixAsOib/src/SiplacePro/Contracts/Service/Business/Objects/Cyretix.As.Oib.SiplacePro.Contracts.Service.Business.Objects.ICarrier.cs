/*
 * Declares the session-bound WCF contract for carrier objects. Clients create carriers with
 * Create, CreateWithInitialData or CreateInitialized and refresh them with Reload. They change
 * single properties through set_ operations and read related objects such as the carrier type and
 * the owning table. The TrayReserves list is edited with Add, Remove, Clear, Swap and Move. Every
 * instance operation names the carrier by the nOid, nParentId and nServerId triple, which the
 * caller supplies on each call.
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
    
    
    [ServiceContractAttribute(SessionMode=SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/I" +
        "Carrier")]
    public interface ICarrier {
        
        [OperationContractAttribute(Name="Reload")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Obsolete form taking an AssociationId. AssociationChanged_Int below, reached under its
        /// method name, takes the id as an int.
        /// </summary>
        [OperationContractAttribute(Name="AssociationChanged")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [ObsoleteAttribute]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Create takes no arguments, while CreateWithInitialData takes a filled-in Carrier as its
        /// starting values.
        /// </summary>
        [OperationContractAttribute(Name="Create")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier Create();
        
        [OperationContractAttribute(Name="CreateWithInitialData")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier dcInitializeData);
        
        /// <summary>
        /// Sets OmitLevel as a plain bool, whereas CreateInitialized accepts it as nullable.
        /// </summary>
        [OperationContractAttribute(Name="set_OmitLevel")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_OmitLevel(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// Conveyor tray lane and tray position each come in an int form and an obsolete enum form,
        /// using ConveyorLaneType and ConveyorTrayPosition respectively. New callers use the _Int
        /// operations.
        /// </summary>
        [OperationContractAttribute(Name="set_ConveyorTrayLane_Int")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_ConveyorTrayLane_Int(int nOid, int nParentId, int nServerId, int value);
        
        [OperationContractAttribute(Name="set_ConveyorTrayLane")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [ObsoleteAttribute]
        void set_ConveyorTrayLane(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorLaneType value);
        
        [OperationContractAttribute(Name="set_ConveyorTrayPositionRelativeToBoard_Int")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_ConveyorTrayPositionRelativeToBoard_Int(int nOid, int nParentId, int nServerId, int value);
        
        [OperationContractAttribute(Name="set_ConveyorTrayPositionRelativeToBoard")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [ObsoleteAttribute]
        void set_ConveyorTrayPositionRelativeToBoard(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorTrayPosition value);
        
        /// <summary>
        /// Level has a getter but no set_ operation in this contract.
        /// </summary>
        [OperationContractAttribute(Name="get_Level")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        int get_Level(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// The Ni getters differ from their plain counterparts only by
        /// ReferencePreservingDataContractFormatAttribute. The attribute sits on the operation, so
        /// callers pick the format by picking the operation.
        /// </summary>
        [OperationContractAttribute(Name="get_CarrierTypeNi")]
        [ReferencePreservingDataContractFormatAttribute()]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CarrierType get_CarrierTypeNi(int nOid, int nParentId, int nServerId);
        
        [OperationContractAttribute(Name="get_CarrierType")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CarrierType get_CarrierType(int nOid, int nParentId, int nServerId);
        
        [OperationContractAttribute(Name="get_TableOwnerNi")]
        [ReferencePreservingDataContractFormatAttribute()]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table get_TableOwnerNi(int nOid, int nParentId, int nServerId);
        
        [OperationContractAttribute(Name="get_TableOwner")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table get_TableOwner(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Returns the owning table as an int, so the reply carries an int rather than a whole
        /// Table data contract.
        /// </summary>
        [OperationContractAttribute(Name="get_TableOwnerRef")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        int get_TableOwnerRef(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Adds a nullable value. Remove below takes an int index instead of the value, so removing
        /// an entry requires knowing its position.
        /// </summary>
        [OperationContractAttribute(Name="TrayReservesAdd")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void TrayReservesAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        [OperationContractAttribute(Name="TrayReservesRemove")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void TrayReservesRemove(int nOid, int nParentId, int nServerId, int nIndex);
        
        [OperationContractAttribute(Name="TrayReservesClear")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void TrayReservesClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Swap takes two keys and Move takes a source key and a target key. Both address
        /// TrayReserves entries by int key, like the nIndex of Remove.
        /// </summary>
        [OperationContractAttribute(Name="TrayReservesSwap")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void TrayReservesSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
        
        [OperationContractAttribute(Name="TrayReservesMove")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void TrayReservesMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// Takes only an optional bOmitLevel, which may be sent as null. Other properties have
        /// their own set_ operations.
        /// </summary>
        [OperationContractAttribute(Name="CreateInitialized")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier CreateInitialized(System.Nullable<bool> bOmitLevel);
    }
}

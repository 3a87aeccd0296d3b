namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System.ServiceModel;

    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

    using LineDevice = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice;
    using LineSlot = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSlot;

    /// <summary>
    /// The ILineSlot.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILineSlot")]
    public interface ILineSlot
    {
        /// <summary>
        /// The reload.
        /// </summary>
        /// <param name="nOid">
        /// The nOid.
        /// </param>
        /// <param name="nParentId">
        /// The nParentId.
        /// </param>
        /// <param name="nServerId">
        /// The nServerId.
        /// </param>
        /// <returns>
        /// The Reload.
        /// </returns>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        LineSlot Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The association changed.
        /// </summary>
        /// <param name="nOid">
        /// The nOid.
        /// </param>
        /// <param name="nParentId">
        /// The nParentId.
        /// </param>
        /// <param name="nServerId">
        /// The nServerId.
        /// </param>
        /// <param name="aid">
        /// The aid.
        /// </param>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        /// <summary>
        /// The association changed_ int.
        /// </summary>
        /// <param name="nOid">
        /// The nOid.
        /// </param>
        /// <param name="nParentId">
        /// The nParentId.
        /// </param>
        /// <param name="nServerId">
        /// The nServerId.
        /// </param>
        /// <param name="aid">
        /// The aid.
        /// </param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// The create.
        /// </summary>
        /// <returns>
        /// The Create.
        /// </returns>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        LineSlot Create();

        /// <summary>
        /// The create with initial data.
        /// </summary>
        /// <param name="dcInitializeData">
        /// The dcInitializeData.
        /// </param>
        /// <returns>
        /// The CreateWithInitialData.
        /// </returns>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        LineSlot CreateWithInitialData(LineSlot dcInitializeData);

        /// <summary>
        /// The move device lane.
        /// </summary>
        /// <param name="nOid">
        /// The nOid.
        /// </param>
        /// <param name="nParentId">
        /// The nParentId.
        /// </param>
        /// <param name="nServerId">
        /// The nServerId.
        /// </param>
        /// <param name="spGenericDeviceInLine">
        /// The spGenericDeviceInLine.
        /// </param>
        /// <param name="nLaneID">
        /// The nLaneID.
        /// </param>
        /// <returns>
        /// The MoveDeviceLane.
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        LineDevice MoveDeviceLane(int nOid, int nParentId, int nServerId, int? spGenericDeviceInLine, int nLaneID);

        /// <summary>
        /// The move device lane 2.
        /// </summary>
        /// <param name="nOid">
        /// The nOid.
        /// </param>
        /// <param name="nParentId">
        /// The nParentId.
        /// </param>
        /// <param name="nServerId">
        /// The nServerId.
        /// </param>
        /// <param name="spInspectionSystemInLine">
        /// The spInspectionSystemInLine.
        /// </param>
        /// <param name="nLaneID">
        /// The nLaneID.
        /// </param>
        /// <returns>
        /// The MoveDeviceLane2.
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        LineDevice MoveDeviceLane2(int nOid, int nParentId, int nServerId, int? spInspectionSystemInLine, int nLaneID);

        /// <summary>
        /// The move device lane 3.
        /// </summary>
        /// <param name="nOid">
        /// The nOid.
        /// </param>
        /// <param name="nParentId">
        /// The nParentId.
        /// </param>
        /// <param name="nServerId">
        /// The nServerId.
        /// </param>
        /// <param name="spPrinterInLine">
        /// The spPrinterInLine.
        /// </param>
        /// <param name="nLaneID">
        /// The nLaneID.
        /// </param>
        /// <returns>
        /// The MoveDeviceLane3.
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        LineDevice MoveDeviceLane3(int nOid, int nParentId, int nServerId, int? spPrinterInLine, int nLaneID);

        /// <summary>
        /// The get contains station in line.
        /// </summary>
        /// <param name="nOid">
        /// The nOid.
        /// </param>
        /// <param name="nParentId">
        /// The nParentId.
        /// </param>
        /// <param name="nServerId">
        /// The nServerId.
        /// </param>
        /// <returns>
        /// The get_ContainsStationInLine.
        /// </returns>
        [OperationContract(Name = "get_ContainsStationInLine")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_ContainsStationInLine(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The line devices add.
        /// </summary>
        /// <param name="nOid">
        /// The nOid.
        /// </param>
        /// <param name="nParentId">
        /// The nParentId.
        /// </param>
        /// <param name="nServerId">
        /// The nServerId.
        /// </param>
        /// <param name="value">
        /// The value.
        /// </param>
        [OperationContract(Name = "LineDevicesAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void LineDevicesAdd(int nOid, int nParentId, int nServerId, int? value);

        /// <summary>
        /// The line devices remove.
        /// </summary>
        /// <param name="nOid">
        /// The nOid.
        /// </param>
        /// <param name="nParentId">
        /// The nParentId.
        /// </param>
        /// <param name="nServerId">
        /// The nServerId.
        /// </param>
        /// <param name="nIndex">
        /// The nIndex.
        /// </param>
        [OperationContract(Name = "LineDevicesRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void LineDevicesRemove(int nOid, int nParentId, int nServerId, int nIndex);

        /// <summary>
        /// The line devices clear.
        /// </summary>
        /// <param name="nOid">
        /// The nOid.
        /// </param>
        /// <param name="nParentId">
        /// The nParentId.
        /// </param>
        /// <param name="nServerId">
        /// The nServerId.
        /// </param>
        [OperationContract(Name = "LineDevicesClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void LineDevicesClear(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The line devices swap.
        /// </summary>
        /// <param name="nOid">
        /// The nOid.
        /// </param>
        /// <param name="nParentId">
        /// The nParentId.
        /// </param>
        /// <param name="nServerId">
        /// The nServerId.
        /// </param>
        /// <param name="nKey1">
        /// The nKey1.
        /// </param>
        /// <param name="nKey2">
        /// The nKey2.
        /// </param>
        [OperationContract(Name = "LineDevicesSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void LineDevicesSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);

        /// <summary>
        /// The line devices move.
        /// </summary>
        /// <param name="nOid">
        /// The nOid.
        /// </param>
        /// <param name="nParentId">
        /// The nParentId.
        /// </param>
        /// <param name="nServerId">
        /// The nServerId.
        /// </param>
        /// <param name="nKeyFrom">
        /// The nKeyFrom.
        /// </param>
        /// <param name="nKeyTo">
        /// The nKeyTo.
        /// </param>
        [OperationContract(Name = "LineDevicesMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void LineDevicesMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
    }
}

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System.ServiceModel;

    using Cyretix.As.Oib.Common.ServiceModel.Attributes;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

    using LineDevice = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice;

    /// <summary>
    /// The ILineDevice.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILineDevice")]
    public interface ILineDevice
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
        LineDevice Reload(int nOid, int nParentId, int nServerId);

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
        LineDevice Create();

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
        LineDevice CreateWithInitialData(LineDevice dcInitializeData);

        /// <summary>
        /// The set lane assignment of first device lane.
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
        /// <param name="sectionLaneId">
        /// The section lane id.
        /// </param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetLaneAssignmentOfFirstDeviceLane(int nOid, int nParentId, int nServerId, int sectionLaneId);

        /// <summary>
        /// The set device in line species int.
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
        [OperationContract(Name = "set_DeviceInLineSpecies_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DeviceInLineSpecies_Int(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// The get station in line ref ni.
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
        /// The get_StationInLineRefNi.
        /// </returns>
        [OperationContract(Name = "get_StationInLineRefNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        StationInLine get_StationInLineRefNi(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The get station in line ref.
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
        /// The get_StationInLineRef.
        /// </returns>
        [OperationContract(Name = "get_StationInLineRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        StationInLine get_StationInLineRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The set station in line ref.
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
        [OperationContract(Name = "set_StationInLineRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_StationInLineRef(int nOid, int nParentId, int nServerId, int? value);

        /// <summary>
        /// The set station in line ref ref.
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
        /// <param name="nCouplerOid">
        /// The nCouplerOid.
        /// </param>
        [OperationContract(Name = "set_StationInLineRefRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_StationInLineRefRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

        /// <summary>
        /// The get station in line ref ref.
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
        /// The get_StationInLineRefRef.
        /// </returns>
        [OperationContract(Name = "get_StationInLineRefRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_StationInLineRefRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The get printer in line ref ni.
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
        /// The get_PrinterInLineRefNi.
        /// </returns>
        [OperationContract(Name = "get_PrinterInLineRefNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterInLine get_PrinterInLineRefNi(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The get printer in line ref.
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
        /// The get_PrinterInLineRef.
        /// </returns>
        [OperationContract(Name = "get_PrinterInLineRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterInLine get_PrinterInLineRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The set printer in line ref.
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
        [OperationContract(Name = "set_PrinterInLineRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PrinterInLineRef(int nOid, int nParentId, int nServerId, int? value);

        /// <summary>
        /// The set printer in line ref ref.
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
        /// <param name="nCouplerOid">
        /// The nCouplerOid.
        /// </param>
        [OperationContract(Name = "set_PrinterInLineRefRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PrinterInLineRefRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

        /// <summary>
        /// The get printer in line ref ref.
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
        /// The get_PrinterInLineRefRef.
        /// </returns>
        [OperationContract(Name = "get_PrinterInLineRefRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_PrinterInLineRefRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The get generic device in line ref ni.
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
        /// The get_GenericDeviceInLineRefNi.
        /// </returns>
        [OperationContract(Name = "get_GenericDeviceInLineRefNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        GenericDeviceInLine get_GenericDeviceInLineRefNi(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The get generic device in line ref.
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
        /// The get_GenericDeviceInLineRef.
        /// </returns>
        [OperationContract(Name = "get_GenericDeviceInLineRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        GenericDeviceInLine get_GenericDeviceInLineRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The set generic device in line ref.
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
        [OperationContract(Name = "set_GenericDeviceInLineRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_GenericDeviceInLineRef(int nOid, int nParentId, int nServerId, int? value);

        /// <summary>
        /// The set generic device in line ref ref.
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
        /// <param name="nCouplerOid">
        /// The nCouplerOid.
        /// </param>
        [OperationContract(Name = "set_GenericDeviceInLineRefRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_GenericDeviceInLineRefRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

        /// <summary>
        /// The get generic device in line ref ref.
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
        /// The get_GenericDeviceInLineRefRef.
        /// </returns>
        [OperationContract(Name = "get_GenericDeviceInLineRefRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_GenericDeviceInLineRefRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The get inspection system in line ref ni.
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
        /// The get_InspectionSystemInLineRefNi.
        /// </returns>
        [OperationContract(Name = "get_InspectionSystemInLineRefNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        InspectionSystemInLine get_InspectionSystemInLineRefNi(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The get inspection system in line ref.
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
        /// The get_InspectionSystemInLineRef.
        /// </returns>
        [OperationContract(Name = "get_InspectionSystemInLineRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        InspectionSystemInLine get_InspectionSystemInLineRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The set inspection system in line ref.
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
        [OperationContract(Name = "set_InspectionSystemInLineRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_InspectionSystemInLineRef(int nOid, int nParentId, int nServerId, int? value);

        /// <summary>
        /// The set inspection system in line ref ref.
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
        /// <param name="nCouplerOid">
        /// The nCouplerOid.
        /// </param>
        [OperationContract(Name = "set_InspectionSystemInLineRefRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_InspectionSystemInLineRefRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

        /// <summary>
        /// The get inspection system in line ref ref.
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
        /// The get_InspectionSystemInLineRefRef.
        /// </returns>
        [OperationContract(Name = "get_InspectionSystemInLineRefRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_InspectionSystemInLineRefRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The get parent slot ni.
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
        /// The get_ParentSlotNi.
        /// </returns>
        [OperationContract(Name = "get_ParentSlotNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        LineSlot get_ParentSlotNi(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The get parent slot.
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
        /// The get_ParentSlot.
        /// </returns>
        [OperationContract(Name = "get_ParentSlot")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        LineSlot get_ParentSlot(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The get lowest lane id.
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
        /// The get_LowestLaneID.
        /// </returns>
        [OperationContract(Name = "get_LowestLaneID")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_LowestLaneID(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The conveyor lane assignments add.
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
        [OperationContract(Name = "ConveyorLaneAssignmentsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ConveyorLaneAssignmentsAdd(int nOid, int nParentId, int nServerId, int? value);

        /// <summary>
        /// The conveyor lane assignments remove.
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
        [OperationContract(Name = "ConveyorLaneAssignmentsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ConveyorLaneAssignmentsRemove(int nOid, int nParentId, int nServerId, int nIndex);

        /// <summary>
        /// The conveyor lane assignments clear.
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
        [OperationContract(Name = "ConveyorLaneAssignmentsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ConveyorLaneAssignmentsClear(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The conveyor lane assignments swap.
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
        [OperationContract(Name = "ConveyorLaneAssignmentsSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ConveyorLaneAssignmentsSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);

        /// <summary>
        /// The conveyor lane assignments move.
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
        [OperationContract(Name = "ConveyorLaneAssignmentsMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ConveyorLaneAssignmentsMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
    }
}

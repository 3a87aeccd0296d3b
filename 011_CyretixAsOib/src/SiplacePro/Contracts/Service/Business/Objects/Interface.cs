namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects 
{
    using System;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.ServiceModel.Attributes;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    // [CodeGen:Schema1]
    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IConveyorLaneAssignment", SessionMode=SessionMode.Required)]
    public interface IConveyorLaneAssignment
    {
        // [CodeGen:Schema1-Api:Method=Reload]:
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        ConveyorLaneAssignment Reload(int nOid, int nParentId, int nServerId);
        
        // [CodeGen:Schema1-Api:Method=AssociationChanged]:
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Data.Types.AssociationId aid);
        
        // [CodeGen:Schema1-Api:Method=AssociationChangedWithIntAid]:
        [OperationContract]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        // [CodeGen:Schema1-Api:Method=Create]:
        [OperationContract(Name="Create")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        ConveyorLaneAssignment Create();
        
        // [CodeGen:Schema1-Api:Method=CreateWithInitialData]:
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        ConveyorLaneAssignment CreateWithInitialData(ConveyorLaneAssignment dcInitializeData);
        
        // [CodeGen:Schema1-Api:Method=set_DeviceLaneId]:
        [OperationContract(Name="set_DeviceLaneId")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        void set_DeviceLaneId(int nOid, int nParentId, int nServerId, int value);
        
        // [CodeGen:Schema1-Api:Method=set_SectionLaneId]:
        [OperationContract(Name="set_SectionLaneId")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        void set_SectionLaneId(int nOid, int nParentId, int nServerId, int value);

        // [CodeGen:Schema1-Api:Method=get_ParentLineDeviceNi]:
        [OperationContract(Name = "get_ParentLineDeviceNi")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        [ReferencePreservingDataContractFormat]
        LineDevice get_ParentLineDeviceNi(int nOid, int nParentId, int nServerId);
        
        // [CodeGen:Schema1-Api:Method=get_ParentLineDevice]:
        [OperationContract(Name="get_ParentLineDevice")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        LineDevice get_ParentLineDevice(int nOid, int nParentId, int nServerId);
    }
    // [CodeGen:Schema1]
    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IConveyorShuttleOption", SessionMode=SessionMode.Required)]
    public interface IConveyorShuttleOption
    {
        // [CodeGen:Schema1-Api:Method=Reload]:
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        ConveyorShuttleOption Reload(int nOid, int nParentId, int nServerId);
        
        // [CodeGen:Schema1-Api:Method=AssociationChanged]:
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Data.Types.AssociationId aid);
        
        // [CodeGen:Schema1-Api:Method=AssociationChangedWithIntAid]:
        [OperationContract]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        // [CodeGen:Schema1-Api:Method=Create]:
        [OperationContract(Name="Create")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        ConveyorShuttleOption Create();
        
        // [CodeGen:Schema1-Api:Method=CreateWithInitialData]:
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        ConveyorShuttleOption CreateWithInitialData(ConveyorShuttleOption dcInitializeData);
        
        // [CodeGen:Schema1-Api:Method=get_StaticShuttleOptionNi]:
        [OperationContract(Name="get_StaticShuttleOptionNi")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        [ReferencePreservingDataContractFormat]
        StaticConveyorShuttleOption get_StaticShuttleOptionNi(int nOid, int nParentId, int nServerId);
        
        // [CodeGen:Schema1-Api:Method=get_StaticShuttleOption]:
        [OperationContract(Name="get_StaticShuttleOption")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        StaticConveyorShuttleOption get_StaticShuttleOption(int nOid, int nParentId, int nServerId);
        
        // [CodeGen:Schema1-Api:Method=set_StaticShuttleOption]:
        [OperationContract(Name="set_StaticShuttleOption")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        void set_StaticShuttleOption(int nOid, int nParentId, int nServerId, Nullable<int> value);
        
        // [CodeGen:Schema1-Api:Method=set_StaticShuttleOptionRef]:
        [OperationContract(Name="set_StaticShuttleOptionRef")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        void set_StaticShuttleOptionRef(int nOid, int nParentId, int nServerId, Nullable<int> nCouplerOid);
        
        // [CodeGen:Schema1-Api:Method=get_StaticShuttleOptionRef]:
        [OperationContract(Name="get_StaticShuttleOptionRef")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        int get_StaticShuttleOptionRef(int nOid, int nParentId, int nServerId);
        
        // [CodeGen:Schema1-Api:Method=get_ParentStationInLineNi]:
        [OperationContract(Name = "get_ParentStationInLineNi")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        [ReferencePreservingDataContractFormat]
        StationInLine get_ParentStationInLineNi(int nOid, int nParentId, int nServerId);
        
        // [CodeGen:Schema1-Api:Method=get_ParentStationInLine]:
        [OperationContract(Name="get_ParentStationInLine")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        StationInLine get_ParentStationInLine(int nOid, int nParentId, int nServerId);
        
        // [CodeGen:Schema1-Api:Method=get_ParentStationInLineRef]:
        [OperationContract(Name="get_ParentStationInLineRef")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        int get_ParentStationInLineRef(int nOid, int nParentId, int nServerId);
        
        // [CodeGen:Schema1-Api:Method=set_UseLaneSettingsOfNeighbourDevice]:
        [OperationContract(Name="set_UseLaneSettingsOfNeighbourDevice")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        void set_UseLaneSettingsOfNeighbourDevice(int nOid, int nParentId, int nServerId, bool value);
        
        // [CodeGen:Schema1-Api:Method=LaneSettingsAdd]:
        [OperationContract(Name="LaneSettingsAdd")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        void LaneSettingsAdd(int nOid, int nParentId, int nServerId, Nullable<int> value);
        
        // [CodeGen:Schema1-Api:Method=LaneSettingsRemove]:
        [OperationContract(Name="LaneSettingsRemove")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        void LaneSettingsRemove(int nOid, int nParentId, int nServerId, int nIndex);
        
        // [CodeGen:Schema1-Api:Method=LaneSettingsClear]:
        [OperationContract(Name="LaneSettingsClear")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        void LaneSettingsClear(int nOid, int nParentId, int nServerId);
        
        // [CodeGen:Schema1-Api:Method=LaneSettingsSwap]:
        [OperationContract(Name="LaneSettingsSwap")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        void LaneSettingsSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
        
        // [CodeGen:Schema1-Api:Method=LaneSettingsMove]:
        [OperationContract(Name="LaneSettingsMove")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        void LaneSettingsMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
    }
    // [CodeGen:Schema1]
    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IConveyorSystemType", SessionMode=SessionMode.Required)]
    public interface IConveyorSystemType
    {
        // [CodeGen:Schema1-Api:Method=Load]:
        [OperationContract(Name="Load")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        ConveyorSystemType Load(string strPathName);

        // [CodeGen:Schema1-Api:Method=LoadNi]:
        [OperationContract(Name = "LoadNi")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        [ReferencePreservingDataContractFormat]
        ConveyorSystemType LoadNi(string strPathName);

        // [CodeGen:Schema1-Api:Method=LoadFromId]:
        [OperationContract(Name="LoadFromId")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        ConveyorSystemType Load(int nOid);

        // [CodeGen:Schema1-Api:Method=LoadFromIdNi]:
        [OperationContract(Name = "LoadFromIdNi")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        [ReferencePreservingDataContractFormat]
        ConveyorSystemType LoadNi(int nOid);

        // [CodeGen:Schema1-Api:Method=GetLaneFromId]:
        [OperationContract]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        StaticConveyorLaneType GetLaneFromId(int nOid, int iConveyorLaneId);
    }
    // [CodeGen:Schema1]
    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ICustomDataExtension", SessionMode=SessionMode.Required)]
    public interface ICustomDataExtension
    {
        // [CodeGen:Schema1-Api:Method=Reload]:
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        CustomDataExtension Reload(int nOid, int nParentId, int nServerId);
        
        // [CodeGen:Schema1-Api:Method=AssociationChanged]:
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Data.Types.AssociationId aid);
        
        // [CodeGen:Schema1-Api:Method=AssociationChangedWithIntAid]:
        [OperationContract]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        // [CodeGen:Schema1-Api:Method=Create]:
        [OperationContract(Name="Create")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        CustomDataExtension Create();
        
        // [CodeGen:Schema1-Api:Method=CreateWithInitialData]:
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        CustomDataExtension CreateWithInitialData(CustomDataExtension dcInitializeData);
        
        // [CodeGen:Schema1-Api:Method=set_DisplayText]:
        [OperationContract(Name="set_DisplayText")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        void set_DisplayText(int nOid, int nParentId, int nServerId, string value);
        
        // [CodeGen:Schema1-Api:Method=set_DisplayTextType_Int]:
        [OperationContract(Name="set_DisplayTextType_Int")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        void set_DisplayTextType_Int(int nOid, int nParentId, int nServerId, int value);
        
        // [CodeGen:Schema1-Api:Method=set_Value]:
        [OperationContract(Name="set_Value")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        void set_Value(int nOid, int nParentId, int nServerId, string value);
        
        // [CodeGen:Schema1-Api:Method=set_Checksum]:
        [OperationContract(Name="set_Checksum")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        void set_Checksum(int nOid, int nParentId, int nServerId, int value);
        
        // [CodeGen:Schema1-Api:Method=get_Key]:
        [OperationContract(Name="get_Key")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        string get_Key(int nOid, int nParentId, int nServerId);
        
        // [CodeGen:Schema1-Api:Method=set_Key]:
        [OperationContract(Name="set_Key")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        void set_Key(int nOid, int nParentId, int nServerId, string value);
    }
}

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// Definition of interface "Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStationConveyorSystem".
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IStationConveyorSystem", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IStationConveyorSystem
    {
        /// <summary>
        /// External function "CreateInitialized".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorSystem CreateInitialized(int objStaticStationConveyorSystem, System.Nullable<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.FixedConveyorRailOrientation> objFixedRailOrientation, System.Nullable<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorWideness> objConveyorWideness, System.Nullable<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorMode> objConveyorMode);

        /// <summary>
        /// External function "Reload".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorSystem Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// External function "AssociationChanged".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// <summary>
        /// External function "AssociationChanged_Int".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// External function "Create".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorSystem Create();

        /// <summary>
        /// External function "CreateWithInitialData".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorSystem CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorSystem dcInitializeData);

        /// <summary>
        /// External function "IsConveyorLaneActive".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        bool IsConveyorLaneActive(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorLaneType nLane);

        /// <summary>
        /// External function "IsConveyorLaneActive_Int".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool IsConveyorLaneActive_Int(int nOid, int nParentId, int nServerId, int nLane);

        /// <summary>
        /// External function "set_FixedRailOrientation_Int".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_FixedRailOrientation_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_FixedRailOrientation_Int(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// External function "set_FixedRailOrientation".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_FixedRailOrientation")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        void set_FixedRailOrientation(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.FixedConveyorRailOrientation value);

        /// <summary>
        /// External function "set_ConveyorWideness_Int".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ConveyorWideness_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ConveyorWideness_Int(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// External function "set_ConveyorWideness".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ConveyorWideness")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        void set_ConveyorWideness(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorWideness value);

        /// <summary>
        /// External function "set_ConveyorMode_Int".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ConveyorMode_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ConveyorMode_Int(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// External function "set_ConveyorMode".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ConveyorMode")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        void set_ConveyorMode(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorMode value);

        /// <summary>
        /// External function "get_InputConveyorExtensionNi".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InputConveyorExtensionNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorExtension get_InputConveyorExtensionNi(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// External function "get_InputConveyorExtension".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InputConveyorExtension")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorExtension get_InputConveyorExtension(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// External function "set_InputConveyorExtension".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_InputConveyorExtension")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_InputConveyorExtension(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        /// <summary>
        /// External function "set_InputConveyorExtensionRef".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_InputConveyorExtensionRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_InputConveyorExtensionRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);

        /// <summary>
        /// External function "get_InputConveyorExtensionRef".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InputConveyorExtensionRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_InputConveyorExtensionRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// External function "get_OutputConveyorExtensionNi".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_OutputConveyorExtensionNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorExtension get_OutputConveyorExtensionNi(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// External function "get_OutputConveyorExtension".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_OutputConveyorExtension")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorExtension get_OutputConveyorExtension(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// External function "set_OutputConveyorExtension".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OutputConveyorExtension")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OutputConveyorExtension(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        /// <summary>
        /// External function "set_OutputConveyorExtensionRef".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OutputConveyorExtensionRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OutputConveyorExtensionRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);

        /// <summary>
        /// External function "get_OutputConveyorExtensionRef".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_OutputConveyorExtensionRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_OutputConveyorExtensionRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// External function "set_InputConveyorSpeed".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_InputConveyorSpeed")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_InputConveyorSpeed(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// External function "set_OutputConveyorSpeed".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OutputConveyorSpeed")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OutputConveyorSpeed(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// External function "get_StaticStationConveyorSystemNi".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StaticStationConveyorSystemNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticStationConveyorSystem get_StaticStationConveyorSystemNi(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// External function "get_StaticStationConveyorSystem".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StaticStationConveyorSystem")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticStationConveyorSystem get_StaticStationConveyorSystem(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// External function "set_StaticStationConveyorSystem".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_StaticStationConveyorSystem")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_StaticStationConveyorSystem(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        /// <summary>
        /// External function "set_StaticStationConveyorSystemRef".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_StaticStationConveyorSystemRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_StaticStationConveyorSystemRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);

        /// <summary>
        /// External function "get_StaticStationConveyorSystemRef".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StaticStationConveyorSystemRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_StaticStationConveyorSystemRef(int nOid, int nParentId, int nServerId);
    }


    /// <summary>
    /// Definition of interface "Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStationConveyorSystemSetup".
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IStationC" +
        "onveyorSystemSetup", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IStationConveyorSystemSetup
    {
        /// <summary>
        /// External function "CreateInitialized".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorSystemSetup CreateInitialized(System.Nullable<double> dConveyorClearanceUnderBoard, System.Nullable<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationPlacementMode> objPlacementMode);

        /// <summary>
        /// External function "Reload".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorSystemSetup Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// External function "AssociationChanged".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// <summary>
        /// External function "AssociationChanged_Int".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// External function "Create".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorSystemSetup Create();

        /// <summary>
        /// External function "CreateWithInitialData".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorSystemSetup CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorSystemSetup dcInitializeData);

        /// <summary>
        /// External function "set_ConveyorClearanceUnderBoard".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ConveyorClearanceUnderBoard")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ConveyorClearanceUnderBoard(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// External function "set_PlacementMode_Int".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PlacementMode_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PlacementMode_Int(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// External function "set_PlacementMode".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PlacementMode")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        void set_PlacementMode(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationPlacementMode value);

        /// <summary>
        /// External function "get_FrontPlacingAreaPlacementMode_Int".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_FrontPlacingAreaPlacementMode_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_FrontPlacingAreaPlacementMode_Int(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// External function "set_FrontPlacingAreaPlacementMode_Int".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_FrontPlacingAreaPlacementMode_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_FrontPlacingAreaPlacementMode_Int(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// External function "get_FrontPlacingAreaPlacementMode".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_FrontPlacingAreaPlacementMode")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PlacementAreaPlacementMode get_FrontPlacingAreaPlacementMode(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// External function "set_FrontPlacingAreaPlacementMode".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_FrontPlacingAreaPlacementMode")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        void set_FrontPlacingAreaPlacementMode(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PlacementAreaPlacementMode value);

        /// <summary>
        /// External function "get_BackPlacingAreaPlacementMode_Int".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_BackPlacingAreaPlacementMode_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_BackPlacingAreaPlacementMode_Int(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// External function "set_BackPlacingAreaPlacementMode_Int".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_BackPlacingAreaPlacementMode_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_BackPlacingAreaPlacementMode_Int(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// External function "get_BackPlacingAreaPlacementMode".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_BackPlacingAreaPlacementMode")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PlacementAreaPlacementMode get_BackPlacingAreaPlacementMode(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// External function "set_BackPlacingAreaPlacementMode".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_BackPlacingAreaPlacementMode")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        void set_BackPlacingAreaPlacementMode(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PlacementAreaPlacementMode value);

        /// <summary>
        /// External function "FixedRailPositionsAdd".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="FixedRailPositionsAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void FixedRailPositionsAdd(int nOid, int nParentId, int nServerId, int key1, double value1);

        /// <summary>
        /// External function "FixedRailPositionsRemove".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="FixedRailPositionsRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void FixedRailPositionsRemove(int nOid, int nParentId, int nServerId, int key1);

        /// <summary>
        /// External function "FixedRailPositionsClear".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="FixedRailPositionsClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void FixedRailPositionsClear(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// External function "FixedRailPositionsAdd2".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="FixedRailPositionsAdd2")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int FixedRailPositionsAdd2(int nOid, int nParentId, int nServerId, int key1, double value1);
    }
}

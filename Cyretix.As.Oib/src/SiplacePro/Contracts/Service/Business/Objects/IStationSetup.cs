namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    
    
    /// <summary>
    /// Every operation on this contract depends on the namespace and the Required session mode.
    /// Clients build their SOAP actions from the namespace, so changing it breaks existing callers.
    /// Because of SessionMode.Required, WCF refuses to open the service on a binding that cannot
    /// carry a session. The contract also inherits the operations of IChannelPing, so those travel
    /// on the same channel.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IStat" +
        "ionSetup", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IStationSetup : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        
        /// <summary>
        /// The explicit Name fixes the wire name of this operation, so renaming the C# method does
        /// not change what clients call. The argument-less Obsolete attribute only produces a
        /// compiler warning; calls still compile and still reach the service. The nullable flags
        /// and the nullable topology value can be sent empty, so null is a legal input here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationSetup CreateInitialized(int objVisionSystem, int objPCBCamera, System.Nullable<bool> bEndOfCluster, int objBarcodeSystem, System.Nullable<bool> bWhisperDownTheMachine, System.Nullable<bool> bSlowConveyorMode, System.Nullable<bool> bOmitStation, System.Nullable<bool> bHeavyBoardConveyorMode, string strSoftwareVersion, System.Nullable<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationTopologyConfiguration> objStationTopologyConfiguration);
        
        /// <summary>
        /// This attribute has no Name, so the C# method name is the wire name, and renaming the
        /// method changes the operation clients must call. WCF does not allow two operations with
        /// the same name on one contract, which is why each variant of this call carries its own
        /// suffix instead of being an overload.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("This property was removed in SIPLACE Pro V6.0 and will be removed in future versi" +
            "ons of OIB")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d GetPCBStopEdge2(int nOid, int nParentId, int nServerId, int lPlacingAreaId, int nStopperIndex, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorLaneType nLaneId);
        
        /// <summary>
        /// The _Int suffix keeps this operation distinct on the wire from the enum-typed variant
        /// above. Here the lane is passed as a plain int instead of a ConveyorLaneType, so the
        /// service receives whatever number is sent and no enum check happens on the client side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d GetPCBStopEdge2_Int(int nOid, int nParentId, int nServerId, int lPlacingAreaId, int nStopperIndex, int nLaneId);
        
        /// <summary>
        /// This is the only GetPCBStopEdge2 variant without Obsolete. It takes the object, parent
        /// and server ids as long, while the placing area, stopper index and lane stay int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d GetPCBStopEdge2_Int_Long(long nOid, long nParentId, long nServerId, int lPlacingAreaId, int nStopperIndex, int nLaneId);
        
        /// <summary>
        /// Only the setter for CycleTime is declared in this contract; there is no getter for it
        /// here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_CycleTime")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("This property was removed in SIPLACE Pro V7.0 and will be removed in future versi" +
            "ons of OIB")]
        void set_CycleTime(int nOid, int nParentId, int nServerId, int @value);
        
        /// <summary>
        /// The return value is an untyped ArrayList, so callers must cast each element themselves.
        /// WCF also has to know the element types at runtime to serialize the list.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_VisionSystemTypeNameListNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.ArrayList get_VisionSystemTypeNameListNi(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This is the long-id counterpart of the operation above and is not obsolete. The explicit
        /// Name must stay unique across the contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_VisionSystemTypeNameListNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_VisionSystemTypeNameListNi_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Like the Ni variant, this returns an untyped ArrayList, so elements must be cast by the
        /// caller. The wire name has no Ni suffix, which keeps it distinct from the Ni operation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_VisionSystemTypeNameList")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.ArrayList get_VisionSystemTypeNameList(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This is the long-id form and is not obsolete. Its return is still an untyped ArrayList.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_VisionSystemTypeNameList_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_VisionSystemTypeNameList_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// This setter takes a string, and nothing in this contract restricts what values are
        /// allowed.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_VisionSystemTypeName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_VisionSystemTypeName(int nOid, int nParentId, int nServerId, string @value);
        
        /// <summary>
        /// This is the long-id form of the setter above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_VisionSystemTypeName_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_VisionSystemTypeName_Long(long nOid, long nParentId, long nServerId, string @value);
        
        /// <summary>
        /// This setter takes the configuration as a plain string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_VisionHardwareConfiguration")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_VisionHardwareConfiguration(int nOid, int nParentId, int nServerId, string @value);
        
        /// <summary>
        /// This is the long-id form of the setter above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_VisionHardwareConfiguration_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_VisionHardwareConfiguration_Long(long nOid, long nParentId, long nServerId, string @value);
        
        /// <summary>
        /// This returns the configuration as a string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_VisionHardwareConfiguration")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        string get_VisionHardwareConfiguration(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This is the long-id form of the getter above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_VisionHardwareConfiguration_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_VisionHardwareConfiguration_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// This returns the type name as a string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_VisionSystemTypeName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        string get_VisionSystemTypeName(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This is the long-id form of the getter above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_VisionSystemTypeName_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_VisionSystemTypeName_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// This operation is still part of the contract even though its Obsolete text says the type
        /// is unsupported, so clients can still call it and receive a fault or a result. The
        /// placing-area argument is nullable, so null can be sent.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="GetStaticPlacementRangeLimit")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("This type is not supported in this SIPLACE Pro Version. It has been removed in t" +
            "he associated SIPLACE Pro build 11.1.0.20.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticPlacementRangeLimit GetStaticPlacementRangeLimit(int nOid, int nParentId, int nServerId, System.Nullable<int> objSPIPlacingArea);

        /// <summary>
        /// Reinitialises the object's attributes and associations from its persisted state.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationSetup Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Reinitialises the object's attributes and associations from its persisted state.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationSetup Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The argument-less Obsolete attribute here gives no replacement hint. The association is
        /// passed as an AssociationId enum.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// This variant passes the association id as a plain int, so no enum check is applied to
        /// the value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// This is the current form of the call, with long object ids and an int association id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Creates a new station setup instance.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationSetup Create();
        
        /// <summary>
        /// Creates a new station setup instance with initialization data.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationSetup CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationSetup dcInitializeData);

        /// <summary>
        /// Provides information about supported values of attributes or associated objects.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        bool Supports(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationRestrictionElements sre, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConfigureType configureType);
        
        /// <summary>
        /// Provides information about supported values of attributes or associated objects.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        bool Supports_Int(int nOid, int nParentId, int nServerId, int sre, int configureType);
        
        /// <summary>
        /// Provides information about supported values of attributes or associated objects.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool Supports_Int_Long(long nOid, long nParentId, long nServerId, int sre, int configureType);
        
        /// <summary>
        /// Provides information about supported values of attributes or associated objects.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        bool Supports2(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationRestrictionElements sre1, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationRestrictionElements sre2, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConfigureType configureType);
        
        /// <summary>
        /// Provides information about supported values of attributes or associated objects.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        bool Supports2_Int(int nOid, int nParentId, int nServerId, int sre1, int sre2, int configureType);
        
        /// <summary>
        /// Provides information about supported values of attributes or associated objects.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool Supports2_Int_Long(long nOid, long nParentId, long nServerId, int sre1, int sre2, int configureType);
        
        /// <summary>
        /// Provides information about configured values of attributes or associated objects.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConfigureType GetConfiguredType(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationRestrictionElements sre1, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationRestrictionElements sre2);
        
        /// <summary>
        /// Provides information about configured values of attributes or associated objects.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        int GetConfiguredType_Int(int nOid, int nParentId, int nServerId, int sre1, int sre2);
        
        /// <summary>
        /// Provides information about configured values of attributes or associated objects.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int GetConfiguredType_Int_Long(long nOid, long nParentId, long nServerId, int sre1, int sre2);
        
        /// <summary>
        /// The target placing area and the stopper position index are both plain ints, and this
        /// contract gives no range for them.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        bool IsPCBAtReverseStopper(int nOid, int nParentId, int nServerId, int nTargetPlacingArea, int nStopperPositionIndex, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorLaneType conveyorLaneType);
        
        /// <summary>
        /// Here the lane is sent as an int instead of a ConveyorLaneType.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        bool IsPCBAtReverseStopper_Int(int nOid, int nParentId, int nServerId, int nTargetPlacingArea, int nStopperPositionIndex, int conveyorLaneType);
        
        /// <summary>
        /// This is the non-obsolete variant, with long ids and an int lane.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool IsPCBAtReverseStopper_Int_Long(long nOid, long nParentId, long nServerId, int nTargetPlacingArea, int nStopperPositionIndex, int conveyorLaneType);
        
        /// <summary>
        /// The two out parameters come back as parts of the reply message. A caller always receives
        /// both dMin and dMax unless the call faults.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void GetNonLBOStopperRange(int nOid, int nParentId, int nServerId, int nbPa, out double dMin, out double dMax);
        
        /// <summary>
        /// This is the long-id form. dMin and dMax are still returned as out values.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetNonLBOStopperRange_Long(long nOid, long nParentId, long nServerId, int nbPa, out double dMin, out double dMax);
        
        /// <summary>
        /// The location type is passed as an enum value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Location GetLocation(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.Location locationType);
        
        /// <summary>
        /// Here the location type is sent as a plain int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Location GetLocation_Int(int nOid, int nParentId, int nServerId, int locationType);
        
        /// <summary>
        /// This is the non-obsolete form, with long ids and an int location type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Location GetLocation_Int_Long(long nOid, long nParentId, long nServerId, int locationType);
        
        /// <summary>
        /// This looks up the location by an int machine location id instead of by a location type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Location GetLocation2(int nOid, int nParentId, int nServerId, int nMCLocationId);
        
        /// <summary>
        /// This is the long-id form of the lookup above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Location GetLocation2_Long(long nOid, long nParentId, long nServerId, int nMCLocationId);
        
        /// <summary>
        /// The lane is passed as ConveyorLaneType, and the width comes back as a double.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        double GetMaxBoardWidth(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorLaneType nLaneId);
        
        /// <summary>
        /// Here the lane is sent as a plain int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        double GetMaxBoardWidth_Int(int nOid, int nParentId, int nServerId, int nLaneId);
        
        /// <summary>
        /// This is the non-obsolete form, with long ids and an int lane.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double GetMaxBoardWidth_Int_Long(long nOid, long nParentId, long nServerId, int nLaneId);
        
        /// <summary>
        /// Unlike GetPCBStopEdge2, this variant takes no stopper index.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d GetPCBStopEdge(int nOid, int nParentId, int nServerId, int lPlacingAreaId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorLaneType nLaneId);
        
        /// <summary>
        /// Here the lane is sent as a plain int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d GetPCBStopEdge_Int(int nOid, int nParentId, int nServerId, int lPlacingAreaId, int nLaneId);
        
        /// <summary>
        /// This is the non-obsolete form, with long ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d GetPCBStopEdge_Int_Long(long nOid, long nParentId, long nServerId, int lPlacingAreaId, int nLaneId);
        
        /// <summary>
        /// This returns only a bool and does not say why a lane setting is invalid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        bool IsConveyorLaneSettingValid(int nOid, int nParentId, int nServerId, int lLaneId);
        
        /// <summary>
        /// This is the long-id form of the check above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool IsConveyorLaneSettingValid_Long(long nOid, long nParentId, long nServerId, int lLaneId);
        
        /// <summary>
        /// The bool result and the out position come back together. The position is always present
        /// in the reply, whatever the bool says.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        bool GetFixedConveyorRailPosition(int nOid, int nParentId, int nServerId, int lLaneId, out double pdFixedRailPosition);
        
        /// <summary>
        /// This is the long-id form. It also returns both the bool and the out position.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool GetFixedConveyorRailPosition_Long(long nOid, long nParentId, long nServerId, int lLaneId, out double pdFixedRailPosition);
        
        /// <summary>
        /// The nullable value allows null to be sent. This variant takes int ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_VisionSystem")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_VisionSystem(int nOid, int nParentId, int nServerId, System.Nullable<int> @value);
        
        /// <summary>
        /// In the long form the nullable value is a long, so it widens together with the ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_VisionSystem_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_VisionSystem_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> @value);
        
        /// <summary>
        /// The Ni operation is a separate wire operation from get_PCBCamera, even though both
        /// return a CameraType.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PCBCameraNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType get_PCBCameraNi(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This is the long-id form of the Ni getter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PCBCameraNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType get_PCBCameraNi_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// This getter has the same return type as the Ni variant but a separate wire name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PCBCamera")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType get_PCBCamera(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This is the long-id form of the getter above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PCBCamera_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType get_PCBCamera_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The nullable int value allows null to be sent.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PCBCamera")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_PCBCamera(int nOid, int nParentId, int nServerId, System.Nullable<int> @value);
        
        /// <summary>
        /// In the long form the value is a nullable long, widened like the ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PCBCamera_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PCBCamera_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> @value);

        /// <summary>
        /// Obsolete: Sets the reference counter of associated camera objects.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PCBCameraRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_PCBCameraRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);
        
        /// <summary>
        /// Sets the reference counter of associated camera objects.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PCBCameraRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PCBCameraRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);
        
        /// <summary>
        /// Gets the reference counter of associated camera objects.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PCBCameraRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        int get_PCBCameraRef(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Gets the reference counter of associated camera objects.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PCBCameraRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_PCBCameraRef_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// This setter takes a non-nullable bool, although CreateInitialized accepts this flag as
        /// nullable.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_EndOfCluster")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_EndOfCluster(int nOid, int nParentId, int nServerId, bool @value);
        
        /// <summary>
        /// This is the long-id form of the setter above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_EndOfCluster_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_EndOfCluster_Long(long nOid, long nParentId, long nServerId, bool @value);
        
        /// <summary>
        /// The Ni operation is a separate wire operation from get_BarcodeSystem, even though both
        /// return a Scanner.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_BarcodeSystemNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Scanner get_BarcodeSystemNi(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This is the long-id form of the Ni getter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_BarcodeSystemNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Scanner get_BarcodeSystemNi_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// This getter has the same return type as the Ni variant but a separate wire name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_BarcodeSystem")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Scanner get_BarcodeSystem(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This is the long-id form of the getter above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_BarcodeSystem_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Scanner get_BarcodeSystem_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The nullable value allows null to be sent.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_BarcodeSystem")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_BarcodeSystem(int nOid, int nParentId, int nServerId, System.Nullable<int> @value);
        
        /// <summary>
        /// In the long form the value is a nullable long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_BarcodeSystem_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_BarcodeSystem_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> @value);

        /// <summary>
        /// Obsolete: Sets the reference counter of associated barcode systems.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_BarcodeSystemRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_BarcodeSystemRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);
        
        /// <summary>
        /// Sets the reference counter of associated barcode systems.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_BarcodeSystemRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_BarcodeSystemRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);
        
        /// <summary>
        /// Gets the reference counter of associated barcode systems.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_BarcodeSystemRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        int get_BarcodeSystemRef(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Gets the reference counter of associated barcode systems.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_BarcodeSystemRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_BarcodeSystemRef_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// This setter takes a non-nullable bool, although the same flag is nullable in
        /// CreateInitialized.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_WhisperDownTheMachine")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_WhisperDownTheMachine(int nOid, int nParentId, int nServerId, bool @value);
        
        /// <summary>
        /// This is the long-id form of the setter above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_WhisperDownTheMachine_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_WhisperDownTheMachine_Long(long nOid, long nParentId, long nServerId, bool @value);
        
        /// <summary>
        /// This setter takes a non-nullable bool, although the same flag is nullable in
        /// CreateInitialized.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SlowConveyorMode")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_SlowConveyorMode(int nOid, int nParentId, int nServerId, bool @value);
        
        /// <summary>
        /// This is the long-id form of the setter above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SlowConveyorMode_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SlowConveyorMode_Long(long nOid, long nParentId, long nServerId, bool @value);
        
        /// <summary>
        /// This setter takes a non-nullable bool, although the same flag is nullable in
        /// CreateInitialized.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OmitStation")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_OmitStation(int nOid, int nParentId, int nServerId, bool @value);
        
        /// <summary>
        /// This is the long-id form of the setter above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OmitStation_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OmitStation_Long(long nOid, long nParentId, long nServerId, bool @value);
        
        /// <summary>
        /// This setter takes a non-nullable bool, although the same flag is nullable in
        /// CreateInitialized.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_HeavyBoardConveyorMode")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_HeavyBoardConveyorMode(int nOid, int nParentId, int nServerId, bool @value);
        
        /// <summary>
        /// This is the long-id form of the setter above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_HeavyBoardConveyorMode_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_HeavyBoardConveyorMode_Long(long nOid, long nParentId, long nServerId, bool @value);
        
        /// <summary>
        /// This setter takes the version as a plain string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SoftwareVersion")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_SoftwareVersion(int nOid, int nParentId, int nServerId, string @value);
        
        /// <summary>
        /// This is the long-id form of the setter above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SoftwareVersion_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SoftwareVersion_Long(long nOid, long nParentId, long nServerId, string @value);
        
        /// <summary>
        /// The mode is sent as an int here, so no enum check is applied. The enum-typed setter is a
        /// separate operation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ArbitrarySetupMode_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_ArbitrarySetupMode_Int(int nOid, int nParentId, int nServerId, int @value);
        
        /// <summary>
        /// This is the long-id, int-valued form of the setter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ArbitrarySetupMode_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ArbitrarySetupMode_Int_Long(long nOid, long nParentId, long nServerId, int @value);
        
        /// <summary>
        /// This setter takes the enum, but there is no long-id enum variant of it, so callers
        /// moving to long ids must use the int form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ArbitrarySetupMode")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_ArbitrarySetupMode(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ArbitrarySetupMode @value);
        
        /// <summary>
        /// This setter takes a plain bool.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_IsSupportPinModuleActive")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_IsSupportPinModuleActive(int nOid, int nParentId, int nServerId, bool @value);
        
        /// <summary>
        /// This is the long-id form of the setter above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_IsSupportPinModuleActive_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_IsSupportPinModuleActive_Long(long nOid, long nParentId, long nServerId, bool @value);
        
        /// <summary>
        /// The mode is sent as an int here, so no enum check is applied.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PlacementDistributionMode_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_PlacementDistributionMode_Int(int nOid, int nParentId, int nServerId, int @value);
        
        /// <summary>
        /// This is the long-id, int-valued form of the setter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PlacementDistributionMode_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PlacementDistributionMode_Int_Long(long nOid, long nParentId, long nServerId, int @value);
        
        /// <summary>
        /// This is the enum-typed setter, and it has no long-id enum counterpart.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PlacementDistributionMode")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_PlacementDistributionMode(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ComponentPlacementDistributionMode @value);
        
        /// <summary>
        /// The pre-pick mode exists only as an int setter in this contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PrePickMode_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_PrePickMode_Int(int nOid, int nParentId, int nServerId, int @value);
        
        /// <summary>
        /// This is the long-id form of the setter above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PrePickMode_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PrePickMode_Int_Long(long nOid, long nParentId, long nServerId, int @value);
        
        /// <summary>
        /// This setter takes a plain bool.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ActivatePeriodicFiducialMeasurement")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_ActivatePeriodicFiducialMeasurement(int nOid, int nParentId, int nServerId, bool @value);
        
        /// <summary>
        /// This is the long-id form of the setter above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ActivatePeriodicFiducialMeasurement_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ActivatePeriodicFiducialMeasurement_Long(long nOid, long nParentId, long nServerId, bool @value);
        
        /// <summary>
        /// The Ni operation is separate on the wire from get_StationType.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StationTypeNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType get_StationTypeNi(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This is the long-id form of the Ni getter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StationTypeNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType get_StationTypeNi_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// This getter has the same return type as the Ni variant but a separate wire name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StationType")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType get_StationType(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Gets the station type the station is assembled with.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StationType_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType get_StationType_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// The return type is int here; the long-id form below returns a long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StationTypeRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        int get_StationTypeRef(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Both the ids and the returned reference are widened to long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StationTypeRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_StationTypeRef_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Gets the list of PCB camera configurations. What a station type considers a PCB cameraconfiguration may differ.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PCBCameraTypeNameListNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.ArrayList get_PCBCameraTypeNameListNi(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Gets the list of PCB camera configurations. What a station type considers a PCB cameraconfiguration may differ.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PCBCameraTypeNameListNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_PCBCameraTypeNameListNi_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Gets the list of PCB camera configurations. What a station type considers a PCB cameraconfiguration may differ.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PCBCameraTypeNameList")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.ArrayList get_PCBCameraTypeNameList(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Gets the list of PCB camera configurations. What a station type considers a PCB cameraconfiguration may differ.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PCBCameraTypeNameList_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_PCBCameraTypeNameList_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Gets the PCB cameraconfiguration name. What a station type considers a PCB camera configurationmay differ.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PCBCameraTypeName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        string get_PCBCameraTypeName(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Gets the PCB cameraconfiguration name. What a station type considers a PCB camera configurationmay differ.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PCBCameraTypeName_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_PCBCameraTypeName_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Sets the PCB cameraconfiguration name. What a station type considers a PCB camera configurationmay differ.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PCBCameraTypeName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_PCBCameraTypeName(int nOid, int nParentId, int nServerId, string @value);
        
        /// <summary>
        /// Sets the PCB cameraconfiguration name. What a station type considers a PCB camera configurationmay differ.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PCBCameraTypeName_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PCBCameraTypeName_Long(long nOid, long nParentId, long nServerId, string @value);

        /// <summary>
        /// Gets the list of barcodeconfigurations. What a station type considersa barcodeconfigurationmay differ.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_BarcodeSystemTypeNameListNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.ArrayList get_BarcodeSystemTypeNameListNi(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Gets the list of barcodeconfigurations. What a station type considersa barcodeconfigurationmay differ.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_BarcodeSystemTypeNameListNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_BarcodeSystemTypeNameListNi_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Gets the list of barcodeconfigurations. What a station type considersa barcodeconfigurationmay differ.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_BarcodeSystemTypeNameList")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.ArrayList get_BarcodeSystemTypeNameList(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Gets the list of barcodeconfigurations. What a station type considersa barcodeconfigurationmay differ.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_BarcodeSystemTypeNameList_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_BarcodeSystemTypeNameList_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Gets thebarcodeconfigurationname. What a station type considers a barcode configuration may differ.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_BarcodeSystemTypeName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        string get_BarcodeSystemTypeName(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Gets thebarcodeconfigurationname. What a station type considers a barcode configuration may differ.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_BarcodeSystemTypeName_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_BarcodeSystemTypeName_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Sets thebarcodeconfigurationname. What a station type considers a barcode configuration may differ.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_BarcodeSystemTypeName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_BarcodeSystemTypeName(int nOid, int nParentId, int nServerId, string @value);
        
        /// <summary>
        /// Sets thebarcodeconfigurationname. What a station type considers a barcode configuration may differ.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_BarcodeSystemTypeName_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_BarcodeSystemTypeName_Long(long nOid, long nParentId, long nServerId, string @value);

        /// <summary>
        /// Gets the list of PCB transport configurations. What a station type considers a PCB transportesturesmay differ.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PCBTransportListNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.ArrayList get_PCBTransportListNi(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Gets the list of PCB transport configurations. What a station type considers a PCB transportesturesmay differ.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PCBTransportListNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_PCBTransportListNi_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Gets the list of PCB transport configurations. What a station type considers a PCB transportesturesmay differ.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PCBTransportList")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.ArrayList get_PCBTransportList(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Gets the list of PCB transport configurations. What a station type considers a PCB transportesturesmay differ.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PCBTransportList_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_PCBTransportList_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Gets the PCB transport name. What a station type considers a PCB transport may differ.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PCBTransport")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        string get_PCBTransport(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Gets the PCB transport name. What a station type considers a PCB transport may differ.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PCBTransport_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_PCBTransport_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Sets the PCB transport name. What a station type considers a PCB transport may differ.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PCBTransport")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_PCBTransport(int nOid, int nParentId, int nServerId, string @value);
        
        /// <summary>
        /// Sets the PCB transport name. What a station type considers a PCB transport may differ.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PCBTransport_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PCBTransport_Long(long nOid, long nParentId, long nServerId, string @value);

        /// <summary>
        /// Gets front offset for by-pass feeding long board stopper at station.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_LongBoardStopperOffsetFront")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        double get_LongBoardStopperOffsetFront(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Gets front offset for by-pass feeding long board stopper at station.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_LongBoardStopperOffsetFront_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_LongBoardStopperOffsetFront_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Sets front offset for by-pass feeding long board stopper at station.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LongBoardStopperOffsetFront")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_LongBoardStopperOffsetFront(int nOid, int nParentId, int nServerId, double @value);
        
        /// <summary>
        /// Sets front offset for by-pass feeding long board stopper at station.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LongBoardStopperOffsetFront_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LongBoardStopperOffsetFront_Long(long nOid, long nParentId, long nServerId, double @value);
        
        /// <summary>
        /// <summary>Gets rear offset for by-pass feeding long board stopper at station.</summary>
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_LongBoardStopperOffsetRear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        double get_LongBoardStopperOffsetRear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// <summary>Gets rear offset for by-pass feeding long board stopper at station.</summary>
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_LongBoardStopperOffsetRear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_LongBoardStopperOffsetRear_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// <summary>Sets rear offset for by-pass feeding long board stopper at station.</summary>
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LongBoardStopperOffsetRear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_LongBoardStopperOffsetRear(int nOid, int nParentId, int nServerId, double @value);
        
        /// <summary>
        /// <summary>Sets rear offset for by-pass feeding long board stopper at station.</summary>
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LongBoardStopperOffsetRear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LongBoardStopperOffsetRear_Long(long nOid, long nParentId, long nServerId, double @value);

        /// <summary>
        /// Gets the first offset of the LBO II 1 mounting position. This switched-off LBO is connected to the long board stopper at station conveyor system left side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_LBOPosition11")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        double get_LBOPosition11(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Gets the first offset of the LBO II 1 mounting position. This switched-off LBO is connected to the long board stopper at station conveyor system left side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_LBOPosition11_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_LBOPosition11_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Sets the first offset of the LBO II 1 mounting position. This switched-off LBO is connected to the long board stopper at station conveyor system left side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LBOPosition11")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_LBOPosition11(int nOid, int nParentId, int nServerId, double @value);
        
        /// <summary>
        /// Sets the first offset of the LBO II 1 mounting position. This switched-off LBO is connected to the long board stopper at station conveyor system left side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LBOPosition11_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LBOPosition11_Long(long nOid, long nParentId, long nServerId, double @value);

        /// <summary>
        /// Gets the second offset of the LBO II 1mounting position. This switched-off LBO is connected to the long board stopper at station conveyor system left side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_LBOPosition12")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        double get_LBOPosition12(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Gets the second offset of the LBO II 1mounting position. This switched-off LBO is connected to the long board stopper at station conveyor system left side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_LBOPosition12_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_LBOPosition12_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Sets the second offset of the LBO II 1 mounting position. This switched-off LBO is connected to the long board stopper at station conveyor system left side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LBOPosition12")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_LBOPosition12(int nOid, int nParentId, int nServerId, double @value);
        
        /// <summary>
        /// Sets the second offset of the LBO II 1 mounting position. This switched-off LBO is connected to the long board stopper at station conveyor system left side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LBOPosition12_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LBOPosition12_Long(long nOid, long nParentId, long nServerId, double @value);

        /// <summary>
        /// Gets the first offset of the LBO II 2 mounting position. This switched-off LBO is connected to the long board stopper at station conveyor system right side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_LBOPosition21")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        double get_LBOPosition21(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Gets the first offset of the LBO II 2 mounting position. This switched-off LBO is connected to the long board stopper at station conveyor system right side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_LBOPosition21_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_LBOPosition21_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Sets the first offset of the LBO II 2 mounting position. This switched-off LBO is connected to the long board stopper at station conveyor system right side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LBOPosition21")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_LBOPosition21(int nOid, int nParentId, int nServerId, double @value);
        
        /// <summary>
        /// Sets the first offset of the LBO II 2 mounting position. This switched-off LBO is connected to the long board stopper at station conveyor system right side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LBOPosition21_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LBOPosition21_Long(long nOid, long nParentId, long nServerId, double @value);

        /// <summary>
        /// Gets the second offset of the LBO II 2mounting position. This switched-off LBO is connected to the long board stopper at station conveyor system right side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_LBOPosition22")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        double get_LBOPosition22(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Gets the second offset of the LBO II 2mounting position. This switched-off LBO is connected to the long board stopper at station conveyor system right side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_LBOPosition22_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_LBOPosition22_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Sets the second offset of the LBO II 2 mounting position. This switched-off LBO is connected to the long board stopper at station conveyor system right side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LBOPosition22")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_LBOPosition22(int nOid, int nParentId, int nServerId, double @value);
        
        /// <summary>
        /// Sets the second offset of the LBO II 2 mounting position. This switched-off LBO is connected to the long board stopper at station conveyor system right side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LBOPosition22_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LBOPosition22_Long(long nOid, long nParentId, long nServerId, double @value);

        /// <summary>
        /// First offset of the LBO II 1 mounting position. This switched-off LBO is connected to the long boardstopper at station conveyor system left side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_LBOPositionReverseArea1")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        double get_LBOPositionReverseArea1(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// First offset of the LBO II 1 mounting position. This switched-off LBO is connected to the long boardstopper at station conveyor system left side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_LBOPositionReverseArea1_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_LBOPositionReverseArea1_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Sets the first offset of the LBO II 1 mounting position. This switched-off LBO is connected to the long boardstopper at station conveyor system left side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LBOPositionReverseArea1")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_LBOPositionReverseArea1(int nOid, int nParentId, int nServerId, double @value);
        
        /// <summary>
        /// Sets the first offset of the LBO II 1 mounting position. This switched-off LBO is connected to the long boardstopper at station conveyor system left side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LBOPositionReverseArea1_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LBOPositionReverseArea1_Long(long nOid, long nParentId, long nServerId, double @value);

        /// <summary>
        /// Gets the second offset of the LBO II 1mounting position. This switched-off LBO is connected to the long board stopper at station conveyor system left side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_LBOPositionReverseArea2")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        double get_LBOPositionReverseArea2(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Gets the second offset of the LBO II 1mounting position. This switched-off LBO is connected to the long board stopper at station conveyor system left side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_LBOPositionReverseArea2_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_LBOPositionReverseArea2_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Sets the second offset of the LBO II 1 mounting position. This switched-off LBO is connected to the long boardstopper at station conveyor system left side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LBOPositionReverseArea2")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_LBOPositionReverseArea2(int nOid, int nParentId, int nServerId, double @value);
        
        /// <summary>
        /// Sets the second offset of the LBO II 1 mounting position. This switched-off LBO is connected to the long boardstopper at station conveyor system left side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LBOPositionReverseArea2_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LBOPositionReverseArea2_Long(long nOid, long nParentId, long nServerId, double @value);

        /// <summary>
        /// Checks the use of the first LBO II 1 mounting position. This switched-off LBO is connected to the long board stopper at stationconveyor system left side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_LBOUseOpt11")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        bool get_LBOUseOpt11(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Checks the use of the first LBO II 1 mounting position. This switched-off LBO is connected to the long board stopper at stationconveyor system left side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_LBOUseOpt11_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_LBOUseOpt11_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Sets the use of the first LBO II 1 mounting position. This switched-off LBO is connected to the long boardstopper at station conveyor system left side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LBOUseOpt11")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_LBOUseOpt11(int nOid, int nParentId, int nServerId, bool @value);
        
        /// <summary>
        /// Sets the use of the first LBO II 1 mounting position. This switched-off LBO is connected to the long boardstopper at station conveyor system left side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LBOUseOpt11_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LBOUseOpt11_Long(long nOid, long nParentId, long nServerId, bool @value);

        /// <summary>
        /// Checks the use of the second LBO II 1mounting position. This switched-off LBO is connected to the long board stopper at station conveyor system left side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_LBOUseOpt12")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        bool get_LBOUseOpt12(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Checks the use of the second LBO II 1mounting position. This switched-off LBO is connected to the long board stopper at station conveyor system left side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_LBOUseOpt12_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_LBOUseOpt12_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Sets the use of the second LBO II 1 mounting position. This switched-off LBO is connected to the long board stopper at station conveyor system left side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LBOUseOpt12")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_LBOUseOpt12(int nOid, int nParentId, int nServerId, bool @value);
        
        /// <summary>
        /// Sets the use of the second LBO II 1 mounting position. This switched-off LBO is connected to the long board stopper at station conveyor system left side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LBOUseOpt12_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LBOUseOpt12_Long(long nOid, long nParentId, long nServerId, bool @value);

        /// <summary>
        /// Checks the use of the first LBO II 2 mounting position. This switched-off LBO is connected to the long board stopper at stationconveyor system right side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_LBOUseOpt21")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        bool get_LBOUseOpt21(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Checks the use of the first LBO II 2 mounting position. This switched-off LBO is connected to the long board stopper at stationconveyor system right side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_LBOUseOpt21_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_LBOUseOpt21_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Sets the use of the first LBO II 2 mounting position. This switched-off LBO is connected to the long board stopper at station conveyor system right side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LBOUseOpt21")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_LBOUseOpt21(int nOid, int nParentId, int nServerId, bool @value);
        
        /// <summary>
        /// Sets the use of the first LBO II 2 mounting position. This switched-off LBO is connected to the long board stopper at station conveyor system right side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LBOUseOpt21_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LBOUseOpt21_Long(long nOid, long nParentId, long nServerId, bool @value);

        /// <summary>
        /// Checks the use of the second LBO II 2mounting position. This switched-off LBO is connected to the long board stopper at station conveyor system right side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_LBOUseOpt22")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        bool get_LBOUseOpt22(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Checks the use of the second LBO II 2mounting position. This switched-off LBO is connected to the long board stopper at station conveyor system right side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_LBOUseOpt22_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_LBOUseOpt22_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Sets the use of the second LBO II 2 mounting position. This switched-off LBO is connected to the long board stopper at station conveyor system right side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LBOUseOpt22")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_LBOUseOpt22(int nOid, int nParentId, int nServerId, bool @value);
        
        /// <summary>
        /// Sets the use of the second LBO II 2 mounting position. This switched-off LBO is connected to the long board stopper at station conveyor system right side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LBOUseOpt22_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LBOUseOpt22_Long(long nOid, long nParentId, long nServerId, bool @value);

        /// <summary>
        /// Checks the use of the first LBO II 1 mounting position. This switched-off LBO is connected to the long boardstopper at station conveyor system left side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_LBOUseOptReverseArea1")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        bool get_LBOUseOptReverseArea1(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Checks the use of the first LBO II 1 mounting position. This switched-off LBO is connected to the long boardstopper at station conveyor system left side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_LBOUseOptReverseArea1_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_LBOUseOptReverseArea1_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Sets the use of the first LBO II 1 mounting position. This switched-off LBO is connected to the long boardstopper at station conveyor system left side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LBOUseOptReverseArea1")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_LBOUseOptReverseArea1(int nOid, int nParentId, int nServerId, bool @value);
        
        /// <summary>
        /// Sets the use of the first LBO II 1 mounting position. This switched-off LBO is connected to the long boardstopper at station conveyor system left side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LBOUseOptReverseArea1_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LBOUseOptReverseArea1_Long(long nOid, long nParentId, long nServerId, bool @value);

        /// <summary>
        /// This is the getter for the second reverse area, paired with the setter below.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_LBOUseOptReverseArea2")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        bool get_LBOUseOptReverseArea2(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This is the long-id form of the getter above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_LBOUseOptReverseArea2_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_LBOUseOptReverseArea2_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// This setter takes a plain bool.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LBOUseOptReverseArea2")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_LBOUseOptReverseArea2(int nOid, int nParentId, int nServerId, bool @value);
        
        /// <summary>
        /// This is the long-id form of the setter above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LBOUseOptReverseArea2_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LBOUseOptReverseArea2_Long(long nOid, long nParentId, long nServerId, bool @value);

        /// <summary>
        /// Checks the use of the second LBO II 1mounting position. This switched-off LBO is connected to the long board stopper at stationconveyor system left side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StopperInfo12")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        bool get_StopperInfo12(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Checks the use of the second LBO II 1mounting position. This switched-off LBO is connected to the long board stopper at stationconveyor system left side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StopperInfo12_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_StopperInfo12_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Sets the use of the second LBO II 1 mounting position. This switched-off LBO is connected to the long board stopper at station conveyor system left side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_StopperInfo12")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_StopperInfo12(int nOid, int nParentId, int nServerId, bool @value);
        
        /// <summary>
        /// Sets the use of the second LBO II 1 mounting position. This switched-off LBO is connected to the long board stopper at station conveyor system left side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_StopperInfo12_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_StopperInfo12_Long(long nOid, long nParentId, long nServerId, bool @value);

        /// <summary>
        /// Checks the use of the second LBO II 2mounting position. This switched-off LBO is connected to the long board stopper at station conveyor system right side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StopperInfo22")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        bool get_StopperInfo22(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Checks the use of the second LBO II 2mounting position. This switched-off LBO is connected to the long board stopper at station conveyor system right side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StopperInfo22_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_StopperInfo22_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Sets the use of the second LBO II 2 mounting position. This switched-off LBO is connected to the long board stopper at station conveyor system right side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_StopperInfo22")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_StopperInfo22(int nOid, int nParentId, int nServerId, bool @value);
        
        /// <summary>
        /// Sets the use of the second LBO II 2 mounting position. This switched-off LBO is connected to the long board stopper at station conveyor system right side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_StopperInfo22_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_StopperInfo22_Long(long nOid, long nParentId, long nServerId, bool @value);

        /// <summary>
        /// The flag for the first reverse area is read as a bool.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StopperInfoArea1Reverse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        bool get_StopperInfoArea1Reverse(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This is the long-id form of the getter above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StopperInfoArea1Reverse_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_StopperInfoArea1Reverse_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// This setter takes a plain bool.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_StopperInfoArea1Reverse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_StopperInfoArea1Reverse(int nOid, int nParentId, int nServerId, bool @value);
        
        /// <summary>
        /// This is the long-id form of the setter above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_StopperInfoArea1Reverse_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_StopperInfoArea1Reverse_Long(long nOid, long nParentId, long nServerId, bool @value);

        /// <summary>
        /// The flag for the second reverse area is read as a bool.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StopperInfoArea2Reverse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        bool get_StopperInfoArea2Reverse(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This is the long-id form of the getter above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StopperInfoArea2Reverse_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_StopperInfoArea2Reverse_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// This setter takes a plain bool.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_StopperInfoArea2Reverse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_StopperInfoArea2Reverse(int nOid, int nParentId, int nServerId, bool @value);
        
        /// <summary>
        /// This is the long-id form of the setter above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_StopperInfoArea2Reverse_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_StopperInfoArea2Reverse_Long(long nOid, long nParentId, long nServerId, bool @value);

        /// <summary>
        /// Gets the list of locations for the station. What the station type considers a location may differ.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_LocationNameListNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.ArrayList get_LocationNameListNi(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Gets the list of locations for the station. What the station type considers a location may differ.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_LocationNameListNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_LocationNameListNi_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Gets the list of locations for the station. What the station type considers a location may differ.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_LocationNameList")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.ArrayList get_LocationNameList(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Gets the list of locations for the station. What the station type considers a location may differ.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_LocationNameList_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_LocationNameList_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Gets how many Fixed Conveyor-Rail Positions are definable for left or right belt (for station conveyor left and right/left only).
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_FixedConveyorRailDistance")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        double get_FixedConveyorRailDistance(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Gets how many Fixed Conveyor-Rail Positions are definable for left or right belt.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_FixedConveyorRailDistance_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_FixedConveyorRailDistance_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The position is returned as a double.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_FixedRailPositionRightConveyorLane")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        double get_FixedRailPositionRightConveyorLane(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This is the long-id form of the getter above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_FixedRailPositionRightConveyorLane_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_FixedRailPositionRightConveyorLane_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// This setter takes a double, and this contract gives no range for it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_FixedRailPositionRightConveyorLane")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_FixedRailPositionRightConveyorLane(int nOid, int nParentId, int nServerId, double @value);
        
        /// <summary>
        /// This is the long-id form of the setter above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_FixedRailPositionRightConveyorLane_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_FixedRailPositionRightConveyorLane_Long(long nOid, long nParentId, long nServerId, double @value);
        
        /// <summary>
        /// There is no setter for the default value in this contract, so it can only be read.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_DefaultFixedRailPositionRightConveyorLane")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        double get_DefaultFixedRailPositionRightConveyorLane(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This is the long-id form of the getter above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_DefaultFixedRailPositionRightConveyorLane_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_DefaultFixedRailPositionRightConveyorLane_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// This is read-only here; no setter for the enabled flag is declared.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_FixedRailPositionRightConveyorLaneEnabled")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        bool get_FixedRailPositionRightConveyorLaneEnabled(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This is the long-id form of the getter above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_FixedRailPositionRightConveyorLaneEnabled_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_FixedRailPositionRightConveyorLaneEnabled_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// This is read-only; no setter is declared.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_DefaultMaxBoardWidthRightConveyorLane")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        double get_DefaultMaxBoardWidthRightConveyorLane(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This is the long-id form of the getter above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_DefaultMaxBoardWidthRightConveyorLane_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_DefaultMaxBoardWidthRightConveyorLane_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// This is read-only here; there is no setter in this contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_MaxBoardWidthRightConveyorLane")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        double get_MaxBoardWidthRightConveyorLane(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This is the long-id form of the getter above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_MaxBoardWidthRightConveyorLane_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_MaxBoardWidthRightConveyorLane_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The position is returned as a double.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_FixedRailPositionLeftConveyorLane")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        double get_FixedRailPositionLeftConveyorLane(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This is the long-id form of the getter above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_FixedRailPositionLeftConveyorLane_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_FixedRailPositionLeftConveyorLane_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// This setter takes a double, and this contract gives no range for it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_FixedRailPositionLeftConveyorLane")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_FixedRailPositionLeftConveyorLane(int nOid, int nParentId, int nServerId, double @value);
        
        /// <summary>
        /// This is the long-id form of the setter above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_FixedRailPositionLeftConveyorLane_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_FixedRailPositionLeftConveyorLane_Long(long nOid, long nParentId, long nServerId, double @value);
        
        /// <summary>
        /// There is no setter for the default value, so it can only be read.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_DefaultFixedRailPositionLeftConveyorLane")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        double get_DefaultFixedRailPositionLeftConveyorLane(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This is the long-id form of the getter above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_DefaultFixedRailPositionLeftConveyorLane_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_DefaultFixedRailPositionLeftConveyorLane_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// This is read-only here; no setter for the enabled flag is declared.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_FixedRailPositionLeftConveyorLaneEnabled")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        bool get_FixedRailPositionLeftConveyorLaneEnabled(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This is the long-id form of the getter above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_FixedRailPositionLeftConveyorLaneEnabled_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_FixedRailPositionLeftConveyorLaneEnabled_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// This is read-only; no setter is declared.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_DefaultMaxBoardWidthLeftConveyorLane")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        double get_DefaultMaxBoardWidthLeftConveyorLane(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This is the long-id form of the getter above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_DefaultMaxBoardWidthLeftConveyorLane_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_DefaultMaxBoardWidthLeftConveyorLane_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// This is read-only here; there is no setter in this contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_MaxBoardWidthLeftConveyorLane")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        double get_MaxBoardWidthLeftConveyorLane(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This is the long-id form of the getter above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_MaxBoardWidthLeftConveyorLane_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_MaxBoardWidthLeftConveyorLane_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Discrimination between start (1) and stop (2) placement modes for placement area front.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PlacementModeAreaFront_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        int get_PlacementModeAreaFront_Int(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Discrimination between start (1) and stop (2) placement modes for placement area front.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PlacementModeAreaFront_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_PlacementModeAreaFront_Int_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Sets the Placement Area Front mode.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PlacementModeAreaFront_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_PlacementModeAreaFront_Int(int nOid, int nParentId, int nServerId, int @value);
        
        /// <summary>
        /// Sets the Placement Area Front mode.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PlacementModeAreaFront_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PlacementModeAreaFront_Int_Long(long nOid, long nParentId, long nServerId, int @value);
        
        /// <summary>
        /// Discrimination between start (1) and stop (2) placement modes for placement area front.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PlacementModeAreaFront")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PlacementAreaPlacementMode get_PlacementModeAreaFront(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Discrimination between start (1) and stop (2) placement modes for placement area front.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PlacementModeAreaFront_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PlacementAreaPlacementMode get_PlacementModeAreaFront_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Sets the Placement Area Front mode.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PlacementModeAreaFront")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_PlacementModeAreaFront(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PlacementAreaPlacementMode @value);
        
        /// <summary>
        /// Sets the Placement Area Front mode.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PlacementModeAreaFront_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void set_PlacementModeAreaFront_Long(long nOid, long nParentId, long nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PlacementAreaPlacementMode @value);
        
        /// <summary>
        /// Discrimination between start (1) and stop (2) placement modes for placement area rear.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PlacementModeAreaRear_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        int get_PlacementModeAreaRear_Int(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Discrimination between start (1) and stop (2) placement modes for placement area rear.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PlacementModeAreaRear_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_PlacementModeAreaRear_Int_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Sets the Placement Area Rear mode.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PlacementModeAreaRear_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_PlacementModeAreaRear_Int(int nOid, int nParentId, int nServerId, int @value);
        
        /// <summary>
        /// Sets the Placement Area Rear mode.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PlacementModeAreaRear_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PlacementModeAreaRear_Int_Long(long nOid, long nParentId, long nServerId, int @value);
        
        /// <summary>
        /// Discrimination between start (1) and stop (2) placement modes for placement area rear.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PlacementModeAreaRear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PlacementAreaPlacementMode get_PlacementModeAreaRear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Discrimination between start (1) and stop (2) placement modes for placement area rear.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PlacementModeAreaRear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PlacementAreaPlacementMode get_PlacementModeAreaRear_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Sets the Placement Area Rear mode.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PlacementModeAreaRear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_PlacementModeAreaRear(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PlacementAreaPlacementMode @value);
        
        /// <summary>
        /// Sets the Placement Area Rear mode.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PlacementModeAreaRear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void set_PlacementModeAreaRear_Long(long nOid, long nParentId, long nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PlacementAreaPlacementMode @value);
        
        /// <summary>
        /// Supported only if the station has an associated placing area 'A'
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_APlacementIsAllowed")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        bool get_APlacementIsAllowed(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Supported only if the station has an associated placing area 'A'
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_APlacementIsAllowed_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_APlacementIsAllowed_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Supported only if the station has an associated placing area 'I'
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_IPlacementIsAllowed")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        bool get_IPlacementIsAllowed(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Supported only if the station has an associated placing area 'I'
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_IPlacementIsAllowed_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_IPlacementIsAllowed_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Supported only if the station has an associated placing area 'V'
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_ViPlacementIsAllowed")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        bool get_ViPlacementIsAllowed(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Supported only if the station has an associated placing area 'V'
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_ViPlacementIsAllowed_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_ViPlacementIsAllowed_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Retrieves true, if this machine type supports PrePick configuration by the Operator.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SupportsPrePickConfiguration")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        bool get_SupportsPrePickConfiguration(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// <p>Retrieves true, if this machine type supportsPrePickconfiguration by the Operator.</p>
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SupportsPrePickConfiguration_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_SupportsPrePickConfiguration_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Sets the station topology Configuration.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_StationTopologyConfiguration_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_StationTopologyConfiguration_Int(int nOid, int nParentId, int nServerId, int @value);
        
        /// <summary>
        /// Sets the station topology Configuration.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_StationTopologyConfiguration_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_StationTopologyConfiguration_Int_Long(long nOid, long nParentId, long nServerId, int @value);
        
        /// <summary>
        /// Sets the station topology Configuration.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_StationTopologyConfiguration")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_StationTopologyConfiguration(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationTopologyConfiguration @value);
        
        /// <summary>
        /// Retrieves true, if this station type supports omitting via BHS
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SupportsOmit")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        bool get_SupportsOmit(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Retrieves true, if this station type supports omitting via BHS
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SupportsOmit_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_SupportsOmit_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Retrieves true, if this station type supports periodic fiducial measurement
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SupportsPeriodicFiducialMeasurement")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        bool get_SupportsPeriodicFiducialMeasurement(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Retrieves true, if this station type supports periodic fiducial measurement
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SupportsPeriodicFiducialMeasurement_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_SupportsPeriodicFiducialMeasurement_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Gets the vision analysis type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_VisionAnalysisType")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        int get_VisionAnalysisType(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Gets the vision analysis type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_VisionAnalysisType_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_VisionAnalysisType_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Sets the vision analysis type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_VisionAnalysisType")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_VisionAnalysisType(int nOid, int nParentId, int nServerId, int @value);
        
        /// <summary>
        /// Sets the vision analysis type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_VisionAnalysisType_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_VisionAnalysisType_Long(long nOid, long nParentId, long nServerId, int @value);
        
        /// <summary>
        /// The wire name keeps the spelling Arbitray, and clients call it by exactly that string,
        /// so it must not be corrected in the Name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SupportsArbitraySetup")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        bool get_SupportsArbitraySetup(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This is the long-id form, and its wire name uses the same Arbitray spelling.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SupportsArbitraySetup_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_SupportsArbitraySetup_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Checks the availability of arbitrary setup feature related to feeders.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SupportsArbitraySetupOfTrayFeeders")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        bool get_SupportsArbitraySetupOfTrayFeeders(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Checks the availability of arbitrary setup feature related to feeders.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SupportsArbitraySetupOfTrayFeeders_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_SupportsArbitraySetupOfTrayFeeders_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Retrieves support pin module types as predefined in the station type. This is the allowed list of all possible support pin module types from which one can be chosen by setting the station setup property IsSupportPinModuleActive.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_AllowedSupportPinModuleTypes_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        int[] get_AllowedSupportPinModuleTypes_Int(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Retrieves support pin module types as predefined in the station type. This is the allowed list of all possible support pin module types from which one can be chosen by setting the station setup property IsSupportPinModuleActive.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_AllowedSupportPinModuleTypes_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int[] get_AllowedSupportPinModuleTypes_Int_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Retrieves support pin module types as predefined in the station type. This is the allowed list of all possible support pin module types from which one can be chosen by setting the station setup property IsSupportPinModuleActive.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_AllowedSupportPinModuleTypesNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.SupportPinModuleType[] get_AllowedSupportPinModuleTypesNi(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Retrieves support pin module types as predefined in the station type. This is the allowed list of all possible support pin module types from which one can be chosen by setting the station setup property IsSupportPinModuleActive.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_AllowedSupportPinModuleTypesNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.SupportPinModuleType[] get_AllowedSupportPinModuleTypesNi_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Retrieves support pin module types as predefined in the station type. This is the allowed list of all possible support pin module types from which one can be chosen by setting the station setup property IsSupportPinModuleActive.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_AllowedSupportPinModuleTypes")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.SupportPinModuleType[] get_AllowedSupportPinModuleTypes(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Retrieves support pin module types as predefined in the station type. This is the allowed list of all possible support pin module types from which one can be chosen by setting the station setup property IsSupportPinModuleActive.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_AllowedSupportPinModuleTypes_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.SupportPinModuleType[] get_AllowedSupportPinModuleTypes_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Gets the support pin module type. This property gets used in combination with property IsSupportPinModuleActive. This property is updated by the station with every sequence message. Hence this property hold the current type of the attached support pin module.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SupportPinModuleType_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        int get_SupportPinModuleType_Int(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Gets the support pin module type. This property gets used in combination with property IsSupportPinModuleActive. This property is updated by the station with every sequence message. Hence this property hold the current type of the attached support pin module.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SupportPinModuleType_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_SupportPinModuleType_Int_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Sets the support pin module type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SupportPinModuleType_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_SupportPinModuleType_Int(int nOid, int nParentId, int nServerId, int @value);
        
        /// <summary>
        /// Sets the support pin module type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SupportPinModuleType_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SupportPinModuleType_Int_Long(long nOid, long nParentId, long nServerId, int @value);
        
        /// <summary>
        /// Gets the support pin module type. This property gets used in combination with property IsSupportPinModuleActive. This property is updated by the station with every sequence message. Hence this property hold the current type of the attached support pin module.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SupportPinModuleType")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.SupportPinModuleType get_SupportPinModuleType(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Gets the support pin module type. This property gets used in combination with property IsSupportPinModuleActive. This property is updated by the station with every sequence message. Hence this property hold the current type of the attached support pin module.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SupportPinModuleType_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.SupportPinModuleType get_SupportPinModuleType_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Sets the support pin module type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SupportPinModuleType")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_SupportPinModuleType(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.SupportPinModuleType @value);
        
        /// <summary>
        /// Sets the support pin module type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SupportPinModuleType_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void set_SupportPinModuleType_Long(long nOid, long nParentId, long nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.SupportPinModuleType @value);
        
        /// <summary>
        /// Checks the use of custom own placement range.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_IsCustomPlacementRangeEnabled")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        bool get_IsCustomPlacementRangeEnabled(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Checks the use of custom own placement range.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_IsCustomPlacementRangeEnabled_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_IsCustomPlacementRangeEnabled_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Sets the use of custom own placement range.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_IsCustomPlacementRangeEnabled")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_IsCustomPlacementRangeEnabled(int nOid, int nParentId, int nServerId, bool @value);
        
        /// <summary>
        /// Sets the use of custom own placement range.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_IsCustomPlacementRangeEnabled_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_IsCustomPlacementRangeEnabled_Long(long nOid, long nParentId, long nServerId, bool @value);
        
        /// <summary>
        /// Sets the whisper down the line mode which is based on barcode reading.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_WhisperDownTheLineModeBarcode_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_WhisperDownTheLineModeBarcode_Int(int nOid, int nParentId, int nServerId, int @value);
        
        /// <summary>
        /// Sets the whisper down the line mode which is based on barcode reading.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_WhisperDownTheLineModeBarcode_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_WhisperDownTheLineModeBarcode_Int_Long(long nOid, long nParentId, long nServerId, int @value);
        
        /// <summary>
        /// Sets the activation of conveyor support tool barcode verification.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ActivateConveyorSupportToolBarcodeVerification")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_ActivateConveyorSupportToolBarcodeVerification(int nOid, int nParentId, int nServerId, bool @value);
        
        /// <summary>
        /// Sets the activation of conveyor support tool barcode verification.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ActivateConveyorSupportToolBarcodeVerification_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ActivateConveyorSupportToolBarcodeVerification_Long(long nOid, long nParentId, long nServerId, bool @value);

        /// <summary>
        /// Associates a new instance in the association"StationLocations" to the StationSetup
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="StationLocationsAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void StationLocationsAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> key1, System.Nullable<int> value1);
        
        /// <summary>
        /// Associates a new instance in the association"StationLocations" to the StationSetup
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="StationLocationsAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void StationLocationsAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> key1, System.Nullable<long> value1);
        
        /// <summary>
        /// Removes an instance from the association "StationLocationsto" the StationSetup
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="StationLocationsRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void StationLocationsRemove(int nOid, int nParentId, int nServerId, System.Nullable<int> key1);
        
        /// <summary>
        /// Removes an instance from the association "StationLocationsto" the StationSetup
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="StationLocationsRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void StationLocationsRemove_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> key1);
        
        /// <summary>
        /// Clears the associations "StationLocations" of the StationSetup
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="StationLocationsClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void StationLocationsClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Clears the associations "StationLocations" of the StationSetup
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="StationLocationsClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void StationLocationsClear_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Associates a new instance in the association"PlacingAreas" to the StationSetup
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PlacingAreasAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void PlacingAreasAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> key1, System.Nullable<int> value1);
        
        /// <summary>
        /// Associates a new instance in the association"PlacingAreas" to the StationSetup
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PlacingAreasAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PlacingAreasAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> key1, System.Nullable<long> value1);
        
        /// <summary>
        /// Removes an instance from the association "PlacingAreasto" the StationSetup
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PlacingAreasRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void PlacingAreasRemove(int nOid, int nParentId, int nServerId, System.Nullable<int> key1);
        
        /// <summary>
        /// Removes an instance from the association "PlacingAreasto" the StationSetup
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PlacingAreasRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PlacingAreasRemove_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> key1);
        
        /// <summary>
        /// Clears the associations "PlacingAreas" of the StationSetup
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PlacingAreasClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void PlacingAreasClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Clears the associations "PlacingAreas" of the StationSetup
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PlacingAreasClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PlacingAreasClear_Long(long nOid, long nParentId, long nServerId);
    }
}

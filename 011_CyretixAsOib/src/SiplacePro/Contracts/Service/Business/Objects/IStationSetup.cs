namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Collections;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.ServiceModel.Description;
    using Cyretix.As.Oib.Common.ServiceModel.Attributes;
    using Cyretix.As.Oib.SiplacePro.Contracts;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Base;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.StateContracts;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using CallBack = Cyretix.As.Oib.SiplacePro.Contracts.Data.Delegates;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;


    /// <summary>
    /// 
    /// Configures the vision system requirements. 
    /// 
    /// - Different stations type require different vision system types or support slightly different vision system types.
    ///   This variant also defines whether station requires customer/site vision specific machine specific deviations. 
    ///
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IStationSetup")]
    #region Base type usage
    [SuppressMessageAttribute("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Station", Justification = "Domain specific terminology")]
    #endregion
    public interface IStationSetup
    {

        #region Root methods

        
        /// <summary>
        /// 
        /// This method creates a new instance of the type and sets the OID and the parent OID.
        /// 
        /// This method is deprecated in SIPLACE Pro V6.0. Use Create instead.
        /// </summary>
        /// <param name= "objVisionSystem"> Vision system </param>
        /// <param name= "objPCBCamera"> If not NULL: pointer to a cameraType object. Is NULL for all station types except the PCB Reference station. </param>
        /// <param name= "bEndOfCluster"> Flag if the station is the last one of the cluster </param>
        /// <param name= "objBarcodeSystem"> Barcode camera. Is NULL for stations that don&apos;t have a barcode camera. </param>
        /// <param name= "bWhisperDownTheMachine"> If TRUE: at each fiducial’s vision alignment all other vision cameras of the same machine
        /// receive a message about the teach-point of the fiducial. Default value: FALSE </param>
        /// <param name= "bSlowConveyorMode"> If TRUE: PCB transport is driven by a slow conveyor. Default value: FALSE </param>
        /// <param name= "bOmitStation"> If TRUE: Station is bypassed by the PCB transport.
        /// Placements on this machine are only possible if another pipeline
        /// station with same functionality can accomplish these placements.
        /// Default value: FALSE </param>
        /// <param name= "bHeavyBoardConveyorMode"> If TRUE: PCB transport is driven with higher power which make it possible for the machine to move heavier PCBs. Default value: FALSE </param>
        /// <param name= "strSoftwareVersion"> Specifies the current version of the station type specific internal machine application. </param>
        /// <param name= "objStationTopologyConfiguration"> Configures the topology of the station. </param>
        /// <returns>  </returns>
        /// 
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete()]
        StationSetup CreateInitialized(
            Int32 objVisionSystem
            , Int32 objPCBCamera
            , Nullable<bool> bEndOfCluster
            , Int32 objBarcodeSystem
            , Nullable<bool> bWhisperDownTheMachine
            , Nullable<bool> bSlowConveyorMode
            , Nullable<bool> bOmitStation
            , Nullable<bool> bHeavyBoardConveyorMode
            , String strSoftwareVersion
            , Nullable<StationTopologyConfiguration> objStationTopologyConfiguration
            );
        
        /// <summary>
        /// 
        /// This method is deprecated and will be removed.
        /// Returns a 3D point defining the position of the frameless pushers on a conveyor lane belonging to a placing area.
        /// </summary>
        /// <param name= "nOid"> </param>
        /// <param name= "nParentId"> </param>
        /// <param name= "nServerId"> </param>
        /// <param name= "lPlacingAreaId"> Placing area ID, required for fetching corresponding
        /// conveyor position </param>
        /// <param name= "nStopperIndex"> The number of the stopper. For the manual conveyor type the range is 0 .. 3, for
        /// BLD and LTBLD 0 .. 5. For all other conveyor types 0 will return no position
        /// and all other numbers will result in an error.
        /// Note: This parameter uses zero based indexing - the first stopper has index 0, the second one has index 1, etc. </param>
        /// <param name= "nLaneId"> </param>
        /// <returns> 
        /// 3D Position
        ///  </returns>
        /// 
        [OperationContract(Name = "GetPCBStopEdge2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("This property was removed in SIPLACE Pro V6.0 and will be removed in future versions of OIB")]
        Point3d GetPCBStopEdge2(
            Int32 nOid
            , Int32 nParentId
            , Int32 nServerId
            , Int32 lPlacingAreaId
            , Int32 nStopperIndex
            , ConveyorLaneType nLaneId
            );
        
        /// <summary>
        /// 
        /// This method returns a 3D point defining the position of the frameless pushers on a conveyor lane
        /// belonging to a placing area.
        /// </summary>
        /// <param name= "nOid"> </param>
        /// <param name= "nParentId"> </param>
        /// <param name= "nServerId"> </param>
        /// <param name= "lPlacingAreaId"> Placing area ID, required for fetching corresponding
        /// conveyor position </param>
        /// <param name= "nStopperIndex"> The number of the stopper. For the manual conveyor type the range is 0 .. 3, for
        /// BLD and LTBLD 0 .. 5. For all other conveyor types 0 will return no position
        /// and all other numbers will result in an error.
        /// Note: This parameter uses zero based indexing - the first stopper has index 0, the second one has index 1, etc. </param>
        /// <param name= "nLaneId"> </param>
        /// <returns> 
        /// 3D Position
        ///  </returns>
        /// 
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Point3d GetPCBStopEdge2_Int(
            Int32 nOid
            , Int32 nParentId
            , Int32 nServerId
            , Int32 lPlacingAreaId
            , Int32 nStopperIndex
            , Int32 nLaneId
            );
        
        /// <summary>
        /// 
        /// Sets default speed of the PCB transport between different working areas.
        /// 
        /// This method is deprecated in SIPLACE Pro V7.0. Use CycleTimeSP and CycleTimeSPi instead.
        /// </summary>
        /// <param name= "nOid"> </param>
        /// <param name= "nParentId"> </param>
        /// <param name= "nServerId"> </param>
        /// <param name= "value"> nCycleTime [ms] </param> 
        /// 
        [OperationContract(Name = "set_CycleTime")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        void set_CycleTime(
            Int32 nOid
            , Int32 nParentId
            , Int32 nServerId
            , Int32 value
            );
        
        /// <summary>
        /// 
        /// Get list of possible vision system type names dependent on station type
        /// 
        /// This method is deprecated in SIPLACE Pro V6.0. Use VisionSystemType and VisionSystemTypeInt instead.
        /// </summary>
        /// <param name= "nOid"> </param>
        /// <param name= "nParentId"> </param>
        /// <param name= "nServerId"> </param>
        /// <returns> 
        /// [out] List of names
        ///  </returns>
        /// 
        [OperationContract(Name = "get_VisionSystemTypeNameListNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ArrayList get_VisionSystemTypeNameListNi(Int32 nOid, Int32 nParentId, Int32 nServerId);
        
        /// <summary>
        /// 
        /// Get list of possible vision system type names dependent on station type
        /// 
        /// map 2 complex type set method to primitive type
        /// </summary>
        /// <param name= "nOid"> </param>
        /// <param name= "nParentId"> </param>
        /// <param name= "nServerId"> </param>
        /// <returns> 
        /// [out] List of names
        ///  </returns>
        /// 
        [OperationContract(Name = "get_VisionSystemTypeNameList")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ArrayList get_VisionSystemTypeNameList(Int32 nOid, Int32 nParentId, Int32 nServerId);
        
        
        /// <summary>
        /// 
        /// Sets name or type of vision system within this station
        /// 
        /// This method is deprecated in SIPLACE Pro V6.0. Use VisionSystemType and VisionSystemTypeInt instead.
        /// </summary>
        /// <param name= "nOid"> </param>
        /// <param name= "nParentId"> </param>
        /// <param name= "nServerId"> </param>
        /// <param name= "value"> </param> 
        /// 
        [OperationContract(Name = "set_VisionSystemTypeName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_VisionSystemTypeName(
            Int32 nOid
            , Int32 nParentId
            , Int32 nServerId
            , String value
            );
        
        /// <summary>
        /// Gets and sets the hardware configuration of the vision system.
        /// 
        /// 
        /// This method is deprecated in SIPLACE Pro V6.0. Use VisionHardwareConfiguration instead.
        /// </summary>
        /// 
        [OperationContract(Name = "set_VisionHardwareConfiguration")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_VisionHardwareConfiguration(
            Int32 nOid
            , Int32 nParentId
            , Int32 nServerId
            , String value
            );
        /// <summary>
        /// This is the getter half of set_VisionHardwareConfiguration; the summary above the setter
        /// describes both. The explicit Name fixes the wire name independently of the C# method
        /// name. Changing the Name string, not the method, is what breaks clients, because the SOAP
        /// action is built from the contract namespace, the contract name and this operation name.
        /// As with every operation here, nOid, nParentId and nServerId together select the station
        /// setup on the server. The contract has SessionMode.Required, so the call only works over
        /// a binding that supports sessions. The reply is a String and can arrive as null, so
        /// callers that compare or parse it must allow for that. Declared server-side failures
        /// arrive as FaultException&lt;SiplaceProInterfaceFault&gt;.
        /// </summary>
        [OperationContract(Name = "get_VisionHardwareConfiguration")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        String get_VisionHardwareConfiguration(
            Int32 nOid
            , Int32 nParentId
            , Int32 nServerId
            );
        /// <summary>
        /// 
        /// 
        /// This method is deprecated in SIPLACE Pro V6.0. Use VisionSystemType and VisionSystemTypeInt instead.
        /// </summary>
        /// 
        [OperationContract(Name = "get_VisionSystemTypeName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        String get_VisionSystemTypeName(
            Int32 nOid
            , Int32 nParentId
            , Int32 nServerId
            );
        
        #endregion

        #region PropertyGetMethods

        /// <summary>
        /// 
        /// This method is deprecated and will be removed because the static placement range limit configuration is no longer supported in Supervisor.
        /// Returns a 'StaticPlacementRangeLimit' object which contains the values to configure static placement range:
        /// When the distance between the current PCB position and the last position is larger than the configured limit
        /// the PCB reference points will be measured again.
        /// </summary>
        /// <param name= "nOid"> </param>
        /// <param name= "nParentId"> </param>
        /// <param name= "nServerId"> </param>
        /// <param name= "objSPIPlacingArea"> The objSPIPlacingArea is needed for the PLO to calculate the limit. </param>
        /// <returns> 
        /// Parameters for static placement range
        ///  </returns>
        /// 
        [OperationContract(Name = "GetStaticPlacementRangeLimit")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
        StaticPlacementRangeLimit GetStaticPlacementRangeLimit(
            Int32 nOid
            , Int32 nParentId
            , Int32 nServerId
            , Nullable<Int32> objSPIPlacingArea
            );
        
        /// <summary>
        /// Reload the object data.
        /// </summary>
        /// 
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        StationSetup Reload(
            Int32 nOid
            , Int32 nParentId
            , Int32 nServerId
            );
        
        #endregion

        #region Update methods

        /// <summary>
        /// 
        /// Exchanges an association with a new one.
        /// 
        /// This method is deprecated in SIPLACE Pro V6.0. Use AssociationChanged_Int instead.
        /// </summary>
        /// <param name= "nOid"> </param>
        /// <param name= "nParentId"> </param>
        /// <param name= "nServerId"> </param>
        /// <param name= "aid"> </param> 
        /// 
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete()]
        void AssociationChanged(
            Int32 nOid
            , Int32 nParentId
            , Int32 nServerId
            , AssociationId aid
            );
        
        /// <summary>
        /// 
        /// Exchanges an association with a new one.
        /// </summary>
        /// <param name= "nOid"> </param>
        /// <param name= "nParentId"> </param>
        /// <param name= "nServerId"> </param>
        /// <param name= "aid"> </param>
        /// 
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(
            Int32 nOid
            , Int32 nParentId
            , Int32 nServerId
            , Int32 aid
            );
        
        #endregion


        #region Fields

        /// <summary>
        /// 
        /// Creation method; objects should be created with calls to this method.
        /// </summary>
        /// 
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        StationSetup Create();
        
        /// <summary>
        /// 
        /// Creation method; objects should be created with calls to this method.
        /// </summary>
        /// <param name= "dcInitializeData"> Data to inilialize the new instance </param> 
        /// 
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        StationSetup CreateWithInitialData(StationSetup dcInitializeData);
        

        #region Support methods
        
        /// <summary>
        /// Returns true to a corresponding RSE combination, otherwise false;
        /// with this method it is possible to ask for data values which depend on different station types being
        /// given by the client as a couple of additional in/out-parameter
        /// 
        /// This method is deprecated in SIPLACE Pro V6.0. Use the full configurable StationSetup object to configure the station.
        /// </summary>
        /// 
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        bool Supports(
            Int32 nOid
            , Int32 nParentId
            , Int32 nServerId
            , StationRestrictionElements sre
            , ConfigureType configureType
            );
        
        /// <summary>
        /// Returns true to a corresponding RSE combination, otherwise false;
        /// with this method it is possible to ask for data values which depend on different station types being
        /// given by the client as a couple of additional in/out-parameter
        /// </summary>
        /// 
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool Supports_Int(
            Int32 nOid
            , Int32 nParentId
            , Int32 nServerId
            , Int32 sre
            , Int32 configureType
            );
        
        /// <summary>
        /// Returns true to a corresponding RSE combination, otherwise false;
        /// with this method it is possible to ask for data values which depend on different station types being
        /// given by the client as a couple of additional in/out-parameter
        /// 
        /// This method is deprecated in SIPLACE Pro V6.0. Use the full configurable StationSetup object to configure the station.
        /// </summary>
        /// 
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        bool Supports2(
            Int32 nOid
            , Int32 nParentId
            , Int32 nServerId
            , StationRestrictionElements sre1
            , StationRestrictionElements sre2
            , ConfigureType configureType
            );
        
        /// <summary>
        /// Returns true to a corresponding RSE combination, otherwise false;
        /// with this method it is possible to ask for data values which depend on different station types being
        /// given by the client as a couple of additional in/out-parameter
        /// </summary>
        /// 
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool Supports2_Int(
            Int32 nOid
            , Int32 nParentId
            , Int32 nServerId
            , Int32 sre1
            , Int32 sre2
            , Int32 configureType
            );
        /// <summary>
        /// Returns true to a corresponding pair of RSE combination; with this method it is possible to ask
        /// for data values which depend on different station types (given by the rsInterest field)
        /// and different RSE values (given by both RSE fields), in an arbitrary combination.
        /// 
        /// This method is deprecated in SIPLACE Pro V6.0. Use the full configurable StationSetup object to configure the station.
        /// </summary>
        /// 
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        ConfigureType GetConfiguredType(
            Int32 nOid
            , Int32 nParentId
            , Int32 nServerId
            , StationRestrictionElements sre1
            , StationRestrictionElements sre2
            );

        /// <summary>
        /// Returns true to a corresponding pair of RSE combination; with this method it is possible to ask
        /// for data values which depend on different station types (given by the rsInterest field)
        /// and different RSE values (given by both RSE fields), in an arbitrary combination.
        /// </summary>
        /// 
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Int32 GetConfiguredType_Int(
            Int32 nOid
            , Int32 nParentId
            , Int32 nServerId
            , Int32 sre1
            , Int32 sre2
            );

        /// <summary>
        /// [Obsolete] is given with no message, so C# callers get warning CS0612 rather than
        /// CS0618, and no text points them to a replacement. The replacement is
        /// IsPCBAtReverseStopper_Int below. The attribute does not remove the operation from the
        /// service contract, which is still published and callable by any client. A
        /// ConveyorLaneType value goes over the wire through the DataContractSerializer, which
        /// writes enum values by member name. An integer cast to ConveyorLaneType that matches no
        /// named member makes serialization fail on the client before the call is sent. The _Int
        /// twin takes a plain integer and so is not subject to that failure. The wire name is the
        /// method name because OperationContract sets no Name, so renaming the method breaks
        /// existing clients.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        bool IsPCBAtReverseStopper(
            Int32 nOid
            , Int32 nParentId
            , Int32 nServerId
            , Int32 nTargetPlacingArea
            , Int32 nStopperPositionIndex
            , ConveyorLaneType conveyorLaneType
            );

        /// <summary>
        /// conveyorLaneType carries ConveyorLaneType as an integer. Apart from that one type, the
        /// parameter list matches the obsolete IsPCBAtReverseStopper exactly, so clients can move
        /// from one to the other by converting the lane argument. Converting between the enum and
        /// its integer is lossless in either direction. Across the wire, this integer form accepts
        /// any value, whereas the enum overload can only carry named members. Both operations rely
        /// on their C# names being different. Neither sets OperationContract.Name, and WCF rejects
        /// a contract in which two operations end up with the same name, so giving them one shared
        /// name would stop the service from starting. Changes to the stopper or placing-area
        /// parameters have to be made in both operations to keep them equivalent.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool IsPCBAtReverseStopper_Int(
            Int32 nOid
            , Int32 nParentId
            , Int32 nServerId
            , Int32 nTargetPlacingArea
            , Int32 nStopperPositionIndex
            , Int32 conveyorLaneType
            );

        /// <summary>
        /// Both results come back only through dMin and dMax, because the operation returns void.
        /// WCF carries the two out values in the reply message. A generated client proxy exposes
        /// them either as out parameters or as members of a reply object, depending on how the
        /// proxy was built. If the service raises a SiplaceProInterfaceFault, the client gets a
        /// FaultException instead of a reply, and neither out value holds a result, so neither may
        /// be read after a failed call. The operation has no explicit Name, so its wire name is the
        /// C# method name. The parameter names also become element names in the request and reply
        /// bodies. Renaming the method, nbPa, dMin or dMax therefore changes the message contract
        /// and breaks clients built against the current one. The parameter nbPa is a plain Int32
        /// with no enum-typed twin, so there is no second operation to keep in step when this
        /// signature changes.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetNonLBOStopperRange(
            Int32 nOid
            , Int32 nParentId
            , Int32 nServerId
            , Int32 nbPa
            , out Double dMin
            , out Double dMax
            );

        /// <summary>
        /// This method is deprecated and will be removed.
        /// 
        /// Returns the located locationtype of the station.
        /// </summary>
        /// 
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Location GetLocation(
            Int32 nOid
            , Int32 nParentId
            , Int32 nServerId
            , Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.Location locationType
            );

        /// <summary>
        /// Returns the located locationtype of the station.
        /// </summary>
        ///
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Location GetLocation_Int(
            Int32 nOid
            , Int32 nParentId
            , Int32 nServerId
            , Int32 locationType
            );

        /// <summary>
        /// Returns the station location
        /// 
        /// This method is deprecated and will be removed in the next release.
        /// It should not be used any longer. Use the MaterialControlLocationSetup methods instead.
        /// </summary>
        /// <returns>  </returns>
        /// 
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Location GetLocation2(
            Int32 nOid
            , Int32 nParentId
            , Int32 nServerId
            , Int32 nMCLocationId
            );
        
        /// <summary>
        /// 
        /// This method is deprecated and will be removed in the next release.
        /// Returns the maximum board width per lane.
        /// </summary>
        /// <param name= "nOid"> </param>
        /// <param name= "nParentId"> </param>
        /// <param name= "nServerId"> </param>
        /// <param name= "nLaneId"> </param>
        /// <returns> 
        /// maximum board width per lane
        ///  </returns>
        /// 
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete()]
        Double GetMaxBoardWidth(
            Int32 nOid
            , Int32 nParentId
            , Int32 nServerId
            , ConveyorLaneType nLaneId
            );

        /// <summary>
        /// Returns the maximum board width per lane.
        /// </summary>
        /// <param name= "nOid"> </param>
        /// <param name= "nParentId"> </param>
        /// <param name= "nServerId"> </param>
        /// <param name= "nLaneId"> </param>
        /// <returns> 
        /// maximum board width per lane
        ///  </returns>
        /// 
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Double GetMaxBoardWidth_Int(
            Int32 nOid
            , Int32 nParentId
            , Int32 nServerId
            , Int32 nLaneId
            );
        /// <summary>
        /// 
        /// This method is deprecated and will be removed.
        /// 
        /// Returns a 3D point defining the position of the frameless pushers on a conveyor lane belonging to a placing area.
        /// The position must be retrieved for each lane belonging to a placing area when teaching the frameless pushers:
        /// The pushers have to be activated to contact the PCB in each available placing area with a conveyor.
        /// </summary>
        /// <param name= "nOid"> </param>
        /// <param name= "nParentId"> </param>
        /// <param name= "nServerId"> </param>
        /// <param name= "lPlacingAreaId"> </param>
        /// <param name= "nLaneId"> </param>
        /// <returns> 
        /// 3D Position
        /// 
        ///  </returns>
        /// 
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        Point3d GetPCBStopEdge(
            Int32 nOid
            , Int32 nParentId
            , Int32 nServerId
            , Int32 lPlacingAreaId
            , ConveyorLaneType nLaneId
            );
        
        /// <summary>
        /// Returns a 3D point defining the position of the frameless pushers on a conveyor lane belonging to a placing area.
        /// The position must be retrieved for each lane belonging to a placing area when teaching the frameless pushers:
        /// The pushers have to be activated to contact the PCB in each available placing area with a conveyor.
        /// </summary>
        /// <param name= "nOid"> </param>
        /// <param name= "nParentId"> </param>
        /// <param name= "nServerId"> </param>
        /// <param name= "lPlacingAreaId"> </param>
        /// <param name= "nLaneId"> </param>
        /// <returns> 
        /// 3D Position
        /// 
        ///  </returns>
        /// 
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Point3d GetPCBStopEdge_Int(
            Int32 nOid
            , Int32 nParentId
            , Int32 nServerId
            , Int32 lPlacingAreaId
            , Int32 nLaneId
            );
        /// <summary>
        /// 
        /// Checks the PCBWidth for the defined Laneid
        /// </summary>
        /// <param name= "nOid"> </param>
        /// <param name= "nParentId"> </param>
        /// <param name= "nServerId"> </param>
        /// <param name= "lLaneId"> </param>
        /// <returns> 
        /// True, if within the limits, else false
        ///  </returns>
        /// 
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool IsConveyorLaneSettingValid(
            Int32 nOid
            , Int32 nParentId
            , Int32 nServerId
            , Int32 lLaneId
            );
        
        /// <summary>
        /// The bool return value and pdFixedRailPosition are filled by the service and arrive
        /// together in one reply message. pdFixedRailPosition is a plain Double with no marker of
        /// its own, so the bool is the only per-call flag this operation hands back, and a caller
        /// reads both from the same call. On a SiplaceProInterfaceFault the client gets a
        /// FaultException and neither value is a result. lLaneId is a plain Int32 here. Other
        /// lane-taking operations come as an obsolete ConveyorLaneType overload plus an _Int twin,
        /// but this one has a single form, so there is no enum twin to keep aligned. The wire name
        /// is the method name because OperationContract carries no Name. The names lLaneId and
        /// pdFixedRailPosition are part of the message body as well, so renaming any of them breaks
        /// existing clients.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool GetFixedConveyorRailPosition(
            Int32 nOid
            , Int32 nParentId
            , Int32 nServerId
            , Int32 lLaneId
            , out Double pdFixedRailPosition
            );
        
        /// <summary>
        /// Sets vision system
        /// 
        /// This method is deprecated in SIPLACE Pro V7.0. The Property 'VisionSystem2ZandPNC' will be removed in future OIB versions. 
        /// </summary>
        /// 
        [OperationContract(Name = "set_VisionSystem")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_VisionSystem(
            Int32 nOid
            , Int32 nParentId
            , Int32 nServerId
            , Nullable<Int32> value
            );
        
        /// <summary>
        /// 
        /// Sets PCB camera and couples it to this station
        /// </summary>
        /// 
        [OperationContract(Name = "get_PCBCameraNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        CameraType get_PCBCameraNi(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// Sets PCB camera and couples it to this station
        /// </summary>
        /// 
        [OperationContract(Name = "get_PCBCamera")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        CameraType get_PCBCamera(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// Sets PCB camera and couples it to this station
        /// 
        /// Remarks:
        /// PcbCameraRef is ignored for all stations except PCB Alignment.
        /// If the PCB Alignment station is itself the PCB Reference station, then pcbCamera shouldn't be set.
        /// </summary>
        /// 
        [OperationContract(Name = "set_PCBCamera")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PCBCamera(Int32 nOid, Int32 nParentId, Int32 nServerId, Nullable<Int32> value);
        /// <summary>
        /// Sets PCB camera and couples it to this station
        /// </summary>
        /// 
        [OperationContract(Name = "set_PCBCameraRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PCBCameraRef(Int32 nOid, Int32 nParentId, Int32 nServerId, Nullable<Int32> nCouplerOid);
        /// <summary>
        /// Sets PCB camera and couples it to this station
        /// </summary>
        /// 
        [OperationContract(Name = "get_PCBCameraRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Int32 get_PCBCameraRef(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// Flag whether the station is the last one of the cluster
        /// </summary>
        /// 
        [OperationContract(Name = "set_EndOfCluster")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_EndOfCluster(Int32 nOid, Int32 nParentId, Int32 nServerId, bool value);
        /// <summary>
        /// Sets barcode system and couples it to this station
        /// </summary>
        /// 
        [OperationContract(Name = "get_BarcodeSystemNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Scanner get_BarcodeSystemNi(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// Sets barcode system and couples it to this station
        /// </summary>
        /// 
        [OperationContract(Name = "get_BarcodeSystem")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Scanner get_BarcodeSystem(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// Sets barcode system and couples it to this station
        /// </summary>
        /// <remarks>
        /// In the GUI this indicates if the station has a barcode camera
        /// </remarks>
        /// 
        [OperationContract(Name = "set_BarcodeSystem")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BarcodeSystem(Int32 nOid, Int32 nParentId, Int32 nServerId, Nullable<Int32> value);
        /// <summary>
        /// Sets barcode system and couples it to this station
        /// </summary>
        /// 
        [OperationContract(Name = "set_BarcodeSystemRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BarcodeSystemRef(Int32 nOid, Int32 nParentId, Int32 nServerId, Nullable<Int32> nCouplerOid);
        /// <summary>
        /// Sets barcode system and couples it to this station
        /// </summary>
        /// 
        [OperationContract(Name = "get_BarcodeSystemRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Int32 get_BarcodeSystemRef(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// If TRUE: at each fiducial’s vision alignment all other vision cameras of the same machine
        /// receive a message about the teach-point of the fiducial. 
        /// </summary>
        /// 
        [OperationContract(Name = "set_WhisperDownTheMachine")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_WhisperDownTheMachine(Int32 nOid, Int32 nParentId, Int32 nServerId, bool value);
        /// <summary>
        /// If TRUE: PCB transport is driven by a slow conveyor
        /// </summary>
        /// 
        [OperationContract(Name = "set_SlowConveyorMode")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SlowConveyorMode(Int32 nOid, Int32 nParentId, Int32 nServerId, bool value);
        /// <summary>
        /// If TRUE: Station is bypassed by the PCB transport.
        /// </summary>
        /// 
        [OperationContract(Name = "set_OmitStation")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OmitStation(Int32 nOid, Int32 nParentId, Int32 nServerId, bool value);
        /// <summary>
        /// If TRUE: PCB transport is driven with higher power which make it possible for the machine to move heavier PCBs
        /// </summary>
        /// 
        [OperationContract(Name = "set_HeavyBoardConveyorMode")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_HeavyBoardConveyorMode(Int32 nOid, Int32 nParentId, Int32 nServerId, bool value);
        /// <summary>
        /// Specifies the current version of the station type specific internal machine application
        /// </summary>
        /// 
        [OperationContract(Name = "set_SoftwareVersion")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SoftwareVersion(Int32 nOid, Int32 nParentId, Int32 nServerId, String value);

        /// <summary>
        /// Configure the machine in Arbitrary Mode and/or Placement Optimized Arbitrary mode.
        /// To be configured in the Board related Parameters.
        /// </summary>
        /// 
        [OperationContract(Name = "set_ArbitrarySetupMode_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ArbitrarySetupMode_Int(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 value);

        /// <summary>
        /// Configure the machine in Arbitrary Mode and/or Placement Optimized Arbitrary mode.
        /// To be configured in the Board related Parameters.
        ///
        /// This OIB API is deprecated, it was needed to replace the enum ArbitrarySetupMode by an integer because of a WCF binding issue. 
        /// </summary>
        /// 
        [OperationContract(Name = "set_ArbitrarySetupMode")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void set_ArbitrarySetupMode(Int32 nOid, Int32 nParentId, Int32 nServerId, ArbitrarySetupMode value);
        /// <summary>
        /// Sets flag to indicate whether station has an active support pin module.
        /// This property must be configured per station.
        /// </summary>
        /// 
        [OperationContract(Name = "set_IsSupportPinModuleActive")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IsSupportPinModuleActive(Int32 nOid, Int32 nParentId, Int32 nServerId, bool value);
        /// <summary>
        /// Determines the mode in which the components are placed over the board.
        /// </summary>
        /// 
        [OperationContract(Name = "set_PlacementDistributionMode_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PlacementDistributionMode_Int(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 value);

        /// <summary>
        /// Determines the mode in which the components are placed over the board.
        /// </summary>
        /// 
        [OperationContract(Name = "set_PlacementDistributionMode")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void set_PlacementDistributionMode(Int32 nOid, Int32 nParentId, Int32 nServerId, ComponentPlacementDistributionMode value);
        /// <summary>
        /// If TRUE the components are arranged according to their feeder position.
        /// </summary>
        /// 
        [OperationContract(Name = "set_PrePickMode_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PrePickMode_Int(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 value);
        /// <summary>  
        /// Defines whether the station supports a periodic fiducial measutement or not.
        /// Periodic measurements ensure a high placement accuracy by adjusting
        /// the offsets after a number of placements (adjustable per board).
        /// Periodic measurements might delay the board process.
        /// | required (applicable to real/virtual device(s)) 
        /// </summary>
        /// 
        [OperationContract(Name = "set_ActivatePeriodicFiducialMeasurement")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ActivatePeriodicFiducialMeasurement(Int32 nOid, Int32 nParentId, Int32 nServerId, bool value);
        /// <summary>
        /// Get station type
        /// </summary>
        /// 
        [OperationContract(Name = "get_StationTypeNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        StationType get_StationTypeNi(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// Get station type
        /// </summary>
        /// 
        [OperationContract(Name = "get_StationType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        StationType get_StationType(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// Get station type
        /// </summary>
        /// 
        [OperationContract(Name = "get_StationTypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Int32 get_StationTypeRef(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// 
        /// Get list of possible pcb camera type names dependent on station type
        /// 
        /// This method is deprecated in SIPLACE Pro V6.0. Use PcbCameraType and PcbCameraTypeIdx instead.
        /// </summary>
        /// 
        [OperationContract(Name = "get_PCBCameraTypeNameListNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ArrayList get_PCBCameraTypeNameListNi(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// 
        /// Get list of possible pcb camera type names dependent on station type
        /// 
        /// map 2 complex type set method to primitive type
        /// </summary>
        /// 
        [OperationContract(Name = "get_PCBCameraTypeNameList")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ArrayList get_PCBCameraTypeNameList(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// 
        /// This method is deprecated in SIPLACE Pro V6.0. Use PcbCameraType and PcbCameraTypeIdx instead.
        /// </summary>
        /// 
        [OperationContract(Name = "get_PCBCameraTypeName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        String get_PCBCameraTypeName(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// 
        /// This method is deprecated in SIPLACE Pro V6.0. Use PcbCameraType and PcbCameraTypeIdx instead.
        /// </summary>
        /// 
        [OperationContract(Name = "set_PCBCameraTypeName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PCBCameraTypeName(Int32 nOid, Int32 nParentId, Int32 nServerId, String value);
        /// <summary>
        /// 
        /// Get list of possible barcode system type names dependent on station type
        /// 
        /// This method is deprecated in SIPLACE Pro V6.0. Use BarcodeSystemType and BarcodeSystemTypeIdx instead.
        /// </summary>
        /// 
        [OperationContract(Name = "get_BarcodeSystemTypeNameListNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ArrayList get_BarcodeSystemTypeNameListNi(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// 
        /// Get list of possible barcode system type names dependent on station type
        /// 
        /// map 2 complex type set method to primitive type
        /// </summary>
        /// 
        [OperationContract(Name = "get_BarcodeSystemTypeNameList")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ArrayList get_BarcodeSystemTypeNameList(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// Returns the currently set barcode system type name as one String, paired with
        /// set_BarcodeSystemTypeName below. The reply may be null, so callers must allow for that
        /// before comparing it with entries of the name lists. Unlike the list getters above it,
        /// this operation has no Ni variant with ReferencePreservingDataContractFormat. A single
        /// string has no object graph whose shared references could be preserved, so the plain form
        /// is the only one. The explicit Name fixes the wire name, and changing it breaks clients
        /// built against the current contract.
        /// </summary>
        [OperationContract(Name = "get_BarcodeSystemTypeName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        String get_BarcodeSystemTypeName(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// The value is a String, so the contract lets a client send null as well as an empty or
        /// arbitrary name; what the server accepts is decided there, and a rejected value comes
        /// back as a SiplaceProInterfaceFault. The names that are possible for the station type
        /// come from get_BarcodeSystemTypeNameList and get_BarcodeSystemTypeNameListNi. Both return
        /// an untyped ArrayList, so a client reads the entries as object and converts them before
        /// passing one here. The explicit Name keeps the wire name as "set_BarcodeSystemTypeName"
        /// even if the C# method is renamed. It must stay distinct from
        /// "get_BarcodeSystemTypeName", since WCF requires unique operation names within a
        /// contract.
        /// </summary>
        [OperationContract(Name = "set_BarcodeSystemTypeName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BarcodeSystemTypeName(Int32 nOid, Int32 nParentId, Int32 nServerId, String value);
        /// <summary>
        /// 
        /// Returns a list of names of the available PCB transports.
        /// </summary>
        /// 
        [OperationContract(Name = "get_PCBTransportListNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ArrayList get_PCBTransportListNi(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// 
        /// Returns a list of names of the available PCB transports.
        /// </summary>
        /// 
        [OperationContract(Name = "get_PCBTransportList")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ArrayList get_PCBTransportList(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// 
        /// Returns the name of the currently selected PCB transport.
        /// </summary>
        /// 
        [OperationContract(Name = "get_PCBTransport")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        String get_PCBTransport(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// 
        /// Sets the name of the current PCB transport. Possible names can be retrieved through
        /// a call to the "get_PCBTransportList" method.
        /// </summary>
        /// 
        [OperationContract(Name = "set_PCBTransport")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PCBTransport(Int32 nOid, Int32 nParentId, Int32 nServerId, String value);

        /// <summary>
        /// Gets the Distance from the front stop pusher in 
        /// +X direction to the position of a short board
        /// </summary>
        /// 
        [OperationContract(Name = "get_LongBoardStopperOffsetFront")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_LongBoardStopperOffsetFront(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// Gets the Distance from the front stop pusher in 
        /// +X direction to the position of a short board
        /// </summary>
        /// 
        [OperationContract(Name = "set_LongBoardStopperOffsetFront")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LongBoardStopperOffsetFront(Int32 nOid, Int32 nParentId, Int32 nServerId, double value);
        /// <summary>
        /// Gets the distance from the rear stop pusher in 
        /// -X direction to the position of a short board
        /// </summary>
        /// 
        [OperationContract(Name = "get_LongBoardStopperOffsetRear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_LongBoardStopperOffsetRear(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// Gets the distance from the rear stop pusher in 
        /// -X direction to the position of a short board
        /// </summary>
        /// 
        [OperationContract(Name = "set_LongBoardStopperOffsetRear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LongBoardStopperOffsetRear(Int32 nOid, Int32 nParentId, Int32 nServerId, double value);

        /// <summary>
        /// Gets the Distance from the front stop pusher in 
        /// +X direction to the position of a short board
        /// </summary>
        /// 
        [OperationContract(Name = "get_LBOPosition11")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_LBOPosition11(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// Gets the Distance from the front stop pusher in 
        /// +X direction to the position of a short board
        /// </summary>
        /// 
        [OperationContract(Name = "set_LBOPosition11")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LBOPosition11(Int32 nOid, Int32 nParentId, Int32 nServerId, double value);

        /// <summary>
        /// Gets the Distance from the front stop pusher in 
        /// +X direction to the position of a short board
        /// </summary>
        /// 
        [OperationContract(Name = "get_LBOPosition12")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_LBOPosition12(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// Gets the Distance from the front stop pusher in 
        /// +X direction to the position of a short board
        /// </summary>
        /// 
        [OperationContract(Name = "set_LBOPosition12")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LBOPosition12(Int32 nOid, Int32 nParentId, Int32 nServerId, double value);

        /// <summary>
        /// Gets the Distance from the front stop pusher in 
        /// +X direction to the position of a short board
        /// </summary>
        /// 
        [OperationContract(Name = "get_LBOPosition21")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_LBOPosition21(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// Gets the Distance from the front stop pusher in 
        /// +X direction to the position of a short board
        /// </summary>
        /// 
        [OperationContract(Name = "set_LBOPosition21")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LBOPosition21(Int32 nOid, Int32 nParentId, Int32 nServerId, double value);

        /// <summary>
        /// Gets the Distance from the front stop pusher in 
        /// +X direction to the position of a short board
        /// </summary>
        /// 
        [OperationContract(Name = "get_LBOPosition22")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_LBOPosition22(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// Gets the Distance from the front stop pusher in 
        /// +X direction to the position of a short board
        /// </summary>
        /// 
        [OperationContract(Name = "set_LBOPosition22")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LBOPosition22(Int32 nOid, Int32 nParentId, Int32 nServerId, double value);

        /// <summary>
        /// Gets the Distance from the car rail to the position of a short board on the reverse part
        /// </summary>
        /// 
        [OperationContract(Name = "get_LBOPositionReverseArea1")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_LBOPositionReverseArea1(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// Gets the Distance from the car rail to the position of a short board on the reverse part
        /// </summary>
        /// 
        [OperationContract(Name = "set_LBOPositionReverseArea1")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LBOPositionReverseArea1(Int32 nOid, Int32 nParentId, Int32 nServerId, double value);

        /// <summary>
        /// Gets the Distance from the car rail to the position of a short board on the reverse part
        /// </summary>
        /// 
        [OperationContract(Name = "get_LBOPositionReverseArea2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_LBOPositionReverseArea2(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// Gets the Distance from the car rail to the position of a short board on the reverse part
        /// </summary>
        /// 
        [OperationContract(Name = "set_LBOPositionReverseArea2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LBOPositionReverseArea2(Int32 nOid, Int32 nParentId, Int32 nServerId, double value);

        /// <summary>
        /// Gets the flag whether the LBO Position is used for this setting of the station
        /// </summary>
        /// 
        [OperationContract(Name = "get_LBOUseOpt11")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_LBOUseOpt11(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// Gets the flag whether the LBO Position is used for this setting of the station
        /// </summary>
        /// 
        [OperationContract(Name = "set_LBOUseOpt11")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LBOUseOpt11(Int32 nOid, Int32 nParentId, Int32 nServerId, bool value);
        /// <summary>
        /// Gets the flag whether the LBO Position is used for this setting of the station
        /// </summary>
        /// 
        [OperationContract(Name = "get_LBOUseOpt12")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_LBOUseOpt12(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// Gets the flag whether the LBO Position is used for this setting of the station
        /// </summary>
        /// 
        [OperationContract(Name = "set_LBOUseOpt12")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LBOUseOpt12(Int32 nOid, Int32 nParentId, Int32 nServerId, bool value);
        /// <summary>
        /// Gets the flag whether the LBO Position is used for this setting of the station
        /// </summary>
        /// 
        [OperationContract(Name = "get_LBOUseOpt21")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_LBOUseOpt21(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// Gets the flag whether the LBO Position is used for this setting of the station
        /// </summary>
        /// 
        [OperationContract(Name = "set_LBOUseOpt21")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LBOUseOpt21(Int32 nOid, Int32 nParentId, Int32 nServerId, bool value);
        /// <summary>
        /// Gets the flag whether the LBO Position is used for this setting of the station
        /// </summary>
        /// 
        [OperationContract(Name = "get_LBOUseOpt22")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_LBOUseOpt22(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// Gets the flag whether the LBO Position is used for this setting of the station
        /// </summary>
        /// 
        [OperationContract(Name = "set_LBOUseOpt22")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LBOUseOpt22(Int32 nOid, Int32 nParentId, Int32 nServerId, bool value);
        /// <summary>
        /// Gets the flag whether the LBO Position is used for this setting of the station
        /// </summary>
        /// 
        [OperationContract(Name = "get_LBOUseOptReverseArea1")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_LBOUseOptReverseArea1(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// Gets the flag whether the LBO Position is used for this setting of the station
        /// </summary>
        /// 
        [OperationContract(Name = "set_LBOUseOptReverseArea1")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LBOUseOptReverseArea1(Int32 nOid, Int32 nParentId, Int32 nServerId, bool value);
        /// <summary>
        /// Gets the flag whether the LBO Position is used for this setting of the station
        /// </summary>
        /// 
        [OperationContract(Name = "get_LBOUseOptReverseArea2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_LBOUseOptReverseArea2(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// Gets the flag whether the LBO Position is used for this setting of the station
        /// </summary>
        /// 
        [OperationContract(Name = "set_LBOUseOptReverseArea2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LBOUseOptReverseArea2(Int32 nOid, Int32 nParentId, Int32 nServerId, bool value);

        /// <summary>
        /// Gets the flag whether the corresponding stopper can sense the board. 
        /// For eachg kind of board size there are plenty of stopper configurations, 
        /// what results in an amount of combinations that have to be checked. 
        /// This flag determines whether the corresponding stopper can recognize if a board is loaded or not.
        /// </summary>
        /// 
        [OperationContract(Name = "get_StopperInfo12")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_StopperInfo12(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// Gets the flag whether the corresponding stopper can sense the board. 
        /// For eachg kind of board size there are plenty of stopper configurations, 
        /// what results in an amount of combinations that have to be checked. 
        /// This flag determines whether the corresponding stopper can recognize if a board is loaded or not.
        /// </summary>
        /// 
        [OperationContract(Name = "set_StopperInfo12")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_StopperInfo12(Int32 nOid, Int32 nParentId, Int32 nServerId, bool value);
        /// <summary>
        /// Gets the flag whether the corresponding stopper can sense the board. 
        /// For eachg kind of board size there are plenty of stopper configurations, 
        /// what results in an amount of combinations that have to be checked. 
        /// This flag determines whether the corresponding stopper can recognize if a board is loaded or not.
        /// </summary>
        /// 
        [OperationContract(Name = "get_StopperInfo22")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_StopperInfo22(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// Gets the flag whether the corresponding stopper can sense the board. 
        /// For eachg kind of board size there are plenty of stopper configurations, 
        /// what results in an amount of combinations that have to be checked. 
        /// This flag determines whether the corresponding stopper can recognize if a board is loaded or not.
        /// </summary>
        /// 
        [OperationContract(Name = "set_StopperInfo22")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_StopperInfo22(Int32 nOid, Int32 nParentId, Int32 nServerId, bool value);
        /// <summary>
        /// Gets the flag whether the corresponding stopper can sense the board. 
        /// For eachg kind of board size there are plenty of stopper configurations, 
        /// what results in an amount of combinations that have to be checked. 
        /// This flag determines whether the corresponding stopper can recognize if a board is loaded or not.
        /// </summary>
        /// 
        [OperationContract(Name = "get_StopperInfoArea1Reverse")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_StopperInfoArea1Reverse(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// Gets the flag whether the corresponding stopper can sense the board. 
        /// For eachg kind of board size there are plenty of stopper configurations, 
        /// what results in an amount of combinations that have to be checked. 
        /// This flag determines whether the corresponding stopper can recognize if a board is loaded or not.
        /// </summary>
        /// 
        [OperationContract(Name = "set_StopperInfoArea1Reverse")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_StopperInfoArea1Reverse(Int32 nOid, Int32 nParentId, Int32 nServerId, bool value);
        /// <summary>
        /// Gets the flag whether the corresponding stopper can sense the board. 
        /// For eachg kind of board size there are plenty of stopper configurations, 
        /// what results in an amount of combinations that have to be checked. 
        /// This flag determines whether the corresponding stopper can recognize if a board is loaded or not.
        /// </summary>
        /// 
        [OperationContract(Name = "get_StopperInfoArea2Reverse")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_StopperInfoArea2Reverse(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// Gets the flag whether the corresponding stopper can sense the board. 
        /// For eachg kind of board size there are plenty of stopper configurations, 
        /// what results in an amount of combinations that have to be checked. 
        /// This flag determines whether the corresponding stopper can recognize if a board is loaded or not.
        /// </summary>
        /// 
        [OperationContract(Name = "set_StopperInfoArea2Reverse")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_StopperInfoArea2Reverse(Int32 nOid, Int32 nParentId, Int32 nServerId, bool value);

        /// <summary>
        /// Gets the names of the available MLCs of the type station.
        /// </summary>
        /// 
        [OperationContract(Name = "get_LocationNameListNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ArrayList get_LocationNameListNi(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// Gets the names of the available MLCs of the type station.
        /// </summary>
        /// 
        [OperationContract(Name = "get_LocationNameList")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ArrayList get_LocationNameList(Int32 nOid, Int32 nParentId, Int32 nServerId);


        /// <summary>
        /// 
        /// Gets the distance between the two rails of a conveyor.
        /// </summary>
        /// <param name= "nOid"> </param>
        /// <param name= "nParentId"> </param>
        /// <param name= "nServerId"> </param>
        /// <returns> 
        /// The distance in X direction
        ///  </returns>
        /// 
        [OperationContract(Name = "get_FixedConveyorRailDistance")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Double get_FixedConveyorRailDistance(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// 
        /// Gets the fixed conveyor rail position
        /// for conveyor lane right, returned relative to the nearest rail
        /// </summary>
        /// <param name= "nOid"> </param>
        /// <param name= "nParentId"> </param>
        /// <param name= "nServerId"> </param>
        /// <returns> 
        /// 
        ///  </returns>
        /// 
        [OperationContract(Name = "get_FixedRailPositionRightConveyorLane")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Double get_FixedRailPositionRightConveyorLane(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// 
        /// Sets the fixed conveyor rail position
        /// for conveyor lane right, returned relative to the nearest rail
        /// </summary>
        /// <param name= "nOid"> </param>
        /// <param name= "nParentId"> </param>
        /// <param name= "nServerId"> </param>
        /// <param name= "value">  </param> 
        /// 
        [OperationContract(Name = "set_FixedRailPositionRightConveyorLane")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FixedRailPositionRightConveyorLane(
            Int32 nOid
            , Int32 nParentId
            , Int32 nServerId
            , Double value
            );

        /// <summary>
        /// Gets the default fixed conveyor rail position
        /// for conveyor lane right, returned relative to the nearest rail
        /// </summary>
        /// 
        [OperationContract(Name = "get_DefaultFixedRailPositionRightConveyorLane")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Double get_DefaultFixedRailPositionRightConveyorLane(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <summary>
        /// Gets the fixed conveyor rail position
        /// for conveyor lane right, returned relative to the nearest rail
        /// is enabled
        /// </summary>
        /// 
        [OperationContract(Name = "get_FixedRailPositionRightConveyorLaneEnabled")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_FixedRailPositionRightConveyorLaneEnabled(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// 
        /// Gets the default lane width
        /// for conveyor lane right
        /// </summary>
        /// <param name= "nOid"> </param>
        /// <param name= "nParentId"> </param>
        /// <param name= "nServerId"> </param>
        /// <returns> 
        /// The lane width in X direction
        ///  </returns>
        /// 
        [OperationContract(Name = "get_DefaultMaxBoardWidthRightConveyorLane")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Double get_DefaultMaxBoardWidthRightConveyorLane(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// 
        /// Gets the lane width
        /// for conveyor lane right
        /// </summary>
        /// <param name= "nOid"> </param>
        /// <param name= "nParentId"> </param>
        /// <param name= "nServerId"> </param>
        /// <returns> 
        /// The lane width in X direction
        ///  </returns>
        /// 
        [OperationContract(Name = "get_MaxBoardWidthRightConveyorLane")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Double get_MaxBoardWidthRightConveyorLane(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// 
        /// Gets the fixed conveyor rail position
        /// for conveyor lane left, returned relative to the nearest rail
        /// </summary>
        /// <param name= "nOid"> </param>
        /// <param name= "nParentId"> </param>
        /// <param name= "nServerId"> </param>
        /// <returns> 
        /// 
        ///  </returns>
        /// 
        [OperationContract(Name = "get_FixedRailPositionLeftConveyorLane")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Double get_FixedRailPositionLeftConveyorLane(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// 
        /// Sets the fixed conveyor rail position
        /// for conveyor lane left, returned relative to the nearest rail
        /// </summary>
        /// <param name= "nOid"> </param>
        /// <param name= "nParentId"> </param>
        /// <param name= "nServerId"> </param>
        /// <param name= "value">  </param> 
        /// 
        [OperationContract(Name = "set_FixedRailPositionLeftConveyorLane")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FixedRailPositionLeftConveyorLane(
            Int32 nOid
            , Int32 nParentId
            , Int32 nServerId
            , Double value
            );

        /// <summary>
        /// Gets the default fixed conveyor rail position
        /// for conveyor lane Left, returned relative to the nearest rail
        /// </summary>
        /// 
        [OperationContract(Name = "get_DefaultFixedRailPositionLeftConveyorLane")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Double get_DefaultFixedRailPositionLeftConveyorLane(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <summary>
        /// Gets the fixed conveyor rail position
        /// for conveyor lane Left, returned relative to the nearest rail
        /// is enabled
        /// </summary>
        /// 
        [OperationContract(Name = "get_FixedRailPositionLeftConveyorLaneEnabled")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_FixedRailPositionLeftConveyorLaneEnabled(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// 
        /// Gets the default lane width
        /// for conveyor lane left
        /// </summary>
        /// <param name= "nOid"> </param>
        /// <param name= "nParentId"> </param>
        /// <param name= "nServerId"> </param>
        /// <returns> 
        /// The lane width in X direction
        ///  </returns>
        /// 
        [OperationContract(Name = "get_DefaultMaxBoardWidthLeftConveyorLane")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Double get_DefaultMaxBoardWidthLeftConveyorLane(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// 
        /// Gets the lane width
        /// for conveyor lane left
        /// </summary>
        /// <param name= "nOid"> </param>
        /// <param name= "nParentId"> </param>
        /// <param name= "nServerId"> </param>
        /// <returns> 
        /// The lane width in X direction
        ///  </returns>
        /// 
        [OperationContract(Name = "get_MaxBoardWidthLeftConveyorLane")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Double get_MaxBoardWidthLeftConveyorLane(Int32 nOid, Int32 nParentId, Int32 nServerId);
        #region Get methods regarding sidebyside operation
        /// <summary>
        /// The “PlacingAreaFront” is the assignment of the conveyors in this station to the placing areas
        /// available on the machine. In other words if this property is set to Area 1, then all the placements
        /// that have to be accomplished in area 1 should go to this station and be placed in the top-right part
        /// of this station. Similarly if this station were assigned to Area 2, all the placements assigned to
        /// this station should go to Area 2 and be in the top-left part of this station.
        /// </summary>
        /// 
        [OperationContract(Name = "get_PlacementModeAreaFront_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Int32 get_PlacementModeAreaFront_Int(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// The “PlacingAreaFront” is the assignment of the conveyors in this station to the placing areas
        /// available on the machine. In other words if this property is set to Area 1, then all the placements
        /// that have to be accomplished in area 1 should go to this station and be placed in the top-right part
        /// of this station. Similarly if this station were assigned to Area 2, all the placements assigned to
        /// this station should go to Area 2 and be in the top-left part of this station.
        /// </summary>
        /// 
        [OperationContract(Name = "set_PlacementModeAreaFront_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PlacementModeAreaFront_Int(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 value);
        /// <summary>
        /// The “PlacingAreaFront” is the assignment of the conveyors in this station to the placing areas
        /// available on the machine. In other words if this property is set to Area 1, then all the placements
        /// that have to be accomplished in area 1 should go to this station and be placed in the top-right part
        /// of this station. Similarly if this station were assigned to Area 2, all the placements assigned to
        /// this station should go to Area 2 and be in the top-left part of this station.
        /// </summary>
        /// 
        [OperationContract(Name = "get_PlacementModeAreaFront")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        PlacementAreaPlacementMode get_PlacementModeAreaFront(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// The “PlacingAreaFront” is the assignment of the conveyors in this station to the placing areas
        /// available on the machine. In other words if this property is set to Area 1, then all the placements
        /// that have to be accomplished in area 1 should go to this station and be placed in the top-right part
        /// of this station. Similarly if this station were assigned to Area 2, all the placements assigned to
        /// this station should go to Area 2 and be in the top-left part of this station.
        /// </summary>
        /// 
        [OperationContract(Name = "set_PlacementModeAreaFront")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void set_PlacementModeAreaFront(Int32 nOid, Int32 nParentId, Int32 nServerId, PlacementAreaPlacementMode value);
        /// <summary>
        /// The “PlacingAreaRear” concept applies for a rotational station. For most of the machines this
        /// property configuration is not needed. Instead of using a rotating conveyor the second conveyor is
        /// mounted underneath the first one upside down. For the MX, MITs, and randomly for MDs the rear
        /// conveyor can be mounted as well above the first one. But this is not the standard. The standard is the
        /// rotating concept. In this case the rear conveyor has exactly the same configuration possibilities as the
        /// front conveyor. Using the rotational station has the advantage that the entire board can entirely
        /// removed to the service environment halfway. Then both stations can be set up manually for the next
        /// product.
        /// </summary>
        /// 
        [OperationContract(Name = "get_PlacementModeAreaRear_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Int32 get_PlacementModeAreaRear_Int(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// The “PlacingAreaRear” concept applies for a rotational station. For most of the machines this
        /// property configuration is not needed. Instead of using a rotating conveyor the second conveyor is
        /// mounted underneath the first one upside down. For the MX, MITs, and randomly for MDs the rear
        /// conveyor can be mounted as well above the first one. But this is not the standard. The standard is the
        /// rotating concept. In this case the rear conveyor has exactly the same configuration possibilities as the
        /// front conveyor. Using the rotational station has the advantage that the entire board can entirely
        /// removed to the service environment halfway. Then both stations can be set up manually for the next
        /// product.
        /// </summary>
        /// 
        [OperationContract(Name = "set_PlacementModeAreaRear_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PlacementModeAreaRear_Int(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 value);
        /// <summary>
        /// The “PlacingAreaRear” concept applies for a rotational station. For most of the machines this
        /// property configuration is not needed. Instead of using a rotating conveyor the second conveyor is
        /// mounted underneath the first one upside down. For the MX, MITs, and randomly for MDs the rear
        /// conveyor can be mounted as well above the first one. But this is not the standard. The standard is the
        /// rotating concept. In this case the rear conveyor has exactly the same configuration possibilities as the
        /// front conveyor. Using the rotational station has the advantage that the entire board can entirely
        /// removed to the service environment halfway. Then both stations can be set up manually for the next
        /// product.
        /// </summary>
        /// 
        [OperationContract(Name = "get_PlacementModeAreaRear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        PlacementAreaPlacementMode get_PlacementModeAreaRear(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// The “PlacingAreaRear” concept applies for a rotational station. For most of the machines this
        /// property configuration is not needed. Instead of using a rotating conveyor the second conveyor is
        /// mounted underneath the first one upside down. For the MX, MITs, and randomly for MDs the rear
        /// conveyor can be mounted as well above the first one. But this is not the standard. The standard is the
        /// rotating concept. In this case the rear conveyor has exactly the same configuration possibilities as the
        /// front conveyor. Using the rotational station has the advantage that the entire board can entirely
        /// removed to the service environment halfway. Then both stations can be set up manually for the next
        /// product.
        /// </summary>
        /// 
        [OperationContract(Name = "set_PlacementModeAreaRear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void set_PlacementModeAreaRear(Int32 nOid, Int32 nParentId, Int32 nServerId, PlacementAreaPlacementMode value);
        #endregion Get methods regarding sidebyside operation
        /// <summary>
        /// 
        /// Returns true if placements with this station as first station are allowed, false otherwise.
        /// </summary>
        /// <param name= "nOid"> </param>
        /// <param name= "nParentId"> </param>
        /// <param name= "nServerId"> </param>
        /// <returns> 
        /// true if placements with this station as first station are allowed, false otherwise.
        ///  </returns>
        /// 
        [OperationContract(Name = "get_APlacementIsAllowed")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_APlacementIsAllowed(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// 
        /// Returns true if placements with this station as intermediate station are allowed, false otherwise.
        /// </summary>
        /// <param name= "nOid"> </param>
        /// <param name= "nParentId"> </param>
        /// <param name= "nServerId"> </param>
        /// <returns> 
        /// true if placements with this station as intermediate station are allowed, false otherwise.
        ///  </returns>
        /// 
        [OperationContract(Name = "get_IPlacementIsAllowed")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IPlacementIsAllowed(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// 
        /// Returns true if placements with this station as final station are allowed, false otherwise.
        /// </summary>
        /// <param name= "nOid"> </param>
        /// <param name= "nParentId"> </param>
        /// <param name= "nServerId"> </param>
        /// <returns> 
        /// true if placements with this station as final station are allowed, false otherwise.
        ///  </returns>
        /// 
        [OperationContract(Name = "get_ViPlacementIsAllowed")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_ViPlacementIsAllowed(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <summary>
        /// 
        /// Returns true if station type supports pre-pick configuration and the feature is licensed, false otherwise.
        /// </summary>
        /// <param name= "nOid"> </param>
        /// <param name= "nParentId"> </param>
        /// <param name= "nServerId"> </param>
        /// <returns> 
        /// true if station type supports pre-pick configuration
        ///  </returns>
        /// 
        [OperationContract(Name = "get_SupportsPrePickConfiguration")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_SupportsPrePickConfiguration(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// Configures the station topology. 
        /// </summary>
        /// 
        [OperationContract(Name = "set_StationTopologyConfiguration_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_StationTopologyConfiguration_Int(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 value);
        /// <summary>
        /// Configures the station topology. Chipshooters with dual vision to inspect before placement
        /// must be configured as UnkittingRotational or RotationalPreVision. Chipshooters which are
        /// not assigned to a PreVision station should be configured as UnkittingRotational.
        /// </summary>
        /// 
        [OperationContract(Name = "set_StationTopologyConfiguration")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void set_StationTopologyConfiguration(Int32 nOid, Int32 nParentId, Int32 nServerId, StationTopologyConfiguration value);
        /// <summary>
        /// Determines whether the station can be omitted (bypassed by the PCB transport).
        /// </summary>
        /// 
        [OperationContract(Name = "get_SupportsOmit")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_SupportsOmit(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// Defines whether the station supports a periodic fiducial measutement or not.
        /// Periodic measurements ensure a high placement accuracy by adjusting
        /// the offsets after a number of placements (adjustable per board).
        /// Periodic measurements might delay the board process.
        /// </summary>
        /// 
        [OperationContract(Name = "get_SupportsPeriodicFiducialMeasurement")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_SupportsPeriodicFiducialMeasurement(Int32 nOid, Int32 nParentId, Int32 nServerId);
        #endregion Get methods

        /// <summary>
        /// Currently used Vision Analysis Positioning
        /// </summary>
        /// 
        [OperationContract(Name = "get_VisionAnalysisType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_VisionAnalysisType(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <summary>
        /// Configure the vision alignment method. 
        /// Default value is StandardTransformationRefinedWithIterativeAlgorithm.
        /// To be configured in the Vision Parameters.
        /// </summary>
        /// 
        [OperationContract(Name = "set_VisionAnalysisType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_VisionAnalysisType(Int32 nOid, Int32 nParentId, Int32 nServerId, int value);

        /// <summary>
        /// Determines if the selected station type supports arbitrary setup 
        /// in Placement Optimized Arbitrary or Arbitrary mode.
        /// </summary>
        /// 
        [OperationContract(Name = "get_SupportsArbitraySetup")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_SupportsArbitraySetup(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <summary>
        /// Determines if the selected station type supports arbitrary setup 
        /// in Arbitrary mode.
        /// </summary>
        /// 
        [OperationContract(Name = "get_SupportsArbitraySetupOfTrayFeeders")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_SupportsArbitraySetupOfTrayFeeders(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <summary>
        /// Each element is the integer value of a SupportPinModuleType, which the obsolete
        /// get_AllowedSupportPinModuleTypes and get_AllowedSupportPinModuleTypesNi return as enum
        /// arrays. The integers are in the same form that set_SupportPinModuleType_Int takes and
        /// get_SupportPinModuleType_Int returns. A client can pass an element straight back to the
        /// setter, or cast it to SupportPinModuleType. In C# that cast never throws for an integer
        /// outside the enum's named members, so Enum.IsDefined is needed where unknown values must
        /// be caught. The explicit Name must stay distinct from "get_AllowedSupportPinModuleTypes"
        /// and "get_AllowedSupportPinModuleTypesNi", because WCF requires every operation name in a
        /// contract to be unique. The DataContractSerializer keeps a null array and an empty array
        /// apart, so a client may receive either and must handle both before iterating.
        /// </summary>
        [OperationContract(Name = "get_AllowedSupportPinModuleTypes_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int[] get_AllowedSupportPinModuleTypes_Int(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <summary>
        /// Gets a list of the support pin modules types supported by this station type.
        /// </summary>
        /// <remarks>MDphqnxt has SupportPinAndSupportModules</remarks>///
        [OperationContract(Name = "get_AllowedSupportPinModuleTypesNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        SupportPinModuleType[] get_AllowedSupportPinModuleTypesNi(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <summary>
        /// Gets a list of the support pin modules types supported by this station type.
        /// </summary>
        /// <remarks>MDphqnxt has SupportPinAndSupportModules</remarks>///
        [OperationContract(Name = "get_AllowedSupportPinModuleTypes")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        SupportPinModuleType[] get_AllowedSupportPinModuleTypes(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// The property set_SupportPinModuleType corresponds to the type of stop and guidance 
        /// platform used to support the board while the placement operation takes place.
        /// </summary>
        [OperationContract(Name = "get_SupportPinModuleType_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_SupportPinModuleType_Int(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <summary>
        /// The property set_SupportPinModuleType corresponds to the type of stop and guidance 
        /// platform used to support the board while the placement operation takes place.
        /// </summary>
        [OperationContract(Name = "set_SupportPinModuleType_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SupportPinModuleType_Int(Int32 nOid, Int32 nParentId, Int32 nServerId, int value);

        /// <summary>
        /// The property set_SupportPinModuleType corresponds to the type of stop and guidance 
        /// platform used to support the board while the placement operation takes place.
        /// </summary>
        /// <remarks>MDphqnxt has SupportPinAndSupportModules</remarks>///
        [OperationContract(Name = "get_SupportPinModuleType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        SupportPinModuleType get_SupportPinModuleType(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// The property set_SupportPinModuleType corresponds to the type of stop and guidance 
        /// platform used to support the board while the placement operation takes place.
        /// </summary>
        [OperationContract(Name = "set_SupportPinModuleType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void set_SupportPinModuleType(Int32 nOid, Int32 nParentId, Int32 nServerId, SupportPinModuleType value);

        /// <summary>
        /// Gets the flag indicating whether fiducial placement area can be customized for this station.
        /// </summary>
        [OperationContract(Name = "get_IsCustomPlacementRangeEnabled")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsCustomPlacementRangeEnabled(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <summary>
        /// Sets the flag indicating whether fiducial placement area can be customized for this station.
        /// </summary>
        [OperationContract(Name = "set_IsCustomPlacementRangeEnabled")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IsCustomPlacementRangeEnabled(Int32 nOid, Int32 nParentId, Int32 nServerId, bool value);

        /// <summary>
        /// Describes the repeating pattern for the barcode system; maps to Machines.Stations.PatternOfWhisperLineMode
        /// </summary>
        /// 
        [OperationContract(Name = "set_WhisperDownTheLineModeBarcode_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_WhisperDownTheLineModeBarcode_Int(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 value);


        /// <summary>
        /// Add.
        /// </summary>
        /// 
        [OperationContract(Name = "StationLocationsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void StationLocationsAdd(Int32 nOid, Int32 nParentId, Int32 nServerId, Nullable<Int32> key1, Nullable<Int32> value1);

        /// <summary>
        /// Remove.
        /// </summary>
        /// 
        [OperationContract(Name = "StationLocationsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void StationLocationsRemove(Int32 nOid, Int32 nParentId, Int32 nServerId, Nullable<Int32> key1);

        /// <summary>
        /// Clear.
        /// </summary>
        /// 
        [OperationContract(Name = "StationLocationsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void StationLocationsClear(Int32 nOid, Int32 nParentId, Int32 nServerId);
        /// <summary>
        /// Add.
        /// </summary>
        /// 
        [OperationContract(Name = "PlacingAreasAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PlacingAreasAdd(Int32 nOid, Int32 nParentId, Int32 nServerId, Nullable<Int32> key1, Nullable<Int32> value1);

        /// <summary>
        /// Remove.
        /// </summary>
        /// 
        [OperationContract(Name = "PlacingAreasRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PlacingAreasRemove(Int32 nOid, Int32 nParentId, Int32 nServerId, Nullable<Int32> key1);

        /// <summary>
        /// Clear.
        /// </summary>
        /// 
        [OperationContract(Name = "PlacingAreasClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PlacingAreasClear(Int32 nOid, Int32 nParentId, Int32 nServerId);



        #endregion Fields

    }
}

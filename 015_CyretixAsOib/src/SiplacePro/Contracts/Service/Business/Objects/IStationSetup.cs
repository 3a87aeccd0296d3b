namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects

{

    using System;

    using System.ServiceModel;

    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;

    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;



    /// <summary>

    /// This interface provides access to the SIPLACE Pro object StationSetup 

    /// </summary>
    /// <versionadded version="5.10.3" />
    [ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IStationSetup")]
    public interface IStationSetup : IChannelPing

  {
    #region Methods
    /// <summary>This method supports initialization</summary>
    /// <param name="objVisionSystem"></param><param name="objPCBCamera"></param><param name="bEndOfCluster"></param><param name="objBarcodeSystem"></param><param name="bWhisperDownTheMachine"></param><param name="bSlowConveyorMode"></param><param name="bOmitStation"></param><param name="bHeavyBoardConveyorMode"></param><param name="strSoftwareVersion"></param><param name="objStationTopologyConfiguration"></param>
    /// <returns>A reference to the created object.</returns>
    [OperationContract(Name="CreateInitialized")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete]
    StationSetup CreateInitialized(int objVisionSystem, int objPCBCamera, System.Nullable<bool> bEndOfCluster, int objBarcodeSystem, System.Nullable<bool> bWhisperDownTheMachine, System.Nullable<bool> bSlowConveyorMode, System.Nullable<bool> bOmitStation, System.Nullable<bool> bHeavyBoardConveyorMode, string strSoftwareVersion, System.Nullable<StationTopologyConfiguration> objStationTopologyConfiguration);
    /// <summary>Get VisionHardwareConfiguration</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property VisionHardwareConfiguration.</returns>
    [OperationContract(Name="get_VisionHardwareConfiguration")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    string get_VisionHardwareConfiguration(int nOid, int nParentId, int nServerId);
    /// <summary>Get VisionHardwareConfiguration</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property VisionHardwareConfiguration.</returns>
    [OperationContract(Name="get_VisionHardwareConfiguration_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    string get_VisionHardwareConfiguration_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Get VisionSystemTypeName</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property VisionSystemTypeName.</returns>
    [OperationContract(Name="get_VisionSystemTypeName")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    string get_VisionSystemTypeName(int nOid, int nParentId, int nServerId);
    /// <summary>Get VisionSystemTypeName</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property VisionSystemTypeName.</returns>
    [OperationContract(Name="get_VisionSystemTypeName_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    string get_VisionSystemTypeName_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Get VisionSystemTypeNameList</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property VisionSystemTypeNameList.</returns>
    [OperationContract(Name="get_VisionSystemTypeNameList")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    System.Collections.ArrayList get_VisionSystemTypeNameList(int nOid, int nParentId, int nServerId);
    /// <summary>Get VisionSystemTypeNameList</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property VisionSystemTypeNameList.</returns>
    [OperationContract(Name="get_VisionSystemTypeNameList_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    System.Collections.ArrayList get_VisionSystemTypeNameList_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Get VisionSystemTypeNameListNi</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property VisionSystemTypeNameListNi.</returns>
    [OperationContract(Name="get_VisionSystemTypeNameListNi")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    System.Collections.ArrayList get_VisionSystemTypeNameListNi(int nOid, int nParentId, int nServerId);
    /// <summary>Get VisionSystemTypeNameListNi</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property VisionSystemTypeNameListNi.</returns>
    [OperationContract(Name="get_VisionSystemTypeNameListNi_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    System.Collections.ArrayList get_VisionSystemTypeNameListNi_Long(long nOid, long nParentId, long nServerId);
    /// <summary>This method provides the user with the information about the end position of the stopper which is
    /// active for the specified position on the reverse placing area.</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="lPlacingAreaId">ID of the placing area for which the end position of the active stopper will be retrieved.</param><param name="nStopperIndex">Index of the stopper position for which the end position of the active stopper will be retrieved.</param><param name="nLaneId">ID of the conveyor lane for which the end position of the active stopper will be retrieved.</param>
    /// <returns>object that consists of the position information about the desired stopper.</returns>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("This property was removed in SIPLACE Pro V6.0 and will be removed in future versions of OIB")]
    Point3d GetPCBStopEdge2(int nOid, int nParentId, int nServerId, int lPlacingAreaId, int nStopperIndex, ConveyorLaneType nLaneId);
    /// <summary>Returns the stopper position of a fixed stopper (start position) for a specific placing area and lane.
    /// This stopper position is needed for PCB-sensing.-
    /// In case of synchronous transport, left and right lane has to share a common stopper position.-
    /// In case of asynchronous transport, each lane can have its own stopper position.-
    /// Output parameter:
    /// Output parameter has been changed to a Point3d structure in order to simplify data integration.-
    /// For transport left the x-position of the stoppers, the y position are reported by the stopper output parameter.-
    /// While the x-position is a position value the stopper is a Boolean value.-
    /// bTransportLeft?
    /// true ? x-position stopper length + stopper width
    /// false ? x-position  MaxGiona + stopper width</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="lPlacingAreaId">The  placing  area  index. The  valid values  are  0  or  1.</param><param name="nStopperIndex"> PCB  location. The  valid  values  are  1  for  the  front  edge  and  2  for the  back  edge.</param><param name="nLaneId">The  conveyor  lane.</param>
    /// <returns>The method returns an objects of the type Point  3d  containing the  coordinates. Type description:
    /// x,  y = horizontal  position. (stopper position  vs.  MaxGiona)
    /// y  =  Stopper position</returns>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Point3d GetPCBStopEdge2_Int(int nOid, int nParentId, int nServerId, int lPlacingAreaId, int nStopperIndex, int nLaneId);
    /// <summary>Returns the stopper position of a fixed stopper (start position) for a specific placing area and lane.
    /// This stopper position is needed for PCB-sensing.-
    /// In case of synchronous transport, left and right lane has to share a common stopper position.-
    /// In case of asynchronous transport, each lane can have its own stopper position.-
    /// Output parameter:
    /// Output parameter has been changed to a Point3d structure in order to simplify data integration.-
    /// For transport left the x-position of the stoppers, the y position are reported by the stopper output parameter.-
    /// While the x-position is a position value the stopper is a Boolean value.-
    /// bTransportLeft?
    /// true ? x-position stopper length + stopper width
    /// false ? x-position  MaxGiona + stopper width</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="lPlacingAreaId">The  placing  area  index. The  valid values  are  0  or  1.</param><param name="nStopperIndex"> PCB  location. The  valid  values  are  1  for  the  front  edge  and  2  for the  back  edge.</param><param name="nLaneId">The  conveyor  lane.</param>
    /// <returns>The method returns an objects of the type Point  3d  containing the  coordinates. Type description:
    /// x,  y = horizontal  position. (stopper position  vs.  MaxGiona)
    /// y  =  Stopper position</returns>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Point3d GetPCBStopEdge2_Int_Long(long nOid, long nParentId, long nServerId, int lPlacingAreaId, int nStopperIndex, int nLaneId);
    /// <summary>This method returns the physical limitation for placements with the station in its current configuration.
    /// If the session has no read or write access to the station then this method will fail.</summary>
    /// <introduced version="3.9.0"></introduced>
    /// <remarks>
    /// This method will return different  StaticPlacementRangeLimit objects when differnet SPIs are provided.
    /// In this way it is possible to query the component independent limitation of the placement station, the
    /// limitation of the can-usn or for a particular SPI/PA/IC combination.
    /// </remarks>
    /// <failures>
    /// SiplaceProInterface::CreateStaticPlacementRangeLimit. The creation of the StaticPlacementRangeLimit instance failed.
    /// </failures>
    /// <param name="objSPIPlacingArea"></param><param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>StaticPlacementRangeLimit instance defining the physical limitation for different placements with this station.</returns>
    [OperationContract(Name="GetStaticPlacementRangeLimit")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
    StaticPlacementRangeLimit GetStaticPlacementRangeLimit(int nOid, int nParentId, int nServerId, System.Nullable<int> objSPIPlacingArea);
    /// <summary>Provides write access member set_CycleTime</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the CycleTime property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_CycleTime")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
    void set_CycleTime(int nOid, int nParentId, int nServerId, int value);
    /// <summary>Set VisionHardwareConfiguration</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">sets or reads the vision hardware selection</param>
    [OperationContract(Name="set_VisionHardwareConfiguration")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_VisionHardwareConfiguration(int nOid, int nParentId, int nServerId, string value);
    /// <summary>Set VisionHardwareConfiguration</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">sets or reads the vision hardware selection</param>
    [OperationContract(Name="set_VisionHardwareConfiguration_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_VisionHardwareConfiguration_Long(long nOid, long nParentId, long nServerId, string value);
    /// <summary>Set VisionSystemTypeName</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">sets or reads the vision system selection</param>
    [OperationContract(Name="set_VisionSystemTypeName")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_VisionSystemTypeName(int nOid, int nParentId, int nServerId, string value);
    /// <summary>Set VisionSystemTypeName</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">sets or reads the vision system selection</param>
    [OperationContract(Name="set_VisionSystemTypeName_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_VisionSystemTypeName_Long(long nOid, long nParentId, long nServerId, string value);
    /// <summary>Reload StationSetup Object.</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">The oid of the associated parent object</param><param name="nServerId">Not used</param>
    /// <returns>A reference to the StationSetup object that was refreshed.</returns>
    [OperationContract(Name="Reload")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    StationSetup Reload(int nOid, int nParentId, int nServerId);
    /// <summary>Reload StationSetup Object.</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">The oid of the associated parent object</param><param name="nServerId">Not used</param>
    /// <returns>A reference to the StationSetup object that was refreshed.</returns>
    [OperationContract(Name="Reload_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    StationSetup Reload_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Notify StationSetup that Association has changed.</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">The oid of the parent object</param><param name="nServerId">Not used</param><param name="aid">AssociationId that have changed</param>
    [OperationContract(Name="AssociationChanged")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete]
    void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
    /// <summary>Notify StationSetup that Association has changed.</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">The oid of the parent object</param><param name="nServerId">Not used</param><param name="aid">AssociationId that have changed</param>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
    /// <summary>Notify StationSetup that Association has changed.</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">The oid of the parent object</param><param name="nServerId">Not used</param><param name="aid">AssociationId that have changed</param>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
    /// <summary>Create StationSetup Object.</summary>
    /// <returns>A reference to the created object.</returns>
    [OperationContract(Name="Create")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    StationSetup Create();
    /// <summary>Create StationSetup Object.</summary>
    /// <param name="dcInitializeData">StationSetup initialization data.</param>
    /// <returns>A reference to the created object.</returns>
    [OperationContract(Name="CreateWithInitialData")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    StationSetup CreateWithInitialData(StationSetup dcInitializeData);
    /// <summary>This API serves for querying the availability / current assigned type for attachment points.
    /// If the wrong sre is passed as argument the method will fail. False will be returned if the sre
    /// is not configurable. For those restriction elements that have a fixed type the result will be
    /// true if the type of the restriction element matches the submitted parameter.
    /// If the supplied sre can be configured then the result depends on the current type.
    /// If the current type in case of single channel statiosn is F5 2x2 or in case of cluster stations F5 2x1 then only RestrictionElement.Places and RestrictionElement.Placements are configurable.
    /// In all other cases all attachment points are configurable and can be both assigned as well as unassigned.
    /// If the submitted sre is not reported by the method GetRestrictionElements then this method will fail.
    /// This method will fail if there is no read and/or write access to the related station object.</summary>
    /// <param name="sre">The element that should be checked.
    /// Attention: a RestrictionElementData.DieVisionWindow needs to get RestrictionElementData.DieVisionCalibrationFailed
    /// as second argument</param><param name="configureType">Contains a type that should be tested in case of sre = RestrictionElementData.Placements
    /// this is typically a F5 4x2/2.
    /// In all other cases this parameter is not used</param><param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns true if the configuration as described above is possible,
    /// false if the configuration is not possible.</returns>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool Supports(int nOid, int nParentId, int nServerId, StationRestrictionElements sre, ConfigureType configureType);
    /// <summary>
    /// This API serves for querying the availability / current assigned type for attachment points.
    /// If the wrong sre or configure type is passed as argument the method will fail.
    ///
    /// </summary>
    /// <param name="sre">
    /// The element that should be checked.
    /// </param>
    /// <param name="configureType">
    /// Value read from the
    ///                        ConfigureType enumeration.
    /// </param>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">The oid of the Server.</param>
    /// <returns>
    /// Returns true if the configuration is possible,
    ///             false if the configuration is not possible.
    /// </returns>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool Supports_Int(int nOid, int nParentId, int nServerId, int sre, int configureType);
    /// <summary>
    /// This API serves for querying the availability / current assigned type for attachment points.
    /// If the wrong sre or configure type is passed as argument the method will fail.
    ///
    /// </summary>
    /// <param name="sre">
    /// The element that should be checked.
    /// </param>
    /// <param name="configureType">
    /// Value read from the
    ///                        ConfigureType enumeration.
    /// </param>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">The oid of the Server.</param>
    /// <returns>
    /// Returns true if the configuration is possible,
    ///             false if the configuration is not possible.
    /// </returns>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool Supports_Int_Long(long nOid, long nParentId, long nServerId, int sre, int configureType);
    /// <summary>
    /// Similar to Supports(int id, StationRestrictionElements sre, ConfigureType
    ///             configureType) but this API can be used to check two restriction elements at a time.
    /// </summary>
    /// <param name="sre1">
    /// The element that should be checked.
    /// </param>
    /// <param name="sre2">
    /// another element that should be checked.
    /// </param>
    /// <param name="configureType">
    /// Value read from the
    ///                        ConfigureType enumeration.
    /// </param>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>
    /// Returns true if the configuration is possible,
    ///             false if the configuration is not possible.
    /// </returns>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool Supports2(int nOid, int nParentId, int nServerId, StationRestrictionElements sre1, StationRestrictionElements sre2, ConfigureType configureType);
    /// <summary>
    /// Similar to Supports(int id, StationRestrictionElements sre, ConfigureType
    ///             configureType) but this API can be used to check two restriction elements at a time.
    /// </summary>
    /// <param name="sre1">
    /// The element that should be checked.
    /// </param>
    /// <param name="sre2">
    /// another element that should be checked.
    /// </param>
    /// <param name="configureType">
    /// Value read from the
    ///                        ConfigureType enumeration.
    /// </param>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>
    /// Returns true if the configuration is possible,
    ///             false if the configuration is not possible.
    /// </returns>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool Supports2_Int(int nOid, int nParentId, int nServerId, int sre1, int sre2, int configureType);
    /// <summary>
    /// Similar to Supports(int id, StationRestrictionElements sre, ConfigureType
    ///             configureType) but this API can be used to check two restriction elements at a time.
    /// </summary>
    /// <param name="sre1">
    /// The element that should be checked.
    /// </param>
    /// <param name="sre2">
    /// another element that should be checked.
    /// </param>
    /// <param name="configureType">
    /// Value read from the
    ///                        ConfigureType enumeration.
    /// </param>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>
    /// Returns true if the configuration is possible,
    ///             false if the configuration is not possible.
    /// </returns>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool Supports2_Int_Long(long nOid, long nParentId, long nServerId, int sre1, int sre2, int configureType);
    /// <summary>
    /// This API serves for querying the current type of the two submitted restriction elements.
    /// If the wrong sre is passed as argument the method will fail.
    /// This is useful for the combinations RestrictionElements.Magazine and Feeders and for
    /// RestrictionElements.DieVisionWindow and RestrictionElements.DieVisionCalibrationFailed.
    /// In all other cases the types of the two submitted restriction elements are same and the
    ///             type can be read from overview.
    /// </summary>
    /// <param name="sre1">
    /// The element that should be checked.
    /// </param>
    /// <param name="sre2">
    /// another element that should be checked.
    /// </param>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>
    /// Returns type of the queried restriction element.
    /// </returns>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    ConfigureType GetConfiguredType(int nOid, int nParentId, int nServerId, StationRestrictionElements sre1, StationRestrictionElements sre2);
    /// <summary>
    /// This API serves for querying the current type of the two submitted restriction elements.
    /// If the wrong sre is passed as argument the method will fail.
    /// This is useful for the combinations RestrictionElements.Magazine and Feeders and for
    /// RestrictionElements.DieVisionWindow and RestrictionElements.DieVisionCalibrationFailed.
    /// In all other cases the types of the two submitted restriction elements are same and the
    ///             type can be read from overview.
    /// </summary>
    /// <param name="sre1">
    /// The element that should be checked.
    /// </param>
    /// <param name="sre2">
    /// another element that should be checked.
    /// </param>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>
    /// Returns type of the queried restriction element.
    /// </returns>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    int GetConfiguredType_Int(int nOid, int nParentId, int nServerId, int sre1, int sre2);
    /// <summary>
    /// This API serves for querying the current type of the two submitted restriction elements.
    /// If the wrong sre is passed as argument the method will fail.
    /// This is useful for the combinations RestrictionElements.Magazine and Feeders and for
    /// RestrictionElements.DieVisionWindow and RestrictionElements.DieVisionCalibrationFailed.
    /// In all other cases the types of the two submitted restriction elements are same and the
    ///             type can be read from overview.
    /// </summary>
    /// <param name="sre1">
    /// The element that should be checked.
    /// </param>
    /// <param name="sre2">
    /// another element that should be checked.
    /// </param>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>
    /// Returns type of the queried restriction element.
    /// </returns>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    int GetConfiguredType_Int_Long(long nOid, long nParentId, long nServerId, int sre1, int sre2);
    /// <summary>
    /// This method informs if a reverse stopper (LBO22 or LBO12) of PlacingArea at position 2 is entered.
    /// The method returns a negative boolean value, if the reverse stopper (type given by configuration)
    /// for the given PlacingArea is not entered/not active.
    /// </summary>
    /// <param name="nTargetPlacingArea">Indicator for the PlacingArea</param>
    /// <param name="nStopperPositionIndex">Stopper index. Only stopper positions 1 and 2 are assigned.</param>
    /// <param name="conveyorLaneType">The conveyor lane</param><param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>
    /// Returns true, if the extended stopper position switches on the event of a false
    ///             value being returned, it is a must to cancel an active conveyor.
    /// </returns>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool IsPCBAtReverseStopper(int nOid, int nParentId, int nServerId, int nTargetPlacingArea, int nStopperPositionIndex, ConveyorLaneType conveyorLaneType);
    /// <summary>
    /// This method informs if a reverse stopper (LBO22 or LBO12) of PlacingArea at position 2 is entered.
    /// The method returns a negative boolean value, if the reverse stopper (type given by configuration)
    /// for the given PlacingArea is not entered/not active.
    /// </summary>
    /// <param name="nTargetPlacingArea">Indicator for the PlacingArea</param>
    /// <param name="nStopperPositionIndex">Stopper index. Only stopper positions 1 and 2 are assigned.</param>
    /// <param name="conveyorLaneType">The conveyor lane</param><param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>
    /// Returns true, if the extended stopper position switches on the event of a false
    ///             value being returned, it is a must to cancel an active conveyor.
    /// </returns>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool IsPCBAtReverseStopper_Int(int nOid, int nParentId, int nServerId, int nTargetPlacingArea, int nStopperPositionIndex, int conveyorLaneType);
    /// <summary>
    /// This method informs if a reverse stopper (LBO22 or LBO12) of PlacingArea at position 2 is entered.
    /// The method returns a negative boolean value, if the reverse stopper (type given by configuration)
    /// for the given PlacingArea is not entered/not active.
    /// </summary>
    /// <param name="nTargetPlacingArea">Indicator for the PlacingArea</param>
    /// <param name="nStopperPositionIndex">Stopper index. Only stopper positions 1 and 2 are assigned.</param>
    /// <param name="conveyorLaneType">The conveyor lane</param><param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>
    /// Returns true, if the extended stopper position switches on the event of a false
    ///             value being returned, it is a must to cancel an active conveyor.
    /// </returns>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool IsPCBAtReverseStopper_Int_Long(long nOid, long nParentId, long nServerId, int nTargetPlacingArea, int nStopperPositionIndex, int conveyorLaneType);
    /// <summary>
    /// This method returns the stopper range, which is defined by the stopper end positions.
    /// That is the range in which the stopper can be positioned.
    /// <remarks>This functionality is independent of LBOs configuration!</remarks>
    /// </summary>
    /// <param name="dMin">
    /// Counter-clockwise, starting at 12 o?clock position, lower end value of the range.
    /// </param>
    /// <param name="dMax">
    /// Counter-clockwise, starting at 12 o?clock position, upper end value of the range.
    /// </param>
    /// <param name="nbPa">the placing area to query</param><param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void GetNonLBOStopperRange(int nOid, int nParentId, int nServerId, int nbPa, out double dMin, out double dMax);
    /// <summary>
    /// This method returns the stopper range, which is defined by the stopper end positions.
    /// That is the range in which the stopper can be positioned.
    /// <remarks>This functionality is independent of LBOs configuration!</remarks>
    /// </summary>
    /// <param name="dMin">
    /// Counter-clockwise, starting at 12 o?clock position, lower end value of the range.
    /// </param>
    /// <param name="dMax">
    /// Counter-clockwise, starting at 12 o?clock position, upper end value of the range.
    /// </param>
    /// <param name="nbPa">the placing area to query</param><param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void GetNonLBOStopperRange_Long(long nOid, long nParentId, long nServerId, int nbPa, out double dMin, out double dMax);
    /// <summary>
    /// This method returns the Location object of the given location type.
    /// </summary>
    /// <failures>
    /// StationSetup::GetLocation. Station type is nether standalone nor cluster.
    /// Location objects were not found.
    /// </failures>
    /// <param name="locationType">Location type of the Location object to be returned.</param><param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>
    /// Location object, setup data of given location type.
    /// </returns>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Location GetLocation(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.Location locationType);
    /// <summary>
    /// This method returns the Location object of the given location type.
    /// </summary>
    /// <failures>
    /// StationSetup::GetLocation. Station type is nether standalone nor cluster.
    /// Location objects were not found.
    /// </failures>
    /// <param name="locationType">Location type of the Location object to be returned.</param><param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>
    /// Location object, setup data of given location type.
    /// </returns>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Location GetLocation_Int(int nOid, int nParentId, int nServerId, int locationType);
    /// <summary>
    /// This method returns the Location object of the given location type.
    /// </summary>
    /// <failures>
    /// StationSetup::GetLocation. Station type is nether standalone nor cluster.
    /// Location objects were not found.
    /// </failures>
    /// <param name="locationType">Location type of the Location object to be returned.</param><param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>
    /// Location object, setup data of given location type.
    /// </returns>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Location GetLocation_Int_Long(long nOid, long nParentId, long nServerId, int locationType);
    /// <summary>
    /// This method returns the Location object of the given machine location ID.
    /// </summary>
    /// <failures>
    /// StationSetup::GetLocation. Station type is nether standalone nor cluster.
    /// Location object was not found.
    /// </failures>
    /// <param name="nMCLocationId">Machine location ID of the Location object to be returned.</param><param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>
    /// Location object of the given machine location ID.
    /// </returns>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Location GetLocation2(int nOid, int nParentId, int nServerId, int nMCLocationId);
    /// <summary>
    /// This method returns the Location object of the given machine location ID.
    /// </summary>
    /// <failures>
    /// StationSetup::GetLocation. Station type is nether standalone nor cluster.
    /// Location object was not found.
    /// </failures>
    /// <param name="nMCLocationId">Machine location ID of the Location object to be returned.</param><param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>
    /// Location object of the given machine location ID.
    /// </returns>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Location GetLocation2_Long(long nOid, long nParentId, long nServerId, int nMCLocationId);
    /// <summary>
    /// This method returns the transport width of the specified conveyor lane.
    /// </summary>
    /// <param name="nLaneId">
    /// The conveyor lane.
    /// </param>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>
    /// A double containing the coordinates.
    /// </returns>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    double GetMaxBoardWidth(int nOid, int nParentId, int nServerId, ConveyorLaneType nLaneId);
    /// <summary>
    /// This method returns the transport width of the specified conveyor lane.
    /// </summary>
    /// <param name="nLaneId">
    /// The conveyor lane.
    /// </param>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>
    /// A double containing the coordinates.
    /// </returns>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    double GetMaxBoardWidth_Int(int nOid, int nParentId, int nServerId, int nLaneId);
    /// <summary>
    /// This method returns the transport width of the specified conveyor lane.
    /// </summary>
    /// <param name="nLaneId">
    /// The conveyor lane.
    /// </param>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>
    /// A double containing the coordinates.
    /// </returns>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    double GetMaxBoardWidth_Int_Long(long nOid, long nParentId, long nServerId, int nLaneId);
    /// <summary>
    /// This method provides the user with the information about the stopper position which is
    /// active for the specified placing area.
    /// </summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="lPlacingAreaId">ID of the placing area for which the end position of the active stopper will be retrieved.</param><param name="nLaneId">ID of the conveyor lane for which the end position of the active stopper will be retrieved.</param>
    /// <returns>
    /// object that consists of the position information about the desired stopper.
    /// </returns>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Point3d GetPCBStopEdge(int nOid, int nParentId, int nServerId, int lPlacingAreaId, ConveyorLaneType nLaneId);
    /// <summary>
    /// This method provides the user with the information about the stopper position which is
    /// active for the specified placing area.
    /// </summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="lPlacingAreaId">ID of the placing area for which the end position of the active stopper will be retrieved.</param><param name="nLaneId">ID of the conveyor lane for which the end position of the active stopper will be retrieved.</param>
    /// <returns>
    /// object that consists of the position information about the desired stopper.
    /// </returns>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Point3d GetPCBStopEdge_Int(int nOid, int nParentId, int nServerId, int lPlacingAreaId, int nLaneId);
    /// <summary>
    /// This method provides the user with the information about the stopper position which is
    /// active for the specified placing area.
    /// </summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="lPlacingAreaId">ID of the placing area for which the end position of the active stopper will be retrieved.</param><param name="nLaneId">ID of the conveyor lane for which the end position of the active stopper will be retrieved.</param>
    /// <returns>
    /// object that consists of the position information about the desired stopper.
    /// </returns>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Point3d GetPCBStopEdge_Int_Long(long nOid, long nParentId, long nServerId, int lPlacingAreaId, int nLaneId);
    /// <summary>This method checks if the current setup of the conveyor lanes is valid.
    /// Output parameter:
    /// bLaneSettingsValid:
    /// The value supplied is not checked. Any value outside of the following returns a read error.
    /// true -&gt; All required parameters are existing and valid.
    /// false -&gt; Some required parameters are missed or there are other problems.-
    /// Remarks:</summary>
    /// <failures>
    /// SiplaceProInterface::StationSetupData::IsConveyorLaneSettingValid. Internal Error (HWDriver not correctly intialized or HWConfig corrupted).
    /// </failures>
    /// <param name="lLaneId">Identifies which conveyor lane is checked:
    /// LaneId value
    /// ConveyorLaneType::LaneBoth transport to right and left
    /// ConveyorLaneType::LaneLeft - transport to left
    /// ConveyorLaneType::LaneRight - transport to right
    /// ConveyorLaneType::NoLaneSpecified - no transport</param><param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Indicator if an station setup is valid.</returns>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool IsConveyorLaneSettingValid(int nOid, int nParentId, int nServerId, int lLaneId);
    /// <summary>This method checks whether the current setup of the conveyor lanes is valid.
    /// Output parameter:
    /// bLaneSettingsValid-Value with the
    /// true ? current configuration is valid
    /// false ? current configuration is invalid.-
    /// Remarks:</summary>
    /// <param name="lLaneId">Identifies which conveyor lane is checked:
    /// LaneId/ Value/ConveyorLaneType: LaneBoth/3/transport to right and left.
    /// LaneId/Value/ConveyorLaneType: LaneLeft/1/transport to left.
    /// LaneId/Value/ConveyorLaneType: LaneRight/2/transport to right.
    /// LaneId/Value/ConveyorLaneType: NoLane/0/no transport.
    /// Any other value than given above will compute a wrong result.-
    /// </param><param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Indicator if an given station setup for a conveyor lane is valid..</returns>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool IsConveyorLaneSettingValid_Long(long nOid, long nParentId, long nServerId, int lLaneId);
    /// <summary>
    /// Gets fixed conveyor rail position if it is supported, otherwise set the value to -1. Only in case of
    /// bLaneSettingsValid parameter is true the read value is active.
    /// </summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="lLaneId">Identifies which conveyor lane is checked:
    /// LaneId value
    /// ConveyorLaneType::LaneBoth transport to right and left
    /// ConveyorLaneType::LaneLeft - transport to left
    /// ConveyorLaneType::LaneRight - transport to right
    /// ConveyorLaneType::NoLaneSpecified - no transport</param><param name="pdFixedRailPosition">Output parameter of the fixed conveyor rail position for a conveyor lane if it is supported.
    /// Otherwise the value -1 is set.</param>
    /// <returns>True, if the specified lane has a fixed rail distance. Otherwise false.</returns>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool GetFixedConveyorRailPosition(int nOid, int nParentId, int nServerId, int lLaneId, out double pdFixedRailPosition);
    /// <summary>
    /// Gets fixed conveyor rail position if it is supported, otherwise set the value to -1. Only in case of
    /// bLaneSettingsValid parameter is true the read value is active.
    /// </summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="lLaneId">Identifies which conveyor lane is checked:
    /// LaneId value
    /// ConveyorLaneType::LaneBoth transport to right and left
    /// ConveyorLaneType::LaneLeft - transport to left
    /// ConveyorLaneType::LaneRight - transport to right
    /// ConveyorLaneType::NoLaneSpecified - no transport</param><param name="pdFixedRailPosition">Output parameter of the fixed conveyor rail position for a conveyor lane if it is supported.
    /// Otherwise the value -1 is set.</param>
    /// <returns>True, if the specified lane has a fixed rail distance. Otherwise false.</returns>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool GetFixedConveyorRailPosition_Long(long nOid, long nParentId, long nServerId, int lLaneId, out double pdFixedRailPosition);
    /// <summary>Provides write access member set_VisionSystem</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the VisionSystem property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_VisionSystem")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_VisionSystem(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
    /// <summary>Provides write access member set_VisionSystem</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the VisionSystem property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_VisionSystem_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_VisionSystem_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
    /// <summary>Get PCBCameraNi</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property PCBCameraNi.</returns>
    [OperationContract(Name="get_PCBCameraNi")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType get_PCBCameraNi(int nOid, int nParentId, int nServerId);
    /// <summary>Get PCBCamera</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property PCBCamera.</returns>
    [OperationContract(Name="get_PCBCamera")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType get_PCBCamera(int nOid, int nParentId, int nServerId);
    /// <summary>Set PCBCamera</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">sets or reads the assigned CameraType</param>
    [OperationContract(Name="set_PCBCamera")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_PCBCamera(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
    /// <summary>Set PCBCameraRef</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="nCouplerOid">sets or reads the OID of the  assigned of CameraType</param>
    [OperationContract(Name="set_PCBCameraRef")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_PCBCameraRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);
    /// <summary>Get PCBCameraRef</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>sets or reads the OID of the  assigned of CameraType</returns>
    [OperationContract(Name="get_PCBCameraRef")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    int get_PCBCameraRef(int nOid, int nParentId, int nServerId);
    /// <summary>Get PCBCameraNi</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property PCBCameraNi.</returns>
    [OperationContract(Name="get_PCBCameraNi_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType get_PCBCameraNi_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Get PCBCamera</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property PCBCamera.</returns>
    [OperationContract(Name="get_PCBCamera_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType get_PCBCamera_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Set PCBCamera</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">sets or reads the assigned CameraType</param>
    [OperationContract(Name="set_PCBCamera_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_PCBCamera_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
    /// <summary>Set PCBCameraRef</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="nCouplerOid">sets or reads the OID of the  assigned of CameraType</param>
    [OperationContract(Name="set_PCBCameraRef_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_PCBCameraRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);
    /// <summary>Get PCBCameraRef</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>sets or reads the OID of the  assigned of CameraType</returns>
    [OperationContract(Name="get_PCBCameraRef_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    long get_PCBCameraRef_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Provides write access member set_EndOfCluster</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the EndOfCluster property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_EndOfCluster")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_EndOfCluster(int nOid, int nParentId, int nServerId, bool value);
    /// <summary>Provides write access member set_EndOfCluster</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the EndOfCluster property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_EndOfCluster_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_EndOfCluster_Long(long nOid, long nParentId, long nServerId, bool value);
    /// <summary>Get BarcodeSystemNi</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property BarcodeSystemNi.</returns>
    [OperationContract(Name="get_BarcodeSystemNi")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Scanner get_BarcodeSystemNi(int nOid, int nParentId, int nServerId);
    /// <summary>Get BarcodeSystem</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property BarcodeSystem.</returns>
    [OperationContract(Name="get_BarcodeSystem")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Scanner get_BarcodeSystem(int nOid, int nParentId, int nServerId);
    /// <summary>Set BarcodeSystem</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">sets or reads the assigned barcodesystem</param>
    [OperationContract(Name="set_BarcodeSystem")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_BarcodeSystem(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
    /// <summary>Set BarcodeSystemRef</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="nCouplerOid">sets or reads the OID of the assigned barcodesystem</param>
    [OperationContract(Name="set_BarcodeSystemRef")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_BarcodeSystemRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);
    /// <summary>Get BarcodeSystemRef</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>sets or reads the OID of the assigned barcodesystem</returns>
    [OperationContract(Name="get_BarcodeSystemRef")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    int get_BarcodeSystemRef(int nOid, int nParentId, int nServerId);
    /// <summary>Get BarcodeSystemNi</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property BarcodeSystemNi.</returns>
    [OperationContract(Name="get_BarcodeSystemNi_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Scanner get_BarcodeSystemNi_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Get BarcodeSystem</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property BarcodeSystem.</returns>
    [OperationContract(Name="get_BarcodeSystem_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Scanner get_BarcodeSystem_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Set BarcodeSystem</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">sets or reads the assigned barcodesystem</param>
    [OperationContract(Name="set_BarcodeSystem_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_BarcodeSystem_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
    /// <summary>Set BarcodeSystemRef</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="nCouplerOid">sets or reads the OID of the assigned barcodesystem</param>
    [OperationContract(Name="set_BarcodeSystemRef_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_BarcodeSystemRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);
    /// <summary>Get BarcodeSystemRef</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>sets or reads the OID of the assigned barcodesystem</returns>
    [OperationContract(Name="get_BarcodeSystemRef_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    long get_BarcodeSystemRef_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Provides write access member set_WhisperDownTheMachine</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the WhisperDownTheMachine property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_WhisperDownTheMachine")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_WhisperDownTheMachine(int nOid, int nParentId, int nServerId, bool value);
    /// <summary>Provides write access member set_WhisperDownTheMachine</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the WhisperDownTheMachine property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_WhisperDownTheMachine_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_WhisperDownTheMachine_Long(long nOid, long nParentId, long nServerId, bool value);
    /// <summary>Provides write access member set_SlowConveyorMode</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the SlowConveyorMode property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_SlowConveyorMode")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_SlowConveyorMode(int nOid, int nParentId, int nServerId, bool value);
    /// <summary>Provides write access member set_SlowConveyorMode</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the SlowConveyorMode property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_SlowConveyorMode_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_SlowConveyorMode_Long(long nOid, long nParentId, long nServerId, bool value);
    /// <summary>Provides write access member set_OmitStation</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the OmitStation property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_OmitStation")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_OmitStation(int nOid, int nParentId, int nServerId, bool value);
    /// <summary>Provides write access member set_OmitStation</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the OmitStation property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_OmitStation_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_OmitStation_Long(long nOid, long nParentId, long nServerId, bool value);
    /// <summary>Provides write access member set_HeavyBoardConveyorMode</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the HeavyBoardConveyorMode property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_HeavyBoardConveyorMode")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_HeavyBoardConveyorMode(int nOid, int nParentId, int nServerId, bool value);
    /// <summary>Provides write access member set_HeavyBoardConveyorMode</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the HeavyBoardConveyorMode property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_HeavyBoardConveyorMode_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_HeavyBoardConveyorMode_Long(long nOid, long nParentId, long nServerId, bool value);
    /// <summary>Provides write access member set_SoftwareVersion</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the SoftwareVersion property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_SoftwareVersion")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_SoftwareVersion(int nOid, int nParentId, int nServerId, string value);
    /// <summary>Provides write access member set_SoftwareVersion</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the SoftwareVersion property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_SoftwareVersion_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_SoftwareVersion_Long(long nOid, long nParentId, long nServerId, string value);
    /// <summary>
    /// Provides write access member
    ///             set_ArbitrarySetupMode_Int
    /// </summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">sets or reads the mode of the arbitrary station setup
    /// </param>
    [OperationContract(Name="set_ArbitrarySetupMode_Int")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_ArbitrarySetupMode_Int(int nOid, int nParentId, int nServerId, int value);
    /// <summary>
    /// Provides write access member
    ///             set_ArbitrarySetupMode_Int
    /// </summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">sets or reads the mode of the arbitrary station setup
    /// </param>
    [OperationContract(Name="set_ArbitrarySetupMode_Int_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_ArbitrarySetupMode_Int_Long(long nOid, long nParentId, long nServerId, int value);
    /// <summary>
    /// Provides write access member
    ///             set_ArbitrarySetupMode
    /// </summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">sets or reads the mode of the arbitrary station setup
    /// </param>
    [OperationContract(Name="set_ArbitrarySetupMode")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_ArbitrarySetupMode(int nOid, int nParentId, int nServerId, ArbitrarySetupMode value);
    /// <summary>
    /// Provides write access member
    ///             set_IsSupportPinModuleActive
    /// </summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">sets or reads the indicator if usage of Support pin module is active
    /// </param>
    [OperationContract(Name="set_IsSupportPinModuleActive")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_IsSupportPinModuleActive(int nOid, int nParentId, int nServerId, bool value);
    /// <summary>
    /// Provides write access member
    ///             set_IsSupportPinModuleActive
    /// </summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">sets or reads the indicator if usage of Support pin module is active
    /// </param>
    [OperationContract(Name="set_IsSupportPinModuleActive_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_IsSupportPinModuleActive_Long(long nOid, long nParentId, long nServerId, bool value);
    /// <summary>
    /// Provides write access member
    ///             set_PlacementDistributionMode_Int
    /// </summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">sets or reads the component to placing area distribution
    /// indicator the station new_siplace
    /// </param>
    [OperationContract(Name="set_PlacementDistributionMode_Int")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_PlacementDistributionMode_Int(int nOid, int nParentId, int nServerId, int value);
    /// <summary>
    /// Provides write access member
    ///             set_PlacementDistributionMode_Int
    /// </summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">sets or reads the component to placing area distribution
    /// indicator the station new_siplace
    /// </param>
    [OperationContract(Name="set_PlacementDistributionMode_Int_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_PlacementDistributionMode_Int_Long(long nOid, long nParentId, long nServerId, int value);
    /// <summary>
    /// Provides write access member
    ///             set_PlacementDistributionMode
    /// </summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">sets or reads the component to placing area distribution
    /// indicator the station new_siplace
    /// </param>
    [OperationContract(Name="set_PlacementDistributionMode")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_PlacementDistributionMode(int nOid, int nParentId, int nServerId, ComponentPlacementDistributionMode value);
    /// <summary>
    /// Provides write access member
    ///             set_PrePickMode_Int
    /// </summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">sets or reads the mode of the pre pick process
    /// </param>
    [OperationContract(Name="set_PrePickMode_Int")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_PrePickMode_Int(int nOid, int nParentId, int nServerId, int value);
    /// <summary>
    /// Provides write access member
    ///             set_PrePickMode_Int
    /// </summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">sets or reads the mode of the pre pick process
    /// </param>
    [OperationContract(Name="set_PrePickMode_Int_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_PrePickMode_Int_Long(long nOid, long nParentId, long nServerId, int value);
    /// <summary>
    /// Provides write access member
    ///             set_ActivatePeriodicFiducialMeasurement
    /// </summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">sets or reads the indicator for activation or deactivation of periodic fiducial measurement
    /// </param>
    [OperationContract(Name="set_ActivatePeriodicFiducialMeasurement")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_ActivatePeriodicFiducialMeasurement(int nOid, int nParentId, int nServerId, bool value);
    /// <summary>
    /// Provides write access member
    ///             set_ActivatePeriodicFiducialMeasurement
    /// </summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">sets or reads the indicator for activation or deactivation of periodic fiducial measurement
    /// </param>
    [OperationContract(Name="set_ActivatePeriodicFiducialMeasurement_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_ActivatePeriodicFiducialMeasurement_Long(long nOid, long nParentId, long nServerId, bool value);
    /// <summary>Get StationTypeNi</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property StationTypeNi.</returns>
    [OperationContract(Name="get_StationTypeNi")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    StationType get_StationTypeNi(int nOid, int nParentId, int nServerId);
    /// <summary>Get StationType</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property StationType.</returns>
    [OperationContract(Name="get_StationType")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    StationType get_StationType(int nOid, int nParentId, int nServerId);
    /// <summary>Get StationTypeRef</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property StationTypeRef.</returns>
    [OperationContract(Name="get_StationTypeRef")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    int get_StationTypeRef(int nOid, int nParentId, int nServerId);
    /// <summary>Get StationTypeNi</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property StationTypeNi.</returns>
    [OperationContract(Name="get_StationTypeNi_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    StationType get_StationTypeNi_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Get StationType</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property StationType.</returns>
    [OperationContract(Name="get_StationType_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    StationType get_StationType_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Get StationTypeRef</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property StationTypeRef.</returns>
    [OperationContract(Name="get_StationTypeRef_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    long get_StationTypeRef_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Get PCBCameraTypeNameListNi</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property PCBCameraTypeNameListNi.</returns>
    [OperationContract(Name="get_PCBCameraTypeNameListNi")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    System.Collections.ArrayList get_PCBCameraTypeNameListNi(int nOid, int nParentId, int nServerId);
    /// <summary>Get PCBCameraTypeNameList</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property PCBCameraTypeNameList.</returns>
    [OperationContract(Name="get_PCBCameraTypeNameList")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    System.Collections.ArrayList get_PCBCameraTypeNameList(int nOid, int nParentId, int nServerId);
    /// <summary>Get PCBCameraTypeNameListNi</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property PCBCameraTypeNameListNi.</returns>
    [OperationContract(Name="get_PCBCameraTypeNameListNi_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    System.Collections.ArrayList get_PCBCameraTypeNameListNi_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Get PCBCameraTypeNameList</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property PCBCameraTypeNameList.</returns>
    [OperationContract(Name="get_PCBCameraTypeNameList_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    System.Collections.ArrayList get_PCBCameraTypeNameList_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Get PCBCameraTypeName</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property PCBCameraTypeName.</returns>
    [OperationContract(Name="get_PCBCameraTypeName")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    string get_PCBCameraTypeName(int nOid, int nParentId, int nServerId);
    /// <summary>Set PCBCameraTypeName</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">sets or reads the assigned CameraTypeName</param>
    [OperationContract(Name="set_PCBCameraTypeName")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_PCBCameraTypeName(int nOid, int nParentId, int nServerId, string value);
    /// <summary>Get PCBCameraTypeName</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property PCBCameraTypeName.</returns>
    [OperationContract(Name="get_PCBCameraTypeName_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    string get_PCBCameraTypeName_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Set PCBCameraTypeName</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">sets or reads the assigned CameraTypeName</param>
    [OperationContract(Name="set_PCBCameraTypeName_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_PCBCameraTypeName_Long(long nOid, long nParentId, long nServerId, string value);
    /// <summary>Get BarcodeSystemTypeNameListNi</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property BarcodeSystemTypeNameListNi.</returns>
    [OperationContract(Name="get_BarcodeSystemTypeNameListNi")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    System.Collections.ArrayList get_BarcodeSystemTypeNameListNi(int nOid, int nParentId, int nServerId);
    /// <summary>Get BarcodeSystemTypeNameList</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property BarcodeSystemTypeNameList.</returns>
    [OperationContract(Name="get_BarcodeSystemTypeNameList")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    System.Collections.ArrayList get_BarcodeSystemTypeNameList(int nOid, int nParentId, int nServerId);
    /// <summary>Get BarcodeSystemTypeNameListNi</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property BarcodeSystemTypeNameListNi.</returns>
    [OperationContract(Name="get_BarcodeSystemTypeNameListNi_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    System.Collections.ArrayList get_BarcodeSystemTypeNameListNi_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Get BarcodeSystemTypeNameList</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property BarcodeSystemTypeNameList.</returns>
    [OperationContract(Name="get_BarcodeSystemTypeNameList_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    System.Collections.ArrayList get_BarcodeSystemTypeNameList_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Get BarcodeSystemTypeName</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property BarcodeSystemTypeName.</returns>
    [OperationContract(Name="get_BarcodeSystemTypeName")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    string get_BarcodeSystemTypeName(int nOid, int nParentId, int nServerId);
    /// <summary>Set BarcodeSystemTypeName</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">sets or reads the assigned BarcodeSystemTypeName</param>
    [OperationContract(Name="set_BarcodeSystemTypeName")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_BarcodeSystemTypeName(int nOid, int nParentId, int nServerId, string value);
    /// <summary>Get BarcodeSystemTypeName</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property BarcodeSystemTypeName.</returns>
    [OperationContract(Name="get_BarcodeSystemTypeName_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    string get_BarcodeSystemTypeName_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Set BarcodeSystemTypeName</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">sets or reads the assigned BarcodeSystemTypeName</param>
    [OperationContract(Name="set_BarcodeSystemTypeName_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_BarcodeSystemTypeName_Long(long nOid, long nParentId, long nServerId, string value);
    /// <summary>Get PCBTransportListNi</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property PCBTransportListNi.</returns>
    [OperationContract(Name="get_PCBTransportListNi")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    System.Collections.ArrayList get_PCBTransportListNi(int nOid, int nParentId, int nServerId);
    /// <summary>Get PCBTransportList</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property PCBTransportList.</returns>
    [OperationContract(Name="get_PCBTransportList")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    System.Collections.ArrayList get_PCBTransportList(int nOid, int nParentId, int nServerId);
    /// <summary>Get PCBTransportListNi</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property PCBTransportListNi.</returns>
    [OperationContract(Name="get_PCBTransportListNi_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    System.Collections.ArrayList get_PCBTransportListNi_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Get PCBTransportList</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property PCBTransportList.</returns>
    [OperationContract(Name="get_PCBTransportList_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    System.Collections.ArrayList get_PCBTransportList_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Get PCBTransport</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property PCBTransport.</returns>
    [OperationContract(Name="get_PCBTransport")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    string get_PCBTransport(int nOid, int nParentId, int nServerId);
    /// <summary>Set PCBTransport</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the PCBTransport property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_PCBTransport")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_PCBTransport(int nOid, int nParentId, int nServerId, string value);
    /// <summary>Get PCBTransport</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property PCBTransport.</returns>
    [OperationContract(Name="get_PCBTransport_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    string get_PCBTransport_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Set PCBTransport</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the PCBTransport property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_PCBTransport_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_PCBTransport_Long(long nOid, long nParentId, long nServerId, string value);
    /// <summary>Get LongBoardStopperOffsetFront</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property LongBoardStopperOffsetFront.</returns>
    [OperationContract(Name="get_LongBoardStopperOffsetFront")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    double get_LongBoardStopperOffsetFront(int nOid, int nParentId, int nServerId);
    /// <summary>Set LongBoardStopperOffsetFront</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the LongBoardStopperOffsetFront property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_LongBoardStopperOffsetFront")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_LongBoardStopperOffsetFront(int nOid, int nParentId, int nServerId, double value);
    /// <summary>Get LongBoardStopperOffsetFront</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property LongBoardStopperOffsetFront.</returns>
    [OperationContract(Name="get_LongBoardStopperOffsetFront_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    double get_LongBoardStopperOffsetFront_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Set LongBoardStopperOffsetFront</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the LongBoardStopperOffsetFront property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_LongBoardStopperOffsetFront_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_LongBoardStopperOffsetFront_Long(long nOid, long nParentId, long nServerId, double value);
    /// <summary>Get LongBoardStopperOffsetRear</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property LongBoardStopperOffsetRear.</returns>
    [OperationContract(Name="get_LongBoardStopperOffsetRear")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    double get_LongBoardStopperOffsetRear(int nOid, int nParentId, int nServerId);
    /// <summary>Set LongBoardStopperOffsetRear</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the LongBoardStopperOffsetRear property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_LongBoardStopperOffsetRear")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_LongBoardStopperOffsetRear(int nOid, int nParentId, int nServerId, double value);
    /// <summary>Get LongBoardStopperOffsetRear</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property LongBoardStopperOffsetRear.</returns>
    [OperationContract(Name="get_LongBoardStopperOffsetRear_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    double get_LongBoardStopperOffsetRear_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Set LongBoardStopperOffsetRear</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the LongBoardStopperOffsetRear property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_LongBoardStopperOffsetRear_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_LongBoardStopperOffsetRear_Long(long nOid, long nParentId, long nServerId, double value);
    /// <summary>Get LBOPosition11</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property LBOPosition11.</returns>
    [OperationContract(Name="get_LBOPosition11")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    double get_LBOPosition11(int nOid, int nParentId, int nServerId);
    /// <summary>Set LBOPosition11</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the LBOPosition11 property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_LBOPosition11")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_LBOPosition11(int nOid, int nParentId, int nServerId, double value);
    /// <summary>Get LBOPosition11</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property LBOPosition11.</returns>
    [OperationContract(Name="get_LBOPosition11_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    double get_LBOPosition11_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Set LBOPosition11</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the LBOPosition11 property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_LBOPosition11_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_LBOPosition11_Long(long nOid, long nParentId, long nServerId, double value);
    /// <summary>Get LBOPosition12</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property LBOPosition12.</returns>
    [OperationContract(Name="get_LBOPosition12")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    double get_LBOPosition12(int nOid, int nParentId, int nServerId);
    /// <summary>Set LBOPosition12</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the LBOPosition12 property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_LBOPosition12")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_LBOPosition12(int nOid, int nParentId, int nServerId, double value);
    /// <summary>Get LBOPosition12</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property LBOPosition12.</returns>
    [OperationContract(Name="get_LBOPosition12_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    double get_LBOPosition12_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Set LBOPosition12</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the LBOPosition12 property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_LBOPosition12_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_LBOPosition12_Long(long nOid, long nParentId, long nServerId, double value);
    /// <summary>Get LBOPosition21</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property LBOPosition21.</returns>
    [OperationContract(Name="get_LBOPosition21")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    double get_LBOPosition21(int nOid, int nParentId, int nServerId);
    /// <summary>Set LBOPosition21</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the LBOPosition21 property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_LBOPosition21")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_LBOPosition21(int nOid, int nParentId, int nServerId, double value);
    /// <summary>Get LBOPosition21</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property LBOPosition21.</returns>
    [OperationContract(Name="get_LBOPosition21_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    double get_LBOPosition21_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Set LBOPosition21</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the LBOPosition21 property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_LBOPosition21_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_LBOPosition21_Long(long nOid, long nParentId, long nServerId, double value);
    /// <summary>Get LBOPosition22</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property LBOPosition22.</returns>
    [OperationContract(Name="get_LBOPosition22")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    double get_LBOPosition22(int nOid, int nParentId, int nServerId);
    /// <summary>Set LBOPosition22</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the LBOPosition22 property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_LBOPosition22")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_LBOPosition22(int nOid, int nParentId, int nServerId, double value);
    /// <summary>Get LBOPosition22</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property LBOPosition22.</returns>
    [OperationContract(Name="get_LBOPosition22_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    double get_LBOPosition22_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Set LBOPosition22</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the LBOPosition22 property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_LBOPosition22_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_LBOPosition22_Long(long nOid, long nParentId, long nServerId, double value);
    /// <summary>Get LBOPositionReverseArea1</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property LBOPositionReverseArea1.</returns>
    [OperationContract(Name="get_LBOPositionReverseArea1")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    double get_LBOPositionReverseArea1(int nOid, int nParentId, int nServerId);
    /// <summary>Set LBOPositionReverseArea1</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the LBOPositionReverseArea1 property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_LBOPositionReverseArea1")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_LBOPositionReverseArea1(int nOid, int nParentId, int nServerId, double value);
    /// <summary>Get LBOPositionReverseArea1</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property LBOPositionReverseArea1.</returns>
    [OperationContract(Name="get_LBOPositionReverseArea1_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    double get_LBOPositionReverseArea1_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Set LBOPositionReverseArea1</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the LBOPositionReverseArea1 property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_LBOPositionReverseArea1_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_LBOPositionReverseArea1_Long(long nOid, long nParentId, long nServerId, double value);
    /// <summary>Get LBOPositionReverseArea2</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property LBOPositionReverseArea2.</returns>
    [OperationContract(Name="get_LBOPositionReverseArea2")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    double get_LBOPositionReverseArea2(int nOid, int nParentId, int nServerId);
    /// <summary>Set LBOPositionReverseArea2</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the LBOPositionReverseArea2 property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_LBOPositionReverseArea2")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_LBOPositionReverseArea2(int nOid, int nParentId, int nServerId, double value);
    /// <summary>Get LBOPositionReverseArea2</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property LBOPositionReverseArea2.</returns>
    [OperationContract(Name="get_LBOPositionReverseArea2_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    double get_LBOPositionReverseArea2_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Set LBOPositionReverseArea2</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the LBOPositionReverseArea2 property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_LBOPositionReverseArea2_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_LBOPositionReverseArea2_Long(long nOid, long nParentId, long nServerId, double value);
    /// <summary>Get LBOUseOpt11</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property LBOUseOpt11.</returns>
    [OperationContract(Name="get_LBOUseOpt11")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool get_LBOUseOpt11(int nOid, int nParentId, int nServerId);
    /// <summary>Set LBOUseOpt11</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the LBOUseOpt11 property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_LBOUseOpt11")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_LBOUseOpt11(int nOid, int nParentId, int nServerId, bool value);
    /// <summary>Get LBOUseOpt11</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property LBOUseOpt11.</returns>
    [OperationContract(Name="get_LBOUseOpt11_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool get_LBOUseOpt11_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Set LBOUseOpt11</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the LBOUseOpt11 property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_LBOUseOpt11_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_LBOUseOpt11_Long(long nOid, long nParentId, long nServerId, bool value);
    /// <summary>Get LBOUseOpt12</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property LBOUseOpt12.</returns>
    [OperationContract(Name="get_LBOUseOpt12")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool get_LBOUseOpt12(int nOid, int nParentId, int nServerId);
    /// <summary>Set LBOUseOpt12</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the LBOUseOpt12 property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_LBOUseOpt12")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_LBOUseOpt12(int nOid, int nParentId, int nServerId, bool value);
    /// <summary>Get LBOUseOpt12</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property LBOUseOpt12.</returns>
    [OperationContract(Name="get_LBOUseOpt12_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool get_LBOUseOpt12_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Set LBOUseOpt12</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the LBOUseOpt12 property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_LBOUseOpt12_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_LBOUseOpt12_Long(long nOid, long nParentId, long nServerId, bool value);
    /// <summary>Get LBOUseOpt21</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property LBOUseOpt21.</returns>
    [OperationContract(Name="get_LBOUseOpt21")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool get_LBOUseOpt21(int nOid, int nParentId, int nServerId);
    /// <summary>Set LBOUseOpt21</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the LBOUseOpt21 property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_LBOUseOpt21")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_LBOUseOpt21(int nOid, int nParentId, int nServerId, bool value);
    /// <summary>Get LBOUseOpt21</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property LBOUseOpt21.</returns>
    [OperationContract(Name="get_LBOUseOpt21_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool get_LBOUseOpt21_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Set LBOUseOpt21</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the LBOUseOpt21 property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_LBOUseOpt21_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_LBOUseOpt21_Long(long nOid, long nParentId, long nServerId, bool value);
    /// <summary>Get LBOUseOpt22</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property LBOUseOpt22.</returns>
    [OperationContract(Name="get_LBOUseOpt22")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool get_LBOUseOpt22(int nOid, int nParentId, int nServerId);
    /// <summary>Set LBOUseOpt22</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the LBOUseOpt22 property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_LBOUseOpt22")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_LBOUseOpt22(int nOid, int nParentId, int nServerId, bool value);
    /// <summary>Get LBOUseOpt22</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property LBOUseOpt22.</returns>
    [OperationContract(Name="get_LBOUseOpt22_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool get_LBOUseOpt22_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Set LBOUseOpt22</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the LBOUseOpt22 property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_LBOUseOpt22_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_LBOUseOpt22_Long(long nOid, long nParentId, long nServerId, bool value);
    /// <summary>Get LBOUseOptReverseArea1</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property LBOUseOptReverseArea1.</returns>
    [OperationContract(Name="get_LBOUseOptReverseArea1")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool get_LBOUseOptReverseArea1(int nOid, int nParentId, int nServerId);
    /// <summary>Set LBOUseOptReverseArea1</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the LBOUseOptReverseArea1 property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_LBOUseOptReverseArea1")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_LBOUseOptReverseArea1(int nOid, int nParentId, int nServerId, bool value);
    /// <summary>Get LBOUseOptReverseArea1</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property LBOUseOptReverseArea1.</returns>
    [OperationContract(Name="get_LBOUseOptReverseArea1_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool get_LBOUseOptReverseArea1_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Set LBOUseOptReverseArea1</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the LBOUseOptReverseArea1 property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_LBOUseOptReverseArea1_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_LBOUseOptReverseArea1_Long(long nOid, long nParentId, long nServerId, bool value);
    /// <summary>Get LBOUseOptReverseArea2</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property LBOUseOptReverseArea2.</returns>
    [OperationContract(Name="get_LBOUseOptReverseArea2")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool get_LBOUseOptReverseArea2(int nOid, int nParentId, int nServerId);
    /// <summary>Set LBOUseOptReverseArea2</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the LBOUseOptReverseArea2 property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_LBOUseOptReverseArea2")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_LBOUseOptReverseArea2(int nOid, int nParentId, int nServerId, bool value);
    /// <summary>Get LBOUseOptReverseArea2</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property LBOUseOptReverseArea2.</returns>
    [OperationContract(Name="get_LBOUseOptReverseArea2_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool get_LBOUseOptReverseArea2_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Set LBOUseOptReverseArea2</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the LBOUseOptReverseArea2 property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_LBOUseOptReverseArea2_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_LBOUseOptReverseArea2_Long(long nOid, long nParentId, long nServerId, bool value);
    /// <summary>Get StopperInfo12</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property StopperInfo12.</returns>
    [OperationContract(Name="get_StopperInfo12")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool get_StopperInfo12(int nOid, int nParentId, int nServerId);
    /// <summary>Set StopperInfo12</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the StopperInfo12 property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_StopperInfo12")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_StopperInfo12(int nOid, int nParentId, int nServerId, bool value);
    /// <summary>Get StopperInfo12</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property StopperInfo12.</returns>
    [OperationContract(Name="get_StopperInfo12_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool get_StopperInfo12_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Set StopperInfo12</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the StopperInfo12 property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_StopperInfo12_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_StopperInfo12_Long(long nOid, long nParentId, long nServerId, bool value);
    /// <summary>Get StopperInfo22</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property StopperInfo22.</returns>
    [OperationContract(Name="get_StopperInfo22")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool get_StopperInfo22(int nOid, int nParentId, int nServerId);
    /// <summary>Set StopperInfo22</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the StopperInfo22 property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_StopperInfo22")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_StopperInfo22(int nOid, int nParentId, int nServerId, bool value);
    /// <summary>Get StopperInfo22</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property StopperInfo22.</returns>
    [OperationContract(Name="get_StopperInfo22_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool get_StopperInfo22_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Set StopperInfo22</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the StopperInfo22 property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_StopperInfo22_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_StopperInfo22_Long(long nOid, long nParentId, long nServerId, bool value);
    /// <summary>Get StopperInfoArea1Reverse</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property StopperInfoArea1Reverse.</returns>
    [OperationContract(Name="get_StopperInfoArea1Reverse")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool get_StopperInfoArea1Reverse(int nOid, int nParentId, int nServerId);
    /// <summary>Set StopperInfoArea1Reverse</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the StopperInfoArea1Reverse property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_StopperInfoArea1Reverse")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_StopperInfoArea1Reverse(int nOid, int nParentId, int nServerId, bool value);
    /// <summary>Get StopperInfoArea1Reverse</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property StopperInfoArea1Reverse.</returns>
    [OperationContract(Name="get_StopperInfoArea1Reverse_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool get_StopperInfoArea1Reverse_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Set StopperInfoArea1Reverse</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the StopperInfoArea1Reverse property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_StopperInfoArea1Reverse_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_StopperInfoArea1Reverse_Long(long nOid, long nParentId, long nServerId, bool value);
    /// <summary>Get StopperInfoArea2Reverse</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property StopperInfoArea2Reverse.</returns>
    [OperationContract(Name="get_StopperInfoArea2Reverse")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool get_StopperInfoArea2Reverse(int nOid, int nParentId, int nServerId);
    /// <summary>Set StopperInfoArea2Reverse</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the StopperInfoArea2Reverse property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_StopperInfoArea2Reverse")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_StopperInfoArea2Reverse(int nOid, int nParentId, int nServerId, bool value);
    /// <summary>Get StopperInfoArea2Reverse</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property StopperInfoArea2Reverse.</returns>
    [OperationContract(Name="get_StopperInfoArea2Reverse_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool get_StopperInfoArea2Reverse_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Set StopperInfoArea2Reverse</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the StopperInfoArea2Reverse property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_StopperInfoArea2Reverse_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_StopperInfoArea2Reverse_Long(long nOid, long nParentId, long nServerId, bool value);
    /// <summary>Get LocationNameListNi</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property LocationNameListNi.</returns>
    [OperationContract(Name="get_LocationNameListNi")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    System.Collections.ArrayList get_LocationNameListNi(int nOid, int nParentId, int nServerId);
    /// <summary>Get LocationNameList</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property LocationNameList.</returns>
    [OperationContract(Name="get_LocationNameList")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    System.Collections.ArrayList get_LocationNameList(int nOid, int nParentId, int nServerId);
    /// <summary>Get LocationNameListNi</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property LocationNameListNi.</returns>
    [OperationContract(Name="get_LocationNameListNi_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    System.Collections.ArrayList get_LocationNameListNi_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Get LocationNameList</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property LocationNameList.</returns>
    [OperationContract(Name="get_LocationNameList_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    System.Collections.ArrayList get_LocationNameList_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Get FixedConveyorRailDistance</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property FixedConveyorRailDistance.</returns>
    [OperationContract(Name="get_FixedConveyorRailDistance")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    double get_FixedConveyorRailDistance(int nOid, int nParentId, int nServerId);
    /// <summary>Get FixedConveyorRailDistance</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property FixedConveyorRailDistance.</returns>
    [OperationContract(Name="get_FixedConveyorRailDistance_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    double get_FixedConveyorRailDistance_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Get FixedRailPositionRightConveyorLane</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property FixedRailPositionRightConveyorLane.</returns>
    [OperationContract(Name="get_FixedRailPositionRightConveyorLane")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    double get_FixedRailPositionRightConveyorLane(int nOid, int nParentId, int nServerId);
    /// <summary>Set FixedRailPositionRightConveyorLane</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the FixedRailPositionRightConveyorLane property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_FixedRailPositionRightConveyorLane")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_FixedRailPositionRightConveyorLane(int nOid, int nParentId, int nServerId, double value);
    /// <summary>Get FixedRailPositionRightConveyorLane</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property FixedRailPositionRightConveyorLane.</returns>
    [OperationContract(Name="get_FixedRailPositionRightConveyorLane_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    double get_FixedRailPositionRightConveyorLane_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Set FixedRailPositionRightConveyorLane</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the FixedRailPositionRightConveyorLane property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_FixedRailPositionRightConveyorLane_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_FixedRailPositionRightConveyorLane_Long(long nOid, long nParentId, long nServerId, double value);
    /// <summary>Get DefaultFixedRailPositionRightConveyorLane</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property DefaultFixedRailPositionRightConveyorLane.</returns>
    [OperationContract(Name="get_DefaultFixedRailPositionRightConveyorLane")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    double get_DefaultFixedRailPositionRightConveyorLane(int nOid, int nParentId, int nServerId);
    /// <summary>Get DefaultFixedRailPositionRightConveyorLane</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property DefaultFixedRailPositionRightConveyorLane.</returns>
    [OperationContract(Name="get_DefaultFixedRailPositionRightConveyorLane_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    double get_DefaultFixedRailPositionRightConveyorLane_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Get FixedRailPositionRightConveyorLaneEnabled</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property FixedRailPositionRightConveyorLaneEnabled.</returns>
    [OperationContract(Name="get_FixedRailPositionRightConveyorLaneEnabled")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool get_FixedRailPositionRightConveyorLaneEnabled(int nOid, int nParentId, int nServerId);
    /// <summary>Get FixedRailPositionRightConveyorLaneEnabled</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property FixedRailPositionRightConveyorLaneEnabled.</returns>
    [OperationContract(Name="get_FixedRailPositionRightConveyorLaneEnabled_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool get_FixedRailPositionRightConveyorLaneEnabled_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Get DefaultMaxBoardWidthRightConveyorLane</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property DefaultMaxBoardWidthRightConveyorLane.</returns>
    [OperationContract(Name="get_DefaultMaxBoardWidthRightConveyorLane")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    double get_DefaultMaxBoardWidthRightConveyorLane(int nOid, int nParentId, int nServerId);
    /// <summary>Get DefaultMaxBoardWidthRightConveyorLane</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property DefaultMaxBoardWidthRightConveyorLane.</returns>
    [OperationContract(Name="get_DefaultMaxBoardWidthRightConveyorLane_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    double get_DefaultMaxBoardWidthRightConveyorLane_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Get MaxBoardWidthRightConveyorLane</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property MaxBoardWidthRightConveyorLane.</returns>
    [OperationContract(Name="get_MaxBoardWidthRightConveyorLane")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    double get_MaxBoardWidthRightConveyorLane(int nOid, int nParentId, int nServerId);
    /// <summary>Get MaxBoardWidthRightConveyorLane</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property MaxBoardWidthRightConveyorLane.</returns>
    [OperationContract(Name="get_MaxBoardWidthRightConveyorLane_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    double get_MaxBoardWidthRightConveyorLane_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Get FixedRailPositionLeftConveyorLane</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property FixedRailPositionLeftConveyorLane.</returns>
    [OperationContract(Name="get_FixedRailPositionLeftConveyorLane")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    double get_FixedRailPositionLeftConveyorLane(int nOid, int nParentId, int nServerId);
    /// <summary>Set FixedRailPositionLeftConveyorLane</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the FixedRailPositionLeftConveyorLane property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_FixedRailPositionLeftConveyorLane")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_FixedRailPositionLeftConveyorLane(int nOid, int nParentId, int nServerId, double value);
    /// <summary>Get FixedRailPositionLeftConveyorLane</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property FixedRailPositionLeftConveyorLane.</returns>
    [OperationContract(Name="get_FixedRailPositionLeftConveyorLane_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    double get_FixedRailPositionLeftConveyorLane_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Set FixedRailPositionLeftConveyorLane</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the FixedRailPositionLeftConveyorLane property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_FixedRailPositionLeftConveyorLane_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_FixedRailPositionLeftConveyorLane_Long(long nOid, long nParentId, long nServerId, double value);
    /// <summary>Get DefaultFixedRailPositionLeftConveyorLane</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property DefaultFixedRailPositionLeftConveyorLane.</returns>
    [OperationContract(Name="get_DefaultFixedRailPositionLeftConveyorLane")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    double get_DefaultFixedRailPositionLeftConveyorLane(int nOid, int nParentId, int nServerId);
    /// <summary>Get DefaultFixedRailPositionLeftConveyorLane</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property DefaultFixedRailPositionLeftConveyorLane.</returns>
    [OperationContract(Name="get_DefaultFixedRailPositionLeftConveyorLane_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    double get_DefaultFixedRailPositionLeftConveyorLane_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Get FixedRailPositionLeftConveyorLaneEnabled</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property FixedRailPositionLeftConveyorLaneEnabled.</returns>
    [OperationContract(Name="get_FixedRailPositionLeftConveyorLaneEnabled")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool get_FixedRailPositionLeftConveyorLaneEnabled(int nOid, int nParentId, int nServerId);
    /// <summary>Get FixedRailPositionLeftConveyorLaneEnabled</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property FixedRailPositionLeftConveyorLaneEnabled.</returns>
    [OperationContract(Name="get_FixedRailPositionLeftConveyorLaneEnabled_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool get_FixedRailPositionLeftConveyorLaneEnabled_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Get DefaultMaxBoardWidthLeftConveyorLane</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property DefaultMaxBoardWidthLeftConveyorLane.</returns>
    [OperationContract(Name="get_DefaultMaxBoardWidthLeftConveyorLane")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    double get_DefaultMaxBoardWidthLeftConveyorLane(int nOid, int nParentId, int nServerId);
    /// <summary>Get DefaultMaxBoardWidthLeftConveyorLane</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property DefaultMaxBoardWidthLeftConveyorLane.</returns>
    [OperationContract(Name="get_DefaultMaxBoardWidthLeftConveyorLane_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    double get_DefaultMaxBoardWidthLeftConveyorLane_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Get MaxBoardWidthLeftConveyorLane</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property MaxBoardWidthLeftConveyorLane.</returns>
    [OperationContract(Name="get_MaxBoardWidthLeftConveyorLane")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    double get_MaxBoardWidthLeftConveyorLane(int nOid, int nParentId, int nServerId);
    /// <summary>Get MaxBoardWidthLeftConveyorLane</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property MaxBoardWidthLeftConveyorLane.</returns>
    [OperationContract(Name="get_MaxBoardWidthLeftConveyorLane_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    double get_MaxBoardWidthLeftConveyorLane_Long(long nOid, long nParentId, long nServerId);
    /// <summary>
    /// Get PlacementModeAreaFront_Int
    /// </summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Gets or sets the placing area working mode
    /// </returns>
    [OperationContract(Name="get_PlacementModeAreaFront_Int")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    int get_PlacementModeAreaFront_Int(int nOid, int nParentId, int nServerId);
    /// <summary>
    /// Set PlacementModeAreaFront_Int
    /// </summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Gets or sets the placing area working mode
    /// </param>
    [OperationContract(Name="set_PlacementModeAreaFront_Int")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_PlacementModeAreaFront_Int(int nOid, int nParentId, int nServerId, int value);
    /// <summary>
    /// Get PlacementModeAreaFront_Int
    /// </summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Gets or sets the placing area working mode
    /// </returns>
    [OperationContract(Name="get_PlacementModeAreaFront_Int_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    int get_PlacementModeAreaFront_Int_Long(long nOid, long nParentId, long nServerId);
    /// <summary>
    /// Set PlacementModeAreaFront_Int
    /// </summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Gets or sets the placing area working mode
    /// </param>
    [OperationContract(Name="set_PlacementModeAreaFront_Int_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_PlacementModeAreaFront_Int_Long(long nOid, long nParentId, long nServerId, int value);
    /// <summary>Get PlacementModeAreaFront</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property PlacementModeAreaFront.</returns>
    [OperationContract(Name="get_PlacementModeAreaFront")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    PlacementAreaPlacementMode get_PlacementModeAreaFront(int nOid, int nParentId, int nServerId);
    /// <summary>Set PlacementModeAreaFront</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the PlacementModeAreaFront property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_PlacementModeAreaFront")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_PlacementModeAreaFront(int nOid, int nParentId, int nServerId, PlacementAreaPlacementMode value);
    /// <summary>Get PlacementModeAreaFront</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property PlacementModeAreaFront.</returns>
    [OperationContract(Name="get_PlacementModeAreaFront_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete]
    PlacementAreaPlacementMode get_PlacementModeAreaFront_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Set PlacementModeAreaFront</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the PlacementModeAreaFront property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_PlacementModeAreaFront_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete]
    void set_PlacementModeAreaFront_Long(long nOid, long nParentId, long nServerId, PlacementAreaPlacementMode value);
    /// <summary>
    /// Get PlacementModeAreaRear_Int
    /// </summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Gets or sets the placing area working mode
    /// </returns>
    [OperationContract(Name="get_PlacementModeAreaRear_Int")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    int get_PlacementModeAreaRear_Int(int nOid, int nParentId, int nServerId);
    /// <summary>
    /// Set PlacementModeAreaRear_Int
    /// </summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Gets or sets the placing area working mode
    /// </param>
    [OperationContract(Name="set_PlacementModeAreaRear_Int")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_PlacementModeAreaRear_Int(int nOid, int nParentId, int nServerId, int value);
    /// <summary>
    /// Get PlacementModeAreaRear_Int
    /// </summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Gets or sets the placing area working mode
    /// </returns>
    [OperationContract(Name="get_PlacementModeAreaRear_Int_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    int get_PlacementModeAreaRear_Int_Long(long nOid, long nParentId, long nServerId);
    /// <summary>
    /// Set PlacementModeAreaRear_Int
    /// </summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Gets or sets the placing area working mode
    /// </param>
    [OperationContract(Name="set_PlacementModeAreaRear_Int_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_PlacementModeAreaRear_Int_Long(long nOid, long nParentId, long nServerId, int value);
    /// <summary>Get PlacementModeAreaRear</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property PlacementModeAreaRear.</returns>
    [OperationContract(Name="get_PlacementModeAreaRear")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    PlacementAreaPlacementMode get_PlacementModeAreaRear(int nOid, int nParentId, int nServerId);
    /// <summary>Set PlacementModeAreaRear</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the PlacementModeAreaRear property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_PlacementModeAreaRear")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_PlacementModeAreaRear(int nOid, int nParentId, int nServerId, PlacementAreaPlacementMode value);
    /// <summary>Get PlacementModeAreaRear</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property PlacementModeAreaRear.</returns>
    [OperationContract(Name="get_PlacementModeAreaRear_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete]
    PlacementAreaPlacementMode get_PlacementModeAreaRear_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Set PlacementModeAreaRear</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the PlacementModeAreaRear property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_PlacementModeAreaRear_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete]
    void set_PlacementModeAreaRear_Long(long nOid, long nParentId, long nServerId, PlacementAreaPlacementMode value);
    /// <summary>Get APlacementIsAllowed</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property APlacementIsAllowed.</returns>
    [OperationContract(Name="get_APlacementIsAllowed")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool get_APlacementIsAllowed(int nOid, int nParentId, int nServerId);
    /// <summary>Get APlacementIsAllowed</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property APlacementIsAllowed.</returns>
    [OperationContract(Name="get_APlacementIsAllowed_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool get_APlacementIsAllowed_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Get IPlacementIsAllowed</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property IPlacementIsAllowed.</returns>
    [OperationContract(Name="get_IPlacementIsAllowed")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool get_IPlacementIsAllowed(int nOid, int nParentId, int nServerId);
    /// <summary>Get IPlacementIsAllowed</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property IPlacementIsAllowed.</returns>
    [OperationContract(Name="get_IPlacementIsAllowed_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool get_IPlacementIsAllowed_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Get ViPlacementIsAllowed</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property ViPlacementIsAllowed.</returns>
    [OperationContract(Name="get_ViPlacementIsAllowed")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool get_ViPlacementIsAllowed(int nOid, int nParentId, int nServerId);
    /// <summary>Get ViPlacementIsAllowed</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property ViPlacementIsAllowed.</returns>
    [OperationContract(Name="get_ViPlacementIsAllowed_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool get_ViPlacementIsAllowed_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Get SupportsPrePickConfiguration</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property SupportsPrePickConfiguration.</returns>
    [OperationContract(Name="get_SupportsPrePickConfiguration")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool get_SupportsPrePickConfiguration(int nOid, int nParentId, int nServerId);
    /// <summary>Get SupportsPrePickConfiguration</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property SupportsPrePickConfiguration.</returns>
    [OperationContract(Name="get_SupportsPrePickConfiguration_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool get_SupportsPrePickConfiguration_Long(long nOid, long nParentId, long nServerId);
    /// <summary>
    /// Set StationTopologyConfiguration_Int
    /// </summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Gets or sets the station topology configuration
    /// </param>
    [OperationContract(Name="set_StationTopologyConfiguration_Int")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_StationTopologyConfiguration_Int(int nOid, int nParentId, int nServerId, int value);
    /// <summary>
    /// Set StationTopologyConfiguration_Int
    /// </summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Gets or sets the station topology configuration
    /// </param>
    [OperationContract(Name="set_StationTopologyConfiguration_Int_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_StationTopologyConfiguration_Int_Long(long nOid, long nParentId, long nServerId, int value);
    /// <summary>Set StationTopologyConfiguration</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the StationTopologyConfiguration property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_StationTopologyConfiguration")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_StationTopologyConfiguration(int nOid, int nParentId, int nServerId, StationTopologyConfiguration value);
    /// <summary>Get SupportsOmit</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property SupportsOmit.</returns>
    [OperationContract(Name="get_SupportsOmit")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool get_SupportsOmit(int nOid, int nParentId, int nServerId);
    /// <summary>Get SupportsOmit</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property SupportsOmit.</returns>
    [OperationContract(Name="get_SupportsOmit_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool get_SupportsOmit_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Get SupportsPeriodicFiducialMeasurement</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property SupportsPeriodicFiducialMeasurement.</returns>
    [OperationContract(Name="get_SupportsPeriodicFiducialMeasurement")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool get_SupportsPeriodicFiducialMeasurement(int nOid, int nParentId, int nServerId);
    /// <summary>Get SupportsPeriodicFiducialMeasurement</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property SupportsPeriodicFiducialMeasurement.</returns>
    [OperationContract(Name="get_SupportsPeriodicFiducialMeasurement_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool get_SupportsPeriodicFiducialMeasurement_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Get VisionAnalysisType</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property VisionAnalysisType.</returns>
    [OperationContract(Name="get_VisionAnalysisType")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    int get_VisionAnalysisType(int nOid, int nParentId, int nServerId);
    /// <summary>Set VisionAnalysisType</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the VisionAnalysisType property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_VisionAnalysisType")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_VisionAnalysisType(int nOid, int nParentId, int nServerId, int value);
    /// <summary>Get VisionAnalysisType</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property VisionAnalysisType.</returns>
    [OperationContract(Name="get_VisionAnalysisType_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    int get_VisionAnalysisType_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Set VisionAnalysisType</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the VisionAnalysisType property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_VisionAnalysisType_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_VisionAnalysisType_Long(long nOid, long nParentId, long nServerId, int value);
    /// <summary>Get SupportsArbitraySetup</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property SupportsArbitraySetup.</returns>
    [OperationContract(Name="get_SupportsArbitraySetup")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool get_SupportsArbitraySetup(int nOid, int nParentId, int nServerId);
    /// <summary>Get SupportsArbitraySetup</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property SupportsArbitraySetup.</returns>
    [OperationContract(Name="get_SupportsArbitraySetup_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool get_SupportsArbitraySetup_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Get SupportsArbitraySetupOfTrayFeeders</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property SupportsArbitraySetupOfTrayFeeders.</returns>
    [OperationContract(Name="get_SupportsArbitraySetupOfTrayFeeders")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool get_SupportsArbitraySetupOfTrayFeeders(int nOid, int nParentId, int nServerId);
    /// <summary>Get SupportsArbitraySetupOfTrayFeeders</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property SupportsArbitraySetupOfTrayFeeders.</returns>
    [OperationContract(Name="get_SupportsArbitraySetupOfTrayFeeders_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool get_SupportsArbitraySetupOfTrayFeeders_Long(long nOid, long nParentId, long nServerId);
    /// <summary>
    /// Get AllowedSupportPinModuleTypes_Int
    /// </summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Gets an array of allowed combinations of puck and pin plate
    /// </returns>
    [OperationContract(Name="get_AllowedSupportPinModuleTypes_Int")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    int[] get_AllowedSupportPinModuleTypes_Int(int nOid, int nParentId, int nServerId);
    /// <summary>
    /// Get AllowedSupportPinModuleTypes_Int
    /// </summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Gets an array of allowed combinations of puck and pin plate
    /// </returns>
    [OperationContract(Name="get_AllowedSupportPinModuleTypes_Int_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    int[] get_AllowedSupportPinModuleTypes_Int_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Get AllowedSupportPinModuleTypesNi</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property AllowedSupportPinModuleTypesNi.</returns>
    [OperationContract(Name="get_AllowedSupportPinModuleTypesNi")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    SupportPinModuleType[] get_AllowedSupportPinModuleTypesNi(int nOid, int nParentId, int nServerId);
    /// <summary>Get AllowedSupportPinModuleTypes</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property AllowedSupportPinModuleTypes.</returns>
    [OperationContract(Name="get_AllowedSupportPinModuleTypes")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    SupportPinModuleType[] get_AllowedSupportPinModuleTypes(int nOid, int nParentId, int nServerId);
    /// <summary>Get AllowedSupportPinModuleTypesNi</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-only property AllowedSupportPinModuleTypesNi.</returns>
    [OperationContract(Name="get_AllowedSupportPinModuleTypesNi_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete]
    SupportPinModuleType[] get_AllowedSupportPinModuleTypesNi_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Get AllowedSupportPinModuleTypes</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property AllowedSupportPinModuleTypes.</returns>
    [OperationContract(Name="get_AllowedSupportPinModuleTypes_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete]
    SupportPinModuleType[] get_AllowedSupportPinModuleTypes_Long(long nOid, long nParentId, long nServerId);
    /// <summary>
    /// Get SupportPinModuleType_Int
    /// </summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Gets or sets the selected support pin module type
    /// </returns>
    [OperationContract(Name="get_SupportPinModuleType_Int")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    int get_SupportPinModuleType_Int(int nOid, int nParentId, int nServerId);
    /// <summary>
    /// Set SupportPinModuleType_Int
    /// </summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Gets or sets the selected support pin module type
    /// </param>
    [OperationContract(Name="set_SupportPinModuleType_Int")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_SupportPinModuleType_Int(int nOid, int nParentId, int nServerId, int value);
    /// <summary>
    /// Get SupportPinModuleType_Int
    /// </summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Gets or sets the selected support pin module type
    /// </returns>
    [OperationContract(Name="get_SupportPinModuleType_Int_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    int get_SupportPinModuleType_Int_Long(long nOid, long nParentId, long nServerId);
    /// <summary>
    /// Set SupportPinModuleType_Int
    /// </summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Gets or sets the selected support pin module type
    /// </param>
    [OperationContract(Name="set_SupportPinModuleType_Int_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_SupportPinModuleType_Int_Long(long nOid, long nParentId, long nServerId, int value);
    /// <summary>Get SupportPinModuleType</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property SupportPinModuleType.</returns>
    [OperationContract(Name="get_SupportPinModuleType")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    SupportPinModuleType get_SupportPinModuleType(int nOid, int nParentId, int nServerId);
    /// <summary>Set SupportPinModuleType</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the SupportPinModuleType property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_SupportPinModuleType")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_SupportPinModuleType(int nOid, int nParentId, int nServerId, SupportPinModuleType value);
    /// <summary>Get SupportPinModuleType</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property SupportPinModuleType.</returns>
    [OperationContract(Name="get_SupportPinModuleType_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete]
    SupportPinModuleType get_SupportPinModuleType_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Set SupportPinModuleType</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the SupportPinModuleType property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_SupportPinModuleType_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete]
    void set_SupportPinModuleType_Long(long nOid, long nParentId, long nServerId, SupportPinModuleType value);
    /// <summary>Get IsCustomPlacementRangeEnabled</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property IsCustomPlacementRangeEnabled.</returns>
    [OperationContract(Name="get_IsCustomPlacementRangeEnabled")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool get_IsCustomPlacementRangeEnabled(int nOid, int nParentId, int nServerId);
    /// <summary>Set IsCustomPlacementRangeEnabled</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the IsCustomPlacementRangeEnabled property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_IsCustomPlacementRangeEnabled")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_IsCustomPlacementRangeEnabled(int nOid, int nParentId, int nServerId, bool value);
    /// <summary>Get IsCustomPlacementRangeEnabled</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param>
    /// <returns>Returns value of the read-write property IsCustomPlacementRangeEnabled.</returns>
    [OperationContract(Name="get_IsCustomPlacementRangeEnabled_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool get_IsCustomPlacementRangeEnabled_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Set IsCustomPlacementRangeEnabled</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the IsCustomPlacementRangeEnabled property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_IsCustomPlacementRangeEnabled_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_IsCustomPlacementRangeEnabled_Long(long nOid, long nParentId, long nServerId, bool value);
    /// <summary>
    /// Set WhisperDownTheLineModeBarcode_Int
    /// </summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Sets the barcode whisper down the line mode.
    /// </param>
    [OperationContract(Name="set_WhisperDownTheLineModeBarcode_Int")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_WhisperDownTheLineModeBarcode_Int(int nOid, int nParentId, int nServerId, int value);
    /// <summary>
    /// Set WhisperDownTheLineModeBarcode_Int
    /// </summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Sets the barcode whisper down the line mode.
    /// </param>
    [OperationContract(Name="set_WhisperDownTheLineModeBarcode_Int_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_WhisperDownTheLineModeBarcode_Int_Long(long nOid, long nParentId, long nServerId, int value);
    /// <summary>Set ActivateConveyorSupportToolBarcodeVerification</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the ActivateConveyorSupportToolBarcodeVerification property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_ActivateConveyorSupportToolBarcodeVerification")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_ActivateConveyorSupportToolBarcodeVerification(int nOid, int nParentId, int nServerId, bool value);
    /// <summary>Set ActivateConveyorSupportToolBarcodeVerification</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">Not used</param><param name="nServerId">Not used</param><param name="value">Input parameter ?value? passes to the ActivateConveyorSupportToolBarcodeVerification property of the SIPLACE Pro object.</param>
    [OperationContract(Name="set_ActivateConveyorSupportToolBarcodeVerification_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_ActivateConveyorSupportToolBarcodeVerification_Long(long nOid, long nParentId, long nServerId, bool value);
    /// <summary>Add object to StationLocations.</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">The oid of the parent object</param><param name="nServerId">Not used</param><param name="key1">Key object</param><param name="value1">Object to be added</param>
    [OperationContract(Name="StationLocationsAdd")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void StationLocationsAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> key1, System.Nullable<int> value1);
    /// <summary>Remove object from StationLocations.</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">The oid of parent object</param><param name="nServerId">Not used</param><param name="key1">Key of object to be removed</param>
    [OperationContract(Name="StationLocationsRemove")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void StationLocationsRemove(int nOid, int nParentId, int nServerId, System.Nullable<int> key1);
    /// <summary>Clear all objects from StationLocations.</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">The oid of parent object</param><param name="nServerId">Not used</param>
    [OperationContract(Name="StationLocationsClear")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void StationLocationsClear(int nOid, int nParentId, int nServerId);
    /// <summary>Add object to StationLocations.</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">The oid of the parent object</param><param name="nServerId">Not used</param><param name="key1">Key object</param><param name="value1">Object to be added</param>
    [OperationContract(Name="StationLocationsAdd_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void StationLocationsAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> key1, System.Nullable<long> value1);
    /// <summary>Remove object from StationLocations.</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">The oid of parent object</param><param name="nServerId">Not used</param><param name="key1">Key of object to be removed</param>
    [OperationContract(Name="StationLocationsRemove_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void StationLocationsRemove_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> key1);
    /// <summary>Clear all objects from StationLocations.</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">The oid of parent object</param><param name="nServerId">Not used</param>
    [OperationContract(Name="StationLocationsClear_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void StationLocationsClear_Long(long nOid, long nParentId, long nServerId);
    /// <summary>Add object to PlacingAreas.</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">The oid of the parent object</param><param name="nServerId">Not used</param><param name="key1">Key object</param><param name="value1">Object to be added</param>
    [OperationContract(Name="PlacingAreasAdd")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void PlacingAreasAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> key1, System.Nullable<int> value1);
    /// <summary>Remove object from PlacingAreas.</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">The oid of parent object</param><param name="nServerId">Not used</param><param name="key1">Key of object to be removed</param>
    [OperationContract(Name="PlacingAreasRemove")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void PlacingAreasRemove(int nOid, int nParentId, int nServerId, System.Nullable<int> key1);
    /// <summary>Clear all objects from PlacingAreas.</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">The oid of parent object</param><param name="nServerId">Not used</param>
    [OperationContract(Name="PlacingAreasClear")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void PlacingAreasClear(int nOid, int nParentId, int nServerId);
    /// <summary>Add object to PlacingAreas.</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">The oid of the parent object</param><param name="nServerId">Not used</param><param name="key1">Key object</param><param name="value1">Object to be added</param>
    [OperationContract(Name="PlacingAreasAdd_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void PlacingAreasAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> key1, System.Nullable<long> value1);
    /// <summary>Remove object from PlacingAreas.</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">The oid of parent object</param><param name="nServerId">Not used</param><param name="key1">Key of object to be removed</param>
    [OperationContract(Name="PlacingAreasRemove_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void PlacingAreasRemove_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> key1);
    /// <summary>Clear all objects from PlacingAreas.</summary>
    /// <param name="nOid">The oid of the object to invoke the method on</param><param name="nParentId">The oid of parent object</param><param name="nServerId">Not used</param>
    [OperationContract(Name="PlacingAreasClear_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void PlacingAreasClear_Long(long nOid, long nParentId, long nServerId);
    #endregion
  }
}

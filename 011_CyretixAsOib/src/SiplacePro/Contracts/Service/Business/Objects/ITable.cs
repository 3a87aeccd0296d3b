namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
  using global::System;
  using System.ServiceModel;
  using System.Xml.Serialization;
  using Cyretix.As.Oib.Common.ServiceModel.Attributes;
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces;
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
  using Cyretix.As.Oib.SiplacePro.Contracts.Faults;


  /// <summary>
  /// Defines the ITable interface.
  /// </summary>
  [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ITable")]
  public interface ITable
  {
    /// <summary>
    /// Defines the GetTrackArea (Name = "GetTrackArea") method.
    /// </summary>
    [OperationContract(Name = "GetTrackArea")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool GetTrackArea(Int32 nOid, Int32 lStartTrack, out TrackArea ppTrackArea);

    /// <summary>
    /// Defines the GetTrackArea2 (Name = "GetTrackArea2") method.
    /// </summary>
    [OperationContract(Name = "GetTrackArea2")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    TrackArea GetTrackArea2(Int32 nOid, Int32 nTrack);

    /// <summary>
    /// Defines the GetPUPValue (Name = "GetPUPValue") method.
    /// </summary>
    [OperationContract(Name = "GetPUPValue")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Int32 GetPUPValue(Int32 nOid, Int32 lStartTrack, Int32? pComponentShape, Double dPickupAngle);

    /// <summary>
    /// Defines the set_AllowRandomSetupDuringOnlinePreparation (Name = "set_AllowRandomSetupDuringOnlinePreparation") method.
    /// </summary>
    [OperationContract(Name = "set_AllowRandomSetupDuringOnlinePreparation")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_AllowRandomSetupDuringOnlinePreparation(Int32 nOid, Boolean value);

    /// <summary>
    /// Defines the Load (Name = "Load") method.
    /// </summary>
    [OperationContract(Name = "Load")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Table Load(string strPathName);

    /// <summary>
    /// Defines the LoadNi (Name = "LoadNi") method.
    /// </summary>
    [OperationContract(Name = "LoadNi")]
    [ReferencePreservingDataContractFormat]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Table LoadNi(string strPathName);

    /// <summary>
    /// Defines the Load (Name = "LoadFromId") method.
    /// </summary>
    [OperationContract(Name = "LoadFromId")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Table Load(Int32 nOid);

    /// <summary>
    /// Defines the LoadNi (Name = "LoadFromIdNi") method.
    /// </summary>
    [OperationContract(Name="LoadFromIdNi")]
    [ReferencePreservingDataContractFormat]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Table LoadNi(Int32 nOid);

    /// <summary>
    /// Defines the CreateFromFolder (Name = "CreateFromFolder") method.
    /// </summary>
    [OperationContract(Name = "CreateFromFolder")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete]
    Table CreateFromFolder(ResourceIDs resourceId, Int32 nFolderId);

    /// <summary>
    /// Defines the CreateFromFolderWithNameUserText (Name = "CreateFromFolderWithNameUserText") method.
    /// </summary>
    [OperationContract(Name = "CreateFromFolderWithNameUserText")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete]
    Table CreateFromFolderWithNameUserText(ResourceIDs resourceId, Int32 nFolderId, String strName, String strUserText);

    /// <summary>
    /// Defines the CreateFromFolderWithName (Name = "CreateFromFolderWithName") method.
    /// </summary>
    [OperationContract(Name = "CreateFromFolderWithName")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete]
    Table CreateFromFolderWithName(ResourceIDs resourceId, Int32 nFolderId, String strName);

    /// <summary>
    /// Defines the CreateIdentityFromFolder (Name = "CreateIdentityFromFolder") method.
    /// </summary>
    [OperationContract(Name = "CreateIdentityFromFolder")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete]
    Identity CreateIdentityFromFolder(ResourceIDs resourceId, Int32 nFolderId);

    /// <summary>
    /// Defines the CreateIdentityFromFolderWithNameUserText (Name = "CreateIdentityFromFolderWithNameUserText") method.
    /// </summary>
    [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete]
    Identity CreateIdentityFromFolderWithNameUserText(ResourceIDs resourceId, Int32 nFolderId, String strName, String strUserText);

    /// <summary>
    /// Defines the CreateIdentityFromFolderWithName (Name = "CreateIdentityFromFolderWithName") method.
    /// </summary>
    [OperationContract(Name = "CreateIdentityFromFolderWithName")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete]
    Identity CreateIdentityFromFolderWithName(ResourceIDs resourceId, Int32 nFolderId, String strName);

    /// <summary>
    /// Defines the CreateFromFolder_Int (Name = "CreateFromFolder_Int") method.
    /// </summary>
    [OperationContract(Name = "CreateFromFolder_Int")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Table CreateFromFolder_Int(Int32 resourceId, Int32 nFolderId);

    /// <summary>
    /// Defines the CreateFromFolderWithNameUserText_Int (Name = "CreateFromFolderWithNameUserText_Int") method.
    /// </summary>
    [OperationContract(Name = "CreateFromFolderWithNameUserText_Int")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Table CreateFromFolderWithNameUserText_Int(Int32 resourceId, Int32 nFolderId, String strName, String strUserText);

    /// <summary>
    /// Defines the CreateFromFolderWithName_Int (Name = "CreateFromFolderWithName_Int") method.
    /// </summary>
    [OperationContract(Name = "CreateFromFolderWithName_Int")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Table CreateFromFolderWithName_Int(Int32 resourceId, Int32 nFolderId, String strName);

    /// <summary>
    /// Defines the CreateIdentityFromFolder_Int (Name = "CreateIdentityFromFolder_Int") method.
    /// </summary>
    [OperationContract(Name = "CreateIdentityFromFolder_Int")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Identity CreateIdentityFromFolder_Int(Int32 resourceId, Int32 nFolderId);

    /// <summary>
    /// Defines the CreateIdentityFromFolderWithNameUserText_Int (Name = "CreateIdentityFromFolderWithNameUserText_Int") method.
    /// </summary>
    [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText_Int")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Identity CreateIdentityFromFolderWithNameUserText_Int(Int32 resourceId, Int32 nFolderId, String strName, String strUserText);

    /// <summary>
    /// Defines the CreateIdentityFromFolderWithName_Int (Name = "CreateIdentityFromFolderWithName_Int") method.
    /// </summary>
    [OperationContract(Name = "CreateIdentityFromFolderWithName_Int")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Identity CreateIdentityFromFolderWithName_Int(Int32 resourceId, Int32 nFolderId, String strName);

    /// <summary>
    /// Defines the DeleteFromIdentity (Name = "DeleteFromIdentity") method.
    /// </summary>
    [OperationContract(Name = "DeleteFromIdentity")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete]
    void Delete(Identity identity);

    /// <summary>
    /// Defines the ShiftFeedersFromBlockedTracks (Name = "ShiftFeedersFromBlockedTracks") method.
    /// </summary>
    [OperationContract(Name = "ShiftFeedersFromBlockedTracks")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Boolean ShiftFeedersFromBlockedTracks(Int32 nOid);

    /// <summary>
    /// Defines the FixFeedersAndComponents (Name = "FixFeedersAndComponents") method.
    /// </summary>
    [OperationContract(Name = "FixFeedersAndComponents")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void FixFeedersAndComponents(Int32 nOid, Boolean bFix, Boolean bApplyToComponentsAlso);

    /// <summary>
    /// Defines the GetEndTrack (Name = "GetEndTrack") method.
    /// </summary>
    [OperationContract(Name = "GetEndTrack")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Int32 GetEndTrack(Int32 nOid, Int32 nStartTrack, Int32? feederType);

    /// <summary>
    /// Defines the GetEndTrackWithOutAdditionalBlockedTracks (Name = "GetEndTrackWithOutAdditionalBlockedTracks") method.
    /// </summary>
    [OperationContract(Name = "GetEndTrackWithOutAdditionalBlockedTracks")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Int32 GetEndTrackWithOutAdditionalBlockedTracks(Int32 nOid, Int32 nStartTrack, Int32? feederType);

    /// <summary>
    /// Defines the GetTrackCount (Name = "GetTrackCount") method.
    /// </summary>
    [OperationContract(Name = "GetTrackCount")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Int32 GetTrackCount(Int32 nOid, Int32 nStartTrack, Int32? feederType);

    /// <summary>
    /// Defines the IsFeederAllowed (Name = "IsFeederAllowed") method.
    /// </summary>
    [OperationContract(Name = "IsFeederAllowed")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Boolean IsFeederAllowed(Int32 nOid, Int32 startTrack, Int32? feederType);

    /// <summary>
    /// Defines the GetOffset (Name = "GetOffset") method.
    /// </summary>
    [OperationContract(Name = "GetOffset")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void GetOffset(Int32 nOid, out Double pdX, out Double pdY, out Double pdZ);

    /// <summary>
    /// Defines the SetOffset (Name = "SetOffset") method.
    /// </summary>
    [OperationContract(Name = "SetOffset")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void SetOffset(Int32 nOid, Double dX, Double dY, Double dZ);

    /// <summary>
    /// Defines the LoadFeeder (Name = "LoadFeeder") method.
    /// </summary>
    [OperationContract(Name = "LoadFeeder")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Boolean LoadFeeder(Int32 nOid, Int32? pFeeder, Int32 lStartTrack, Boolean bIsFixed);

    /// <summary>
    /// Defines the RemoveFeederFromTrack (Name = "RemoveFeederFromTrack") method.
    /// </summary>
    [OperationContract(Name = "RemoveFeederFromTrack")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Boolean RemoveFeederFromTrack(Int32 nOid, Int32 lTrack);

    /// <summary>
    /// Defines the GetFeederTrack (Name = "GetFeederTrack") method.
    /// </summary>
    [OperationContract(Name = "GetFeederTrack")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Boolean GetFeederTrack(Int32 nOid, Int32? pFeeder, out Int32 plTrack);

    /// <summary>
    /// Defines the HasFeeder (Name = "HasFeeder") method.
    /// </summary>
    [OperationContract(Name = "HasFeeder")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Boolean HasFeeder(Int32 nOid, Int32? pFeeder);

    /// <summary>
    /// Defines the GetFeederFromStartTrack (Name = "GetFeederFromStartTrack") method.
    /// </summary>
    [OperationContract(Name = "GetFeederFromStartTrack")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Boolean GetFeederFromStartTrack(Int32 nOid, Int32 lStartTrack, out IFeeder ppFeeder);

    /// <summary>
    /// Defines the RemoveTrayReserve (Name = "RemoveTrayReserve") method.
    /// </summary>
    [OperationContract(Name = "RemoveTrayReserve")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Boolean RemoveTrayReserve(Int32 nOid, Int32? pTrayReserve);

    /// <summary>
    /// Defines the RemoveFeeder (Name = "RemoveFeeder") method.
    /// </summary>
    [OperationContract(Name = "RemoveFeeder")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Boolean RemoveFeeder(Int32 nOid, Int32? pFeeder);

    /// <summary>
    /// Defines the GetEmptyTrackArea (Name = "GetEmptyTrackArea") method.
    /// </summary>
    [OperationContract(Name = "GetEmptyTrackArea")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Boolean GetEmptyTrackArea(Int32 nOid, Int32 lStartTrack, out TrackArea ppTrackArea);

    /// <summary>
    /// Defines the InsertTrackArea (Name = "InsertTrackArea") method.
    /// </summary>
    [OperationContract(Name = "InsertTrackArea")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Boolean InsertTrackArea(Int32 nOid, Int32? pInsertTrackArea);

    /// <summary>
    /// Defines the ChangeFeeder (Name = "ChangeFeeder") method.
    /// </summary>
    [OperationContract(Name = "ChangeFeeder")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Boolean ChangeFeeder(Int32 nOid, Int32? pFeeder, Int32 lOldStartTrack);

    /// <summary>
    /// Defines the MoveFeeder (Name = "MoveFeeder") method.
    /// </summary>
    [OperationContract(Name = "MoveFeeder")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Boolean MoveFeeder(Int32 nOid, Int32 lOldStartTrack, Int32 lNewStartTrack);

    /// <summary>
    /// Defines the GetFirstPossibleStartTrack (Name = "GetFirstPossibleStartTrack") method.
    /// </summary>
    [OperationContract(Name = "GetFirstPossibleStartTrack")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Boolean GetFirstPossibleStartTrack(Int32 nOid, Int32? pFeeder, out Int32 plStartTrack);

    /// <summary>
    /// Defines the SetAllFixed (Name = "SetAllFixed") method.
    /// </summary>
    [OperationContract(Name = "SetAllFixed")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void SetAllFixed(Int32 nOid, Boolean bSetFeedersFixed, Boolean bSetComponentsFixed);

    /// <summary>
    /// Defines the SetAllUnFixed (Name = "SetAllUnFixed") method.
    /// </summary>
    [OperationContract(Name = "SetAllUnFixed")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void SetAllUnFixed(Int32 nOid, Boolean bSetFeedersUnFixed, Boolean bSetComponentsUnFixed);

    /// <summary>
    /// Defines the AssignFeeder (Name = "AssignFeeder") method.
    /// </summary>
    [OperationContract(Name = "AssignFeeder")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Boolean AssignFeeder(Int32 nOid, Int32? pFeeder, Int32 lStartTrack, Boolean bIsFixed);

    /// <summary>
    /// Defines the GetFirstPossibleStartTrack2 (Name = "GetFirstPossibleStartTrack2") method.
    /// </summary>
    [OperationContract(Name = "GetFirstPossibleStartTrack2")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Boolean GetFirstPossibleStartTrack2(Int32 nOid, Int32? pFeederType, out Int32 plStartTrack);

    /// <summary>
    /// Defines the LoadFeeder2 (Name = "LoadFeeder2") method.
    /// </summary>
    [OperationContract(Name = "LoadFeeder2")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Boolean LoadFeeder2(Int32 nOid, Int32? feederType, Int32 lStartTrack, Boolean bIsFixed);

    /// <summary>
    /// Defines the LoadFeederOnFirstAvailableTrack (Name = "LoadFeederOnFirstAvailableTrack") method.
    /// </summary>
    [OperationContract(Name = "LoadFeederOnFirstAvailableTrack")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    IFeeder LoadFeederOnFirstAvailableTrack(Int32 nOid, Int32? feederType);

    /// <summary>
    /// Defines the LoadFeederOnFirstAvailableTrack2 (Name = "LoadFeederOnFirstAvailableTrack2") method.
    /// </summary>
    [OperationContract(Name = "LoadFeederOnFirstAvailableTrack2")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Boolean LoadFeederOnFirstAvailableTrack2(Int32 nOid, Int32? feeder);

    /// <summary>
    /// Defines the IsFeederTypeAllowed (Name = "IsFeederTypeAllowed") method.
    /// </summary>
    [OperationContract(Name = "IsFeederTypeAllowed")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Boolean IsFeederTypeAllowed(Int32 nOid, Int32? feederType);

    /// <summary>
    /// Defines the AcceptFeederType (Name = "AcceptFeederType") method.
    /// </summary>
    [OperationContract(Name = "AcceptFeederType")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Boolean AcceptFeederType(Int32 nOid, Int32? feederType, Int32 targetStartTrack);

    /// <summary>
    /// Defines the set_OffsetX (Name = "set_OffsetX") method.
    /// </summary>
    [OperationContract(Name = "set_OffsetX")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_OffsetX(Int32 nOid, Double value);

    /// <summary>
    /// Defines the set_OffsetY (Name = "set_OffsetY") method.
    /// </summary>
    [OperationContract(Name = "set_OffsetY")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_OffsetY(Int32 nOid, Double value);

    /// <summary>
    /// Defines the set_OffsetZ (Name = "set_OffsetZ") method.
    /// </summary>
    [OperationContract(Name = "set_OffsetZ")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_OffsetZ(Int32 nOid, Double value);

    /// <summary>
    /// Defines the set_Frozen (Name = "set_Frozen") method.
    /// </summary>
    [OperationContract(Name = "set_Frozen")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_Frozen(Int32 nOid, Boolean value);

    /// <summary>
    /// Defines the set_SplitLevel (Name = "set_SplitLevel") method.
    /// </summary>
    [OperationContract(Name = "set_SplitLevel")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_SplitLevel(Int32 nOid, Int32 value);

    /// <summary>
    /// Defines the get_IsInSplitMode (Name = "get_IsInSplitMode") method.
    /// </summary>
    [OperationContract(Name = "get_IsInSplitMode")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Boolean get_IsInSplitMode(Int32 nOid);

    /// <summary>
    /// Defines the set_IsInSplitMode (Name = "set_IsInSplitMode") method.
    /// </summary>
    [OperationContract(Name = "set_IsInSplitMode")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_IsInSplitMode(Int32 nOid, Boolean value);

    /// <summary>
    /// Defines the get_IsConstant (Name = "get_IsConstant") method.
    /// </summary>
    [OperationContract(Name = "get_IsConstant")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Boolean get_IsConstant(Int32 nOid);

    /// <summary>
    /// Defines the get_HasTrayFeeders (Name = "get_HasTrayFeeders") method.
    /// </summary>
    [OperationContract(Name = "get_HasTrayFeeders")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Boolean get_HasTrayFeeders(Int32 nOid);

    /// <summary>
    /// Defines the get_TypeNi (Name = "get_TypeNi") method.
    /// </summary>
    [OperationContract(Name = "get_TypeNi")]
    [ReferencePreservingDataContractFormat]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    TableType get_TypeNi(Int32 nOid);

    /// <summary>
    /// Defines the get_Type (Name = "get_Type") method.
    /// </summary>
    [OperationContract(Name = "get_Type")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    TableType get_Type(Int32 nOid);
    
    /// <summary>
    /// Defines the set_Type (Name = "set_Type") method.
    /// </summary>
    [OperationContract(Name = "set_Type")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_Type(Int32 nOid, Int32? value);

    /// <summary>
    /// Defines the set_TypeRef (Name = "set_TypeRef") method.
    /// </summary>
    [OperationContract(Name = "set_TypeRef")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_TypeRef(Int32 nOid, Int32? nCouplerOid);

    /// <summary>
    /// Defines the get_TypeRef (Name = "get_TypeRef") method.
    /// </summary>
    [OperationContract(Name = "get_TypeRef")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Int32 get_TypeRef(Int32 nOid);

    /// <summary>
    /// Defines the get_IsAnyFeederOnBlockedTrack (Name = "get_IsAnyFeederOnBlockedTrack") method.
    /// </summary>
    [OperationContract(Name = "get_IsAnyFeederOnBlockedTrack")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Boolean get_IsAnyFeederOnBlockedTrack(Int32 nOid);

    /// <summary>
    /// Defines the get_StationLocationContextNi (Name = "get_StationLocationContextNi") method.
    /// </summary>
    [OperationContract(Name = "get_StationLocationContextNi")]
    [ReferencePreservingDataContractFormat]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    StationLocation get_StationLocationContextNi(Int32 nOid);

    /// <summary>
    /// Defines the get_StationLocationContext (Name = "get_StationLocationContext") method.
    /// </summary>
    [OperationContract(Name = "get_StationLocationContext")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    StationLocation get_StationLocationContext(Int32 nOid);

    /// <summary>
    /// Defines the set_StationLocationContext (Name = "set_StationLocationContext") method.
    /// </summary>
    [OperationContract(Name = "set_StationLocationContext")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_StationLocationContext(Int32 nOid, Int32? value);
    
    /// <summary>
    /// Defines the set_StationLocationContextRef (Name = "set_StationLocationContextRef") method.
    /// </summary>
    [OperationContract(Name = "set_StationLocationContextRef")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_StationLocationContextRef(Int32 nOid, Int32? nCouplerOid);
    
    /// <summary>
    /// Defines the get_CountOfFeedersOnTable (Name = "get_CountOfFeedersOnTable") method.
    /// </summary>
    [OperationContract(Name = "get_CountOfFeedersOnTable")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Int32 get_CountOfFeedersOnTable(Int32 nOid);

    /// <summary>
    /// Defines the get_IsAnyFeederFixed (Name = "get_IsAnyFeederFixed") method.
    /// </summary>
    [OperationContract(Name = "get_IsAnyFeederFixed")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Boolean get_IsAnyFeederFixed(Int32 nOid);

    /// <summary>
    /// Defines the get_IsAnyFeederUnfixed (Name = "get_IsAnyFeederUnfixed") method.
    /// </summary>
    [OperationContract(Name = "get_IsAnyFeederUnfixed")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Boolean get_IsAnyFeederUnfixed(Int32 nOid);

    /// <summary>
    /// Defines the get_IsAnyComponentFixed (Name = "get_IsAnyComponentFixed") method.
    /// </summary>
    [OperationContract(Name = "get_IsAnyComponentFixed")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Boolean get_IsAnyComponentFixed(Int32 nOid);

    /// <summary>
    /// Defines the get_IsAnyComponentUnfixed (Name = "get_IsAnyComponentUnfixed") method.
    /// </summary>
    [OperationContract(Name = "get_IsAnyComponentUnfixed")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Boolean get_IsAnyComponentUnfixed(Int32 nOid);

    /// <summary>
    /// Defines the TrackAreasAdd (Name = "TrackAreasAdd") method.
    /// </summary>
    [OperationContract(Name = "TrackAreasAdd")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void TrackAreasAdd(Int32 nOid, Int32 key1, Int32? value1);

    /// <summary>
    /// Defines the TrackAreasRemove (Name = "TrackAreasRemove") method.
    /// </summary>
    [OperationContract(Name = "TrackAreasRemove")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void TrackAreasRemove(Int32 nOid, Int32 key1);

    /// <summary>
    /// Defines the TrackAreasClear (Name = "TrackAreasClear") method.
    /// </summary>
    [OperationContract(Name = "TrackAreasClear")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void TrackAreasClear(Int32 nOid);

    /// <summary>
    /// Defines the CommentsAdd (Name = "CommentsAdd") method.
    /// </summary>
    [OperationContract(Name = "CommentsAdd")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void CommentsAdd(Int32 nOid, Int32 key1, String value1);

    /// <summary>
    /// Defines the CommentsRemove (Name = "CommentsRemove") method.
    /// </summary>
    [OperationContract(Name = "CommentsRemove")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void CommentsRemove(Int32 nOid, Int32 key1);

    /// <summary>
    /// Defines the CommentsClear (Name = "CommentsClear") method.
    /// </summary>
    [OperationContract(Name = "CommentsClear")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void CommentsClear(Int32 nOid);

    /// <summary>
    /// Defines the CommentsAdd2 (Name = "CommentsAdd2") method.
    /// </summary>
    [OperationContract(Name = "CommentsAdd2")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Int32 CommentsAdd2(Int32 nOid, Int32 key1, String value1);

    /// <summary>
    /// Defines the TrackInformationsAdd (Name = "TrackInformationsAdd") method.
    /// </summary>
    [OperationContract(Name = "TrackInformationsAdd")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void TrackInformationsAdd(Int32 nOid, Int32 key1, Int32? value1);

    /// <summary>
    /// Defines the TrackInformationsRemove (Name = "TrackInformationsRemove") method.
    /// </summary>
    [OperationContract(Name = "TrackInformationsRemove")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void TrackInformationsRemove(Int32 nOid, Int32 key1);

    /// <summary>
    /// Defines the TrackInformationsClear (Name = "TrackInformationsClear") method.
    /// </summary>
    [OperationContract(Name = "TrackInformationsClear")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void TrackInformationsClear(Int32 nOid);

    /// <summary>
    /// Defines the ExternalLinksAdd (Name = "ExternalLinksAdd") method.
    /// </summary>
    [OperationContract(Name = "ExternalLinksAdd")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void ExternalLinksAdd(Int32 nOid, Int32? value);

    /// <summary>
    /// Defines the ExternalLinksRemove (Name = "ExternalLinksRemove") method.
    /// </summary>
    [OperationContract(Name = "ExternalLinksRemove")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void ExternalLinksRemove(Int32 nOid, Int32 nIndex);

    /// <summary>
    /// Defines the ExternalLinksClear (Name = "ExternalLinksClear") method.
    /// </summary>
    [OperationContract(Name = "ExternalLinksClear")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void ExternalLinksClear(Int32 nOid);

    /// <summary>
    /// Defines the ExternalLinksSwap (Name = "ExternalLinksSwap") method.
    /// </summary>
    [OperationContract(Name = "ExternalLinksSwap")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void ExternalLinksSwap(Int32 nOid, Int32 nKey1, Int32 nKey2);

    /// <summary>
    /// Defines the ExternalLinksMove (Name = "ExternalLinksMove") method.
    /// </summary>
    [OperationContract(Name = "ExternalLinksMove")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void ExternalLinksMove(Int32 nOid, Int32 nKeyFrom, Int32 nKeyTo);
  }
}

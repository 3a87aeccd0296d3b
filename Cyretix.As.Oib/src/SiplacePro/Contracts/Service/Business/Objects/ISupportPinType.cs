namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
  using System.ServiceModel;
  using System;
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
  using System.Collections.Generic;
  using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
  using System.Drawing;
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
  using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

  /// <summary>
  /// Every operation here sets its wire name with Name, so C# overloads such as Load(string),
  /// Load(int) and Load_Long(long) become separate operations. WCF contracts cannot carry two
  /// operations with the same name, so dropping or duplicating a Name breaks the contract when the
  /// service loads.
  /// </summary>
  [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ISupportPinType", SessionMode = SessionMode.Required)]
  public interface ISupportPinType : IChannelPing
  {
    #region Interface Methods

    #region Interface Name: ISupportPinType
    #region Method Signatures
    //
    // Signature of Method: Load(strPathName)
    //
    [OperationContract(Name = "Load")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    SupportPinType Load(string strPathName);

    //
    // Signature of Method: LoadNi(strPathName)
    //
    [OperationContract(Name = "LoadNi")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    SupportPinType LoadNi(string strPathName);

    ///
    /// <summary>
    /// Please use the new overloaded method which uses OID of type long.
    /// </summary>
    ///
    //
    // Signature of Method: LoadFromId(nOid)
    //
    [OperationContract(Name = "LoadFromId")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    SupportPinType Load(int nOid);

    //
    // Signature of Method: LoadFromId_Long(nOid)
    //
    [OperationContract(Name = "LoadFromId_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    SupportPinType Load_Long(long nOid);

    ///
    /// <summary>
    /// Please use the new overloaded method which uses OID of type long.
    /// </summary>
    ///
    //
    // Signature of Method: LoadFromIdNi(nOid)
    //
    [OperationContract(Name = "LoadFromIdNi")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    SupportPinType LoadNi(int nOid);

    //
    // Signature of Method: LoadFromIdNi_Long(nOid)
    //
    [OperationContract(Name = "LoadFromIdNi_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    SupportPinType LoadNi_Long(long nOid);

    //
    // Signature of Method: LoadMultiple(idsOfObjects)
    //
    [OperationContract()]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Dictionary<long, SupportPinType> LoadMultiple(List<long> idsOfObjects);

    ///
    /// <summary>
    /// Please use the new overloaded method which uses OID of type long.
    /// </summary>
    ///
    //
    // Signature of Method: CreateFromFolder(nFolderId)
    //
    [OperationContract(Name = "CreateFromFolder")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    SupportPinType CreateFromFolder(int nFolderId);

    //
    // Signature of Method: CreateFromFolder_Long(nFolderId)
    //
    [OperationContract(Name = "CreateFromFolder_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    SupportPinType CreateFromFolder_Long(long nFolderId);

    ///
    /// <summary>
    /// Please use the new overloaded method which uses OID of type long.
    /// </summary>
    ///
    //
    // Signature of Method: CreateFromFolderWithNameUserText(nFolderId, strName, strUserText)
    //
    [OperationContract(Name = "CreateFromFolderWithNameUserText")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    SupportPinType CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

    //
    // Signature of Method: CreateFromFolderWithNameUserText_Long(nFolderId, strName, strUserText)
    //
    [OperationContract(Name = "CreateFromFolderWithNameUserText_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    SupportPinType CreateFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);

    ///
    /// <summary>
    /// Please use the new overloaded method which uses OID of type long.
    /// </summary>
    ///
    //
    // Signature of Method: CreateFromFolderWithName(nFolderId, strName)
    //
    [OperationContract(Name = "CreateFromFolderWithName")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    SupportPinType CreateFromFolderWithName(int nFolderId, string strName);

    //
    // Signature of Method: CreateFromFolderWithName_Long(nFolderId, strName)
    //
    [OperationContract(Name = "CreateFromFolderWithName_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    SupportPinType CreateFromFolderWithName_Long(long nFolderId, string strName);

    ///
    /// <summary>
    /// Please use the new overloaded method which uses OID of type long.
    /// </summary>
    ///
    //
    // Signature of Method: CreateIdentityFromFolder(nFolderId)
    //
    [OperationContract(Name = "CreateIdentityFromFolder")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Identity CreateIdentityFromFolder(int nFolderId);

    //
    // Signature of Method: CreateIdentityFromFolder_Long(nFolderId)
    //
    [OperationContract(Name = "CreateIdentityFromFolder_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Identity CreateIdentityFromFolder_Long(long nFolderId);

    ///
    /// <summary>
    /// Please use the new overloaded method which uses OID of type long.
    /// </summary>
    ///
    //
    // Signature of Method: CreateIdentityFromFolderWithNameUserText(nFolderId, strName, strUserText)
    //
    [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

    //
    // Signature of Method: CreateIdentityFromFolderWithNameUserText_Long(nFolderId, strName, strUserText)
    //
    [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Identity CreateIdentityFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);

    ///
    /// <summary>
    /// Please use the new overloaded method which uses OID of type long.
    /// </summary>
    ///
    //
    // Signature of Method: CreateIdentityFromFolderWithName(nFolderId, strName)
    //
    [OperationContract(Name = "CreateIdentityFromFolderWithName")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);

    //
    // Signature of Method: CreateIdentityFromFolderWithName_Long(nFolderId, strName)
    //
    [OperationContract(Name = "CreateIdentityFromFolderWithName_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Identity CreateIdentityFromFolderWithName_Long(long nFolderId, string strName);

    //
    // Signature of Method: DeleteFromIdentity(identity)
    //
    [OperationContract(Name = "DeleteFromIdentity")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete()]
    void Delete(Identity identity);


    //
    // Signature of Method: IsCompatible_Int_Long(nOid, deviceInLineSpecies)
    //
    [OperationContract()]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool IsCompatible_Int_Long(long nOid, int deviceInLineSpecies);

    //
    // Signature of Method: set_BaseTypeID_Int(nOid, value)
    //
    [OperationContract(Name = "set_BaseTypeID_Int")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_BaseTypeID_Int(int nOid, int value);

    //
    // Signature of Method: set_BaseTypeID_Int_Long(nOid, value)
    //
    [OperationContract(Name = "set_BaseTypeID_Int_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_BaseTypeID_Int_Long(long nOid, int value);

    ///
    /// <summary>
    /// Please use the new overloaded method which uses OID of type long.
    /// </summary>
    ///
    //
    // Signature of Method: set_BaseTypeID(nOid, value)
    //
    [OperationContract(Name = "set_BaseTypeID")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_BaseTypeID(int nOid, ResourceIDs value);

    ///
    /// <summary>
    /// Please use the new overloaded method which uses OID of type long.
    /// </summary>
    ///
    //
    // Signature of Method: set_Color(nOid, value)
    //
    [OperationContract(Name = "set_Color")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_Color(int nOid, Color value);
    //
    // Signature of Method: set_Color_Long(nOid, value)
    //
    [OperationContract(Name = "set_Color_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_Color_Long(long nOid, Color value);

    ///
    /// <summary>
    /// Please use the new overloaded method which uses OID of type long.
    /// </summary>
    ///
    //
    // Signature of Method: set_DefaultRadiusTolerance(nOid, value)
    //
    [OperationContract(Name = "set_DefaultRadiusTolerance")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_DefaultRadiusTolerance(int nOid, double value);
    //
    // Signature of Method: set_DefaultRadiusTolerance_Long(nOid, value)
    //
    [OperationContract(Name = "set_DefaultRadiusTolerance_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_DefaultRadiusTolerance_Long(long nOid, double value);

    ///
    /// <summary>
    /// Please use the new overloaded method which uses OID of type long.
    /// </summary>
    ///
    //
    // Signature of Method: set_MinimumRadiusAccuracy(nOid, value)
    //
    [OperationContract(Name = "set_MinimumRadiusAccuracy")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_MinimumRadiusAccuracy(int nOid, double value);
    //
    // Signature of Method: set_MinimumRadiusAccuracy_Long(nOid, value)
    //
    [OperationContract(Name = "set_MinimumRadiusAccuracy_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_MinimumRadiusAccuracy_Long(long nOid, double value);

    ///
    /// <summary>
    /// Please use the new overloaded method which uses OID of type long.
    /// </summary>
    ///
    //
    // Signature of Method: set_StationDeviceId(nOid, value)
    //
    [OperationContract(Name = "set_StationDeviceId")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_StationDeviceId(int nOid, int value);
    //
    // Signature of Method: set_StationDeviceId_Long(nOid, value)
    //
    [OperationContract(Name = "set_StationDeviceId_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_StationDeviceId_Long(long nOid, int value);

    ///
    /// <summary>
    /// Please use the new overloaded method which uses OID of type long.
    /// </summary>
    ///
    //
    // Signature of Method: get_IsCustomObject(nOid)
    //
    [OperationContract(Name = "get_IsCustomObject")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool get_IsCustomObject(int nOid);
    //
    // Signature of Method: get_IsCustomObject_Long(nOid)
    //
    [OperationContract(Name = "get_IsCustomObject_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool get_IsCustomObject_Long(long nOid);

    ///
    /// <summary>
    /// Please use the new overloaded method which uses OID of type long.
    /// </summary>
    ///
    //
    // Signature of Method: get_BaseResourceObjectId_Int(nOid)
    //
    [OperationContract(Name = "get_BaseResourceObjectId_Int")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    int get_BaseResourceObjectId_Int(int nOid);
    //
    // Signature of Method: get_BaseResourceObjectId_Int_Long(nOid)
    //
    [OperationContract(Name = "get_BaseResourceObjectId_Int_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    int get_BaseResourceObjectId_Int_Long(long nOid);



    ///
    /// <summary>
    /// Please use the new overloaded method which uses OID of type long.
    /// </summary>
    ///
    //
    // Signature of Method: get_BaseResourceObjectId(nOid)
    //
    [OperationContract(Name = "get_BaseResourceObjectId")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    ResourceIDs get_BaseResourceObjectId(int nOid);
    //
    // Signature of Method: get_BaseResourceObjectId_Long(nOid)
    //
    [OperationContract(Name = "get_BaseResourceObjectId_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete()]
    ResourceIDs get_BaseResourceObjectId_Long(long nOid);

    ///
    /// <summary>
    /// Please use the new overloaded method which uses OID of type long.
    /// </summary>
    ///
    //
    // Signature of Method: get_PinTipRadius(nOid)
    //
    [OperationContract(Name = "get_PinTipRadius")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    double get_PinTipRadius(int nOid);
    //
    // Signature of Method: get_PinTipRadius_Long(nOid)
    //
    [OperationContract(Name = "get_PinTipRadius_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    double get_PinTipRadius_Long(long nOid);

    ///
    /// <summary>
    /// Please use the new overloaded method which uses OID of type long.
    /// </summary>
    ///
    //
    // Signature of Method: get_MaximumInterferingRadius(nOid)
    //
    [OperationContract(Name = "get_MaximumInterferingRadius")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    double get_MaximumInterferingRadius(int nOid);
    //
    // Signature of Method: get_MaximumInterferingRadius_Long(nOid)
    //
    [OperationContract(Name = "get_MaximumInterferingRadius_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    double get_MaximumInterferingRadius_Long(long nOid);

    ///
    /// <summary>
    /// Please use the new overloaded method which uses OID of type long.
    /// </summary>
    ///
    //
    // Signature of Method: CommentsAdd2(nOid, key1, value1)
    //
    [OperationContract(Name = "CommentsAdd2")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    int CommentsAdd2(int nOid, int key1, string value1);
    //
    // Signature of Method: CommentsAdd2_Long(nOid, key1, value1)
    //
    [OperationContract(Name = "CommentsAdd2_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    long CommentsAdd2_Long(long nOid, int key1, string value1);

    ///
    /// <summary>
    /// Please use the new overloaded method which uses OID of type long.
    /// </summary>
    ///
    //
    // Signature of Method: CommentsAdd(nOid, key1, value1)
    //
    [OperationContract(Name = "CommentsAdd")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void CommentsAdd(int nOid, int key1, string value1);
    //
    // Signature of Method: CommentsAdd_Long(nOid, key1, value1)
    //
    [OperationContract(Name = "CommentsAdd_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void CommentsAdd_Long(long nOid, int key1, string value1);

    ///
    /// <summary>
    /// Please use the new overloaded method which uses OID of type long.
    /// </summary>
    ///
    //
    // Signature of Method: CommentsRemove(nOid, key1)
    //
    [OperationContract(Name = "CommentsRemove")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void CommentsRemove(int nOid, int key1);
    //
    // Signature of Method: CommentsRemove_Long(nOid, key1)
    //
    [OperationContract(Name = "CommentsRemove_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void CommentsRemove_Long(long nOid, int key1);


    ///
    /// <summary>
    /// Please use the new overloaded method which uses OID of type long.
    /// </summary>
    ///
    //
    // Signature of Method: CommentsClear(nOid)
    //
    [OperationContract(Name = "CommentsClear")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void CommentsClear(int nOid);
    //
    // Signature of Method: CommentsClear_Long(nOid)
    //
    [OperationContract(Name = "CommentsClear_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void CommentsClear_Long(long nOid);

    ///
    /// <summary>
    /// Please use the new overloaded method which uses OID of type long.
    /// </summary>
    ///
    //
    // Signature of Method: ExternalLinksAdd(nOid, value)
    //
    [OperationContract(Name = "ExternalLinksAdd")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void ExternalLinksAdd(int nOid, Nullable<int> value);
    //
    // Signature of Method: ExternalLinksAdd_Long(nOid, value)
    //
    [OperationContract(Name = "ExternalLinksAdd_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void ExternalLinksAdd_Long(long nOid, Nullable<long> value);

    ///
    /// <summary>
    /// Please use the new overloaded method which uses OID of type long.
    /// </summary>
    ///
    //
    // Signature of Method: ExternalLinksRemove(nOid, nIndex)
    //
    [OperationContract(Name = "ExternalLinksRemove")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void ExternalLinksRemove(int nOid, int nIndex);
    //
    // Signature of Method: ExternalLinksRemove_Long(nOid, nIndex)
    //
    [OperationContract(Name = "ExternalLinksRemove_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void ExternalLinksRemove_Long(long nOid, int nIndex);


    ///
    /// <summary>
    /// Please use the new overloaded method which uses OID of type long.
    /// </summary>
    ///
    //
    // Signature of Method: ExternalLinksClear(nOid)
    //
    [OperationContract(Name = "ExternalLinksClear")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void ExternalLinksClear(int nOid);
    //
    // Signature of Method: ExternalLinksClear_Long(nOid)
    //
    [OperationContract(Name = "ExternalLinksClear_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void ExternalLinksClear_Long(long nOid);


    ///
    /// <summary>
    /// Please use the new overloaded method which uses OID of type long.
    /// </summary>
    ///
    //
    // Signature of Method: ExternalLinksSwap(nOid, nKey1, nKey2)
    //
    [OperationContract(Name = "ExternalLinksSwap")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void ExternalLinksSwap(int nOid, int nKey1, int nKey2);
    //
    // Signature of Method: ExternalLinksSwap_Long(nOid, nKey1, nKey2)
    //
    [OperationContract(Name = "ExternalLinksSwap_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void ExternalLinksSwap_Long(long nOid, int nKey1, int nKey2);


    ///
    /// <summary>
    /// Please use the new overloaded method which uses OID of type long.
    /// </summary>
    ///
    //
    // Signature of Method: ExternalLinksMove(nOid, nKeyFrom, nKeyTo)
    //
    [OperationContract(Name = "ExternalLinksMove")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);
    //
    // Signature of Method: ExternalLinksMove_Long(nOid, nKeyFrom, nKeyTo)
    //
    [OperationContract(Name = "ExternalLinksMove_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void ExternalLinksMove_Long(long nOid, int nKeyFrom, int nKeyTo);

    #endregion
    #endregion

    #endregion
  }
}

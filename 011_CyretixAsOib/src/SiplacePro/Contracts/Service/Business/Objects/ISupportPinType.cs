namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
  using System;
  using System.ServiceModel;
  using System.Drawing;
  using Cyretix.As.Oib.Common.ServiceModel;
  using Cyretix.As.Oib.Common.ServiceModel.Attributes;
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
  using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
  using COT = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

  /// <remarks>
  /// The interface is designed for instances of none-NI objects
  /// </remarks>
  [ServiceContract(Namespace = "http://www.smt-contracts.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ISupportPinType", SessionMode = SessionMode.Required)]
  public interface ISupportPinType
  {
    #region NI-Access-Methods

    /// <summary>Load an instance from a path name.</summary>
    [OperationContract(Name="Load")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    SupportPinType Load(string strPathName);

    /// <summary>Load an instance from a path name.</summary>
    [OperationContract(Name="LoadNi")]
    [ReferencePreservingDataContractFormat]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    SupportPinType LoadNi(string strPathName);

    /// <summary>Load an instance from an identity.</summary>
    [OperationContract(Name="LoadFromId")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    SupportPinType Load(int nOid);

    /// <summary>Load an instance from an identity.</summary>
    [OperationContract(Name="LoadFromIdNi")]
    [ReferencePreservingDataContractFormat]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    SupportPinType LoadNi(int nOid);

    /// <summary>
    /// Each creation variant carries its own Name because WCF rejects two operations with the same
    /// name in one contract; this is also why Load and LoadNi overloads map to LoadFromId and
    /// LoadFromIdNi. Renaming a C# method leaves the wire unchanged, but changing a Name breaks
    /// existing clients. Every operation declares SiplaceProInterfaceFault, so a fault of that type
    /// reaches the client as FaultException&lt;SiplaceProInterfaceFault&gt;.
    /// </summary>
    [OperationContract(Name="CreateFromFolder")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    SupportPinType CreateFromFolder(int nFolderId);

    /// <param name="nFolderId"> Parameter(s) </param>
    /// <param name="strName"> Parameter(s) </param>
    /// <param name="strUserText"> Parameter(s) </param>
    [OperationContract(Name="CreateFromFolderWithNameUserText")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    SupportPinType CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

    /// <param name="nFolderId"> Parameter(s) </param>
    /// <param name="strName"> Parameter(s) </param>
    [OperationContract(Name="CreateFromFolderWithName")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    SupportPinType CreateFromFolderWithName(int nFolderId, string strName);

    /// <summary>
    /// These variants return only an Identity rather than a SupportPinType, so the caller receives
    /// no property data from them.
    /// </summary>
    [OperationContract(Name="CreateIdentityFromFolder")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder(int nFolderId);

    /// <param name="nFolderId"> Parameter(s) </param>
    /// <param name="strName"> Parameter(s) </param>
    /// <param name="strUserText"> Parameter(s) </param>
    [OperationContract(Name="CreateIdentityFromFolderWithNameUserText")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

    /// <param name="nFolderId"> Parameter(s) </param>
    /// <param name="strName"> Parameter(s) </param>
    [OperationContract(Name="CreateIdentityFromFolderWithName")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);

    /// <param name="identity"> Parameter(s) </param>
    [OperationContract(Name="DeleteFromIdentity")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete]
    void Delete(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity identity);
    #endregion

    #region properties

    /// <param name="nOid"> Unique object id of the instance. </param>
    /// <param name="value"> Parameter(s) </param>
    [OperationContract(Name="set_BaseTypeID_Int")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_BaseTypeID_Int(int nOid, int value);

    /// <param name="nOid"> Unique object id of the instance. </param>
    /// <param name="value"> Parameter(s) </param>
    [OperationContract(Name="set_BaseTypeID")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete]
    void set_BaseTypeID(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs value);

    #region Color

    /// <summary>
    /// Pin type operations name the instance by nOid alone, without the parent and server ids that
    /// ISupportPinPosition requires. The value is a System.Drawing.Color, so sharing this contract
    /// ties callers to System.Drawing.
    /// </summary>
    [OperationContract(Name="set_Color")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_Color(int nOid, System.Drawing.Color value);
    #endregion

    #region DefaultRadiusTolerance

    /// <summary>
    /// DefaultRadiusTolerance, MinimumRadiusAccuracy and StationDeviceId have setters only; no
    /// getter is declared for them here.
    /// </summary>
    [OperationContract(Name="set_DefaultRadiusTolerance")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_DefaultRadiusTolerance(int nOid, double value);
    #endregion

    #region MinimumRadiusAccuracy

    [OperationContract(Name="set_MinimumRadiusAccuracy")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_MinimumRadiusAccuracy(int nOid, double value);
    #endregion

    #region StationDeviceId

    [OperationContract(Name="set_StationDeviceId")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_StationDeviceId(int nOid, int value);
    #endregion

    #region IsCustomObject

    /// <summary>
    /// IsCustomObject, PinTipRadius and MaximumInterferingRadius are read-only in this contract,
    /// and clients have no operation to change them.
    /// </summary>
    [OperationContract(Name="get_IsCustomObject")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool get_IsCustomObject(int nOid);
    #endregion

    #region BaseResourceObjectId

    /// <summary>
    /// This is the integer form. The operation below returns ResourceIDs instead and is marked
    /// Obsolete.
    /// </summary>
    [OperationContract(Name="get_BaseResourceObjectId_Int")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    int get_BaseResourceObjectId_Int(int nOid);

    /// <summary>
    /// Obsolete only produces warnings for code compiled against this interface. The operation
    /// stays exposed because OperationContract remains, so removing it would break clients that
    /// still call it.
    /// </summary>
    [OperationContract(Name="get_BaseResourceObjectId")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs get_BaseResourceObjectId(int nOid);
    #endregion

    #region PinTipRadius

    [OperationContract(Name="get_PinTipRadius")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    double get_PinTipRadius(int nOid);
    #endregion

    #region MaximumInterferingRadius

    [OperationContract(Name="get_MaximumInterferingRadius")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    double get_MaximumInterferingRadius(int nOid);
    #endregion
    #endregion

    #region CommentsAdd

    /// <param name="nOid"> Unique object id of the instance. </param>
    /// <param name="key1"> Parameter(s) </param>
    /// <param name="value1"> Parameter(s) </param>
    [OperationContract(Name="CommentsAdd")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void CommentsAdd(int nOid, int key1, string value1);
    #endregion

    #region CommentsRemove

    /// <param name="nOid"> Unique object id of the instance. </param>
    /// <param name="key1"> Parameter(s) </param>
    [OperationContract(Name="CommentsRemove")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void CommentsRemove(int nOid, int key1);
    #endregion

    #region CommentsClear

    /// <param name="nOid"> Unique object id of the instance. </param>
    [OperationContract(Name="CommentsClear")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void CommentsClear(int nOid);

    /// <param name="nOid"> Unique object id of the instance. </param>
    /// <param name="key1"> Parameter(s) </param>
    /// <param name="value1"> Parameter(s) </param>
    [OperationContract(Name="CommentsAdd2")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    int CommentsAdd2(int nOid, int key1, string value1);
    #endregion

    #region ExternalLinksAdd

    /// <param name="nOid"> Unique object id of the instance. </param>
    /// <param name="value"> Parameter(s) </param>
    [OperationContract(Name="ExternalLinksAdd")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void ExternalLinksAdd(int nOid, int? value);
    #endregion

    #region ExternalLinksRemove

    /// <param name="nOid"> Unique object id of the instance. </param>
    /// <param name="nIndex"> Parameter(s) </param>
    [OperationContract(Name="ExternalLinksRemove")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void ExternalLinksRemove(int nOid, int nIndex);
    #endregion

    #region ExternalLinksClear

    /// <param name="nOid"> Unique object id of the instance. </param>
    [OperationContract(Name="ExternalLinksClear")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void ExternalLinksClear(int nOid);
    #endregion

    #region ExternalLinksSwap

    /// <param name="nOid"> Unique object id of the instance. </param>
    /// <param name="nKey1"> Parameter(s) </param>
    /// <param name="nKey2"> Parameter(s) </param>
    [OperationContract(Name="ExternalLinksSwap")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void ExternalLinksSwap(int nOid, int nKey1, int nKey2);
    #endregion

    #region ExternalLinksMove

    /// <param name="nOid"> Unique object id of the instance. </param>
    /// <param name="nKeyFrom"> Parameter(s) </param>
    /// <param name="nKeyTo"> Parameter(s) </param>
    [OperationContract(Name="ExternalLinksMove")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);
    #endregion
  }
}

/*
 * Declares a session-bound WCF service contract for a table object that most operations identify
 * by an object ID (OID) passed as their first argument. Clients load or create tables by path,
 * OID, OID list or folder and get back Table, Identity, TrackArea and related data types. Other
 * operations query or change feeders, tracks, offsets, flags and keyed collections of the table
 * named by the OID. Nearly every operation comes as a pair: an int-OID form marked Obsolete and a
 * _Long form taking a long OID, each with its own WCF operation name. Every operation declares the
 * same SOAP fault type for reporting failures.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
  using System;
  using System.Collections.Generic;

  using System.ServiceModel;
  using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
  /// <summary>
  /// SessionMode.Required makes WCF refuse, when the channel or host opens, any binding that cannot
  /// carry a session, so all calls made through one proxy run in one session. Inheriting
  /// IChannelPing means a proxy typed as ITable also exposes that interface's members.
  /// </summary>
  [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ITable", 
                   SessionMode=SessionMode.Required)]
  public interface ITable : IChannelPing
  {
    #region Methods

    /// <summary>
    /// WCF sends the bool result and ppTrackArea back together in one reply message. The contract
    /// does not define what ppTrackArea holds when the result is false; that is up to the service.
    /// Compiling a call to this int-OID form gives an Obsolete warning that names the long-OID
    /// replacement.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool GetTrackArea(int nOid,int lStartTrack,out TrackArea ppTrackArea);

    /// <summary>
    /// The _Long suffix already gives this operation a WCF name different from GetTrackArea, so it
    /// needs no explicit Name. The arguments match the int form except that the OID is widened to
    /// long.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool GetTrackArea_Long(long nOid,int lStartTrack,out TrackArea ppTrackArea);

    /// <summary>
    /// Unlike GetTrackArea, the area is the return value and there is no success flag. The track
    /// argument is named nTrack rather than lStartTrack.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    TrackArea GetTrackArea2(int nOid,int nTrack);

    /// <summary>
    /// Long-OID form of GetTrackArea2, with the same track argument and return type.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    TrackArea GetTrackArea2_Long(long nOid,int nTrack);

    /// <summary>
    /// pComponentShape is a nullable int, so a client can send null for it. The contract does not
    /// fix the meaning of the int result or the unit of dPickupAngle.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    int GetPUPValue(int nOid,int lStartTrack,int? pComponentShape,double dPickupAngle);

    /// <summary>
    /// In the long form, both the OID and pComponentShape are widened to long, so shape references
    /// beyond the int range can be passed. The start track and angle keep their types.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    int GetPUPValue_Long(long nOid,int lStartTrack,long? pComponentShape,double dPickupAngle);

    /// <summary>
    /// OperationContract applies only to methods, not properties, so this property setter is
    /// exposed as a method with an accessor-style set_ name that also takes the OID of the table to
    /// change. The explicit Name fixes the WCF operation name to that same string.
    /// </summary>
    [OperationContract(Name = "set_AllowRandomSetupDuringOnlinePreparation")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_AllowRandomSetupDuringOnlinePreparation(int nOid,bool value);

    /// <summary>
    /// The explicit Name here equals the method name, which WCF would use anyway. It keeps the set_
    /// operations consistently named by attribute.
    /// </summary>
    [OperationContract(Name = "set_AllowRandomSetupDuringOnlinePreparation_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_AllowRandomSetupDuringOnlinePreparation_Long(long nOid,bool value);

    /// <summary>
    /// Load(string) and Load(int) share a C# name, but WCF needs every operation name in a contract
    /// to be unique. Each overload therefore gets its own Name, "Load" and "LoadFromId". Dropping
    /// them would make building the contract description throw.
    /// </summary>
    [OperationContract(Name = "Load")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Table Load(string strPathName);

    /// <summary>
    /// LoadNi has the same signature as Load(string) but is a separate operation. Its OID-based
    /// overload is renamed LoadFromIdNi so the two cannot collide.
    /// </summary>
    [OperationContract(Name = "LoadNi")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Table LoadNi(string strPathName);

    /// <summary>
    /// A C# call to Load with an int argument reaches the WCF operation LoadFromId. A client
    /// generated from the service metadata sees only that name.
    /// </summary>
    [OperationContract(Name = "LoadFromId")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Table Load(int nOid);

    /// <summary>
    /// The WCF name LoadFromId_Long keeps the FromId wording of the int form, even though the C#
    /// method is called Load_Long.
    /// </summary>
    [OperationContract(Name = "LoadFromId_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Table Load_Long(long nOid);

    /// <summary>
    /// Renamed LoadFromIdNi so this overload does not clash with LoadNi(string) in the contract
    /// description.
    /// </summary>
    [OperationContract(Name = "LoadFromIdNi")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Table LoadNi(int nOid);

    /// <summary>
    /// Long-OID form of LoadFromIdNi. Its C# name LoadNi_Long differs from the WCF name given here.
    /// </summary>
    [OperationContract(Name = "LoadFromIdNi_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Table LoadNi_Long(long nOid);

    /// <summary>
    /// The reply is a Dictionary keyed by long. If idsOfObjects lists an OID twice, the result can
    /// still hold only one entry for it. Whether every requested OID appears as a key is decided by
    /// the service. This operation exists only with long IDs.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Dictionary<long,Table> LoadMultiple(List<long> idsOfObjects);

    /// <summary>
    /// Takes resourceId as a ResourceIDs value and an int folder ID. It is marked Obsolete with no
    /// message, so the warning names no replacement. The _Int and _Int_Long operations below take
    /// the same parameter list with resourceId as an int.
    /// </summary>
    [OperationContract(Name = "CreateFromFolder")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete]
    Table CreateFromFolder(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId,int nFolderId);

    /// <summary>
    /// Extends folder-based creation with a name and user text; the parameter order is resourceId,
    /// folder, name, text. As with the other ResourceIDs forms, the explicit Name equals the method
    /// name.
    /// </summary>
    [OperationContract(Name = "CreateFromFolderWithNameUserText")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete]
    Table CreateFromFolderWithNameUserText(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId,int nFolderId,
                                           string strName,string strUserText);

    /// <summary>
    /// Same as CreateFromFolderWithNameUserText without the user text argument.
    /// </summary>
    [OperationContract(Name = "CreateFromFolderWithName")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete]
    Table CreateFromFolderWithName(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId,int nFolderId,
                                   string strName);

    /// <summary>
    /// Takes the same inputs as CreateFromFolder, but the reply carries an Identity rather than a
    /// whole Table.
    /// </summary>
    [OperationContract(Name = "CreateIdentityFromFolder")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId,int nFolderId);

    /// <summary>
    /// Identity-returning counterpart of CreateFromFolderWithNameUserText, with the same parameter
    /// order.
    /// </summary>
    [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId,
int nFolderId,string strName,string strUserText);

    /// <summary>
    /// Identity-returning counterpart of CreateFromFolderWithName.
    /// </summary>
    [OperationContract(Name = "CreateIdentityFromFolderWithName")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId,
int nFolderId,string strName);

    /// <summary>
    /// Has no explicit Name, so WCF uses the method name as the operation name. The Obsolete
    /// message points to CreateFromFolder_Int_Long.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Table CreateFromFolder_Int(int resourceId,int nFolderId);

    /// <summary>
    /// Only the folder ID is widened to long; resourceId stays an int, as in every _Int_Long
    /// operation in this contract.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Table CreateFromFolder_Int_Long(int resourceId,long nFolderId);

    /// <summary>
    /// Int-ID form taking name and user text. Its long counterpart follows.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Table CreateFromFolderWithNameUserText_Int(int resourceId,int nFolderId,string strName,string strUserText);

    /// <summary>
    /// Long-folder form of CreateFromFolderWithNameUserText_Int; the name and text strings keep
    /// their order.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Table CreateFromFolderWithNameUserText_Int_Long(int resourceId,long nFolderId,string strName,string strUserText);

    /// <summary>
    /// Int-ID form taking only a name.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Table CreateFromFolderWithName_Int(int resourceId,int nFolderId,string strName);

    /// <summary>
    /// Long-folder form of CreateFromFolderWithName_Int.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Table CreateFromFolderWithName_Int_Long(int resourceId,long nFolderId,string strName);

    /// <summary>
    /// Like CreateFromFolder_Int, but it returns an Identity.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder_Int(int resourceId,int nFolderId);

    /// <summary>
    /// Identity result, int resourceId and long folder ID.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder_Int_Long(int resourceId,long nFolderId);

    /// <summary>
    /// Identity result with name and user text, using int IDs.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText_Int(int resourceId,int nFolderId,
string strName,string strUserText);

    /// <summary>
    /// Long-folder form returning an Identity; resourceId is still an int.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText_Int_Long(int resourceId,long nFolderId,
                                                                                                                          string strName,string strUserText);

    /// <summary>
    /// Identity result with a name only, using int IDs.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName_Int(int resourceId,int nFolderId,string strName);

    /// <summary>
    /// Long-folder form of CreateIdentityFromFolderWithName_Int.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName_Int_Long(int resourceId,long nFolderId,string strName);

    /// <summary>
    /// Identifies the object by an Identity rather than an OID. It is exposed under the WCF name
    /// DeleteFromIdentity and is marked Obsolete with no message.
    /// </summary>
    [OperationContract(Name = "DeleteFromIdentity")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete]
    void Delete(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity identity);

    /// <summary>
    /// feederType is nullable and can be sent as null, but targetStartTrack is a plain int and
    /// always carries a value.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool AcceptFeederType(int nOid,int? feederType,int targetStartTrack);

    /// <summary>
    /// Both the OID and the feeder-type reference are widened to long.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool AcceptFeederType_Long(long nOid,long? feederType,int targetStartTrack);

    /// <summary>
    /// Takes only the OID. Apart from a fault, the bool result is the only feedback the caller
    /// gets.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool ShiftFeedersFromBlockedTracks(int nOid);

    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool ShiftFeedersFromBlockedTracks_Long(long nOid);

    /// <summary>
    /// Sends two independent bool flags, bFix and bApplyToComponentsAlso; the contract puts no
    /// limit on their combination.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void FixFeedersAndComponents(int nOid,bool bFix,bool bApplyToComponentsAlso);

    /// <summary>
    /// Long-OID form; the flags keep the same order.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void FixFeedersAndComponents_Long(long nOid,bool bFix,bool bApplyToComponentsAlso);

    /// <summary>
    /// GetEndTrack, GetEndTrackWithOutAdditionalBlockedTracks and GetTrackCount all take the same
    /// (OID, start track, nullable feeder type) arguments and return an int, so a client can call
    /// all three with identical values.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    int GetEndTrack(int nOid,int nStartTrack,int? feederType);

    /// <summary>
    /// Only the OID and feeder type become long; nStartTrack stays an int.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    int GetEndTrack_Long(long nOid,int nStartTrack,long? feederType);

    /// <summary>
    /// Same arguments as GetEndTrack, sent as a separate operation.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    int GetEndTrackWithOutAdditionalBlockedTracks(int nOid,int nStartTrack,int? feederType);

    /// <summary>
    /// Long form, with the same argument types as GetEndTrack_Long.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    int GetEndTrackWithOutAdditionalBlockedTracks_Long(long nOid,int nStartTrack,long? feederType);

    /// <summary>
    /// Same argument shape as the two GetEndTrack operations.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    int GetTrackCount(int nOid,int nStartTrack,int? feederType);

    /// <summary>
    /// Long form of GetTrackCount.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    int GetTrackCount_Long(long nOid,int nStartTrack,long? feederType);

    /// <summary>
    /// Unlike IsFeederTypeAllowed further down, this check also takes a start track.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool IsFeederAllowed(int nOid,int startTrack,int? feederType);

    /// <summary>
    /// Long form; startTrack stays an int.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool IsFeederAllowed_Long(long nOid,int startTrack,long? feederType);

    /// <summary>
    /// All three coordinates come back as out values in one reply message. They use the same X, Y,
    /// Z order that SetOffset takes.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void GetOffset(int nOid,out double pdX,out double pdY,out double pdZ);

    /// <summary>
    /// Long-OID form of GetOffset.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void GetOffset_Long(long nOid,out double pdX,out double pdY,out double pdZ);

    /// <summary>
    /// Sets all three offsets in one call. The set_OffsetX, set_OffsetY and set_OffsetZ operations
    /// below each change a single axis.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void SetOffset(int nOid,double dX,double dY,double dZ);

    /// <summary>
    /// Long-OID form of SetOffset.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void SetOffset_Long(long nOid,double dX,double dY,double dZ);

    /// <summary>
    /// Takes a feeder reference (pFeeder). LoadFeeder2 further down takes a feeder type in the same
    /// position, and AssignFeeder has this exact parameter list.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool LoadFeeder(int nOid,int? pFeeder,int lStartTrack,bool bIsFixed);

    /// <summary>
    /// Long form; the start track and fixed flag keep their types.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool LoadFeeder_Long(long nOid,long? pFeeder,int lStartTrack,bool bIsFixed);

    /// <summary>
    /// Removes by track number. RemoveFeeder further down removes by feeder reference instead.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool RemoveFeederFromTrack(int nOid,int lTrack);

    /// <summary>
    /// Long form of RemoveFeederFromTrack.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool RemoveFeederFromTrack_Long(long nOid,int lTrack);

    /// <summary>
    /// The track number comes back through the out int plTrack next to the bool result.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool GetFeederTrack(int nOid,int? pFeeder,out int plTrack);

    /// <summary>
    /// Long form; plTrack stays an int.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool GetFeederTrack_Long(long nOid,long? pFeeder,out int plTrack);

    /// <summary>
    /// A yes/no lookup of a feeder reference on the table given by nOid.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool HasFeeder(int nOid,int? pFeeder);

    /// <summary>
    /// Long form of HasFeeder.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool HasFeeder_Long(long nOid,long? pFeeder);

    /// <summary>
    /// Exists only with a long OID. The out value is declared as the IFeeder interface, so the data
    /// contract serializer must know the concrete type being sent for the reply to serialize.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool GetFeederFromStartTrack_Long(long nOid,int lStartTrack,out Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IFeeder ppFeeder);

    /// <summary>
    /// Takes a nullable tray-reserve reference and returns a bool.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool RemoveTrayReserve(int nOid,int? pTrayReserve);

    /// <summary>
    /// Long form of RemoveTrayReserve.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool RemoveTrayReserve_Long(long nOid,long? pTrayReserve);

    /// <summary>
    /// Removes by feeder reference rather than by track.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool RemoveFeeder(int nOid,int? pFeeder);

    /// <summary>
    /// Long form of RemoveFeeder.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool RemoveFeeder_Long(long nOid,long? pFeeder);

    /// <summary>
    /// Has the same bool-plus-out-TrackArea shape as GetTrackArea, as a separate operation.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool GetEmptyTrackArea(int nOid,int lStartTrack,out TrackArea ppTrackArea);

    /// <summary>
    /// Long form of GetEmptyTrackArea.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool GetEmptyTrackArea_Long(long nOid,int lStartTrack,out TrackArea ppTrackArea);

    /// <summary>
    /// Exists only with a long OID. The area to insert is passed as a nullable long reference, not
    /// as a TrackArea object.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool InsertTrackArea_Long(long nOid,long? pInsertTrackArea);

    /// <summary>
    /// Takes the feeder reference and the old start track.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool ChangeFeeder(int nOid,int? pFeeder,int lOldStartTrack);

    /// <summary>
    /// Long form of ChangeFeeder.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool ChangeFeeder_Long(long nOid,long? pFeeder,int lOldStartTrack);

    /// <summary>
    /// Exists only with a long OID. It names no feeder, only the old and new start tracks.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool MoveFeeder_Long(long nOid,int lOldStartTrack,int lNewStartTrack);

    /// <summary>
    /// Takes a feeder reference, and the track comes back through plStartTrack.
    /// GetFirstPossibleStartTrack2 takes a feeder type instead.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool GetFirstPossibleStartTrack(int nOid,int? pFeeder,out int plStartTrack);

    /// <summary>
    /// Long form; plStartTrack stays an int.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool GetFirstPossibleStartTrack_Long(long nOid,long? pFeeder,out int plStartTrack);

    /// <summary>
    /// SetAllFixed and SetAllUnFixed each take separate flags for feeders and components.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void SetAllFixed(int nOid,bool bSetFeedersFixed,bool bSetComponentsFixed);

    /// <summary>
    /// Long form of SetAllFixed.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void SetAllFixed_Long(long nOid,bool bSetFeedersFixed,bool bSetComponentsFixed);

    /// <summary>
    /// Counterpart of SetAllFixed, with its own pair of flags.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void SetAllUnFixed(int nOid,bool bSetFeedersUnFixed,bool bSetComponentsUnFixed);

    /// <summary>
    /// Long form of SetAllUnFixed.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void SetAllUnFixed_Long(long nOid,bool bSetFeedersUnFixed,bool bSetComponentsUnFixed);

    /// <summary>
    /// Same parameter list as LoadFeeder, sent as a distinct operation.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool AssignFeeder(int nOid,int? pFeeder,int lStartTrack,bool bIsFixed);

    /// <summary>
    /// Long form of AssignFeeder.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool AssignFeeder_Long(long nOid,long? pFeeder,int lStartTrack,bool bIsFixed);

    /// <summary>
    /// Feeder-type variant of GetFirstPossibleStartTrack, with the same out parameter.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool GetFirstPossibleStartTrack2(int nOid,int? pFeederType,out int plStartTrack);

    /// <summary>
    /// Long form of GetFirstPossibleStartTrack2.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool GetFirstPossibleStartTrack2_Long(long nOid,long? pFeederType,out int plStartTrack);

    /// <summary>
    /// Feeder-type variant of LoadFeeder.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool LoadFeeder2(int nOid,int? feederType,int lStartTrack,bool bIsFixed);

    /// <summary>
    /// Long form of LoadFeeder2.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool LoadFeeder2_Long(long nOid,long? feederType,int lStartTrack,bool bIsFixed);

    /// <summary>
    /// Takes a feeder type and returns an IFeeder rather than a bool. The same serializer
    /// requirement for interface-typed values applies as for GetFeederFromStartTrack_Long.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IFeeder LoadFeederOnFirstAvailableTrack(int nOid,int? feederType);

    /// <summary>
    /// Long form of LoadFeederOnFirstAvailableTrack.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IFeeder LoadFeederOnFirstAvailableTrack_Long(long nOid,long? feederType);

    /// <summary>
    /// Takes a feeder reference instead of a type and returns only a bool.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool LoadFeederOnFirstAvailableTrack2(int nOid,int? feeder);

    /// <summary>
    /// Long form of LoadFeederOnFirstAvailableTrack2.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool LoadFeederOnFirstAvailableTrack2_Long(long nOid,long? feeder);

    /// <summary>
    /// Type-only check with no start track, unlike IsFeederAllowed.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool IsFeederTypeAllowed(int nOid,int? feederType);

    /// <summary>
    /// Long form of IsFeederTypeAllowed.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool IsFeederTypeAllowed_Long(long nOid,long? feederType);

    /// <summary>
    /// Single-axis setters for X, Y and Z follow; each has an int form and a long form.
    /// </summary>
    [OperationContract(Name = "set_OffsetX")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_OffsetX(int nOid,double value);

    /// <summary>
    /// Long-OID X setter.
    /// </summary>
    [OperationContract(Name = "set_OffsetX_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_OffsetX_Long(long nOid,double value);

    /// <summary>
    /// Int-OID Y setter.
    /// </summary>
    [OperationContract(Name = "set_OffsetY")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_OffsetY(int nOid,double value);

    /// <summary>
    /// Long-OID Y setter.
    /// </summary>
    [OperationContract(Name = "set_OffsetY_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_OffsetY_Long(long nOid,double value);

    /// <summary>
    /// Int-OID Z setter.
    /// </summary>
    [OperationContract(Name = "set_OffsetZ")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_OffsetZ(int nOid,double value);

    /// <summary>
    /// Long-OID Z setter.
    /// </summary>
    [OperationContract(Name = "set_OffsetZ_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_OffsetZ_Long(long nOid,double value);

    /// <summary>
    /// Setter for the Frozen flag; this contract declares no matching getter.
    /// </summary>
    [OperationContract(Name = "set_Frozen")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_Frozen(int nOid,bool value);

    /// <summary>
    /// Long-OID Frozen setter.
    /// </summary>
    [OperationContract(Name = "set_Frozen_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_Frozen_Long(long nOid,bool value);

    /// <summary>
    /// Takes an int split level.
    /// </summary>
    [OperationContract(Name = "set_SplitLevel")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_SplitLevel(int nOid,int value);

    /// <summary>
    /// Long-OID form; the level value stays an int.
    /// </summary>
    [OperationContract(Name = "set_SplitLevel_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_SplitLevel_Long(long nOid,int value);

    /// <summary>
    /// get_IsInSplitMode and set_IsInSplitMode form a get/set pair for the same flag.
    /// </summary>
    [OperationContract(Name = "get_IsInSplitMode")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool get_IsInSplitMode(int nOid);

    /// <summary>
    /// Long-OID getter.
    /// </summary>
    [OperationContract(Name = "get_IsInSplitMode_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool get_IsInSplitMode_Long(long nOid);

    /// <summary>
    /// Int-OID setter of the split-mode flag.
    /// </summary>
    [OperationContract(Name = "set_IsInSplitMode")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_IsInSplitMode(int nOid,bool value);

    /// <summary>
    /// Long-OID setter of the split-mode flag.
    /// </summary>
    [OperationContract(Name = "set_IsInSplitMode_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_IsInSplitMode_Long(long nOid,bool value);

    /// <summary>
    /// A read-only flag; only a get_ operation is declared.
    /// </summary>
    [OperationContract(Name = "get_IsConstant")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool get_IsConstant(int nOid);

    /// <summary>
    /// Long-OID form of get_IsConstant.
    /// </summary>
    [OperationContract(Name = "get_IsConstant_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool get_IsConstant_Long(long nOid);

    /// <summary>
    /// A read-only flag reporting whether the table has tray feeders.
    /// </summary>
    [OperationContract(Name = "get_HasTrayFeeders")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool get_HasTrayFeeders(int nOid);

    /// <summary>
    /// Long-OID form of get_HasTrayFeeders.
    /// </summary>
    [OperationContract(Name = "get_HasTrayFeeders_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool get_HasTrayFeeders_Long(long nOid);

    /// <summary>
    /// get_TypeNi and get_Type both return a TableType object, as separate operations.
    /// </summary>
    [OperationContract(Name = "get_TypeNi")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    TableType get_TypeNi(int nOid);

    /// <summary>
    /// Long-OID form of get_TypeNi.
    /// </summary>
    [OperationContract(Name = "get_TypeNi_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    TableType get_TypeNi_Long(long nOid);

    /// <summary>
    /// Int-OID form of get_Type.
    /// </summary>
    [OperationContract(Name = "get_Type")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    TableType get_Type(int nOid);

    /// <summary>
    /// Long-OID form of get_Type.
    /// </summary>
    [OperationContract(Name = "get_Type_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    TableType get_Type_Long(long nOid);

    /// <summary>
    /// The setter takes a nullable reference, not a TableType object, so a read returns the object
    /// while a write passes only its ID.
    /// </summary>
    [OperationContract(Name = "set_Type")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_Type(int nOid,int? value);

    /// <summary>
    /// Long form; both the OID and the type reference are widened to long.
    /// </summary>
    [OperationContract(Name = "set_Type_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_Type_Long(long nOid,long? value);

    /// <summary>
    /// Sets the type through a reference parameter named nCouplerOid.
    /// </summary>
    [OperationContract(Name = "set_TypeRef")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_TypeRef(int nOid,int? nCouplerOid);

    /// <summary>
    /// Long form of set_TypeRef.
    /// </summary>
    [OperationContract(Name = "set_TypeRef_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_TypeRef_Long(long nOid,long? nCouplerOid);

    /// <summary>
    /// Returns a plain int, not int?, so the reply cannot carry null even though the setters accept
    /// null.
    /// </summary>
    [OperationContract(Name = "get_TypeRef")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    int get_TypeRef(int nOid);

    /// <summary>
    /// Returns a non-nullable long.
    /// </summary>
    [OperationContract(Name = "get_TypeRef_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    long get_TypeRef_Long(long nOid);

    /// <summary>
    /// A read-only flag about feeders on blocked tracks.
    /// </summary>
    [OperationContract(Name = "get_IsAnyFeederOnBlockedTrack")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool get_IsAnyFeederOnBlockedTrack(int nOid);

    /// <summary>
    /// Long form of get_IsAnyFeederOnBlockedTrack.
    /// </summary>
    [OperationContract(Name = "get_IsAnyFeederOnBlockedTrack_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool get_IsAnyFeederOnBlockedTrack_Long(long nOid);

    /// <summary>
    /// The StationLocationContext operations follow the same pattern as Type: getters return the
    /// object, setters take a nullable reference.
    /// </summary>
    [OperationContract(Name = "get_StationLocationContextNi")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    StationLocation get_StationLocationContextNi(int nOid);

    /// <summary>
    /// Long form of get_StationLocationContextNi.
    /// </summary>
    [OperationContract(Name = "get_StationLocationContextNi_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    StationLocation get_StationLocationContextNi_Long(long nOid);

    /// <summary>
    /// Int-OID getter of the station location context.
    /// </summary>
    [OperationContract(Name = "get_StationLocationContext")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    StationLocation get_StationLocationContext(int nOid);

    /// <summary>
    /// Long-OID getter of the station location context.
    /// </summary>
    [OperationContract(Name = "get_StationLocationContext_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    StationLocation get_StationLocationContext_Long(long nOid);

    /// <summary>
    /// Sets the context through a nullable reference.
    /// </summary>
    [OperationContract(Name = "set_StationLocationContext")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_StationLocationContext(int nOid,int? value);

    /// <summary>
    /// Long form of set_StationLocationContext.
    /// </summary>
    [OperationContract(Name = "set_StationLocationContext_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_StationLocationContext_Long(long nOid,long? value);

    /// <summary>
    /// Reference-based setter, named like set_TypeRef.
    /// </summary>
    [OperationContract(Name = "set_StationLocationContextRef")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_StationLocationContextRef(int nOid,int? nCouplerOid);

    /// <summary>
    /// Long form of set_StationLocationContextRef.
    /// </summary>
    [OperationContract(Name = "set_StationLocationContextRef_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_StationLocationContextRef_Long(long nOid,long? nCouplerOid);

    /// <summary>
    /// Returns the count as a plain int.
    /// </summary>
    [OperationContract(Name = "get_CountOfFeedersOnTable")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    int get_CountOfFeedersOnTable(int nOid);

    /// <summary>
    /// Long form; the count stays an int.
    /// </summary>
    [OperationContract(Name = "get_CountOfFeedersOnTable_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    int get_CountOfFeedersOnTable_Long(long nOid);

    /// <summary>
    /// The four IsAny... getters report fixed and unfixed state for feeders and components
    /// separately.
    /// </summary>
    [OperationContract(Name = "get_IsAnyFeederFixed")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool get_IsAnyFeederFixed(int nOid);

    /// <summary>
    /// Long form of get_IsAnyFeederFixed.
    /// </summary>
    [OperationContract(Name = "get_IsAnyFeederFixed_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool get_IsAnyFeederFixed_Long(long nOid);

    /// <summary>
    /// Int-OID getter for unfixed feeders.
    /// </summary>
    [OperationContract(Name = "get_IsAnyFeederUnfixed")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool get_IsAnyFeederUnfixed(int nOid);

    /// <summary>
    /// Long-OID getter for unfixed feeders.
    /// </summary>
    [OperationContract(Name = "get_IsAnyFeederUnfixed_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool get_IsAnyFeederUnfixed_Long(long nOid);

    /// <summary>
    /// Int-OID getter for fixed components.
    /// </summary>
    [OperationContract(Name = "get_IsAnyComponentFixed")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool get_IsAnyComponentFixed(int nOid);

    /// <summary>
    /// Long-OID getter for fixed components.
    /// </summary>
    [OperationContract(Name = "get_IsAnyComponentFixed_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool get_IsAnyComponentFixed_Long(long nOid);

    /// <summary>
    /// Int-OID getter for unfixed components.
    /// </summary>
    [OperationContract(Name = "get_IsAnyComponentUnfixed")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool get_IsAnyComponentUnfixed(int nOid);

    /// <summary>
    /// Long-OID getter for unfixed components.
    /// </summary>
    [OperationContract(Name = "get_IsAnyComponentUnfixed_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool get_IsAnyComponentUnfixed_Long(long nOid);

    /// <summary>
    /// Adds an entry under the int key1 with a nullable reference as its value. Removal is by the
    /// same key, and TrackAreasClear empties the collection.
    /// </summary>
    [OperationContract(Name = "TrackAreasAdd")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void TrackAreasAdd(int nOid,int key1,int? value1);

    /// <summary>
    /// Long form; key1 stays an int and only the value reference is widened.
    /// </summary>
    [OperationContract(Name = "TrackAreasAdd_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void TrackAreasAdd_Long(long nOid,int key1,long? value1);

    /// <summary>
    /// Removes the entry with key key1.
    /// </summary>
    [OperationContract(Name = "TrackAreasRemove")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void TrackAreasRemove(int nOid,int key1);

    /// <summary>
    /// Long form of TrackAreasRemove.
    /// </summary>
    [OperationContract(Name = "TrackAreasRemove_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void TrackAreasRemove_Long(long nOid,int key1);

    /// <summary>
    /// Clears all track areas of the table.
    /// </summary>
    [OperationContract(Name = "TrackAreasClear")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void TrackAreasClear(int nOid);

    /// <summary>
    /// Long form of TrackAreasClear.
    /// </summary>
    [OperationContract(Name = "TrackAreasClear_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void TrackAreasClear_Long(long nOid);

    /// <summary>
    /// Unlike CommentsAdd, this variant returns a value, an int here and a long in its long form.
    /// </summary>
    [OperationContract(Name = "CommentsAdd2")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    int CommentsAdd2(int nOid,int key1,string value1);

    /// <summary>
    /// Long form; the return type is widened to long along with the OID.
    /// </summary>
    [OperationContract(Name = "CommentsAdd2_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    long CommentsAdd2_Long(long nOid,int key1,string value1);

    /// <summary>
    /// Adds a string comment under key1 and returns nothing.
    /// </summary>
    [OperationContract(Name = "CommentsAdd")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void CommentsAdd(int nOid,int key1,string value1);

    /// <summary>
    /// Long form of CommentsAdd.
    /// </summary>
    [OperationContract(Name = "CommentsAdd_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void CommentsAdd_Long(long nOid,int key1,string value1);

    /// <summary>
    /// Removes the comment with key key1.
    /// </summary>
    [OperationContract(Name = "CommentsRemove")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void CommentsRemove(int nOid,int key1);

    /// <summary>
    /// Long form of CommentsRemove.
    /// </summary>
    [OperationContract(Name = "CommentsRemove_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void CommentsRemove_Long(long nOid,int key1);

    /// <summary>
    /// Clears all comments.
    /// </summary>
    [OperationContract(Name = "CommentsClear")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void CommentsClear(int nOid);

    /// <summary>
    /// Long form of CommentsClear.
    /// </summary>
    [OperationContract(Name = "CommentsClear_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void CommentsClear_Long(long nOid);

    /// <summary>
    /// Same key-and-nullable-reference shape as TrackAreasAdd.
    /// </summary>
    [OperationContract(Name = "TrackInformationsAdd")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void TrackInformationsAdd(int nOid,int key1,int? value1);

    /// <summary>
    /// Long form; key1 stays an int.
    /// </summary>
    [OperationContract(Name = "TrackInformationsAdd_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void TrackInformationsAdd_Long(long nOid,int key1,long? value1);

    /// <summary>
    /// Removes the entry with key key1.
    /// </summary>
    [OperationContract(Name = "TrackInformationsRemove")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void TrackInformationsRemove(int nOid,int key1);

    /// <summary>
    /// Long form of TrackInformationsRemove.
    /// </summary>
    [OperationContract(Name = "TrackInformationsRemove_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void TrackInformationsRemove_Long(long nOid,int key1);

    /// <summary>
    /// Clears all track informations.
    /// </summary>
    [OperationContract(Name = "TrackInformationsClear")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void TrackInformationsClear(int nOid);

    /// <summary>
    /// Long form of TrackInformationsClear.
    /// </summary>
    [OperationContract(Name = "TrackInformationsClear_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void TrackInformationsClear_Long(long nOid);

    /// <summary>
    /// Unlike the keyed collections, no key is passed when adding. Removal takes a position
    /// (nIndex), and swap and move take two int positions.
    /// </summary>
    [OperationContract(Name = "ExternalLinksAdd")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void ExternalLinksAdd(int nOid,int? value);

    /// <summary>
    /// Long form; only the link reference widens to long.
    /// </summary>
    [OperationContract(Name = "ExternalLinksAdd_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void ExternalLinksAdd_Long(long nOid,long? value);

    /// <summary>
    /// Removes by nIndex rather than by key.
    /// </summary>
    [OperationContract(Name = "ExternalLinksRemove")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void ExternalLinksRemove(int nOid,int nIndex);

    /// <summary>
    /// Long form; nIndex stays an int.
    /// </summary>
    [OperationContract(Name = "ExternalLinksRemove_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void ExternalLinksRemove_Long(long nOid,int nIndex);

    /// <summary>
    /// Clears all external links.
    /// </summary>
    [OperationContract(Name = "ExternalLinksClear")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void ExternalLinksClear(int nOid);

    /// <summary>
    /// Long form of ExternalLinksClear.
    /// </summary>
    [OperationContract(Name = "ExternalLinksClear_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void ExternalLinksClear_Long(long nOid);

    /// <summary>
    /// Exchanges the entries at nKey1 and nKey2.
    /// </summary>
    [OperationContract(Name = "ExternalLinksSwap")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void ExternalLinksSwap(int nOid,int nKey1,int nKey2);

    /// <summary>
    /// Long form of ExternalLinksSwap.
    /// </summary>
    [OperationContract(Name = "ExternalLinksSwap_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void ExternalLinksSwap_Long(long nOid,int nKey1,int nKey2);

    /// <summary>
    /// Moves one entry from nKeyFrom to nKeyTo. The contract does not say how the other entries
    /// shift.
    /// </summary>
    [OperationContract(Name = "ExternalLinksMove")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void ExternalLinksMove(int nOid,int nKeyFrom,int nKeyTo);

    /// <summary>
    /// Long form of ExternalLinksMove; both positions stay ints.
    /// </summary>
    [OperationContract(Name = "ExternalLinksMove_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void ExternalLinksMove_Long(long nOid,int nKeyFrom,int nKeyTo);

    #endregion
  }
}

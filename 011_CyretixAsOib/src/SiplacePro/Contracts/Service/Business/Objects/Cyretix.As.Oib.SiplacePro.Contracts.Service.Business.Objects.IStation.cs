/*
 * Declares the WCF service contract through which clients load, create, query and change Station
 * objects, with most calls taking an int nOid first and the path loaders, the folder creators and
 * Delete taking other keys. Many capabilities come in pairs: an obsolete operation typed with
 * enums from Business.Types, and a twin with an _Int suffix that carries the same values as plain
 * ints. Several getters also come as a plain form and an Ni form, which differ only by the
 * ReferencePreservingDataContractFormat attribute. Every operation declares
 * SiplaceProInterfaceFault and none is marked one-way, so even void setters wait for a reply and
 * can raise that typed fault at the caller.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {

/// <summary>
/// SessionMode.Required makes WCF reject, when a host or channel opens, any binding that cannot
/// carry a session, so endpoints for this contract need a sessionful binding. The namespace is
/// joined from two literals at compile time and feeds the default action of every operation, so
/// editing it stops existing clients from matching.
/// </summary>
[System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/" +
    "IStation")]
public interface IStation {
    
    /// <summary>
    /// Obsolete with no message, so callers compile with a warning rather than an error and the
    /// operation stays callable on the wire. For nOid under the given topology configuration it
    /// returns a two-level map: each restriction element maps to an inner map from restriction
    /// element to configure type, and the data contract serializer sends each Dictionary as a list
    /// of key/value pairs.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete()]
    System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationRestrictionElements, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationRestrictionElements, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConfigureType>> GetStationRestrictions(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationTopologyConfiguration stationTopologyConfiguration);
    
    /// <summary>
    /// Non-obsolete twin of the call above with the same nesting, but keys, values and the topology
    /// argument are ints, so a client needs none of the enum types; this contract does not state
    /// how those ints relate to the enum members.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, int>> GetStationRestrictions_Int(int nOid, int stationTopologyConfiguration);
    
    /// <summary>
    /// Asks for nOid whether a restriction element accepts a configure type, with no topology
    /// argument; this contract has no _Int twin for this form, only for Supports2.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete()]
    bool Supports(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationRestrictionElements sre, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConfigureType configureType);
    
    /// <summary>
    /// Same question as Supports, with a StationTopologyConfiguration placed before the element and
    /// configure type.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete()]
    bool Supports2(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationTopologyConfiguration stc, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationRestrictionElements sre, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConfigureType configureType);
    
    /// <summary>
    /// Argument order matches Supports2: nOid, topology configuration, restriction element,
    /// configure type. All four are int, so swapped arguments still compile and reach the service
    /// unchanged.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool Supports2_Int(int nOid, int stc, int sre, int configureType);
    
    /// <summary>
    /// The explicit Name equals the method name, so the wire name matches the default; the value is
    /// written by set_SoftwareVersion, and an int form is read separately through
    /// get_NumericalSoftwareVersion.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_SoftwareVersion")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    string get_SoftwareVersion(int nOid);
    
    /// <summary>
    /// Reads the flag written by set_WhisperDownTheLine; the related capability query is spelled
    /// get_SupportsWisperingDownTheLine, so a rename has to look for both spellings.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_WhisperDownTheLine")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool get_WhisperDownTheLine(int nOid);
    
    /// <summary>
    /// The lower-case t keeps this member distinct from Object.GetType, since C# names are
    /// case-sensitive; it has no explicit Name, so its wire name is Gettype, and it returns the
    /// same StationType as get_Type and get_TypeNi.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType Gettype(int nOid);
    
    /// <summary>
    /// Load is overloaded below with an int argument; WCF needs unique operation names within a
    /// contract, so the Name values Load and LoadFromId are what let both overloads exist, and
    /// dropping either makes building the contract description fail.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="Load")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Station Load(string strPathName);
    
    /// <summary>
    /// Takes the same path as Load but carries ReferencePreservingDataContractFormat, the attribute
    /// that separates each Ni operation from its plain twin; its int overload is exposed as
    /// LoadFromIdNi.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="LoadNi")]
    [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormatAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Station LoadNi(string strPathName);
    
    /// <summary>
    /// Exposed on the wire as LoadFromId; its int is the same kind of nOid that most other
    /// operations take as their first argument.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="LoadFromId")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Station Load(int nOid);
    
    /// <summary>
    /// Wire name LoadFromIdNi, pairing with LoadFromId the way LoadNi pairs with Load.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi")]
    [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormatAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Station LoadNi(int nOid);
    
    /// <summary>
    /// First of six obsolete creators that take a ResourceIDs enum and a folder id, and optionally
    /// a name and user text; three return a Station and three an Identity. Each has an _Int twin
    /// further down with resourceId as an int and the other arguments unchanged.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolder")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete()]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Station CreateFromFolder(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId, int nFolderId);
    
    /// <summary>
    /// The name comes before the user text; the _Int twin keeps the same order, so both strings are
    /// positional and easy to swap by mistake.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithNameUserText")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete()]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Station CreateFromFolderWithNameUserText(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId, int nFolderId, string strName, string strUserText);
    
    /// <summary>
    /// Same as the form above without strUserText.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithName")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete()]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Station CreateFromFolderWithName(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId, int nFolderId, string strName);
    
    /// <summary>
    /// Returns an Architecture.Objects.Identity instead of a Station; Delete takes that same
    /// Identity type.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolder")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete()]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId, int nFolderId);
    
    /// <summary>
    /// Identity-returning counterpart of CreateFromFolderWithNameUserText, with the same argument
    /// order.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithNameUserText")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete()]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId, int nFolderId, string strName, string strUserText);
    
    /// <summary>
    /// Identity-returning counterpart of CreateFromFolderWithName.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithName")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete()]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId, int nFolderId, string strName);
    
    /// <summary>
    /// Non-obsolete twin of CreateFromFolder; with no explicit Name its wire name is
    /// CreateFromFolder_Int, so it never collides with the CreateFromFolder name used by the enum
    /// form.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Station CreateFromFolder_Int(int resourceId, int nFolderId);
    
    /// <summary>
    /// Int twin of CreateFromFolderWithNameUserText; strName and strUserText keep their positions.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Station CreateFromFolderWithNameUserText_Int(int resourceId, int nFolderId, string strName, string strUserText);
    
    /// <summary>
    /// Int twin of CreateFromFolderWithName.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Station CreateFromFolderWithName_Int(int resourceId, int nFolderId, string strName);
    
    /// <summary>
    /// Int twin of CreateIdentityFromFolder, returning an Identity.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder_Int(int resourceId, int nFolderId);
    
    /// <summary>
    /// Int twin of CreateIdentityFromFolderWithNameUserText.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText_Int(int resourceId, int nFolderId, string strName, string strUserText);
    
    /// <summary>
    /// Int twin of CreateIdentityFromFolderWithName.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName_Int(int resourceId, int nFolderId, string strName);
    
    /// <summary>
    /// The method is named Delete but its wire name is DeleteFromIdentity; it takes an Identity
    /// object rather than an nOid, and this contract offers no non-obsolete delete operation.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="DeleteFromIdentity")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete()]
    void Delete(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity identity);
    
    /// <summary>
    /// Returns whether nOid is configured for one restriction element under a topology
    /// configuration.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete()]
    bool ConfiguredFor(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationTopologyConfiguration stc, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationRestrictionElements sre);
    
    /// <summary>
    /// Int twin of ConfiguredFor with the same argument order: nOid, topology configuration,
    /// restriction element.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool ConfiguredFor_Int(int nOid, int stc, int sre);
    
    /// <summary>
    /// Returns the configure type for one restriction element under a topology configuration;
    /// GetConfiguredType2 is the two-element form.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete()]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConfigureType GetConfiguredType(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationTopologyConfiguration stc, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationRestrictionElements sre);
    
    /// <summary>
    /// Returns the configure type as an int rather than a ConfigureType, so callers compare against
    /// ints.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    int GetConfiguredType_Int(int nOid, int stc, int sre);
    
    /// <summary>
    /// Like GetConfiguredType but with two restriction elements, sre1 then sre2.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete()]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConfigureType GetConfiguredType2(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationTopologyConfiguration stc, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationRestrictionElements sre1, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationRestrictionElements sre2);
    
    /// <summary>
    /// Int twin of GetConfiguredType2; nOid, stc, sre1 and sre2 are all int, so their order is
    /// checked only by position.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    int GetConfiguredType2_Int(int nOid, int stc, int sre1, int sre2);
    
    /// <summary>
    /// Differs from Supports2 only by taking no topology argument; the name ties it to the default
    /// topology, which set_DefaultStationTopologyConfiguration writes.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete()]
    bool DefaultTopologySupports(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationRestrictionElements sre, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConfigureType configureType);
    
    /// <summary>
    /// Int twin of DefaultTopologySupports.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool DefaultTopologySupports_Int(int nOid, int sre, int configureType);
    
    /// <summary>
    /// Two-element form of DefaultTopologySupports, taking sre1 and sre2 before the configure type.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete()]
    bool DefaultTopologySupports2(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationRestrictionElements sre1, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationRestrictionElements sre2, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConfigureType configureType);
    
    /// <summary>
    /// Int twin of DefaultTopologySupports2, with the same argument order.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool DefaultTopologySupports2_Int(int nOid, int sre1, int sre2, int configureType);

    /// <summary>
    /// The three out values travel back in the reply message, so one round trip reads all axes;
    /// reading them one at a time through this contract is not possible.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void GetOffset(int nOid, out double pdX, out double pdY, out double pdZ);
    
    /// <summary>
    /// Writes all three axes in one call; set_OffsetX, set_OffsetY and set_OffsetZ change a single
    /// axis each, at the cost of one round trip per axis.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void SetOffset(int nOid, double dX, double dY, double dZ);
    
    /// <summary>
    /// The contract offers only a setter for this flag.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_CanScanComponentBarcodes")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_CanScanComponentBarcodes(int nOid, bool value);
    
    /// <summary>
    /// The contract offers only a setter for this flag; get_SupportsPCBBarcode has a different name
    /// and is not paired with it by naming.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_HasPCBBarcodeReadingSystem")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_HasPCBBarcodeReadingSystem(int nOid, bool value);
    
    /// <summary>
    /// Changes only the X part of the offset that GetOffset reads.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_OffsetX")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_OffsetX(int nOid, double value);
    
    /// <summary>
    /// Changes only the Y part of the offset.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_OffsetY")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_OffsetY(int nOid, double value);
    
    /// <summary>
    /// Changes only the Z part of the offset.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_OffsetZ")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_OffsetZ(int nOid, double value);
    
    /// <summary>
    /// The explicit Name carries the _Int suffix onto the wire, keeping it distinct from
    /// set_SkipPCB, which takes a SkipBoardWithUnknownBarcode enum.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_SkipPCB_Int")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_SkipPCB_Int(int nOid, int value);
    
    /// <summary>
    /// Obsolete enum form of set_SkipPCB_Int.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_SkipPCB")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete()]
    void set_SkipPCB(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.SkipBoardWithUnknownBarcode value);
    
    /// <summary>
    /// Writes the name as a string; the contract offers no getter for it.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_IPName")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_IPName(int nOid, string value);
    
    /// <summary>
    /// Takes the address as an int, while get_IPAddressString and set_IPAddressString use a string;
    /// this contract does not state how the int encodes the address.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_IPAddress")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_IPAddress(int nOid, int value);
    
    /// <summary>
    /// Setter only, taking a double.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_FixedConveyorRailDefaultDistanceOffset")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_FixedConveyorRailDefaultDistanceOffset(int nOid, double value);
    
    /// <summary>
    /// Setter only, taking a bool.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_Allow407TraceSOKO")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_Allow407TraceSOKO(int nOid, bool value);
    
    /// <summary>
    /// Setter only, taking an int; no range is stated in the contract.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_MaxNumberOfPlacementsPerGantry")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_MaxNumberOfPlacementsPerGantry(int nOid, int value);
    
    /// <summary>
    /// Setter only, taking a bool.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_TraceabilitySystem")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_TraceabilitySystem(int nOid, bool value);
    
    /// <summary>
    /// Same result as get_HardwareConfiguration, sent with the
    /// ReferencePreservingDataContractFormat attribute.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_HardwareConfigurationNi")]
    [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormatAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HardwareConfiguration get_HardwareConfigurationNi(int nOid);
    
    /// <summary>
    /// Returns the hardware configuration as a data object, while set_HardwareConfiguration and the
    /// Ref pair work with ints.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_HardwareConfiguration")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HardwareConfiguration get_HardwareConfiguration(int nOid);
    
    /// <summary>
    /// Takes a nullable int rather than a HardwareConfiguration object, so the client sends either
    /// an int or null.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_HardwareConfiguration")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_HardwareConfiguration(int nOid, System.Nullable<int> value);
    
    /// <summary>
    /// Same signature as set_HardwareConfiguration, with the parameter named nCouplerOid.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_HardwareConfigurationRef")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_HardwareConfigurationRef(int nOid, System.Nullable<int> nCouplerOid);
    
    /// <summary>
    /// Returns a plain int even though the matching setter accepts null, so the result type itself
    /// has no null state.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_HardwareConfigurationRef")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    int get_HardwareConfigurationRef(int nOid);

    /// <summary>
    /// Setter only; get_IsAlternativeComponentsOptionSupported is a separate query with a different
    /// name.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_EnableAlternativeComponents")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_EnableAlternativeComponents(int nOid, bool value);
    
    /// <summary>
    /// Setter only, taking a bool.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_OddShapedComponentOption")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_OddShapedComponentOption(int nOid, bool value);
    
    /// <summary>
    /// Non-obsolete int form of get_SoftwarePlatform; the explicit Name keeps the _Int suffix on
    /// the wire.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_SoftwarePlatform_Int")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    int get_SoftwarePlatform_Int(int nOid);
    
    /// <summary>
    /// Obsolete form returning the SWPlatform enum.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_SoftwarePlatform")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete()]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.SWPlatform get_SoftwarePlatform(int nOid);
    
    /// <summary>
    /// Writes the string that get_SoftwareVersion returns.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_SoftwareVersion")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_SoftwareVersion(int nOid, string value);
    
    /// <summary>
    /// ArrayList is untyped, so the data contract serializer writes each element with its runtime
    /// type and accepts only types it knows; a new element type needs a known-type declaration
    /// before it can cross the wire.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_SoftwareVersionsNi")]
    [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormatAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    System.Collections.ArrayList get_SoftwareVersionsNi(int nOid);
    
    /// <summary>
    /// Plain twin of get_SoftwareVersionsNi, with the same ArrayList element typing rules.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_SoftwareVersions")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    System.Collections.ArrayList get_SoftwareVersions(int nOid);
    
    /// <summary>
    /// Non-obsolete int form; the default topology set here is the one the DefaultTopologySupports
    /// operations refer to by name.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_DefaultStationTopologyConfiguration_Int")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_DefaultStationTopologyConfiguration_Int(int nOid, int value);
    
    /// <summary>
    /// Obsolete enum form taking a StationTopologyConfiguration.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_DefaultStationTopologyConfiguration")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete()]
    void set_DefaultStationTopologyConfiguration(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationTopologyConfiguration value);
    
    /// <summary>
    /// String form of the address; the int setter set_IPAddress writes the same property by name.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_IPAddressString")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    string get_IPAddressString(int nOid);
    
    /// <summary>
    /// Writes the address as a string; the contract does not say how the text is checked.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_IPAddressString")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_IPAddressString(int nOid, string value);
    
    /// <summary>
    /// Getter only; paired by name with get_IsAlwaysRev12NozzleChangerPerPocket.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_IsOptionalRev12NozzleChangerPerPocket")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool get_IsOptionalRev12NozzleChangerPerPocket(int nOid);
    
    /// <summary>
    /// Getter only.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_IsAlwaysRev12NozzleChangerPerPocket")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool get_IsAlwaysRev12NozzleChangerPerPocket(int nOid);
    
    /// <summary>
    /// Getter only, reporting whether the long board option is supported.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_IsLongBoardOptionSupported")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool get_IsLongBoardOptionSupported(int nOid);
    
    /// <summary>
    /// Getter only; set_EnableAlternativeComponents writes a flag of a different name.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_IsAlternativeComponentsOptionSupported")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool get_IsAlternativeComponentsOptionSupported(int nOid);
    
    /// <summary>
    /// Read side of set_AllowPerPocketRev12NozzleChanger.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_AllowPerPocketRev12NozzleChanger")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool get_AllowPerPocketRev12NozzleChanger(int nOid);
    
    /// <summary>
    /// Write side of get_AllowPerPocketRev12NozzleChanger.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_AllowPerPocketRev12NozzleChanger")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_AllowPerPocketRev12NozzleChanger(int nOid, bool value);
    
    /// <summary>
    /// Write side of get_WhisperDownTheLine.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_WhisperDownTheLine")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_WhisperDownTheLine(int nOid, bool value);
    
    /// <summary>
    /// Getter only; note the spelling Wispering, which differs from WhisperDownTheLine.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_SupportsWisperingDownTheLine")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool get_SupportsWisperingDownTheLine(int nOid);
    
    /// <summary>
    /// Getter only.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_SupportsPCBBarcode")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool get_SupportsPCBBarcode(int nOid);
    
    /// <summary>
    /// Same result as get_Type, sent with the ReferencePreservingDataContractFormat attribute.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_TypeNi")]
    [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormatAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType get_TypeNi(int nOid);
    
    /// <summary>
    /// Returns the StationType object; set_Type and set_TypeRef take a nullable int instead.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_Type")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType get_Type(int nOid);
    
    /// <summary>
    /// Takes a nullable int rather than a StationType, following the same pattern as
    /// set_HardwareConfiguration.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_Type")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_Type(int nOid, System.Nullable<int> value);
    
    /// <summary>
    /// Same signature as set_Type, with the parameter named nCouplerOid.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_TypeRef")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_TypeRef(int nOid, System.Nullable<int> nCouplerOid);
    
    /// <summary>
    /// Returns a plain int, while the matching setter accepts null.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_TypeRef")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    int get_TypeRef(int nOid);
    
    /// <summary>
    /// The vision analysis type is an int in both directions; this contract offers no enum form for
    /// it.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_VisionAnalysisType")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    int get_VisionAnalysisType(int nOid);
    
    /// <summary>
    /// Writes the int read by get_VisionAnalysisType.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_VisionAnalysisType")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_VisionAnalysisType(int nOid, int value);
    
    /// <summary>
    /// Same result as get_StaticVisionSystem, sent with the ReferencePreservingDataContractFormat
    /// attribute.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_StaticVisionSystemNi")]
    [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormatAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticVisionSystem get_StaticVisionSystemNi(int nOid);
    
    /// <summary>
    /// Returns the StaticVisionSystem object; its setters take a nullable int.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_StaticVisionSystem")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticVisionSystem get_StaticVisionSystem(int nOid);
    
    /// <summary>
    /// Nullable int setter, following the same pattern as set_Type and set_HardwareConfiguration.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_StaticVisionSystem")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_StaticVisionSystem(int nOid, System.Nullable<int> value);
    
    /// <summary>
    /// Same signature as set_StaticVisionSystem, with the parameter named nCouplerOid.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_StaticVisionSystemRef")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_StaticVisionSystemRef(int nOid, System.Nullable<int> nCouplerOid);
    
    /// <summary>
    /// Returns a plain int, while the matching setter accepts null.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_StaticVisionSystemRef")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    int get_StaticVisionSystemRef(int nOid);
    
    /// <summary>
    /// Non-obsolete int read of the vision system type.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_VisionSystemType_Int")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    int get_VisionSystemType_Int(int nOid);
    
    /// <summary>
    /// Non-obsolete int write, paired with get_VisionSystemType_Int.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_VisionSystemType_Int")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_VisionSystemType_Int(int nOid, int value);
    
    /// <summary>
    /// Obsolete enum read returning VisionSystemType.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_VisionSystemType")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete()]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.VisionSystemType get_VisionSystemType(int nOid);
    
    /// <summary>
    /// Obsolete enum write taking VisionSystemType.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_VisionSystemType")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.Obsolete()]
    void set_VisionSystemType(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.VisionSystemType value);
    
    /// <summary>
    /// Untyped list, subject to the same known-type rules as get_SoftwareVersionsNi.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_VisionHardwareConfigurationListNi")]
    [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormatAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    System.Collections.ArrayList get_VisionHardwareConfigurationListNi(int nOid);
    
    /// <summary>
    /// Plain twin of get_VisionHardwareConfigurationListNi.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_VisionHardwareConfigurationList")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    System.Collections.ArrayList get_VisionHardwareConfigurationList(int nOid);
    
    /// <summary>
    /// Returns the current value as a string, separate from the list returned above.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_VisionHardwareConfiguration")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    string get_VisionHardwareConfiguration(int nOid);
    
    /// <summary>
    /// Writes the string that get_VisionHardwareConfiguration returns.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_VisionHardwareConfiguration")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_VisionHardwareConfiguration(int nOid, string value);
    
    /// <summary>
    /// Untyped list sent with the ReferencePreservingDataContractFormat attribute.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_HardwareVersionsNi")]
    [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormatAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    System.Collections.ArrayList get_HardwareVersionsNi(int nOid);
    
    /// <summary>
    /// Plain twin of get_HardwareVersionsNi.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_HardwareVersions")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    System.Collections.ArrayList get_HardwareVersions(int nOid);
    
    /// <summary>
    /// Returns a single version string, separate from the list above.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_HardwareVersion")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    string get_HardwareVersion(int nOid);
    
    /// <summary>
    /// Writes the string that get_HardwareVersion returns.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_HardwareVersion")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_HardwareVersion(int nOid, string value);
    
    /// <summary>
    /// Getter only; the contract does not link this int to the string from get_SoftwareVersion.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_NumericalSoftwareVersion")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    int get_NumericalSoftwareVersion(int nOid);
    
    /// <summary>
    /// Adds a comment under an int key and returns nothing; CommentsAdd2 takes the same arguments
    /// and returns an int.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void CommentsAdd(int nOid, int key1, string value1);
    
    /// <summary>
    /// Removes the comment stored under key1.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="CommentsRemove")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void CommentsRemove(int nOid, int key1);
    
    /// <summary>
    /// Removes all comments for nOid.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="CommentsClear")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void CommentsClear(int nOid);
    
    /// <summary>
    /// Same arguments as CommentsAdd but returns an int; the contract does not state what that int
    /// means.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd2")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    int CommentsAdd2(int nOid, int key1, string value1);
    
    /// <summary>
    /// Adds a link given as a nullable int, so null can be sent.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksAdd")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void ExternalLinksAdd(int nOid, System.Nullable<int> value);
    
    /// <summary>
    /// Removes by an int named nIndex, while Swap and Move name their ints as keys.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksRemove")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void ExternalLinksRemove(int nOid, int nIndex);
    
    /// <summary>
    /// Removes all external links for nOid.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksClear")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void ExternalLinksClear(int nOid);
    
    /// <summary>
    /// Exchanges the entries named by nKey1 and nKey2.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksSwap")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void ExternalLinksSwap(int nOid, int nKey1, int nKey2);
    
    /// <summary>
    /// Moves the entry at nKeyFrom to nKeyTo.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksMove")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);
}

}

/*
 * Declares three WCF service contracts through which clients load, create and edit Blob, Board and
 * BoardDIB objects held by a service. Each contract requires a session, and every operation
 * declares the same typed fault. Objects are addressed by integer ids rather than sent back whole,
 * and single property reads and writes are flattened into get_ and set_ operations that take the
 * id first and the value last. Many int-typed operations sit beside obsolete twins that take an
 * enum instead. Blob and Board are reached by path name or id, while BoardDIB operations address
 * an entry through a triple of ids.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    
    
    /// <summary>
    /// SessionMode.Required makes WCF refuse any endpoint whose binding cannot carry a session, so
    /// host and client configuration must use a sessionful binding such as NetTcpBinding. The
    /// trailing concatenation of an empty string leaves the namespace unchanged. Editing the
    /// namespace changes every action URI derived from it, so existing clients would stop matching.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IBlob" +
        "")]
    public interface IBlob
    {
        
        /// <summary>
        /// The explicit Name is what lets this Load and the id-based Load overload coexist. WCF
        /// requires a unique operation name per contract, so changing either Name value changes the
        /// wire contract even when the C# signature still compiles.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Load")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Blob Load(string strPathName);
        
        /// <summary>
        /// Takes the same path name and returns the same Blob type as Load(string). In this
        /// contract the only difference is the ReferencePreservingDataContractFormat attribute, so
        /// a client selects that serialization behaviour by which of the two it calls.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Blob LoadNi(string strPathName);
        
        /// <summary>
        /// Published as LoadFromId, so proxies generated from service metadata show a method with
        /// that name rather than a second Load overload.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromId")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Blob Load(int nOid);
        
        /// <summary>
        /// Pairs with LoadFromId in the same way that LoadNi pairs with Load: the same integer id
        /// goes in, the same Blob type comes out, and only the formatting attribute is added.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Blob LoadNi(int nOid);
        
        /// <summary>
        /// Starts a family of three folder-based creates that are flattened into distinct operation
        /// names because a service contract cannot overload. Each one takes the target folder id
        /// and returns Blob data.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolder")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Blob CreateFromFolder(int nFolderId);
        
        /// <summary>
        /// Extends the folder-based create with a name and user text, in the argument order folder
        /// id, name, user text. Its Name must stay distinct from the two-argument variant below, or
        /// the contract would carry two operations with the same name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithNameUserText")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Blob CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        
        /// <summary>
        /// Middle form of the family: it takes the folder id and a name, with no user text.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Blob CreateFromFolderWithName(int nFolderId, string strName);
        
        /// <summary>
        /// Mirrors the CreateFromFolder family but returns an Identity instead of the full Blob
        /// data, giving the caller a reference to the result without the complete object.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolder")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder(int nFolderId);
        
        /// <summary>
        /// Identity-returning counterpart of CreateFromFolderWithNameUserText, with the same
        /// argument order.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithNameUserText")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        
        /// <summary>
        /// Identity-returning counterpart of CreateFromFolderWithName.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);
        
        /// <summary>
        /// Published as DeleteFromIdentity and takes the same Identity type that the
        /// create-identity operations return. The Obsolete attribute produces only a compiler
        /// warning for callers; the operation is still part of the contract and still exposed.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="DeleteFromIdentity")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void Delete(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity identity);
        
        /// <summary>
        /// Int form of the base type setter. Its twin set_BaseTypeID takes a ResourceIDs enum and
        /// is obsolete, which leaves this form as the non-obsolete path.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_BaseTypeID_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_BaseTypeID_Int(int nOid, int value);
        
        /// <summary>
        /// An enum parameter ties the wire value to the enum's declared members, because data
        /// contract serialization rejects enum values it does not know. The int twin above carries
        /// any number.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_BaseTypeID")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void set_BaseTypeID(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs value);
        
        /// <summary>
        /// Int form of the type setter; set_Type below takes a BlobType enum and is obsolete.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Type_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Type_Int(int nOid, int value);
        
        /// <summary>
        /// Obsolete enum-typed twin of set_Type_Int, with the same id-then-value order.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Type")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void set_Type(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobType value);
        
        /// <summary>
        /// This setter and those that follow send no object data, only the id and the new value.
        /// Changing several properties therefore takes one round trip per property.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_CustomFormat")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_CustomFormat(int nOid, string value);
        
        /// <summary>
        /// Takes the custom version as a string, set the same way as the custom format.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_CustomVersion")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_CustomVersion(int nOid, string value);
        
        /// <summary>
        /// Takes the default application as a string; this contract has no matching getter for it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_DefaultApplication")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DefaultApplication(int nOid, string value);
        
        /// <summary>
        /// A read-only query: no setter for this flag exists in the contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_IsCustomObject")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_IsCustomObject(int nOid);
        
        /// <summary>
        /// Returns the base resource id as an int. Its obsolete twin below returns it typed as
        /// ResourceIDs, matching the int and enum pairing of set_BaseTypeID.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_BaseResourceObjectId_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_BaseResourceObjectId_Int(int nOid);
        
        /// <summary>
        /// Obsolete enum-typed twin of get_BaseResourceObjectId_Int, published under the name
        /// get_BaseResourceObjectId.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_BaseResourceObjectId")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs get_BaseResourceObjectId(int nOid);
        
        /// <summary>
        /// get_String and set_String form a read/write pair on the same id, as do get_StreamIO and
        /// set_StreamIO, and both pairs move their content as a string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_String")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_String(int nOid);
        
        /// <summary>
        /// Writes the value that get_String reads for the same nOid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_String")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_String(int nOid, string value);
        
        /// <summary>
        /// Reads the StreamIO content as a string rather than as a stream type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StreamIO")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_StreamIO(int nOid);
        
        /// <summary>
        /// Writes StreamIO content as a single string, so the whole value travels in one message.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_StreamIO")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_StreamIO(int nOid, string value);
    }
    
    /// <summary>
    /// Uses the same session requirement and namespace scheme as IBlob. Its first eleven operations
    /// repeat IBlob's load, create and delete shapes, with Board as the result type.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IBoard" +
        "")]
    public interface IBoard
    {
        
        /// <summary>
        /// Loads a Board by path name; the id-based overload is published as LoadFromId.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Load")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Board Load(string strPathName);
        
        /// <summary>
        /// Same input and result as Load(string), with only the formatting attribute added.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Board LoadNi(string strPathName);
        
        /// <summary>
        /// Published as LoadFromId so that it does not clash with the path-based Load.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromId")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Board Load(int nOid);
        
        /// <summary>
        /// Id-based variant carrying the formatting attribute, published as LoadFromIdNi.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Board LoadNi(int nOid);
        
        /// <summary>
        /// First of three folder-based creates that return full Board data.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolder")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Board CreateFromFolder(int nFolderId);
        
        /// <summary>
        /// Argument order is folder id, name, then user text.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithNameUserText")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Board CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        
        /// <summary>
        /// Takes the folder id and name only.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Board CreateFromFolderWithName(int nFolderId, string strName);
        
        /// <summary>
        /// Returns an Identity instead of Board data, like the IBlob counterpart.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolder")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder(int nFolderId);
        
        /// <summary>
        /// Identity-returning form with a name and user text.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithNameUserText")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        
        /// <summary>
        /// Identity-returning form with a name only.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);
        
        /// <summary>
        /// Obsolete but still exposed, and published as DeleteFromIdentity like the IBlob version.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="DeleteFromIdentity")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void Delete(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity identity);
        
        /// <summary>
        /// No Name is given, so the operation name defaults to the method name. The side is passed
        /// as the BoardSide enum, and this enum form is obsolete.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardSide GetBoardSide(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BoardSide side);
        
        /// <summary>
        /// Returns BoardSide data for one side of the board nOid, with the side passed as an int so
        /// that callers do not need the enum type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardSide GetBoardSide_Int(int nOid, int side);
        
        /// <summary>
        /// The dimension setters take doubles; the contract itself states no unit or range for
        /// them.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Length")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Length(int nOid, double value);
        
        /// <summary>
        /// Sets the width in the same way as the length, by id and value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Width")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Width(int nOid, double value);
        
        /// <summary>
        /// Sets the height in the same way as the other two dimensions.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Height")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Height(int nOid, double value);
        
        /// <summary>
        /// The boolean setters follow the same id-then-value pattern, and none of the four has a
        /// getter in this contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_IsWorkHoldingDevice")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_IsWorkHoldingDevice(int nOid, bool value);
        
        /// <summary>
        /// Sets a flag for using the panel offset for inkspots, using the same id-then-value
        /// pattern as the other boolean setters.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_UsePanelOffsetForInkspots")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_UsePanelOffsetForInkspots(int nOid, bool value);
        
        /// <summary>
        /// Sets the trace information flag; no getter for it exists here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_RequiresTraceInformation")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_RequiresTraceInformation(int nOid, bool value);
        
        /// <summary>
        /// Sets the barcode-for-traceability flag; no getter for it exists here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_RequiresPCBBarcodeForTraceability")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_RequiresPCBBarcodeForTraceability(int nOid, bool value);
        
        /// <summary>
        /// Sets the enforced fiducial count as an int; the enum-typed form below is obsolete.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_EnforcedFiducialCount_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_EnforcedFiducialCount_Int(int nOid, int value);
        
        /// <summary>
        /// Obsolete twin of set_EnforcedFiducialCount_Int that takes an EnforcedFiducialCount enum
        /// value instead.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_EnforcedFiducialCount")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void set_EnforcedFiducialCount(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.EnforcedFiducialCount value);
        
        /// <summary>
        /// The only get_ operation in IBoard that is not marked obsolete.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_IsAnyPanelInkspotPresent")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_IsAnyPanelInkspotPresent(int nOid);
        
        /// <summary>
        /// Comments are keyed by an int. CommentsRemove takes the same key, and CommentsClear needs
        /// only the board id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsAdd(int nOid, int key1, string value1);
        
        /// <summary>
        /// Removes by the same int key that CommentsAdd used.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsRemove(int nOid, int key1);
        
        /// <summary>
        /// Takes no key, so it acts on the board's comments as a whole.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsClear(int nOid);
        
        /// <summary>
        /// Takes the same arguments as CommentsAdd but returns an int, so the caller gets a result
        /// from the add that the void version does not provide.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd2")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int CommentsAdd2(int nOid, int key1, string value1);
        
        /// <summary>
        /// The value is a nullable int, so the parameter type allows null to be sent. Removal goes
        /// by position (nIndex), while swap and move each name two keys.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksAdd(int nOid, System.Nullable<int> value);
        
        /// <summary>
        /// Removes by nIndex, a position parameter, unlike the key pairs that swap and move take.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksRemove(int nOid, int nIndex);
        
        /// <summary>
        /// Needs only the board id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksClear(int nOid);
        
        /// <summary>
        /// Takes two keys, nKey1 and nKey2, in the same id-first layout as the other link
        /// operations.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksSwap(int nOid, int nKey1, int nKey2);
        
        /// <summary>
        /// Argument order matters here: nKeyFrom comes before nKeyTo.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// No Name is set, so the wire name is the method name. The obsolete message is shown to
        /// callers by the compiler, but the operation stays in the contract, so whether a call
        /// succeeds is decided by the service.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("This property not supported in all SIPLACE Pro Versions. It is only supported in" +
            " version V10.0 and V11.0. For version 11.1 and above it has been removed.")]
        void set_AllowReducedFiducialMeasurementSteps(int nOid, bool value);
        
        /// <summary>
        /// Pairs by name with set_AllowNotReducedFiducialMeasurementSteps below, whose obsolete
        /// message differs from this one.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("This property not supported in all SIPLACE Pro Versions. It is only supported in" +
            " version V10.0 and V11.0. For version 11.1 and above it has been removed.")]
        bool get_AllowNotReducedFiducialMeasurementSteps(int nOid);
        
        /// <summary>
        /// Obsolete with its own message, but still declared and still published under its method
        /// name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("This type Board.set_AllowNotReducedFiducialMeasurementSteps is not supported in" +
            " this SIPLACE Pro Version. It was temporarily introduced in V11.1.")]
        void set_AllowNotReducedFiducialMeasurementSteps(int nOid, bool value);
        
        /// <summary>
        /// Returns the board typed as its NamedObjectBase base data type. The Ni form adds the
        /// formatting attribute, as LoadNi does.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat()]
        [System.ObsoleteAttribute()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase get_AsNamedObjectBaseNi(int nOid);
        
        /// <summary>
        /// Obsolete plain form of get_AsNamedObjectBaseNi, without the formatting attribute.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase get_AsNamedObjectBase(int nOid);
    }
    
    /// <summary>
    /// Unlike IBlob and IBoard, every operation here except the three creation ones addresses an
    /// entry by nOid together with nParentId and nServerId. A caller must therefore keep all three
    /// ids for each entry it works on.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IBoardDIB" +
        "")]
    public interface IBoardDIB
    {
        
        /// <summary>
        /// Returns BoardDIB data again for the entry named by the id triple; with no Name given,
        /// the wire name is Reload.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardDIB Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Obsolete form that takes an AssociationId enum; AssociationChanged_Int below takes the
        /// same value as an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// Int form of the association notification, using the same id triple.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Takes no input at all. CreateWithInitialData sends a whole BoardDIB as starting values,
        /// and CreateInitialized sends them as separate arguments.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardDIB Create();
        
        /// <summary>
        /// The starting values travel as one BoardDIB data object, the same type that is returned.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardDIB CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardDIB dcInitializeData);
        
        /// <summary>
        /// Returns the full Blob data with the formatting attribute. get_BlobRef returns only an
        /// int, and both blob setters take a nullable int, so the reference is set by id rather
        /// than by sending a Blob.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_BlobNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Blob get_BlobNi(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Plain form of get_BlobNi, without the formatting attribute.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Blob")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Blob get_Blob(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// The value is a nullable int id, so null can be sent on the wire; what null does is up to
        /// the service.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Blob")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Blob(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        /// <summary>
        /// Its parameter is named nCouplerOid but has the same nullable int type as set_Blob's
        /// value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_BlobRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_BlobRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);
        
        /// <summary>
        /// Returns a plain int, so unlike the setters its type cannot carry a null reference.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_BlobRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_BlobRef(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Sets XMLBoardDIBParams by a nullable int id, in the same way that set_Blob takes its
        /// reference. The contract has no getter for it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_XMLBoardDIBParams")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_XMLBoardDIBParams(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        /// <summary>
        /// Each geometric setter sends a single double, one call per value. CreateInitialized
        /// accepts all of these values together.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ShearX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ShearX(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Same shape as set_ShearX, applied to the Y value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ShearY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ShearY(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Each geometric setter takes the id triple followed by one double.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ScaleX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ScaleX(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Same shape as set_ScaleX, applied to the Y value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ScaleY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ScaleY(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// The rotation is sent as a double; the contract states no unit for it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Rotate")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Rotate(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Sets the X image offset with the same id triple and double as the other geometric
        /// setters.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ImageOffsetX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ImageOffsetX(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Y counterpart of set_ImageOffsetX.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ImageOffsetY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ImageOffsetY(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Takes the file name as a plain string, with the same id triple first.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OriginalFileName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OriginalFileName(int nOid, int nParentId, int nServerId, string value);
        
        /// <summary>
        /// Sends every field in one call. objBlob and objXMLBoardDIBParams are non-nullable ints
        /// here, although their setters accept null. Each geometric value is a nullable double, so
        /// a caller can send null for any of them; for example, dRotate = 90.0 with the other six
        /// doubles null.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardDIB CreateInitialized(int objBlob, int objXMLBoardDIBParams, System.Nullable<double> dShearX, System.Nullable<double> dShearY, System.Nullable<double> dScaleX, System.Nullable<double> dScaleY, System.Nullable<double> dRotate, System.Nullable<double> dImageOffsetX, System.Nullable<double> dImageOffsetY, string strOriginalFileName);
    }
}

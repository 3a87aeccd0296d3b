/*
 * Declares the session-bound WCF service contract through which clients load, create and delete
 * setups and read or change a setup's line, stations, locations, flags, comments and external
 * links. Every operation except Load by path, the Create operations and Delete takes nOid as its
 * first argument to name the setup it works on, so a caller needs that id before using them.
 * Several settings come in pairs: an Obsolete overload typed with an enum and an _Int overload
 * carrying the value as a plain int. Many getters also have an Ni twin that differs only by adding
 * ReferencePreservingDataContractFormat.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.Common.ServiceModel.Attributes;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using System.Collections;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    #region Create service contract

    /// <summary>
    /// SessionMode.Required makes WCF refuse any binding that cannot carry a session, so calls made
    /// through one channel share a single service session. The namespace string only qualifies the
    /// contract and its messages on the wire.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ISetup")]
	public interface ISetup
	{
		#region AllowRandomSetupForAllTables

        [OperationContract(Name = "get_AllowRandomSetupForAllTables")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
#pragma warning disable 618
        TriState get_AllowRandomSetupForAllTables(int nOid);
#pragma warning restore 618

        /// <summary>
        /// With no Name argument, the wire operation name is the method name itself,
        /// get_AllowRandomSetupForAllTables_Int.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_AllowRandomSetupForAllTables_Int(int nOid);

        /// <summary>
        /// Obsolete setter taking TriState; new callers use set_AllowRandomSetupForAllTables_Int,
        /// which takes the value as an int.
        /// </summary>
        [OperationContract(Name = "set_AllowRandomSetupForAllTables")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
#pragma warning disable 618
        void set_AllowRandomSetupForAllTables(int nOid, TriState value);
#pragma warning restore 618

        /// <summary>
        /// Int setter paired with the int getter above; the int is passed through the contract
        /// without any enum check at this layer.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_AllowRandomSetupForAllTables_Int(int nOid, int value);

        #endregion // AllowRandomSetupForAllTables

        #region AsNamedObjectBaseNi

        /// <summary>
        /// Obsolete, and the same as get_AsNamedObjectBase except for
        /// ReferencePreservingDataContractFormat. The return type is written in full because
        /// NamedObjectBase lives in the Architecture.BaseClasses namespace, which is not imported.
        /// </summary>
        [OperationContract(Name = "get_AsNamedObjectBaseNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase get_AsNamedObjectBaseNi(int nOid);

        #endregion // AsNamedObjectBaseNi

        #region AsNamedObjectBase

        /// <summary>
        /// Obsolete; returns the NamedObjectBase contract type without the reference-preserving
        /// format attribute.
        /// </summary>
        [OperationContract(Name = "get_AsNamedObjectBase")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase get_AsNamedObjectBase(int nOid);

        #endregion // AsNamedObjectBase

        #region Load

        /// <summary>
        /// Load is overloaded in C#, but WCF requires operation names within a contract to be
        /// unique. The path overload is therefore exposed as Load and the id overload as
        /// LoadFromId. Dropping either Name would make WCF reject the contract when it builds its
        /// description.
        /// </summary>
        [OperationContract(Name = "Load")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Setup Load(string strPathName);

        /// <summary>
        /// Same load by path as Load, returned with ReferencePreservingDataContractFormat applied;
        /// it needs its own Name for the same uniqueness reason.
        /// </summary>
        [OperationContract(Name = "LoadNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Setup LoadNi(string strPathName);

        /// <summary>
        /// Loads by object id instead of by path string; the wire name LoadFromId keeps it distinct
        /// from the path overload.
        /// </summary>
        [OperationContract(Name = "LoadFromId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Setup Load(int nOid);

        /// <summary>
        /// Id-based load with the reference-preserving format, exposed as LoadFromIdNi.
        /// </summary>
        [OperationContract(Name = "LoadFromIdNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Setup LoadNi(int nOid);

        #endregion // Load

		#region Create
        
        /// <summary>
        /// Creates a setup under the folder given by nFolderId and returns the Setup data contract.
        /// </summary>
        [OperationContract(Name = "CreateFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Setup CreateFromFolder(int nFolderId);

        /// <summary>
        /// Like CreateFromFolder, but also sends a name and a user text; the parameter order is
        /// folder, name, then text.
        /// </summary>
        [OperationContract(Name = "CreateFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Setup CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

        /// <summary>
        /// Variant that sends only the name, leaving out the user text.
        /// </summary>
        [OperationContract(Name = "CreateFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Setup CreateFromFolderWithName(int nFolderId, string strName);

        /// <summary>
        /// Identity-returning counterparts of the three CreateFromFolder operations. The Identity
        /// they return is the same type that Delete accepts.
        /// </summary>
        [OperationContract(Name = "CreateIdentityFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolder(int nFolderId);

        /// <summary>
        /// Sends folder id, name and user text, in the same order as
        /// CreateFromFolderWithNameUserText.
        /// </summary>
        [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

        /// <summary>
        /// Identity form of CreateFromFolderWithName.
        /// </summary>
        [OperationContract(Name = "CreateIdentityFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);
        #endregion // Create

		#region Destroy
        
        /// <summary>
        /// Obsolete. It is exposed as DeleteFromIdentity and identifies the setup by an Identity,
        /// the type the CreateIdentity operations return, rather than by an nOid.
        /// </summary>
        [OperationContract(Name = "DeleteFromIdentity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void Delete(Identity identity);
        #endregion // Destroy

        #region AssignLine

        /// <summary>
        /// pLine is nullable, so a request may carry no line id at all. Apart from a
        /// SiplaceProInterfaceFault, the bool is the only outcome reported.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool AssignLine(int nOid, int? pLine);

        #endregion // AssignLine

        #region GetTableFromFeeder

        /// <summary>
        /// WCF carries ppTable back in the reply message next to the bool, so the client gets both
        /// results from one call.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool GetTableFromFeeder(int nOid, int? pFeeder, out Table ppTable);

        #endregion // GetTableFromFeeder

        #region SetAllFixed

        /// <summary>
        /// The two flags independently choose whether feeders, components or both are affected;
        /// passing false for both still makes the call.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetAllFixed(int nOid, bool bSetFeedersFixed, bool bSetComponentsFixed);

        #endregion // SetAllFixed

        #region SetAllUnFixed

        /// <summary>
        /// Mirror of SetAllFixed, with the same two independent flags.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetAllUnFixed(int nOid, bool bSetFeedersUnFixed, bool bSetComponentsUnFixed);

        #endregion // SetAllUnFixed

        #region GetLocationNumberForStation

        /// <summary>
        /// The station and location arguments are nullable ids, but lTrackNumber is a plain int and
        /// must always be sent.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int GetLocationNumberForStation(int nOid, int? pStationInLine, int? pStationLocation, int lTrackNumber);

        #endregion // GetLocationNumberForStation

        #region DeleteUnusedChildTables

        /// <summary>
        /// Takes only the setup id; there is no argument to choose which child tables are affected.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void DeleteUnusedChildTables(int nOid);

        #endregion // DeleteUnusedChildTables

        #region GetStationSetup

        /// <summary>
        /// Looks up by station; GetStationSetup2 does the same lookup keyed by a station location
        /// instead.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        StationSetup GetStationSetup(int nOid, int? station);

        #endregion // GetStationSetup

        #region GetStationLocation

        /// <summary>
        /// The argument order is location, then station. GetAbbreviatedLocationString takes
        /// stationSetup before location, and a swapped call still compiles because every one of
        /// these arguments is int?.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        StationLocation GetStationLocation(int nOid, int? location, int? station);

        #endregion // GetStationLocation

        #region GetStationLocation2

        /// <summary>
        /// Same as GetStationLocation, except the second id is a station setup rather than a
        /// station.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        StationLocation GetStationLocation2(int nOid, int? location, int? stationSetup);

        #endregion // GetStationLocation2

        #region GetAbbreviatedLocationString

        /// <summary>
        /// Note the order: stationSetup comes first and location second, the reverse of
        /// GetStationLocation2.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string GetAbbreviatedLocationString(int nOid, int? stationSetup, int? location);

        #endregion // GetAbbreviatedLocationString

        #region GetStation

        /// <summary>
        /// Finds the station by its name string rather than by an id.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Station GetStation(int nOid, string strStationName);

        #endregion // GetStation

        #region GetStationSetup2

        /// <summary>
        /// Keyed by a station location id, unlike GetStationSetup, which is keyed by a station.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        StationSetup GetStationSetup2(int nOid, int? stationLocation);

        #endregion // GetStationSetup2

        #region GetStationFromTable

        /// <summary>
        /// The table id is nullable, like the other object references in this contract.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Station GetStationFromTable(int nOid, int? table);

        #endregion // GetStationFromTable

        #region SynchronizeMTCMultipleTraysPerLevel

        /// <summary>
        /// bActive is the only setting sent; the operation returns nothing.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SynchronizeMTCMultipleTraysPerLevel(int nOid, bool bActive);

        #endregion // SynchronizeMTCMultipleTraysPerLevel

        #region LineNi
        
        /// <summary>
        /// Ni twin of get_Line; it adds only ReferencePreservingDataContractFormat.
        /// </summary>
        [OperationContract(Name = "get_LineNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Line get_LineNi(int nOid);
        #endregion // LineNi

        #region Line
        
        /// <summary>
        /// Returns the Line data contract; use get_LineRef when only the id is needed.
        /// </summary>
        [OperationContract(Name = "get_Line")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Line get_Line(int nOid);
        #endregion // Line

        #region LineRef
        
        /// <summary>
        /// Returns the line as an int reference instead of a Line object, which keeps the reply
        /// small.
        /// </summary>
        [OperationContract(Name = "get_LineRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_LineRef(int nOid);
        #endregion // LineRef

        #region FixAllNozzles
        
        /// <summary>
        /// Write-only in this contract, because no get_FixAllNozzles is declared.
        /// </summary>
        [OperationContract(Name = "set_FixAllNozzles")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FixAllNozzles(int nOid, bool value);
        #endregion // FixAllNozzles

        #region WhisperPCBBarcodes
        
        /// <summary>
        /// Write-only in this contract, like set_FixAllNozzles.
        /// </summary>
        [OperationContract(Name = "set_WhisperPCBBarcodes")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_WhisperPCBBarcodes(int nOid, bool value);
        #endregion // WhisperPCBBarcodes

        #region WhisperDownTheLineModeBarcodes

        /// <summary>
        /// Int form of the setter; the explicit Name matches the method name, so the wire name
        /// stays fixed even if the method is renamed.
        /// </summary>
        [OperationContract(Name = "set_WhisperDownTheLineModeBarcodes_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_WhisperDownTheLineModeBarcodes_Int(int nOid, int value);

        /// <summary>
        /// Obsolete enum overload; its distinct Name keeps it from clashing with the _Int operation
        /// on the wire.
        /// </summary>
        [OperationContract(Name = "set_WhisperDownTheLineModeBarcodes")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void set_WhisperDownTheLineModeBarcodes(int nOid, WhisperDownTheLineModeBarcodes value);
        #endregion // WhisperDownTheLineModeBarcodes

        #region ExternalVirtualInkspotHandling

        /// <summary>
        /// Boolean setter with no matching getter in this contract.
        /// </summary>
        [OperationContract(Name = "set_ExternalVirtualInkspotHandling")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ExternalVirtualInkspotHandling(int nOid, bool value);
        #endregion // ExternalVirtualInkspotHandling

        #region ReuseConcept
        
        /// <summary>
        /// Int form of the reuse-concept setter and the one to use; the SetupReuseConcept overload
        /// below is obsolete.
        /// </summary>
        [OperationContract(Name = "set_ReuseConcept_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ReuseConcept_Int(int nOid, int value);

        /// <summary>
        /// Obsolete overload typed as SetupReuseConcept.
        /// </summary>
        [OperationContract(Name = "set_ReuseConcept")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void set_ReuseConcept(int nOid, SetupReuseConcept value);
        #endregion // ReuseConcept

        #region StationNameListNi
        
        /// <summary>
        /// Ni twin of get_StationNameList. The result is an untyped ArrayList, so its elements
        /// reach the client as object and must be cast.
        /// </summary>
        [OperationContract(Name = "get_StationNameListNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ArrayList get_StationNameListNi(int nOid);
        #endregion // StationNameListNi

        #region StationNameList
        
        /// <summary>
        /// Untyped ArrayList of station names; the element type is not fixed by the contract.
        /// </summary>
        [OperationContract(Name = "get_StationNameList")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ArrayList get_StationNameList(int nOid);
        #endregion // StationNameList

        #region LocationNameListNi
        
        /// <summary>
        /// Ni twin of get_LocationNameList, differing only by the reference-preserving attribute.
        /// </summary>
        [OperationContract(Name = "get_LocationNameListNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ArrayList get_LocationNameListNi(int nOid);
        #endregion // LocationNameListNi

        #region LocationNameList
        
        /// <summary>
        /// Untyped ArrayList, like get_StationNameList.
        /// </summary>
        [OperationContract(Name = "get_LocationNameList")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ArrayList get_LocationNameList(int nOid);
        #endregion // LocationNameList

        #region IsWDTLCapable

        /// <summary>
        /// This and the getters that follow are read-only queries on the setup nOid; this contract
        /// declares no setter for any of them.
        /// </summary>
        [OperationContract(Name = "get_IsWDTLCapable")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsWDTLCapable(int nOid);
        #endregion // IsWDTLCapable

        #region IsMixed705

        [OperationContract(Name = "get_IsMixed705")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsMixed705(int nOid);
        #endregion // IsMixed705

        #region TotalAvailablePlacingAreas

        /// <summary>
        /// The only query in this group that returns a count as an int rather than a bool.
        /// </summary>
        [OperationContract(Name = "get_TotalAvailablePlacingAreas")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_TotalAvailablePlacingAreas(int nOid);
        #endregion // TotalAvailablePlacingAreas

        #region IsPCBBarcodeWDTLCapable

        /// <summary>
        /// A separate query from get_IsWDTLCapable, limited to PCB barcodes by its name.
        /// </summary>
        [OperationContract(Name = "get_IsPCBBarcodeWDTLCapable")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsPCBBarcodeWDTLCapable(int nOid);

        #endregion // IsPCBBarcodeWDTLCapable

        #region SupportsAlternativeComponents

        /// <summary>
        /// Read-only bool query on the setup.
        /// </summary>
        [OperationContract(Name = "get_SupportsAlternativeComponents")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_SupportsAlternativeComponents(int nOid);
        #endregion // SupportsAlternativeComponents

        #region DoesAnyStationSupportSPS

        /// <summary>
        /// Read-only bool query on the setup.
        /// </summary>
        [OperationContract(Name = "get_DoesAnyStationSupportSPS")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_DoesAnyStationSupportSPS(int nOid);
        #endregion // DoesAnyStationSupportSPS

        #region WhisperDownTheLineMode

        /// <summary>
        /// Int setter to use in place of the obsolete WhisperDownTheLineMode overload below.
        /// </summary>
        [OperationContract(Name = "set_WhisperDownTheLineMode_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_WhisperDownTheLineMode_Int(int nOid, int value);

        /// <summary>
        /// Obsolete enum overload, kept under its own wire Name.
        /// </summary>
        [OperationContract(Name = "set_WhisperDownTheLineMode")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void set_WhisperDownTheLineMode(int nOid, WhisperDownTheLineMode value);
        #endregion // WhisperDownTheLineMode

        #region StationSetups

        /// <summary>
        /// Both key1 and value1 are nullable ids; StationSetupsRemove identifies an entry by key1
        /// alone.
        /// </summary>
        [OperationContract(Name = "StationSetupsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void StationSetupsAdd(int nOid, int? key1, int? value1);

        /// <summary>
        /// Removes by key only, so the caller does not need the stored value.
        /// </summary>
        [OperationContract(Name = "StationSetupsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void StationSetupsRemove(int nOid, int? key1);
        
        /// <summary>
        /// Clears every station-setup entry of the setup nOid in one call.
        /// </summary>
        [OperationContract(Name = "StationSetupsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void StationSetupsClear(int nOid);
        #endregion // StationSetups

        #region Comments

        /// <summary>
        /// Comments are keyed by a non-nullable int, unlike the nullable ids of StationSetups.
        /// </summary>
        [OperationContract(Name = "CommentsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsAdd(int nOid, int key1, string value1);

        /// <summary>
        /// Removes the comment stored under key1.
        /// </summary>
        [OperationContract(Name = "CommentsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsRemove(int nOid, int key1);

        /// <summary>
        /// Clears all comments of the setup nOid.
        /// </summary>
        [OperationContract(Name = "CommentsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsClear(int nOid);

        #endregion // Comments

        #region Comments2

        /// <summary>
        /// Same inputs as CommentsAdd, but returns an int where CommentsAdd returns nothing.
        /// </summary>
        [OperationContract(Name = "CommentsAdd2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int CommentsAdd2(int nOid, int key1, string value1);

        #endregion // Comments2

        #region ExternalLinks

        /// <summary>
        /// Add takes a nullable id, Remove works by position through nIndex, and Swap and Move take
        /// two keys.
        /// </summary>
        [OperationContract(Name = "ExternalLinksAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksAdd(int nOid, int? value);

        /// <summary>
        /// nIndex is a position in the link list, not an object id.
        /// </summary>
        [OperationContract(Name = "ExternalLinksRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksRemove(int nOid, int nIndex);

        /// <summary>
        /// Clears all external links of the setup nOid.
        /// </summary>
        [OperationContract(Name = "ExternalLinksClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksClear(int nOid);

        /// <summary>
        /// Exchanges the two entries named by nKey1 and nKey2.
        /// </summary>
        [OperationContract(Name = "ExternalLinksSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksSwap(int nOid, int nKey1, int nKey2);

        /// <summary>
        /// Moves the entry at nKeyFrom to nKeyTo; the argument order is from, then to.
        /// </summary>
        [OperationContract(Name = "ExternalLinksMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);

        #endregion // ExternalLinks
    }

    #endregion // Create service contract
}

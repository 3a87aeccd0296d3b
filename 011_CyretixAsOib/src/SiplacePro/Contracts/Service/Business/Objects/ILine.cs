namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.ServiceModel.Attributes;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

    /// <summary>
    ///     Service fragment for business object Line
    /// </summary>
    [ServiceContract(
        Namespace = "http://www.smtline.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILine",
        SessionMode = SessionMode.Required)]
    public interface ILine
    {
        #region Operations

        /// <summary>
        ///     Get the station in line object for a specific station.
        /// </summary>
        /// <param name="nOid">Object id from which the attribute get in database</param>
        /// <param name="station">Object to get station in line object</param>
        /// <returns>Station in line object of the specific station object in the line</returns>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        StationInLine GetStationInLineFromStation(Int32 nOid, Nullable<int> station);

        /// <summary>
        ///    Overload for Load. Returns the business object at the given path.<br />
        ///     Normally, this is used with absolute paths within a database. Use the walk function of
        ///     identities to construct an absolute path to an object.<br />
        ///     For cache synchronization, link objects being connected to other objects hold a reference to their
        ///     target objects (e.g. the link will hold a reference to its feeder object if that link is connected to
        ///     the feeder, otherwise all references will be null). The link will not hold any references to any other
        ///     object that is only referenced by its outgoing-references (the connections leading to the feeder will
        ///     not hold their external links). The internal references between an object and its inputs and outputs
        ///     will hold the respective target objects.<br />
        ///     Links can be handled via common input/output functions (where link data is transparent to the caller).
        ///     Nevertheless, the process functions for links also differentiate between base and extended entries
        ///     (specific entries are just the same as base entries then).
        /// </summary>
        /// <param name="strPathName">The path and the name e.g. "/Component Processing/Nozzles/N11"</param>
        /// <returns>The business object for the given path name</returns>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract(Name = "Load")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Line Load(String strPathName);

        /// <summary>
        ///     Overload for LoadNi. Returns the business object at the given path.<br />
        ///     Normally, this is used with absolute paths within a database. Use the the walk function of
        ///     identities to construct an absolute path to an object.<br />
        ///     For cache synchronization, link objects being connected to other objects hold a reference to their
        ///     target objects (e.g. the link will hold a reference to its feeder object if that link is connected to
        ///     the feeder, otherwise all references will be null). The link will not hold any references to any other
        ///     object that is only referenced by its outgoing-references (the connections leading to the feeder will
        ///     not hold their external links). The internal references between an object and its inputs and outputs
        ///     will hold the respective target objects.<br />
        ///     Links can be handled via common input/output functions (where link data is transparent to the caller).
        ///     Nevertheless, the process functions for links also differentiate between base and extended entries
        ///     (specific entries are just the same as base entries then).
        /// </summary>
        /// <param name="strPathName">The path and the name e.g. "/Component Processing/Nozzles/N11"</param>
        /// <returns>The business object for the given path name</returns>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [ReferencePreservingDataContractFormat]
        [OperationContract(Name = "LoadNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Line LoadNi(String strPathName);

        /// <summary>
        ///     Override version of load. Returns the business object for the given object id from the database. <br />
        ///     Use this version if the caller explicitly knows the object id which has to get loaded from the database. <br />
        ///     For cache synchronization, link objects being connected to other objects hold a reference to their
        ///     target objects (e.g. the link will hold a reference to its feeder object if that link is connected to
        ///     the feeder, otherwise all references will be null). The link will not hold any references to any other
        ///     object that is only referenced by its outgoing-references (the connections leading to the feeder will
        ///     not hold their external links). The internal references between an object and its inputs and outputs
        ///     will hold the respective target objects.<br />
        ///     Links can be handled via common input/output functions (where link data is transparent to the caller).
        ///     Nevertheless, the process functions for links also differentiate between base and extended entries
        ///     (specific entries are just the same as base entries then).
        /// </summary>
        /// <param name="nOid">Object id to get from the database</param>
        /// <returns>The business object for the given object id</returns>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract(Name = "LoadFromId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Line Load(Int32 nOid);

        /// <summary>
        ///     Override version of load. Returns the business object for the given object id from the database. <br />
        ///     Use this version if the caller explicitly knows the object id which has to get loaded from the database. <br />
        ///     For no caching, link objects that have been loaded by this method do not hold references to any other objects,
        ///     even if the links are connected between objects. This is provided mainly for reading data that should not be
        ///     cached (e.g. short-time data). If loaded by identity, even non-cached objects will hold the respective references.<br />
        ///     Links can be handled via common input/output functions (where link data is transparent to the caller).
        ///     Nevertheless, the process functions for links also differentiate between base and extended entries
        ///     (specific entries are just the same as base entries then).
        /// </summary>
        /// <param name="nOid">Object id to get from the database</param>
        /// <returns>The business object for the given object id</returns>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [ReferencePreservingDataContractFormat]
        [OperationContract(Name = "LoadFromIdNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Line LoadNi(Int32 nOid);

        /// <summary>
        ///     Create object with the folder id; no initialization attributes are set.<br />
        ///     Will also generate the unique name within the database. To get the generated name, use the <see
        ///      cref="CreateIdentityFromFolder(Int32)" /> method. Will return the created object.
        /// </summary>
        /// <param name="nFolderId">Folder where the object should be placed</param>
        /// <returns>The created object</returns>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract(Name = "CreateFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Line CreateFromFolder(Int32 nFolderId);

        /// <summary>
        ///     Create object with the folder id; name and user text will be set in the new object.<br />
        ///     If the name already exists, the SiplacePro interface will generate a new unique name within the database. <br />
        ///     To get the unique name, use the CreateIdentityFromFolder method. Will return the created object.
        /// </summary>
        /// <param name="nFolderId">Folder where the object should be placed</param>
        /// <param name="strName">Name of object to create</param>
        /// <param name="strUserText">Needed to initialize the object while creation</param>
        /// <returns>The created object</returns>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract(Name = "CreateFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Line CreateFromFolderWithNameUserText(Int32 nFolderId, String strName, String strUserText);

        /// <summary>
        ///     Create object with the folder id; name will be set in the new object.<br />
        ///     If the name already exists, the SiplacePro interface will generate a new unique name within the database. <br />
        ///     To get the unique name, use the CreateIdentityFromFolder method. Will return the created object.
        /// </summary>
        /// <param name="nFolderId">Folder where the object should be placed</param>
        /// <param name="strName">Name of object to create</param>
        /// <returns>The created object</returns>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract(Name = "CreateFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Line CreateFromFolderWithName(Int32 nFolderId, String strName);

        /// <summary>
        ///     Create object with the folder id; no initialization attributes are set.<br />
        ///     Will also generate the unique name within the database. To get the generated name, use the <see
        ///      cref="CreateIdentityFromFolder(Int32)" /> method. Will return the created object.
        /// </summary>
        /// <param name="nFolderId">Folder where the object should be placed</param>
        /// <returns>The created object</returns>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract(Name = "CreateIdentityFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolder(Int32 nFolderId);

        /// <summary>
        ///     Create object with the folder id; name and user text will be set in the new object.<br />
        ///     If the name already exists, the SiplacePro interface will generate a new unique name within the database. <br />
        ///     To get the unique name, use the CreateIdentityFromFolder method. Will return the created object.
        /// </summary>
        /// <param name="nFolderId">Folder where the object should be placed</param>
        /// <param name="strName">Name of object to create</param>
        /// <param name="strUserText">Needed to initialize the object while creation</param>
        /// <returns>The created object</returns>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithNameUserText(Int32 nFolderId, String strName, String strUserText);

        /// <summary>
        ///     Create object with the folder id; name will be set in the new object.<br />
        ///     If the name already exists, the SiplacePro interface will generate a new unique name within the database. <br />
        ///     To get the unique name, use the CreateIdentityFromFolder method. Will return the created object.
        /// </summary>
        /// <param name="nFolderId">Folder where the object should be placed</param>
        /// <param name="strName">Name of object to create</param>
        /// <returns>The created object</returns>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract(Name = "CreateIdentityFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithName(Int32 nFolderId, String strName);

        /// <summary>
        ///     Use to delete the object from the database.<br />
        ///     This method will not modify the identity of the object, basically you still use it to get to the
        ///     object using SiplacePro methods. If you do so, you will get errors. <br />
        ///     It is completely up to the caller to ensure that this object is not used anywhere in any runtime
        ///     processing (e.g. if the business object is used within a running schedule).<br />
        ///     Will give back an error if not successful. Data will be invalid and dependent on processings. ATTENTION:
        ///     The changings will not be committed !!!
        /// </summary>
        /// <param name="identity">The object basic properties identity</param>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [Obsolete]
        [OperationContract(Name = "DeleteFromIdentity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void Delete(Identity identity);

        #endregion Operations

        #region Mutators

        #region attribute Stations

        /// <summary>
        ///     Will add a new Station object to the Stations collection attribute of the current object.
        ///     Will delete the object handled in the database if something went wrong<br />
        ///     Will return the created object. Is a common function to create objects that are stored in collections.
        /// </summary>
        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="pStation">Object to add to Stations collection</param>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AddStation(Int32 nOid, Nullable<int> pStation);

        #endregion attribute Stations

        #region attribute StationInLines

        /// <summary>
        ///     Will remove a Station object from the StationInLines collection attribute of the current object. All handling
        ///     concerning
        ///     this objectspecific must be done by the caller.
        /// </summary>
        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="stationInLine">Object to remove from StationInLines collection</param>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void Remove(Int32 nOid, Nullable<int> stationInLine);

        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="station">Object to remove from StationInLines collection</param>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void Remove2(Int32 nOid, Nullable<int> station);

        #region methods for Devices

        /// <summary>
        ///     Will add the station as a LineDevice object to the end of the line.
        /// </summary>
        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="station">Object which has to be added to the line device collection</param>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        LineDevice AddDevice(Int32 nOid, Nullable<int> station);

        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="printer">Station which has to be added to the line device collection</param>
        /// <param name="addInFrontOfStations">If true the device will be placed before stations within line,
        ///     after printers or as first element otherwise</param>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        LineDevice AddDevice2(Int32 nOid, Nullable<int> printer, bool addInFrontOfStations);

        /// <summary>
        ///     Will add the station as a LineDevice object to the end of the linedevice collection.
        /// </summary>
        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="device">Device to add</param>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        LineDevice AddDevice3(Int32 nOid, Nullable<int> device);

        /// <summary>
        ///     Will add the generic device as a LineDevice object to the end of the line.
        /// </summary>
        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="device">Object which has to be added to the line device collection</param>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        LineDevice AddDevice4(Int32 nOid, Nullable<int> device);

        /// <summary>
        ///     Will add the station as a LineDevice object to the end of the line.
        /// </summary>
        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="printer">Station which has to be added to the line device collection</param>
        /// <param name="slot">
        ///     (optional) slot definition of station (needed if station is a sieve or if the slot is needed to addressate a dmc
        ///     if combination is not allowed in line definition)
        /// </param>
        /// <param name="sectionLaneId">
        ///     (optional) section lane definition of station (needed if the stations downstream and upstream neighbours are a
        ///     line)
        /// </param>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        LineDevice AddDevice5(Int32 nOid, Nullable<int> printer, Nullable<int> slot, Nullable<int> sectionLaneId);

        /// <summary>
        ///     Will add the generic device as a LineDevice object to the end of the line.
        /// </summary>
        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="device">Object which has to be added to the line device collection</param>
        /// <param name="slot">
        ///     (optional) slot definition of station (needed if station is a sieve or if the slot is needed to addressate a dmc
        ///     if combination is not allowed in line definition)
        /// </param>
        /// <param name="sectionLaneId">
        ///     (optional) section lane definition of station (needed if the stations downstream and upstream neighbours are a
        ///     line)
        /// </param>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        LineDevice AddDevice6(Int32 nOid, Nullable<int> device, Nullable<int> slot, Nullable<int> sectionLaneId);

        /// <summary>
        ///     Will add the inspectionsystem as a LineDevice object to the end of the line.
        /// </summary>
        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="inspectionSystem">Object which has to be added to the line device collection</param>
        /// <param name="slot">
        ///     (optional) slot definition of station (needed if station is a sieve or if the slot is needed to addressate a dmc
        ///     if combination is not allowed in line definition)
        /// </param>
        /// <param name="sectionLaneId">
        ///     (optional) section lane definition of station (needed if the stations downstream and upstream neighbours are a
        ///     line)
        /// </param>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        LineDevice AddDevice7(Int32 nOid, Nullable<int> inspectionSystem, Nullable<int> slot, Nullable<int> sectionLaneId);

        /// <summary>
        ///     Will remove the station as a LineDevice from the collection.
        /// </summary>
        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="station">Object which has to be removed from the collection</param>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void RemoveDevice(Int32 nOid, Nullable<int> station);

        /// <summary>
        ///     Will remove the device as a LineDevice from the collection.
        /// </summary>
        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="printer">Station which has to be removed from the collection</param>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void RemoveDevice2(Int32 nOid, Nullable<int> printer);

        /// <summary>
        ///     Will remove the device as a LineDevice from the collection.
        /// </summary>
        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="device">Device to remove</param>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void RemoveDevice3(Int32 nOid, Nullable<int> device);

        /// <summary>
        ///     Will remove the device as a LineDevice from the collection.
        /// </summary>
        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="inspectionSystem">Inspection system which has to be removed from the collection</param>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void RemoveDevice4(Int32 nOid, Nullable<int> inspectionSystem);

        /// <summary>
        ///     Will swap the slot of the line device connected to the elements.
        /// </summary>
        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="slot1">Slot of the line device which should be swapped</param>
        /// <param name="slot2">Slot of the other line device which should be swapped</param>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SwapLineSlot(Int32 nOid, Nullable<int> slot1, Nullable<int> slot2);

        #endregion methods for Devices

        /// <summary>
        ///     Write access methods for StationInLineOptions options à atomic<br />
        ///     The options can be defined for each station in relation to lines.
        /// </summary>
        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="value">the (int)value of StationInLineOptions enumeration</param>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract(Name = "set_StationInLineOptions_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_StationInLineOptions_Int(Int32 nOid, int value);

        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="value">value of StationInLineOptions enumeration</param>
        /// <exception><see cref="SiplaceProInterfaceFault"/></exception>
        [Obsolete]
        [OperationContract(Name = "set_StationInLineOptions")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_StationInLineOptions(Int32 nOid, StationInLineOptions value);
        
        /// <summary>
        ///     Write access methods for LineHandlingOptions options (independent from direction)à atomic<br />
        ///     These options are used during production, in scheduling and in layout check.<br />
        ///     Options: PassProcessboard (so parts on proc board are handled transparently), OwnerShip (Input/Output - owner of
        ///     the line handling)<br />
        ///     Further options are simulation related and are not included in this SiplacePro3 version.<br />
        /// </summary>
        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="value">the (int)value of LineHandlingOptions enumeration</param>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract(Name = "set_LineHandlingOptions_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LineHandlingOptions_Int(Int32 nOid, int value);

        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="value">value of LineHandlingOptions enumeration</param>
        /// <exception><see cref="SiplaceProInterfaceFault"/></exception>
        [Obsolete]
        [OperationContract(Name = "set_LineHandlingOptions")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LineHandlingOptions(Int32 nOid, LineHandlingOptions value);

        /// <summary>
        ///     Write access methods for Board with restriction.<br />
        ///     The restriction could have the values @p{EquivalentBoardWidth}, @p{Max},<br />
        ///     and the user responsibility for a specific restriction value > 0<br />
        ///     0 is defined as disabled width restriction
        /// </summary>
        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="value">nBoardWidthRestriction</param>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract(Name = "set_BoardWidthRestriction")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BoardWidthRestriction(Int32 nOid, Nullable<int> value);

        /// <summary>
        ///     Tells if the enablement of width restriction because of smaller boards than maximum feeder width.
        /// </summary>
        /// <param name="nOid">Object id on which the funktion should be performed</param>
        /// <returns>True if has if the enablement of width restriction, zero otherwise</returns>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract(Name = "get_IsBoardWidthRestrictionEnabled")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Boolean get_IsBoardWidthRestrictionEnabled(Int32 nOid);

        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="value">bool</param>
        /// <exception><see cref="SiplaceProInterfaceFault"/></exception>
        [OperationContract(Name = "set_IsBoardWidthRestrictionEnabled")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IsBoardWidthRestrictionEnabled(Int32 nOid, Boolean value);

        /// <summary>
        ///     Will add a new object to the StationInLines collection attribute of the current object.
        /// </summary>
        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="value">Object to add to StationInLines collection</param>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract(Name = "StationInLinesAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void StationInLinesAdd(Int32 nOid, Nullable<int> value);

        /// <summary>
        ///     Will remove the entry at the given index from the StationInLines collection attribute of the current object.
        /// </summary>
        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="nIndex">Index of the entry in the StationInLines collection</param>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract(Name = "StationInLinesRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void StationInLinesRemove(Int32 nOid, Int32 nIndex);

        /// <summary>
        ///     Will remove all entries from the StationInLines collection attribute of the current object.
        /// </summary>
        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract(Name = "StationInLinesClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void StationInLinesClear(Int32 nOid);

        /// <summary>
        ///     Will exchange two entries of the StationInLines collection attribute of the current object.
        /// </summary>
        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="nKey1">First key within the StationInLines collection</param>
        /// <param name="nKey2">Second key within the StationInLines collection</param>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract(Name = "StationInLinesSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void StationInLinesSwap(Int32 nOid, Int32 nKey1, Int32 nKey2);

        /// <summary>
        ///     Will move an entry of the StationInLines collection attribute of the current object to another position.
        /// </summary>
        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="nKeyFrom">StationInLines index/Key moved from</param>
        /// <param name="nKeyTo">StationInLines index/Key moved to</param>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract(Name = "StationInLinesMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void StationInLinesMove(Int32 nOid, Int32 nKeyFrom, Int32 nKeyTo);
        #endregion attribute StationInLines

        #region attribute Comments

        /// <summary>
        ///     Will add a new object to the Comments collection attribute. Will delete the object handled in the database
        ///     if something went wrong<br />
        ///     Will return the created object. Is a common function to create objects that are stored in collections.
        /// </summary>
        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="key1">Primary key for Comments (object) collection</param>
        /// <param name="value1">Object to add to Comments collection</param>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract(Name = "CommentsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsAdd(Int32 nOid, Int32 key1, String value1);

        /// <summary>
        ///     Will remove the entry with the primary key from the Comments collection attribute. All handling concerning this
        ///     objectspecific
        ///     must be done by the caller.
        /// </summary>
        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="key1">Primary key for Comments (object) collection</param>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract(Name = "CommentsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsRemove(Int32 nOid, Int32 key1);

        /// <summary>
        ///     Will remove all entries from the Comments collection attribute. All handling concerning this objectspecific
        ///     must be done by the caller.
        /// </summary>
        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract(Name = "CommentsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsClear(Int32 nOid);

        /// <summary>
        ///     Will add a new object to the Comments collection attribute. If there is already an entry with the same primary-key
        ///     attribute,
        ///     the content will be changed without adding (the key is not allowed to change). Will delete the object handled in
        ///     the database
        ///     if something went wrong<br />
        ///     Will return the inserted key value.
        /// </summary>
        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="key1">Primary key for Comments (object) collection</param>
        /// <param name="value1">Object to add to Comments collection</param>
        /// <returns>The inserted key value.</returns>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract(Name = "CommentsAdd2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Int32 CommentsAdd2(Int32 nOid, Int32 key1, String value1);

        #endregion attribute Comments

        #region attribute ProcessAttributes

        /// <summary>
        ///     Will add a new process attribute object to the ProcessAttributes collection attribute of the current object.
        ///     Will delete the object handled in the database if something went wrong<br />
        ///     Will return the created object. Is a common function to create objects that are stored in collections.
        /// </summary>
        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="value">The guid to add to the process attributes collection</param>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract(Name = "ProcessAttributesAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ProcessAttributesAdd(Int32 nOid, Nullable<int> value);

        /// <summary>
        ///     Will remove the process attribute Guid from the ProcessAttributes collection attribute. All handling concerning
        ///     this
        ///     objectspecific must be done by the caller.
        /// </summary>
        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="nIndex">Index of process attribute entry in the process attributes collection</param>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract(Name = "ProcessAttributesRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ProcessAttributesRemove(Int32 nOid, Int32 nIndex);

        /// <summary>
        ///     Will remove all entries from the ProcessAttributes collection attribute. All handling concerning this
        ///     objectspecific
        ///     must be done by the caller.
        /// </summary>
        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract(Name = "ProcessAttributesClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ProcessAttributesClear(Int32 nOid);

        /// <summary>
        ///     Will swap two entries in the ProcessAttributes collection attribute. All handling concerning this objectspecific
        ///     must be done by the caller.
        /// </summary>
        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="nKey1">Key1 within the ProcessAttributes</param>
        /// <param name="nKey2">Key2 within the ProcessAttributes</param>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract(Name = "ProcessAttributesSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ProcessAttributesSwap(Int32 nOid, Int32 nKey1, Int32 nKey2);

        /// <summary>
        ///     The same as swap methods (interface compatibility reasons)<br />
        ///     See also swap methods.
        /// </summary>
        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="nKeyFrom">ProcessAttributes index/Key moved from</param>
        /// <param name="nKeyTo">ProcessAttributes index/Key moved to</param>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract(Name = "ProcessAttributesMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ProcessAttributesMove(Int32 nOid, Int32 nKeyFrom, Int32 nKeyTo);
        #endregion attribute ProcessAttributes

        #region attribute ExternalLinks

        /// <summary>
        ///     Will add a new ExternalLink object to the ExternalLinks collection attribute of the current object.<br />
        ///     Will delete the object handled in the database if something went wrong.<br />
        ///     Will return the created object.<br />
        ///     Is a common function to create objects that are stored in collections.
        /// </summary>
        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="value">Object to add to ExternalLinks collection</param>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract(Name = "ExternalLinksAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksAdd(Int32 nOid, Nullable<int> value);

        /// <summary>
        ///     Will remove a ExternalLink object from the ExternalLinks collection attribute of the current object.<br />
        ///     All handling concerning this objectspecific must be done by the caller.
        /// </summary>
        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="nIndex">Index of ExternalLink object in the ExternalLinks collection</param>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract(Name = "ExternalLinksRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksRemove(Int32 nOid, Int32 nIndex);

        /// <summary>
        ///     Will remove all ExternalLink objects from the ExternalLinks collection attribute of the current object.<br />
        ///     All handling concerning this objectspecific must be done by the caller.
        /// </summary>
        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract(Name = "ExternalLinksClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksClear(Int32 nOid);

        /// <summary>
        ///     Will swap two entries in the ExternalLinks collection attribute of the current object.<br />
        ///     All handling concerning this objectspecific must be done by the caller.
        /// </summary>
        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="nKey1">Key1 within the ExternalLinks collection</param>
        /// <param name="nKey2">Key2 within the ExternalLinks collection</param>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract(Name = "ExternalLinksSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksSwap(Int32 nOid, Int32 nKey1, Int32 nKey2);

        /// <summary>
        ///     Will move an item in the ExternalLinks collection attribute of the current object.use to realize a different
        ///     behavior like swap<br />
        ///     All handling concerning this objectspecific must be done by the caller.
        /// </summary>
        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="nKeyFrom">ExternalLinks index/Key moved from</param>
        /// <param name="nKeyTo">ExternalLinks index/Key moved to</param>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract(Name = "ExternalLinksMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksMove(Int32 nOid, Int32 nKeyFrom, Int32 nKeyTo);

        #endregion attribute ExternalLinks
        #region attribute PrintersInLine

        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract(Name = "PrintersInLineAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PrintersInLineAdd(Int32 nOid, Nullable<int> value);

        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract(Name = "PrintersInLineRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PrintersInLineRemove(Int32 nOid, Nullable<int> value);

        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract(Name = "PrintersInLineClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PrintersInLineClear(Int32 nOid);

        #endregion attribute PrintersInLine

        #region attribute GenericDevicesInLine

        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract(Name = "GenericDevicesInLineAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GenericDevicesInLineAdd(Int32 nOid, Nullable<int> value);

        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract(Name = "GenericDevicesInLineRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GenericDevicesInLineRemove(Int32 nOid, Nullable<int> value);

        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract(Name = "GenericDevicesInLineClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GenericDevicesInLineClear(Int32 nOid);

        #endregion attribute GenericDevicesInLine

        #region attribute InspectionSystemsInLine

        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract(Name = "InspectionSystemsInLineAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void InspectionSystemsInLineAdd(Int32 nOid, Nullable<int> value);

        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract(Name = "InspectionSystemsInLineRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void InspectionSystemsInLineRemove(Int32 nOid, Nullable<int> value);

        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <exception>
        /// <see cref="SiplaceProInterfaceFault" />
        /// </exception>
        [OperationContract(Name = "InspectionSystemsInLineClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void InspectionSystemsInLineClear(Int32 nOid);

        #endregion attribute InspectionSystemsInLine
        #endregion Mutators
    }
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.ServiceModel;
using System.Xml.Serialization;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    ///<summary>
    ///Generated from a ClassFile Object
    ///</summary> 
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ISetup", SessionMode = SessionMode.Required)]
    public interface ISetup : IChannelPing
    {
        #region IDispatchService Interface

        #region Getter Functions

        /// <summary>
        ///  <para>Indicates whether random setups (assembly containers) are allowed</para>
        /// </summary>
        [Obsolete]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_AllowRandomSetupForAllTables")]
        TriState get_AllowRandomSetupForAllTables (int nOid);




        #endregion

        #region Property Setter Functions

        /// <summary>
        ///  <para>Indicates whether random setups (assembly containers) are allowed</para>
        /// </summary>
        [Obsolete]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        Int32 get_AllowRandomSetupForAllTables_Int(int nOid);



        /// <summary>
        ///  <para>Indicates whether random setups (assembly containers) are allowed</para>
        /// </summary>
        [Obsolete]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_AllowRandomSetupForAllTables")]
        void set_AllowRandomSetupForAllTables (int nOid,TriState value);



        /// <summary>
        ///  <para>Indicates whether random setups (assembly containers) are allowed</para>
        /// </summary>
        [Obsolete]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        void set_AllowRandomSetupForAllTables_Int(int nOid,int value);



        #endregion


        #region Function Wrapper

        /// <summary>
        ///  <para>Returns a named object</para>
        /// </summary>
        [Obsolete]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_AsNamedObjectBaseNi")]
        NamedObjectBase get_AsNamedObjectBaseNi (int nOid);

        /// <summary>
        ///  <para>Returns a named object</para>
        /// </summary>
        [Obsolete]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_AsNamedObjectBase")]
        NamedObjectBase get_AsNamedObjectBase (int nOid);

        /// <summary>
        ///  <para>Loads the setup from a file</para> <para>with the path strPathName</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="Load")]
        Setup Load (string strPathName);

        /// <summary>
        ///  <para>Loads the setup from a file</para> <para>with the path strPathName</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="LoadNi")]
        Setup LoadNi (string strPathName);

        /// <summary>
        ///  <para>Loads setup from the database with</para> <para>the ID nOid</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="LoadFromId")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Setup Load (int nOid);

        /// <summary>
        ///  <para>Loads setup from the database with</para> <para>the ID nOid</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="LoadFromId_Long")]
        Setup Load_Long(long nOid);

        /// <summary>
        ///  <para>Loads setup from the database with</para> <para>the ID nOid</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="LoadFromIdNi")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Setup LoadNi (int nOid);

        /// <summary>
        ///  <para>Loads setup from the database with</para> <para>the ID nOid</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="LoadFromIdNi_Long")]
        Setup LoadNi_Long(long nOid);

        /// <summary>
        /// Loads multiple classfile objects from the database with their OIDs.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        Dictionary<long, Setup> LoadMultiple(List<long> idsOfObjects);


        /// <summary>
        ///  <para>Creates a setup from a Folder instance.</para> <para>The new setup gets the name “WORKAREA”</para> <para>and is linked to the devices of the folder to configure.</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CreateFromFolder")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Setup CreateFromFolder (int nFolderId);

        /// <summary>
        ///  <para>Creates a setup from a Folder instance.</para> <para>The new setup gets the name “WORKAREA”</para> <para>and is linked to the devices of the folder to configure.</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CreateFromFolder_Long")]
        Setup CreateFromFolder_Long(long nFolderId);

        /// <summary>
        ///  <para>Creates a setup from a Folder instance.</para> <para>The new setup gets the specified name strName</para> <para>and is linked to the devices of the folder to configure.</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CreateFromFolderWithNameUserText")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Setup CreateFromFolderWithNameUserText (int nFolderId,string strName,string strUserText);

        /// <summary>
        ///  <para>Creates a setup from a Folder instance.</para> <para>The new setup gets the specified name strName</para> <para>and is linked to the devices of the folder to configure.</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CreateFromFolderWithNameUserText_Long")]
        Setup CreateFromFolderWithNameUserText_Long(long nFolderId,string strName,string strUserText);

        /// <summary>
        ///  <para>Creates a setup from a Folder instance.</para> <para>The new setup gets the specified name strName</para> <para>and is linked to the devices of the folder to configure.</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CreateFromFolderWithName")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Setup CreateFromFolderWithName (int nFolderId,string strName);

        /// <summary>
        ///  <para>Creates a setup from a Folder instance.</para> <para>The new setup gets the specified name strName</para> <para>and is linked to the devices of the folder to configure.</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CreateFromFolderWithName_Long")]
        Setup CreateFromFolderWithName_Long(long nFolderId,string strName);

        /// <summary>
        ///  <para>Creates a setup from a Folder instance.</para> <para>The new setup gets the name “WORKAREA”</para> <para>and is linked to the devices of the folder to configure.</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CreateIdentityFromFolder")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolder (int nFolderId);

        /// <summary>
        ///  <para>Creates a setup from a Folder instance.</para> <para>The new setup gets the name “WORKAREA”</para> <para>and is linked to the devices of the folder to configure.</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CreateIdentityFromFolder_Long")]
        Identity CreateIdentityFromFolder_Long(long nFolderId);

        /// <summary>
        ///  <para>Creates a setup from a Folder instance.</para> <para>The new setup gets the specified name strName</para> <para>and is linked to the devices of the folder to configure.</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CreateIdentityFromFolderWithNameUserText")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolderWithNameUserText (int nFolderId,string strName,string strUserText);

        /// <summary>
        ///  <para>Creates a setup from a Folder instance.</para> <para>The new setup gets the specified name strName</para> <para>and is linked to the devices of the folder to configure.</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CreateIdentityFromFolderWithNameUserText_Long")]
        Identity CreateIdentityFromFolderWithNameUserText_Long(long nFolderId,string strName,string strUserText);

        /// <summary>
        ///  <para>Creates a setup from a Folder instance.</para> <para>The new setup gets the specified name strName</para> <para>and is linked to the devices of the folder to configure.</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CreateIdentityFromFolderWithName")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolderWithName (int nFolderId,string strName);

        /// <summary>
        ///  <para>Creates a setup from a Folder instance.</para> <para>The new setup gets the specified name strName</para> <para>and is linked to the devices of the folder to configure.</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CreateIdentityFromFolderWithName_Long")]
        Identity CreateIdentityFromFolderWithName_Long(long nFolderId,string strName);

        /// <summary>
        /// <para>Deletes all CLASSFILE objects which are assigned via an identity instance.</para> 
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name = "DeleteFromIdentity")]
        [Obsolete]
        void Delete(Identity identity);


        /// <summary>
        ///  <para>Tries to assign this sequence list setup to the production line line</para> <para>returns eTRUE, if assigning was succeeded</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool AssignLine (int nOid,System.Nullable<int> pLine);



        /// <summary>
        ///  <para>Tries to assign this sequence list setup to the production line line</para> <para>returns eTRUE, if assigning was succeeded</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        bool AssignLine_Long(long nOid, System.Nullable<long> pLine);



        /// <summary>
        ///  <para>return a pointer to that table, what is attached to the passed feeder</para> <para>ppTable = table if attached</para> <para>function returns eTRUE, if table was found</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool GetTableFromFeeder (int nOid,System.Nullable<int> pFeeder,out Table ppTable);



        /// <summary>
        ///  <para>return a pointer to that table, what is attached to the passed feeder</para> <para>ppTable = table if attached</para> <para>function returns eTRUE, if table was found</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        bool GetTableFromFeeder_Long(long nOid, System.Nullable<long> pFeeder, out Table ppTable);



        /// <summary>
        ///  <para>Sets all fixes for feeders and/or components if passed true</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetAllFixed (int nOid,bool bSetFeedersFixed,bool bSetComponentsFixed);



        /// <summary>
        ///  <para>Sets all fixes for feeders and/or components if passed true</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        void SetAllFixed_Long(long nOid, bool bSetFeedersFixed, bool bSetComponentsFixed);



        /// <summary>
        ///  <para>Sets all fixes for feeders and/or components if passed false</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetAllUnFixed (int nOid,bool bSetFeedersUnFixed,bool bSetComponentsUnFixed);



        /// <summary>
        ///  <para>Sets all fixes for feeders and/or components if passed false</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        void SetAllUnFixed_Long(long nOid, bool bSetFeedersUnFixed, bool bSetComponentsUnFixed);



        /// <summary>
        ///  <para>Calculates the station-dependent location numbers using the three methods</para> <para>ScanBeamArray method,</para> <para>ScanBeam method,</para> <para>R+P method.</para> <para>Returns the location number, if an assembly part can be found</para> <para>at the given location</para> <para>or PADAREA_NULL (-1), if not.</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int GetLocationNumberForStation (int nOid,System.Nullable<int> pStationInLine,System.Nullable<int> pStationLocation,int lTrackNumber);



        /// <summary>
        ///  <para>Calculates the station-dependent location numbers using the three methods</para> <para>ScanBeamArray method,</para> <para>ScanBeam method,</para> <para>R+P method.</para> <para>Returns the location number, if an assembly part can be found</para> <para>at the given location</para> <para>or PADAREA_NULL (-1), if not.</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        int GetLocationNumberForStation_Long(long nOid, System.Nullable<long> pStationInLine, System.Nullable<long> pStationLocation, int lTrackNumber);



        /// <summary>
        ///  <para>Deletes every child table which is not</para> <para>associated with a feeder</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void DeleteUnusedChildTables (int nOid);



        /// <summary>
        ///  <para>Deletes every child table which is not</para> <para>associated with a feeder</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        void DeleteUnusedChildTables_Long(long nOid);



        /// <summary>
        ///  <para>Returns the StationSetup object describing the environment</para> <para>in the station specified by the given station number.</para> <para>Returns a NULL pointer, if the passed number station</para> <para>is not in the list.</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        StationSetup GetStationSetup (int nOid,System.Nullable<int> station);



        /// <summary>
        ///  <para>Returns the StationSetup object describing the environment</para> <para>in the station specified by the given station number.</para> <para>Returns a NULL pointer, if the passed number station</para> <para>is not in the list.</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        StationSetup GetStationSetup_Long(long nOid, System.Nullable<long> station);



        /// <summary>
        ///  <para>Returns a pointer to a struct containing station information</para> <para>about the i-th station in station list</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        StationLocation GetStationLocation (int nOid,System.Nullable<int> location,System.Nullable<int> station);



        /// <summary>
        ///  <para>Returns a pointer to a struct containing station information</para> <para>about the i-th station in station list</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        StationLocation GetStationLocation_Long(long nOid, System.Nullable<long> location, System.Nullable<long> station);



        /// <summary>
        ///  <para>Returns a pointer to a struct containing all station</para> <para>information pointed to by the function for components and</para> <para>feeder across the line.</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        StationLocation GetStationLocation2 (int nOid,System.Nullable<int> location,System.Nullable<int> stationSetup);

        /// <summary>
        ///  <para>Returns a pointer to a struct containing all station</para> <para>information pointed to by the function for components and</para> <para>feeder across the line.</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        StationLocation GetStationLocation2_Long(long nOid, System.Nullable<long> location, System.Nullable<long> stationSetup);


        /// <summary>
        /// <para>Returns abbreviated location string.
        /// First position is track number, the second is the station abbreviation,
        /// and the third is the abbreviated location string within the station.</para>
        /// Example: T1:P3:S4
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string GetAbbreviatedLocationString(int nOid,System.Nullable<int> stationSetup, System.Nullable<int> location);

        /// <summary>
        /// <para>Returns abbreviated location string.
        /// First position is track number, the second is the station abbreviation,
        /// and the third is the abbreviated location string within the station.</para>
        /// Example: T1:P3:S4
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        string GetAbbreviatedLocationString_Long(long nOid, System.Nullable<long> stationSetup, System.Nullable<long> location);


        /// <summary>
        ///  <para>Returns a pointer to a station named strStationName,</para> <para>NULL, if no station found</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Station GetStation (int nOid,string strStationName);



        /// <summary>
        ///  <para>Returns a pointer to a station named strStationName,</para> <para>NULL, if no station found</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        Station GetStation_Long(long nOid, string strStationName);



        /// <summary>
        ///  <para>Returns the StationSetup object describing the environment</para> <para>in the station specified by the given station number.</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        StationSetup GetStationSetup2 (int nOid,System.Nullable<int> stationLocation);



        /// <summary>
        ///  <para>Returns the StationSetup object describing the environment</para> <para>in the station specified by the given station number.</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        StationSetup GetStationSetup2_Long(long nOid, System.Nullable<long> stationLocation);



        /// <summary>
        ///  <para>Return the station where the table is in.</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Station GetStationFromTable (int nOid,System.Nullable<int> table);





        /// <summary>
        ///  <para>Return the station where the table is in.</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        Station GetStationFromTable_Long(long nOid, System.Nullable<long> table);



        /// <summary>
        ///  <para>Synchronize the pads for multiple trays in an assembly package</para> <para>on the physical levels.</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SynchronizeMTCMultipleTraysPerLevel (int nOid,bool bActive);



        /// <summary>
        ///  <para>Synchronize the pads for multiple trays in an assembly package</para> <para>on the physical levels.</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        void SynchronizeMTCMultipleTraysPerLevel_Long(long nOid, bool bActive);



        /// <summary>
        ///  <para>Returns true if the equipment with the given species (non or multi bin pick-up modul) is present.</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool IsDeviceWithSpeciesAvailable (int nOid,DeviceSpecies nDeviceSpecies);



        /// <summary>
        ///  <para>Returns true if the equipment with the given species (non or multi bin pick-up modul) is present.</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool IsDeviceWithSpeciesAvailable_Int (int nOid,int nDeviceSpecies);



        /// <summary>
        ///  <para>Returns true if the equipment with the given species (non or multi bin pick-up modul) is present.</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        bool IsDeviceWithSpeciesAvailable_Int_Long(long nOid, int nDeviceSpecies);



        /// <summary>
        ///  <para>return a non initialized reference to the line, or NULL if reference is not set</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_LineNi")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Line get_LineNi (int nOid);

        /// <summary>
        ///  <para>return a non initialized reference to the line, or NULL if reference is not set</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_LineNi_Long")]
        Line get_LineNi_Long(long nOid);

        /// <summary>
        ///  <para>return the reference to the line, or NULL if reference is not set</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_Line")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Line get_Line (int nOid);

        /// <summary>
        ///  <para>return the reference to the line, or NULL if reference is not set</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_Line_Long")]
        Line get_Line_Long(long nOid);

        /// <summary>
        /// Gets the automation line reference id of this setup.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_LineRef")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_LineRef (int nOid);

        /// <summary>
        /// Gets the automation line reference id of this setup.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_LineRef_Long")]
        long get_LineRef_Long(long nOid);

        /// <summary>
        ///  <para>Switches off all REWORK nozzles</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_FixAllNozzles")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_FixAllNozzles (int nOid,bool value);

        /// <summary>
        ///  <para>Switches off all REWORK nozzles</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_FixAllNozzles_Long")]
        void set_FixAllNozzles_Long(long nOid, bool value);

        /// <summary>
        ///  <para>en/disables WDTL PCB Barcodes</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_WhisperPCBBarcodes")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_WhisperPCBBarcodes (int nOid,bool value);

        /// <summary>
        ///  <para>en/disables WDTL PCB Barcodes</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_WhisperPCBBarcodes_Long")]
        void set_WhisperPCBBarcodes_Long(long nOid, bool value);

        /// <summary>
        ///  <para>Sets SiplacePro.WhisperDownTheLineModeBarcodes [enum int]</para> <para>(For SiPlace only)</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_WhisperDownTheLineModeBarcodes_Int")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_WhisperDownTheLineModeBarcodes_Int (int nOid,int value);

        /// <summary>
        ///  <para>Sets SiplacePro.WhisperDownTheLineModeBarcodes [enum int]</para> <para>(For SiPlace only)</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_WhisperDownTheLineModeBarcodes_Int_Long")]
        void set_WhisperDownTheLineModeBarcodes_Int_Long(long nOid, int value);

        /// <summary>
        ///  <para>Sets SiplacePro.WhisperDownTheLineModeBarcodes</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_WhisperDownTheLineModeBarcodes")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_WhisperDownTheLineModeBarcodes (int nOid,WhisperDownTheLineModeBarcodes value);

        /// <summary>
        ///  <para>Enables/disables external assembly list for virtual inkspot positions</para> <para>(For SiPlace only)</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_ExternalVirtualInkspotHandling")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ExternalVirtualInkspotHandling (int nOid,bool value);

        /// <summary>
        ///  <para>Enables/disables external assembly list for virtual inkspot positions</para> <para>(For SiPlace only)</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_ExternalVirtualInkspotHandling_Long")]
        void set_ExternalVirtualInkspotHandling_Long(long nOid, bool value);

        /// <summary>
        ///  <para>sets “Backward reuse concept” [enum int]</para> <para>(For SiPlace only)</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_ReuseConcept_Int")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ReuseConcept_Int (int nOid,int value);

        /// <summary>
        ///  <para>sets “Backward reuse concept” [enum int]</para> <para>(For SiPlace only)</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_ReuseConcept_Int_Long")]
        void set_ReuseConcept_Int_Long(long nOid, int value);

        /// <summary>
        ///  <para>sets “Reuse concept”</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_ReuseConcept")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ReuseConcept (int nOid,SetupReuseConcept value);

        /// <summary>
        ///  <para>Sets SiplacePro.NozzleInspectionSensitivity  [enum int]</para> <para>(For SiPlace only)</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_NozzleInspectionSensitivity_Int")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_NozzleInspectionSensitivity_Int (int nOid,int value);

        /// <summary>
        ///  <para>Sets SiplacePro.NozzleInspectionSensitivity  [enum int]</para> <para>(For SiPlace only)</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_NozzleInspectionSensitivity_Int_Long")]
        void set_NozzleInspectionSensitivity_Int_Long(long nOid, int value);

        /// <summary>
        /// <para>Returns a list of the station names for all used stations.</para> 
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_StationNameListNi")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ArrayList get_StationNameListNi (int nOid);

        /// <summary>
        /// <para>Returns a list of the station names for all used stations.</para> 
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_StationNameListNi_Long")]
        ArrayList get_StationNameListNi_Long(long nOid);

        /// <summary>
        /// <para>Returns A list of the station names for all used stations.</para> 
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_StationNameList")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ArrayList get_StationNameList (int nOid);

        /// <summary>
        /// <para>Returns A list of the station names for all used stations.</para> 
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_StationNameList_Long")]
        ArrayList get_StationNameList_Long(long nOid);

        /// <summary>
        /// <para>Returns a list of the abbreviated location names for all used stations.</para> 
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_LocationNameListNi")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ArrayList get_LocationNameListNi (int nOid);

        /// <summary>
        /// <para>Returns a list of the abbreviated location names for all used stations.</para> 
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_LocationNameListNi_Long")]
        ArrayList get_LocationNameListNi_Long(long nOid);

        /// <summary>
        /// <para>Returns a list of the abbreviated location names for all used stations.</para> 
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_LocationNameList")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ArrayList get_LocationNameList (int nOid);

        /// <summary>
        /// <para>Returns a list of abbreviated location names for all used stations.</para> 
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_LocationNameList_Long")]
        ArrayList get_LocationNameList_Long(long nOid);

    
        /// <summary>
        /// Reports whether the setup identified by nOid is capable of whisper-down-the-line. The
        /// explicit Name fixes the operation name on the wire, so renaming this method leaves
        /// clients working but changing Name breaks them. The int parameter can carry object ids
        /// only up to 2,147,483,647. Obsolete only warns at compile time, so existing callers keep
        /// compiling and the operation stays published until it is removed from the contract.
        /// Faults arrive at the client as SiplaceProInterfaceFault, and the contract requires a
        /// session, so the call runs on the caller's session channel.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_IsWDTLCapable")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_IsWDTLCapable (int nOid);

   
        /// <summary>
        /// Same query as get_IsWDTLCapable, but it takes a long object id, so ids above
        /// 2,147,483,647 can be addressed. It needs its own Name because WCF requires a unique
        /// operation name per contract, and both methods would otherwise need distinct names
        /// anyway. Keep the "_Long" name stable, since clients bind to that string rather than to
        /// the C# method name.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_IsWDTLCapable_Long")]
        bool get_IsWDTLCapable_Long(long nOid);

        /// <summary>
        ///  <para>queries [get]  SiplacePro.IsMixed705</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_IsMixed705")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_IsMixed705 (int nOid);

        /// <summary>
        ///  <para>queries [get]  SiplacePro.IsMixed705</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_IsMixed705_Long")]
        bool get_IsMixed705_Long(long nOid);

        /// <summary>
        ///  <para>queries [get]  SiplacePro.TotalAvailablePlacingAreas</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_TotalAvailablePlacingAreas")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_TotalAvailablePlacingAreas (int nOid);

        /// <summary>
        ///  <para>queries [get]  SiplacePro.TotalAvailablePlacingAreas</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_TotalAvailablePlacingAreas_Long")]
        int get_TotalAvailablePlacingAreas_Long(long nOid);

        /// <summary>
        /// queries [get] SiplacePro.IsPCBBarcodeWDTLCapable
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_IsPCBBarcodeWDTLCapable")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_IsPCBBarcodeWDTLCapable (int nOid);

        /// <summary>
        /// queries [get] SiplacePro.IsPCBBarcodeWDTLCapable
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_IsPCBBarcodeWDTLCapable_Long")]
        bool get_IsPCBBarcodeWDTLCapable_Long(long nOid);

       
        /// <summary>
        /// Reports whether the setup identified by nOid supports alternative components. The wire
        /// name comes from Name, not from the method name, so the two must be kept apart when
        /// refactoring. The int id limits addressable objects to 2,147,483,647. Failures are
        /// reported as SiplaceProInterfaceFault within the required session.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_SupportsAlternativeComponents")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_SupportsAlternativeComponents (int nOid);

       
        /// <summary>
        /// Long-id form of get_SupportsAlternativeComponents. Its distinct Name keeps it a separate
        /// operation on the wire; giving it the same Name as the int form would make the contract
        /// invalid, because WCF rejects duplicate operation names in one contract.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_SupportsAlternativeComponents_Long")]
        bool get_SupportsAlternativeComponents_Long(long nOid);

        /// <summary>
        /// queries [get] SiplacePro.DoesAnyStationSupportSPS
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_DoesAnyStationSupportSPS")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_DoesAnyStationSupportSPS (int nOid);

        /// <summary>
        /// queries [get] SiplacePro.DoesAnyStationSupportSPS
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="get_DoesAnyStationSupportSPS_Long")]
        bool get_DoesAnyStationSupportSPS_Long(long nOid);

        /// <summary>
        ///  <para>Sets SiplacePro.WhisperDownTheLineMode [enum int]</para> <para>(for Siemens Siplace 80, F5, Geco machines)</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_WhisperDownTheLineMode_Int")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_WhisperDownTheLineMode_Int (int nOid,int value);

        /// <summary>
        ///  <para>Sets SiplacePro.WhisperDownTheLineMode [enum int]</para> <para>(for Siemens Siplace 80, F5, Geco machines)</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_WhisperDownTheLineMode_Int_Long")]
        void set_WhisperDownTheLineMode_Int_Long(long nOid, int value);

        /// <summary>
        ///  <para>Sets SiplacePro.WhisperDownTheLineMode</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="set_WhisperDownTheLineMode")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_WhisperDownTheLineMode (int nOid,WhisperDownTheLineMode value);

        /// <summary>
        ///  <para>This operation adds an element to the StationSetups property.</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="StationSetupsAdd")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void StationSetupsAdd (int nOid,System.Nullable<int> key1,System.Nullable<int> value1);

        /// <summary>
        ///  <para>This operation adds an element to the StationSetups property.</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="StationSetupsAdd_Long")]
        void StationSetupsAdd_Long(long nOid, System.Nullable<long> key1, System.Nullable<long> value1);


        /// <summary>
        ///  <para>This operation removes an element from the StationSetups property.</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="StationSetupsRemove")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void StationSetupsRemove (int nOid,System.Nullable<int> key1);

        /// <summary>
        ///  <para>This operation removes an element from the StationSetups property.</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="StationSetupsRemove_Long")]
        void StationSetupsRemove_Long(long nOid, System.Nullable<long> key1);


        /// <summary>
        ///  <para>This operation clears the StationSetups list.</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="StationSetupsClear")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void StationSetupsClear (int nOid);

        /// <summary>
        ///  <para>This operation clears the StationSetups list.</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="StationSetupsClear_Long")]
        void StationSetupsClear_Long(long nOid);


        /// <summary>
        ///  <para>This operation adds an element to the Comments property.</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CommentsAdd2")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int CommentsAdd2 (int nOid,int key1,string value1);

        /// <summary>
        ///  <para>This operation adds an element to the Comments property.</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CommentsAdd2_Long")]
        long CommentsAdd2_Long(long nOid, int key1, string value1);


        /// <summary>
        ///  <para>This operation adds an element to the Comments property.</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CommentsAdd")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsAdd (int nOid,int key1,string value1);

        /// <summary>
        ///  <para>This operation adds an element to the Comments property.</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CommentsAdd_Long")]
        void CommentsAdd_Long(long nOid, int key1, string value1);


        /// <summary>
        ///  <para>This operation removes an element from the Comments property.</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CommentsRemove")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsRemove (int nOid,int key1);

        /// <summary>
        ///  <para>This operation removes an element from the Comments property.</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CommentsRemove_Long")]
        void CommentsRemove_Long(long nOid, int key1);


        /// <summary>
        ///  <para>This operation clears the Comments list.</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CommentsClear")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsClear (int nOid);

        /// <summary>
        ///  <para>This operation clears the Comments list.</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="CommentsClear_Long")]
        void CommentsClear_Long(long nOid);


        /// <summary>
        ///  <para>This operation adds an element to the ExternalLinks property.</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="ExternalLinksAdd")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksAdd (int nOid,System.Nullable<int> value);

        /// <summary>
        ///  <para>This operation adds an element to the ExternalLinks property.</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="ExternalLinksAdd_Long")]
        void ExternalLinksAdd_Long(long nOid, System.Nullable<long> value);


        /// <summary>
        ///  <para>This operation removes an element from the ExternalLinks property.</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="ExternalLinksRemove")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksRemove (int nOid,int nIndex);

        /// <summary>
        ///  <para>This operation removes an element from the ExternalLinks property.</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="ExternalLinksRemove_Long")]
        void ExternalLinksRemove_Long(long nOid, int nIndex);


        /// <summary>
        ///  <para>This operation clears the ExternalLinks list.</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="ExternalLinksClear")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksClear (int nOid);

        /// <summary>
        ///  <para>This operation clears the ExternalLinks list.</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="ExternalLinksClear_Long")]
        void ExternalLinksClear_Long(long nOid);


        /// <summary>
        ///  <para>This operation swaps two transactions</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="ExternalLinksSwap")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksSwap (int nOid,int nKey1,int nKey2);

        /// <summary>
        ///  <para>This operation swaps two transactions</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="ExternalLinksSwap_Long")]
        void ExternalLinksSwap_Long(long nOid, int nKey1, int nKey2);


        /// <summary>
        ///  <para>This operation move a transactions</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="ExternalLinksMove")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksMove (int nOid,int nKeyFrom,int nKeyTo);

        /// <summary>
        ///  <para>This operation move a transactions</para>
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name="ExternalLinksMove_Long")]
        void ExternalLinksMove_Long(long nOid, int nKeyFrom, int nKeyTo);

        #endregion

        #endregion
    }
}

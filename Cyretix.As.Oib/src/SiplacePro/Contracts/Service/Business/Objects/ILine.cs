/*
 * Defines the sessionful WCF service contract through which clients load, create and edit line
 * objects remotely. A line can be loaded by path or by id, singly or several at once, or created
 * inside a folder; the create operations return either a full Line or an Identity. Nearly every
 * later operation names its target line by an OID passed as the first argument rather than by a
 * Line instance. Almost every operation comes in two forms: an obsolete one taking int ids and a
 * "_Long" twin taking long ids. The paired operations edit stations, devices, options, board-width
 * settings and several ordered sub-lists.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	using System;
	using System.Collections.Generic;
	using System.ServiceModel;
	using System.ServiceModel.Description;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
	using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
	using Cyretix.As.Oib.SiplacePro.Contracts;

	/// <summary>
	/// SessionMode.Required means every endpoint exposing this contract must use a session-capable
	/// binding, or WCF throws when the host opens. Consecutive calls through one proxy therefore
	/// share a server session. The Namespace URI becomes the XML namespace of the WSDL and of every
	/// message, so changing it breaks existing clients. Extending IChannelPing brings that
	/// interface's members into this contract type.
	/// </summary>
	[ServiceContractAttribute(SessionMode=SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILine")]
	public interface ILine : IChannelPing
	{		
		/// <summary>
		/// Each FaultContract lets the service throw FaultException&lt;SiplaceProInterfaceFault&gt;
		/// and have clients catch it typed. Because the contract is sessionful, a declared fault
		/// leaves the session usable, while an unhandled exception faults the channel. Obsolete
		/// only raises a compile-time warning for callers; the int-id operation stays on the wire.
		/// </summary>
		[OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		StationInLine GetStationInLineFromStation(int nOid, int? station);
		/// <summary>
		/// This operation has no explicit Name, so its C# name is also its operation name on the
		/// wire. Renaming the method therefore changes the SOAP action that clients call.
		/// </summary>
		[OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
		StationInLine GetStationInLineFromStation_Long(long nOid, long? station);

		/// <summary>
		/// The explicit Name is needed because Load is overloaded (path and int id). WCF requires
		/// unique operation names within a contract and rejects two operations that would both be
		/// called "Load" when it builds the service description. Editing any Name string silently
		/// breaks clients compiled against the old one.
		/// </summary>
		[OperationContract(Name="Load"), FaultContract(typeof(SiplaceProInterfaceFault))]		
		Line Load(string strPathName);

		/// <summary>
		/// LoadNi follows the same pattern as Load: the path form keeps the C# name on the wire and
		/// the int-id form is renamed, so the two overloads don't collide.
		/// </summary>
		[OperationContract(Name="LoadNi"), FaultContract(typeof(SiplaceProInterfaceFault))]		
		Line LoadNi(string strPathName);
		
		/// <summary>
		/// This int-id overload of Load appears on the wire as "LoadFromId". Generated clients see
		/// that name, not "Load".
		/// </summary>
		[OperationContract(Name="LoadFromId"), FaultContract(typeof(SiplaceProInterfaceFault))]		
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Line Load(int nOid);
		/// <summary>
		/// The wire name "LoadFromId_Long" differs from the C# name Load_Long. Code matching
		/// messages or actions by name must use the Name string, not the method name.
		/// </summary>
		[OperationContract(Name="LoadFromId_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]		
		Line Load_Long(long nOid);

		/// <summary>
		/// The int-id overload of LoadNi is exposed as "LoadFromIdNi". Like every obsolete int
		/// form, it cannot address ids beyond the int range.
		/// </summary>
		[OperationContract(Name="LoadFromIdNi"), FaultContract(typeof(SiplaceProInterfaceFault))]		
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Line LoadNi(int nOid);

		/// <summary>
		/// The long-id twin of LoadNi(int). Its wire name adds "_Long" to the obsolete form's Name,
		/// not to the C# method name.
		/// </summary>
		[OperationContract(Name="LoadFromIdNi_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]		
		Line LoadNi_Long(long nOid);

		/// <summary>
		/// This operation has only a long form. The list and dictionary travel through data
		/// contract serialization, as an array and as key/value pairs. Clients generated from WSDL
		/// may therefore see arrays rather than List and Dictionary types. Keys are long, like the
		/// requested ids.
		/// </summary>
		[OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
		Dictionary<long, Line> LoadMultiple(List<long> idsOfObjects);

        /// <summary>
        /// The folder-creation operations come in three shapes: folder id only, folder id plus
        /// name, and folder id plus name and user text. Each shape has an obsolete int-folder-id
        /// form and a long one, and all of them return the created Line.
        /// </summary>
        [OperationContract(Name = "CreateFromFolder"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Line CreateFromFolder(int nFolderId);
		[OperationContract(Name = "CreateFromFolder_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		Line CreateFromFolder_Long(long nFolderId);

        /// <summary>
        /// Compared with CreateFromFolderWithName, this shape takes the user text as an extra
        /// string. Only the folder id widens to long in its twin.
        /// </summary>
        [OperationContract(Name = "CreateFromFolderWithNameUserText"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Line CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
		[OperationContract(Name = "CreateFromFolderWithNameUserText_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		Line CreateFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);

        /// <summary>
        /// This is the middle shape, taking a name but no user text. Its explicit Names follow the
        /// same "&lt;Name&gt;" / "&lt;Name&gt;_Long" scheme as its siblings.
        /// </summary>
        [OperationContract(Name = "CreateFromFolderWithName"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Line CreateFromFolderWithName(int nFolderId, string strName);
		[OperationContract(Name = "CreateFromFolderWithName_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		Line CreateFromFolderWithName_Long(long nFolderId, string strName);

        /// <summary>
        /// These mirror the three CreateFromFolder shapes, but return an Identity instead of a full
        /// Line. The Identity type is also what Delete takes.
        /// </summary>
        [OperationContract(Name = "CreateIdentityFromFolder"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolder(int nFolderId);
        /// <summary>
        /// The long-folder-id form of the bare identity-creating operation, exposed on the wire as
        /// "CreateIdentityFromFolder_Long".
        /// </summary>
        [OperationContract(Name = "CreateIdentityFromFolder_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolder_Long(long nFolderId);
        
        [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);

        [OperationContract(Name = "CreateIdentityFromFolderWithName"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);
        [OperationContract(Name = "CreateIdentityFromFolderWithName_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithName_Long(long nFolderId, string strName);

        /// <summary>
        /// Delete is the only operation keyed by an Identity rather than an OID, and it has no long
        /// twin. Its Obsolete attribute carries no message, so the compiler warning names no
        /// replacement. On the wire it is "DeleteFromIdentity".
        /// </summary>
        [OperationContract(Name = "DeleteFromIdentity"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete]
        void Delete(Identity identity);
		
		/// <summary>
		/// AddStation and AddStation_Long differ in name, so no explicit Name is needed to keep
		/// their wire names distinct. The second argument is nullable in both forms, so callers may
		/// send null.
		/// </summary>
		[OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void AddStation(int nOid, int? pStation);
		[OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
		void AddStation_Long(long nOid, long? pStation);

		/// <summary>
		/// Remove and Remove2 have identical parameter types (int, int?), so C# cannot overload
		/// them. The numeric suffix is what keeps them apart, both in C# and on the wire. Only the
		/// parameter names, stationInLine and station, differ.
		/// </summary>
		[OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void Remove(int nOid, int? stationInLine);
		[OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
		void Remove_Long(long nOid, long? stationInLine);

		/// <summary>
		/// This is the station-named counterpart of Remove, with the same argument types. Swapping
		/// a Remove call for Remove2 still compiles, so pick the operation deliberately.
		/// </summary>
		[OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void Remove2(int nOid, int? station);
		[OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
		void Remove2_Long(long nOid, long? station);
		
		/// <summary>
		/// AddDevice, AddDevice3 and AddDevice4 all take (int, int?) and differ only in name and in
		/// the parameter's name. Every AddDevice variant returns a LineDevice.
		/// </summary>
		[OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		LineDevice AddDevice(int nOid, int? station);
		[OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
		LineDevice AddDevice_Long(long nOid, long? station);

		/// <summary>
		/// AddDevice2 is the only add operation with a bool, addInFrontOfStations. That flag stays
		/// a bool in the long form.
		/// </summary>
		[OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		LineDevice AddDevice2(int nOid, int? printer, bool addInFrontOfStations);
		[OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
		LineDevice AddDevice2_Long(long nOid, long? printer, bool addInFrontOfStations);
		
		/// <summary>
		/// AddDevice3 has the same signature as AddDevice and AddDevice4. Only the operation name
		/// decides which one the service runs.
		/// </summary>
		[OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		LineDevice AddDevice3(int nOid, int? device);
		[OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
		LineDevice AddDevice3_Long(long nOid, long? device);
		
		[OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		LineDevice AddDevice4(int nOid, int? device);
		[OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
		LineDevice AddDevice4_Long(long nOid, long? device);

		/// <summary>
		/// AddDevice5 to AddDevice7 add a slot and a sectionLaneId to the target id. In their _Long
		/// forms, the line OID, the device id and the slot widen to long?, but sectionLaneId stays
		/// int?. Migrating callers should not widen that argument.
		/// </summary>
		[OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		LineDevice AddDevice5(int nOid, int? printer, int? slot, int? sectionLaneId);
		/// <summary>
		/// The long form of AddDevice5. Its argument order is the line OID, then printer, then
		/// slot, then sectionLaneId.
		/// </summary>
		[OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
		LineDevice AddDevice5_Long(long nOid, long? printer, long? slot, int? sectionLaneId);

		[OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		LineDevice AddDevice6(int nOid, int? device, int? slot, int? sectionLaneId);
		[OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
		LineDevice AddDevice6_Long(long nOid, long? device, long? slot, int? sectionLaneId);

		[OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		LineDevice AddDevice7(int nOid, int? inspectionSystem, int? slot, int? sectionLaneId);
		[OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
		LineDevice AddDevice7_Long(long nOid, long? inspectionSystem, long? slot, int? sectionLaneId);

		/// <summary>
		/// The four RemoveDevice operations mirror the add side by id kind: station, printer,
		/// generic device and inspection system. All of them return nothing.
		/// </summary>
		[OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void RemoveDevice(int nOid, int? station);
		[OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
		void RemoveDevice_Long(long nOid, long? station);

		[OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void RemoveDevice2(int nOid, int? printer);
		[OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
		void RemoveDevice2_Long(long nOid, long? printer);

		[OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void RemoveDevice3(int nOid, int? device);
		[OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
		void RemoveDevice3_Long(long nOid, long? device);
		
		[OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void RemoveDevice4(int nOid, int? inspectionSystem);
		[OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
		void RemoveDevice4_Long(long nOid, long? inspectionSystem);
		
		/// <summary>
		/// Both slot ids are nullable and widen together to long? in the long form.
		/// </summary>
		[OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void SwapLineSlot(int nOid, int? slot1, int? slot2);
		[OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
		void SwapLineSlot_Long(long nOid, long? slot1, long? slot2);

		/// <summary>
		/// WCF contracts can expose only methods, so property access appears as set_/get_
		/// operations. The explicit Name repeats the method name, so the wire name stays fixed even
		/// if the method is renamed. This form takes the option as a raw int.
		/// </summary>
		[OperationContract(Name="set_StationInLineOptions_Int"), FaultContract(typeof(SiplaceProInterfaceFault))]		
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_StationInLineOptions_Int(int nOid, int value);
		/// <summary>
		/// Only the OID widens to long here; the option value remains a plain int.
		/// </summary>
		[OperationContract(Name="set_StationInLineOptions_Int_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]		
		void set_StationInLineOptions_Int_Long(long nOid, int value);

		/// <summary>
		/// This enum-typed setter has only an int-OID form. The long-OID way to set the same option
		/// is set_StationInLineOptions_Int_Long, which takes the value as an int.
		/// </summary>
		[OperationContract(Name="set_StationInLineOptions"), FaultContract(typeof(SiplaceProInterfaceFault))]		
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_StationInLineOptions(int nOid, StationInLineOptions value);
		
		/// <summary>
		/// The LineHandlingOptions setters follow the same layout as the StationInLineOptions ones:
		/// an int-valued form, its long-OID twin, and an enum-typed form that has only an int OID.
		/// </summary>
		[OperationContract(Name="set_LineHandlingOptions_Int"), FaultContract(typeof(SiplaceProInterfaceFault))]		
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_LineHandlingOptions_Int(int nOid, int value);
		[OperationContract(Name="set_LineHandlingOptions_Int_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]		
		void set_LineHandlingOptions_Int_Long(long nOid, int value);

		[OperationContract(Name="set_LineHandlingOptions"), FaultContract(typeof(SiplaceProInterfaceFault))]		
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_LineHandlingOptions(int nOid, LineHandlingOptions value);
		
		/// <summary>
		/// The restriction value is nullable and widens from int? to long? in the long form,
		/// together with the OID.
		/// </summary>
		[OperationContract(Name="set_BoardWidthRestriction"), FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_BoardWidthRestriction(int nOid, int? value);
		[OperationContract(Name="set_BoardWidthRestriction_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_BoardWidthRestriction_Long(long nOid, long? value);
		
		/// <summary>
		/// This is the only get_ operation in the contract; it returns the flag that
		/// set_IsBoardWidthRestrictionEnabled writes.
		/// </summary>
		[OperationContract(Name="get_IsBoardWidthRestrictionEnabled"), FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		bool get_IsBoardWidthRestrictionEnabled(int nOid);
		[OperationContract(Name="get_IsBoardWidthRestrictionEnabled_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		bool get_IsBoardWidthRestrictionEnabled_Long(long nOid);
		
		/// <summary>
		/// The flag and the restriction value are written by separate operations. Each call changes
		/// only what its own arguments carry.
		/// </summary>
		[OperationContract(Name="set_IsBoardWidthRestrictionEnabled"), FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_IsBoardWidthRestrictionEnabled(int nOid, bool value);
		[OperationContract(Name="set_IsBoardWidthRestrictionEnabled_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_IsBoardWidthRestrictionEnabled_Long(long nOid, bool value);
		
		/// <summary>
		/// StationInLines, ProcessAttributes and ExternalLinks share one set of list operations.
		/// Add takes a nullable id value; Remove takes a position; Swap and Move take two
		/// positions. In the long forms only the OID widens; the nullable value becomes long?.
		/// </summary>
		[OperationContract(Name="StationInLinesAdd"), FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void StationInLinesAdd(int nOid, int? value);
		[OperationContract(Name="StationInLinesAdd_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void StationInLinesAdd_Long(long nOid, long? value);
		
		/// <summary>
		/// nIndex stays int in the long form because it is a position in the list, not an id. The
		/// in-line device lists' Remove operations instead take the value itself.
		/// </summary>
		[OperationContract(Name="StationInLinesRemove"), FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void StationInLinesRemove(int nOid, int nIndex);
		[OperationContract(Name="StationInLinesRemove_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void StationInLinesRemove_Long(long nOid, int nIndex);
		
		[OperationContract(Name="StationInLinesClear"), FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void StationInLinesClear(int nOid);
		[OperationContract(Name="StationInLinesClear_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void StationInLinesClear_Long(long nOid);
		
		/// <summary>
		/// Both keys stay int in the long form, since only the line OID is an id here.
		/// </summary>
		[OperationContract(Name="StationInLinesSwap"), FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void StationInLinesSwap(int nOid, int nKey1, int nKey2);
		[OperationContract(Name="StationInLinesSwap_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void StationInLinesSwap_Long(long nOid, int nKey1, int nKey2);
		
		/// <summary>
		/// nKeyFrom and nKeyTo are positions in the list. Only nOid changes type between the two
		/// forms.
		/// </summary>
		[OperationContract(Name="StationInLinesMove"), FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void StationInLinesMove(int nOid, int nKeyFrom, int nKeyTo);
		[OperationContract(Name="StationInLinesMove_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void StationInLinesMove_Long(long nOid, int nKeyFrom, int nKeyTo);
		
		/// <summary>
		/// CommentsAdd2 has the same arguments as CommentsAdd but returns a value, int in the old
		/// form and long in the new one. key1 stays int in both.
		/// </summary>
		[OperationContract(Name="CommentsAdd2"), FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int CommentsAdd2(int nOid, int key1, string value1);
		[OperationContract(Name="CommentsAdd2_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		long CommentsAdd2_Long(long nOid, int key1, string value1);
		
		/// <summary>
		/// This is the void variant of CommentsAdd2. Callers that don't need a result can use
		/// either one with identical arguments.
		/// </summary>
		[OperationContract(Name="CommentsAdd"), FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void CommentsAdd(int nOid, int key1, string value1);
		[OperationContract(Name="CommentsAdd_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void CommentsAdd_Long(long nOid, int key1, string value1);
		
		/// <summary>
		/// Comments are removed by key1 rather than by list index, unlike the StationInLines and
		/// ProcessAttributes lists.
		/// </summary>
		[OperationContract(Name="CommentsRemove"), FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void CommentsRemove(int nOid, int key1);
		[OperationContract(Name="CommentsRemove_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void CommentsRemove_Long(long nOid, int key1);
		
		/// <summary>
		/// Clear takes only the line OID; the long form widens it.
		/// </summary>
		[OperationContract(Name="CommentsClear"), FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void CommentsClear(int nOid);
		[OperationContract(Name="CommentsClear_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void CommentsClear_Long(long nOid);
		
		/// <summary>
		/// ProcessAttributes repeats the StationInLines list operations exactly, so any change to
		/// one group's signatures should be weighed for its siblings.
		/// </summary>
		[OperationContract(Name="ProcessAttributesAdd"), FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ProcessAttributesAdd(int nOid, int? value);
		[OperationContract(Name="ProcessAttributesAdd_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void ProcessAttributesAdd_Long(long nOid, long? value);
		
		[OperationContract(Name="ProcessAttributesRemove"), FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ProcessAttributesRemove(int nOid, int nIndex);
		[OperationContract(Name="ProcessAttributesRemove_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void ProcessAttributesRemove_Long(long nOid, int nIndex);
		
		[OperationContract(Name="ProcessAttributesClear"), FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ProcessAttributesClear(int nOid);
		[OperationContract(Name="ProcessAttributesClear_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void ProcessAttributesClear_Long(long nOid);
		
		[OperationContract(Name="ProcessAttributesSwap"), FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ProcessAttributesSwap(int nOid, int nKey1, int nKey2);
		[OperationContract(Name="ProcessAttributesSwap_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void ProcessAttributesSwap_Long(long nOid, int nKey1, int nKey2);
		
		[OperationContract(Name="ProcessAttributesMove"), FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ProcessAttributesMove(int nOid, int nKeyFrom, int nKeyTo);
		[OperationContract(Name="ProcessAttributesMove_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void ProcessAttributesMove_Long(long nOid, int nKeyFrom, int nKeyTo);
		
		/// <summary>
		/// ExternalLinks has the same five list operations, with the same int positions in both
		/// forms.
		/// </summary>
		[OperationContract(Name="ExternalLinksAdd"), FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ExternalLinksAdd(int nOid, int? value);
		[OperationContract(Name="ExternalLinksAdd_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void ExternalLinksAdd_Long(long nOid, long? value);
		
		[OperationContract(Name="ExternalLinksRemove"), FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ExternalLinksRemove(int nOid, int nIndex);
		[OperationContract(Name="ExternalLinksRemove_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void ExternalLinksRemove_Long(long nOid, int nIndex);
		
		[OperationContract(Name="ExternalLinksClear"), FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ExternalLinksClear(int nOid);
		[OperationContract(Name="ExternalLinksClear_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void ExternalLinksClear_Long(long nOid);
		
		[OperationContract(Name="ExternalLinksSwap"), FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ExternalLinksSwap(int nOid, int nKey1, int nKey2);
		[OperationContract(Name="ExternalLinksSwap_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void ExternalLinksSwap_Long(long nOid, int nKey1, int nKey2);
		
		[OperationContract(Name="ExternalLinksMove"), FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);
		[OperationContract(Name="ExternalLinksMove_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void ExternalLinksMove_Long(long nOid, int nKeyFrom, int nKeyTo);
		
		/// <summary>
		/// The in-line device lists, printers, generic devices and inspection systems, offer only
		/// Add, Remove and Clear, with no Swap or Move. Their Remove takes the nullable id value,
		/// which widens to long?, not a position.
		/// </summary>
		[OperationContract(Name="PrintersInLineAdd"), FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void PrintersInLineAdd(int nOid, int? value);
		[OperationContract(Name="PrintersInLineAdd_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void PrintersInLineAdd_Long(long nOid, long? value);
		
		/// <summary>
		/// Removal is by printer id value, so the argument widens with the OID in the long form,
		/// unlike the index-based Remove operations.
		/// </summary>
		[OperationContract(Name="PrintersInLineRemove"), FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void PrintersInLineRemove(int nOid, int? value);
		[OperationContract(Name="PrintersInLineRemove_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void PrintersInLineRemove_Long(long nOid, long? value);
		
		[OperationContract(Name="PrintersInLineClear"), FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void PrintersInLineClear(int nOid);
		[OperationContract(Name="PrintersInLineClear_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void PrintersInLineClear_Long(long nOid);
		
		/// <summary>
		/// GenericDevicesInLine has the same three operations as PrintersInLine, with the same
		/// nullable value arguments.
		/// </summary>
		[OperationContract(Name="GenericDevicesInLineAdd"), FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void GenericDevicesInLineAdd(int nOid, int? value);
		[OperationContract(Name="GenericDevicesInLineAdd_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void GenericDevicesInLineAdd_Long(long nOid, long? value);
		
		[OperationContract(Name="GenericDevicesInLineRemove"), FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void GenericDevicesInLineRemove(int nOid, int? value);
		[OperationContract(Name="GenericDevicesInLineRemove_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void GenericDevicesInLineRemove_Long(long nOid, long? value);
		
		[OperationContract(Name="GenericDevicesInLineClear"), FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void GenericDevicesInLineClear(int nOid);
		[OperationContract(Name="GenericDevicesInLineClear_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void GenericDevicesInLineClear_Long(long nOid);
		
		/// <summary>
		/// InspectionSystemsInLine follows the same Add, Remove and Clear pattern by id value.
		/// </summary>
		[OperationContract(Name="InspectionSystemsInLineAdd"), FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void InspectionSystemsInLineAdd(int nOid, int? value);
		[OperationContract(Name="InspectionSystemsInLineAdd_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void InspectionSystemsInLineAdd_Long(long nOid, long? value);
		
		[OperationContract(Name="InspectionSystemsInLineRemove"), FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void InspectionSystemsInLineRemove(int nOid, int? value);
		[OperationContract(Name="InspectionSystemsInLineRemove_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void InspectionSystemsInLineRemove_Long(long nOid, long? value);
		
		[OperationContract(Name="InspectionSystemsInLineClear"), FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void InspectionSystemsInLineClear(int nOid);
		/// <summary>
		/// This is the last long-OID operation. Like the other Clear operations, it takes only the
		/// line id.
		/// </summary>
		[OperationContract(Name="InspectionSystemsInLineClear_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void InspectionSystemsInLineClear_Long(long nOid);
	}
}

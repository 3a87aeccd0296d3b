/*
 * Declares a WCF service contract for remote operations on production schedules addressed by
 * object id (OID). It covers loading, creating from a folder, reading and setting the associated
 * line, and editing the element, comment and external-link collections. Most operations come in
 * pairs: an int-OID method marked Obsolete and a long-OID method whose name ends in _Long, with
 * the explicit Name on each attribute keeping same-named overloads distinct on the wire. The
 * contract requires a session, so a client opens one channel and issues its Load, edit and other
 * calls over it. Each operation declares the same interface fault type as its fault contract.
 */
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;


namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// SessionMode.Required makes WCF refuse bindings that cannot carry a session, so all calls
	/// from one client proxy run in the same session; the contract also inherits the operations of
	/// IChannelPing.
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(SessionMode = System.ServiceModel.SessionMode.Required, Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IProductionSchedule")]
	public interface IProductionSchedule : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
	{
		/// <summary>
		/// Loads a schedule by path name and is published as "Load", so the int-OID overload of
		/// Load below needs its own Name to avoid a clash within the contract.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "Load")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionSchedule Load(string strPathName);

		/// <summary>
		/// Path-based counterpart of Load, published as LoadNi; it takes the same path argument and
		/// returns the same data type.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "LoadNi")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionSchedule LoadNi(string strPathName);

		/// <summary>
		/// Shares its C# name with the path-based Load but is published as LoadFromId, since WCF
		/// operation names must be unique within a contract; marked Obsolete in favour of
		/// Load_Long.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "LoadFromId")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionSchedule Load(int nOid);

		/// <summary>
		/// Long-OID replacement for Load(int); the C# name Load_Long plus the LoadFromId_Long
		/// operation name keep it distinct from both other Load methods.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "LoadFromId_Long")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionSchedule Load_Long(long nOid);

		/// <summary>
		/// Int-OID overload of LoadNi, published as LoadFromIdNi and marked Obsolete in favour of
		/// LoadNi_Long.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "LoadFromIdNi")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionSchedule LoadNi(int nOid);

		/// <summary>
		/// Long-OID form of LoadNi; an int OID widens to long without loss, so callers switch by
		/// changing only the method they call.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "LoadFromIdNi_Long")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionSchedule LoadNi_Long(long nOid);

		/// <summary>
		/// No Name is set, so the operation name is the method name. The reply is a Dictionary
		/// keyed by long id, so each id can appear at most once as a key even if the request list
		/// repeats it.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionSchedule> LoadMultiple(System.Collections.Generic.List<long> idsOfObjects);

		/// <summary>
		/// Creates a schedule from the folder given by an int id and returns the full schedule
		/// data; Obsolete, replaced by CreateFromFolder_Long.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "CreateFromFolder")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionSchedule CreateFromFolder(int nFolderId);

		/// <summary>
		/// Long-id folder creation returning the full ProductionSchedule;
		/// CreateIdentityFromFolder_Long takes the same argument but returns an Identity.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "CreateFromFolder_Long")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionSchedule CreateFromFolder_Long(long nFolderId);

		/// <summary>
		/// Adds a name and user text to folder creation; the folder id is int, so the operation is
		/// Obsolete.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "CreateFromFolderWithNameUserText")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionSchedule CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

		/// <summary>
		/// Long-id creation with name and user text; arguments keep the order folder id, name, user
		/// text used by the int overload.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "CreateFromFolderWithNameUserText_Long")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionSchedule CreateFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);

		/// <summary>
		/// Name-only creation with an int folder id; Obsolete in favour of
		/// CreateFromFolderWithName_Long.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "CreateFromFolderWithName")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionSchedule CreateFromFolderWithName(int nFolderId, string strName);

		/// <summary>
		/// Long-id name-only creation, between the plain and the name-plus-user-text variants.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "CreateFromFolderWithName_Long")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionSchedule CreateFromFolderWithName_Long(long nFolderId, string strName);

		/// <summary>
		/// Same inputs as CreateFromFolder but returns an Identity instead of the full schedule;
		/// int folder id, so Obsolete.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "CreateIdentityFromFolder")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder(int nFolderId);

		/// <summary>
		/// Long-id variant returning an Identity, the same type that Delete accepts.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "CreateIdentityFromFolder_Long")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder_Long(long nFolderId);

		/// <summary>
		/// Identity-returning creation with name and user text, in its Obsolete int-id form.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "CreateIdentityFromFolderWithNameUserText")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

		/// <summary>
		/// Long form of the Identity-returning creation with name and user text; argument order
		/// matches CreateFromFolderWithNameUserText_Long.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "CreateIdentityFromFolderWithNameUserText_Long")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);

		/// <summary>
		/// Identity-returning creation with name only, in its Obsolete int-id form.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "CreateIdentityFromFolderWithName")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);

		/// <summary>
		/// Long-id Identity-returning creation with name only.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "CreateIdentityFromFolderWithName_Long")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName_Long(long nFolderId, string strName);

		/// <summary>
		/// Published as DeleteFromIdentity and marked Obsolete without a message, so the attribute
		/// names no replacement operation.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "DeleteFromIdentity")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete]
		void Delete(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity identity);

		/// <summary>
		/// Looks up one element of the schedule given by an int OID using a GUID string; no Name is
		/// set, so the operation name is the method name, which already differs from the _Long
		/// form.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionScheduleElement GetProductionScheduleElementByGuid(int nOid, string strGuid);

		/// <summary>
		/// Long-OID element lookup; the GUID stays a string in both forms.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionScheduleElement GetProductionScheduleElementByGuid_Long(long nOid, string strGuid);

		/// <summary>
		/// Returns the Line of the schedule, published as get_LineNi with an int OID and marked
		/// Obsolete.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "get_LineNi")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line get_LineNi(int nOid);

		/// <summary>
		/// Long-OID form of get_LineNi.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "get_LineNi_Long")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line get_LineNi_Long(long nOid);

		/// <summary>
		/// Returns the Line data object for an int OID; the get_ and set_ names split a property
		/// pair into separate operations, since a service contract exposes methods only.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "get_Line")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line get_Line(int nOid);

		/// <summary>
		/// Long-OID getter returning the full Line object, whereas get_LineRef_Long returns only a
		/// reference value.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "get_Line_Long")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line get_Line_Long(long nOid);

		/// <summary>
		/// Sets the line for an int OID; the value is Nullable&lt;int&gt;, so null can be sent as
		/// well as an id.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "set_Line")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Line(int nOid, Nullable<int> value);

		/// <summary>
		/// Long-OID setter; the schedule OID and the line value widen to long together, and the
		/// value stays nullable.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "set_Line_Long")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_Line_Long(long nOid, Nullable<long> value);

		/// <summary>
		/// Sets a line reference through a coupler OID given as Nullable&lt;int&gt;; Obsolete int
		/// form.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "set_LineRef")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_LineRef(int nOid, Nullable<int> nCouplerOid);

		/// <summary>
		/// Long form in which both the schedule OID and the coupler OID are long, the coupler still
		/// nullable.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "set_LineRef_Long")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_LineRef_Long(long nOid, Nullable<long> nCouplerOid);

		/// <summary>
		/// Returns the line reference as an int for an int OID; Obsolete.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "get_LineRef")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_LineRef(int nOid);

		/// <summary>
		/// Returns long, so the returned reference widens along with the OID.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "get_LineRef_Long")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		long get_LineRef_Long(long nOid);

		/// <summary>
		/// Sets the download setting as a plain int for an int OID; Obsolete.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "set_LineControlDownloadSettings")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_LineControlDownloadSettings(int nOid, int value);

		/// <summary>
		/// Only the OID widens to long; the setting value stays int.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "set_LineControlDownloadSettings_Long")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_LineControlDownloadSettings_Long(long nOid, int value);

		/// <summary>
		/// Sets the random feeder setup mode as a raw int rather than the enum; Obsolete int-OID
		/// form.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "set_RandomFeederSetupMode_Int")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_RandomFeederSetupMode_Int(int nOid, int value);

		/// <summary>
		/// Long-OID form that takes the mode as int rather than as RandomFeederSetupMode.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "set_RandomFeederSetupMode_Int_Long")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_RandomFeederSetupMode_Int_Long(long nOid, int value);

		/// <summary>
		/// Enum-typed setter with an int OID, marked Obsolete; among the three mode setters only
		/// the _Int_Long operation takes a long OID.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "set_RandomFeederSetupMode")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_RandomFeederSetupMode(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.RandomFeederSetupMode value);

		/// <summary>
		/// Appends an element to the schedule's element list by int id; the value is nullable, so
		/// null can be sent; Obsolete.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "ProductionScheduleElementsAdd")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ProductionScheduleElementsAdd(int nOid, Nullable<int> value);

		/// <summary>
		/// Long form of the element add; the schedule OID and the element id both widen.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "ProductionScheduleElementsAdd_Long")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void ProductionScheduleElementsAdd_Long(long nOid, Nullable<long> value);

		/// <summary>
		/// Removes an element by the position nIndex rather than by element id; Obsolete int-OID
		/// form.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "ProductionScheduleElementsRemove")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ProductionScheduleElementsRemove(int nOid, int nIndex);

		/// <summary>
		/// Only the schedule OID widens; nIndex stays an int position in the list.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "ProductionScheduleElementsRemove_Long")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void ProductionScheduleElementsRemove_Long(long nOid, int nIndex);

		/// <summary>
		/// Empties the element list of the schedule given by an int OID; Obsolete.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "ProductionScheduleElementsClear")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ProductionScheduleElementsClear(int nOid);

		/// <summary>
		/// Long-OID form of the element clear.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "ProductionScheduleElementsClear_Long")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void ProductionScheduleElementsClear_Long(long nOid);

		/// <summary>
		/// Swaps two elements identified by the int keys nKey1 and nKey2; Obsolete int-OID form.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "ProductionScheduleElementsSwap")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ProductionScheduleElementsSwap(int nOid, int nKey1, int nKey2);

		/// <summary>
		/// Long-OID swap; the two keys stay int.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "ProductionScheduleElementsSwap_Long")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void ProductionScheduleElementsSwap_Long(long nOid, int nKey1, int nKey2);

		/// <summary>
		/// Moves an element from key nKeyFrom to key nKeyTo; Obsolete int-OID form.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "ProductionScheduleElementsMove")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ProductionScheduleElementsMove(int nOid, int nKeyFrom, int nKeyTo);

		/// <summary>
		/// Long-OID move; the keys stay int, as in the remove and swap operations.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "ProductionScheduleElementsMove_Long")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void ProductionScheduleElementsMove_Long(long nOid, int nKeyFrom, int nKeyTo);

		/// <summary>
		/// Adds a comment from an int key and string text and, unlike CommentsAdd, returns a value
		/// typed like the OID; Obsolete.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "CommentsAdd2")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int CommentsAdd2(int nOid, int key1, string value1);

		/// <summary>
		/// Returns long here, so the return type follows the OID width while key1 remains int.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "CommentsAdd2_Long")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		long CommentsAdd2_Long(long nOid, int key1, string value1);

		/// <summary>
		/// Void comment add with an int OID and the same arguments as CommentsAdd2; Obsolete.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "CommentsAdd")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void CommentsAdd(int nOid, int key1, string value1);

		/// <summary>
		/// Long-OID void comment add.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "CommentsAdd_Long")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void CommentsAdd_Long(long nOid, int key1, string value1);

		/// <summary>
		/// Removes a comment by its int key key1, whereas the element and link removals take a list
		/// index; Obsolete.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "CommentsRemove")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void CommentsRemove(int nOid, int key1);

		/// <summary>
		/// Long-OID comment removal; key1 stays int.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "CommentsRemove_Long")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void CommentsRemove_Long(long nOid, int key1);

		/// <summary>
		/// Clears the comments of the schedule given by an int OID; Obsolete.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "CommentsClear")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void CommentsClear(int nOid);

		/// <summary>
		/// Long-OID comment clear.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "CommentsClear_Long")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void CommentsClear_Long(long nOid);

		/// <summary>
		/// Adds an external link by nullable int id; Obsolete.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "ExternalLinksAdd")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ExternalLinksAdd(int nOid, Nullable<int> value);

		/// <summary>
		/// Long form; the schedule OID and the link id both widen to long.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "ExternalLinksAdd_Long")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void ExternalLinksAdd_Long(long nOid, Nullable<long> value);

		/// <summary>
		/// Removes an external link by list position; Obsolete int-OID form.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "ExternalLinksRemove")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ExternalLinksRemove(int nOid, int nIndex);

		/// <summary>
		/// Long-OID link removal by position; nIndex stays int.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "ExternalLinksRemove_Long")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void ExternalLinksRemove_Long(long nOid, int nIndex);

		/// <summary>
		/// Clears the external links of the schedule given by an int OID; Obsolete.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "ExternalLinksClear")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ExternalLinksClear(int nOid);

		/// <summary>
		/// Long-OID link clear.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "ExternalLinksClear_Long")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void ExternalLinksClear_Long(long nOid);

		/// <summary>
		/// Swaps two links identified by int keys; Obsolete int-OID form.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "ExternalLinksSwap")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ExternalLinksSwap(int nOid, int nKey1, int nKey2);

		/// <summary>
		/// Long-OID link swap with int keys.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "ExternalLinksSwap_Long")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void ExternalLinksSwap_Long(long nOid, int nKey1, int nKey2);

		/// <summary>
		/// Moves a link from nKeyFrom to nKeyTo; Obsolete int-OID form.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "ExternalLinksMove")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);

		/// <summary>
		/// Long-OID link move; the link operations add, remove, clear, swap and move mirror the
		/// element operations, while comments have add, remove and clear only.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name = "ExternalLinksMove_Long")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void ExternalLinksMove_Long(long nOid, int nKeyFrom, int nKeyTo);
	}
}

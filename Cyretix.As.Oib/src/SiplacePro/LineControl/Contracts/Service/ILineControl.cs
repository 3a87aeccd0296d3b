/*
 * Declares the WCF service contract through which clients drive a production line remotely. It
 * covers downloading production schedule elements, stopping and continuing lines and conveyors,
 * blocking station conveyors, running integrity checks, and reading schedules, line status and
 * configuration. Most operations come in families: a form that addresses lines, stations and
 * schedules by name or path, an int OID form kept under Obsolete, and a _Long form taking a 64-bit
 * OID. Check and listing operations are repeated with List<T>, array and non-generic IList
 * results. The later operations take one request object and return one result object, and most
 * operations declare SiplaceProLineControlFault as their typed fault.
 */
using System.Collections.Generic;
using System.Collections;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Faults;

namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Service
{
	/// <summary>
	/// SessionMode.Required makes every binding used with this contract support sessions, so calls
	/// from one proxy instance reach the same server session. The namespace is part of the wire
	/// contract, and changing it breaks existing clients.
	/// </summary>
	[ServiceContract
	(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Service",
	SessionMode = SessionMode.Required)]
	public interface ILineControl
	{
		/// <summary>
		/// WCF cannot mark a property as an operation, so the attribute goes on the getter. It is
		/// exposed as an operation named get_DatabaseId, and renaming the property changes that
		/// wire name.
		/// </summary>
		string DatabaseId
		{
			[OperationContract]
			[FaultContract(typeof(SiplaceProLineControlFault))]
			get;
		}

		/// <summary>
		/// Published as the operation get_ProductVersion under the same getter rule as DatabaseId,
		/// so a caller that needs the value more than once should keep the returned string rather
		/// than read the property again.
		/// </summary>
		string ProductVersion
		{
			[OperationContract]
			[FaultContract(typeof(SiplaceProLineControlFault))]
			get;
		}

		/// <summary>
		/// Published as get_CurrentUser and read within the caller's session, which this contract
		/// requires; LogonUser further down is the operation here that takes user credentials.
		/// </summary>
		string CurrentUser
		{
			[OperationContract]
			[FaultContract(typeof(SiplaceProLineControlFault))]
			get;
		}

		/// <summary>
		/// Like the other getters, this is fetched remotely on every read, so each access is a
		/// round trip that may fault.
		/// </summary>
		OIDInfo MaxOIDInfo
		{
			[OperationContract]
			[FaultContract(typeof(SiplaceProLineControlFault))]
			get;
		}

		/// <summary>
		/// Selects the schedule element by its position in the schedule named by
		/// strProductionScheduleName.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		DownloadResult Download(string strProductionScheduleName, int nProductionScheduleElementIndex, ConveyorLanes nLanes);

		/// <summary>
		/// Selects the schedule element by its string id rather than by position.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		DownloadResult Download2(string strProductionScheduleName, string productionScheduleElementId, ConveyorLanes nLanes);

		/// <summary>
		/// The element can be given either by index or by id, since both are parameters. The
		/// integrity check mode and the repartitioning mode are passed separately from the download
		/// options.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		DownloadResult DownloadIC(
			string strProductionScheduleName,
			int nProductionScheduleElementIndex,
			string productionScheduleElementId,
			ConveyorLanes nLanes,
			IntegrityCheckMode ICMode,
			IntegrityCheckModeForRepartitioning ICRepMode,
			DownloadProcessingOptions options);

		/// <summary>
		/// Success is reported as a bool, while a declared fault reaches the client as
		/// FaultException&lt;SiplaceProLineControlFault&gt;, so callers must handle a false return
		/// and a fault separately. The StopLineEnhanced operation further down takes a request
		/// object and returns a StopLineResult instead.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		bool StopLine(string lineName);

		/// <summary>
		/// Same line name as StopLine, plus a ConveyorLanes argument that names the conveyor lanes
		/// the call addresses.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		bool StopLineConveyor(string lineName, ConveyorLanes nLanes);

		/// <summary>
		/// Counterpart of StopLine with the same line name argument; ContinueLineEnhanced further
		/// down is the request-object form.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		bool ContinueLine(string lineName);

		/// <summary>
		/// Counterpart of StopLineConveyor, with the same line name and lanes arguments.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		bool ContinueLineConveyor(string lineName, ConveyorLanes nLanes);

		/// <summary>
		/// width is a double, and the contract fixes no unit or range for it; the lanes argument
		/// selects which conveyor the value is meant for.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		bool SetConveyorWidth(string lineName, ConveyorLanes nLanes, double width);

		/// <summary>
		/// The station is given by name, together with a bLock flag and the name of the blocking
		/// application. UnBlockStationInputConveyor takes its own application name argument, so the
		/// two calls name their callers separately.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		bool BlockStationInputConveyor(string station, bool bLock, string strBlockingApplicationName);

		/// <summary>
		/// Takes no lock flag, only the station and the name of the unblocking application.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		bool UnBlockStationInputConveyor(string station, string strUnblockingApplicationName);

		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		bool ReconnectStations(string lineName);

		/// <summary>
		/// Like ReconnectStations, but it returns the download messages instead of a bare success
		/// flag.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		List<DownloadMessage> ReconnectStationsMsg(string lineName);

		/// <summary>
		/// Returns the active schedule as a string; SetActiveProductionSchedule is its setter and
		/// takes a schedule name.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		string GetActiveProductionSchedule(string lineName);

		/// <summary>
		/// Takes both the line and the schedule by name, whereas the OID forms below take both as
		/// OIDs.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		bool SetActiveProductionSchedule(string lineName, string productionScheduleName);

		/// <summary>
		/// Returns a LineControlLineStatus for the whole line; GetLineStatusForStation returns the
		/// same type for one station index.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		LineControlLineStatus GetLineStatus(string lineName);

		/// <summary>
		/// Looks a schedule up by name. GetProductionScheduleByIdentity uses an LCIdentity instead,
		/// and GetProductionSchedule_OID_Long uses a 64-bit OID.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		ProductionSchedule GetProductionSchedule(string name);

		/// <summary>
		/// includeExtendedInformation appears on no other schedule lookup in this contract, so the
		/// name, OID and folder lookups offer no such choice.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		ProductionSchedule GetProductionScheduleByIdentity(LCIdentity identity, bool includeExtendedInformation);

		/// <summary>
		/// Returns a string for the appended element, which can be used where an element id
		/// parameter is expected.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		string AppendProductionScheduleElement(string productionSchedule, ProductionScheduleElement element);

		/// <summary>
		/// Identifies the element by id, as Download2 does, and adds the line name. Repartitioning
		/// is a plain bool here, while DownloadIC takes an IntegrityCheckModeForRepartitioning
		/// value.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		List<OptimizerMessage> CheckDownloadData(string lineName, string productionSchedule, string productionScheduleElementId, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck);

		/// <summary>
		/// Addresses a recipe by name instead of a schedule and element, keeping the line, mode and
		/// repartitioning arguments.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		List<OptimizerMessage> CheckDownloadData2(string lineName, string recipeName, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck);

		/// <summary>
		/// Chooses the element by position, as Download does; the other arguments match
		/// CheckDownloadData.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		List<OptimizerMessage> CheckDownloadData3(string lineName, string productionSchedule, int productionScheduleElementIndex, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck);

		/// <summary>
		/// Reads messages for a recipe by name alone, with no line, mode or repartitioning
		/// arguments.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		List<OptimizerMessage> GetIntegrityCheckMessages(string recipeName);

		/// <summary>
		/// The Array and List variants carry the same arguments as the List&lt;OptimizerMessage&gt;
		/// forms and differ only in the result collection type.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		OptimizerMessage[] CheckDownloadDataArray(string lineName, string productionSchedule, string productionScheduleElementId, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck);

		/// <summary>
		/// Array form of CheckDownloadData2, with the same recipe-based arguments.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		OptimizerMessage[] CheckDownloadDataArray2(string lineName, string recipeName, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck);

		/// <summary>
		/// Array form of CheckDownloadData3, choosing the element by index.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		OptimizerMessage[] CheckDownloadDataArray3(string lineName, string productionSchedule, int productionScheduleElementIndex, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck);

		/// <summary>
		/// Returns a non-generic IList, so callers must cast each item to the element type
		/// themselves.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		IList CheckDownloadDataList(string lineName, string productionSchedule, string productionScheduleElementId, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck);

		/// <summary>
		/// IList form of CheckDownloadData2; its items need the same cast as in
		/// CheckDownloadDataList.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		IList CheckDownloadDataList2(string lineName, string recipeName, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck);

		/// <summary>
		/// IList form of CheckDownloadData3, with untyped items.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		IList CheckDownloadDataList3(string lineName, string productionSchedule, int productionScheduleElementIndex, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck);

		/// <summary>
		/// Array form of GetIntegrityCheckMessages for the same recipe name.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		OptimizerMessage[] GetIntegrityCheckMessagesArray(string recipeName);

		/// <summary>
		/// IList form of GetIntegrityCheckMessages; as with CheckDownloadDataList, the items are
		/// untyped.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		IList GetIntegrityCheckMessagesList(string recipeName);

		#region OID-Methoden

		/// <summary>
		/// The int OID overloads stay on the wire for existing clients but can only address OIDs up
		/// to 2,147,483,647. Each has a _Long twin taking a 64-bit OID, which new callers should
		/// use.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		DownloadResult Download_OID(int productionScheduleOID, int nProductionScheduleElementIndex, ConveyorLanes nLanes);

		/// <summary>
		/// Same operation as Download_OID, but with a 64-bit OID, so identifiers above int.MaxValue
		/// can be passed.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		DownloadResult Download_OID_Long(long productionScheduleOID, int nProductionScheduleElementIndex, ConveyorLanes nLanes);

		/// <summary>
		/// The element is still chosen by its id string; only the schedule is given as an int OID.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		DownloadResult Download2_OID(int productionScheduleOID, string productionScheduleElementId, ConveyorLanes nLanes);

		/// <summary>
		/// The schedule OID widens to long, while the element id stays a string.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		DownloadResult Download2_OID_Long(long productionScheduleOID, string productionScheduleElementId, ConveyorLanes nLanes);

		/// <summary>
		/// Carries the same index, id, lanes, mode and options arguments as DownloadIC, with the
		/// schedule given as an int OID.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		DownloadResult DownloadIC_OID(
			int productionScheduleOID,
			int nProductionScheduleElementIndex,
			string productionScheduleElementId,
			ConveyorLanes nLanes,
			IntegrityCheckMode ICMode,
			IntegrityCheckModeForRepartitioning ICRepMode,
			DownloadProcessingOptions options);

		/// <summary>
		/// 64-bit counterpart of DownloadIC_OID; every argument except the schedule OID keeps its
		/// type.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		DownloadResult DownloadIC_OID_Long(
			long productionScheduleOID,
			int nProductionScheduleElementIndex,
			string productionScheduleElementId,
			ConveyorLanes nLanes,
			IntegrityCheckMode ICMode,
			IntegrityCheckModeForRepartitioning ICRepMode,
			DownloadProcessingOptions options);

		/// <summary>
		/// Obsolete only makes the compiler warn C# callers of this interface, and the operation
		/// stays on the wire. An OID such as 3,000,000,000 exceeds int.MaxValue, and an unchecked
		/// cast to int turns it into -1,294,967,296, so such values must go through
		/// StopLine_OID_Long.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		bool StopLine_OID(int lineOID);

		/// <summary>
		/// Accepts any 64-bit line OID, including values above int.MaxValue.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		bool StopLine_OID_Long(long lineOID);

		/// <summary>
		/// int OID form of StopLineConveyor, with the same lanes argument.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		bool StopLineConveyor_OID(int lineOID, ConveyorLanes nLanes);

		/// <summary>
		/// long OID form of StopLineConveyor; the lanes argument is unchanged.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		bool StopLineConveyor_OID_Long(long lineOID, ConveyorLanes nLanes);

		/// <summary>
		/// int OID form of ContinueLine, limited like the other int forms to OIDs up to
		/// int.MaxValue.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		bool ContinueLine_OID(int lineOID);

		/// <summary>
		/// long OID form of ContinueLine.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		bool ContinueLine_OID_Long(long lineOID);

		/// <summary>
		/// int OID form of ContinueLineConveyor.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		bool ContinueLineConveyor_OID(int lineOID, ConveyorLanes nLanes);

		/// <summary>
		/// long OID form of ContinueLineConveyor, with the same lanes argument.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		bool ContinueLineConveyor_OID_Long(long lineOID, ConveyorLanes nLanes);

		/// <summary>
		/// Takes the same double width as SetConveyorWidth, with no unit stated; only the line
		/// argument becomes an OID.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		bool SetConveyorWidth_OID(int lineOID, ConveyorLanes nLanes, double width);

		/// <summary>
		/// long OID form of SetConveyorWidth; lanes and width keep their types.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		bool SetConveyorWidth_OID_Long(long lineOID, ConveyorLanes nLanes, double width);

		/// <summary>
		/// Gives the station as an int OID, with the same lock flag and blocking application name
		/// as BlockStationInputConveyor.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		bool BlockStationInputConveyor_OID(int stationOID, bool bLock, string strBlockingApplicationName);

		/// <summary>
		/// long station OID form; the flag and application name are unchanged.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		bool BlockStationInputConveyor_OID_Long(long stationOID, bool bLock, string strBlockingApplicationName);

		/// <summary>
		/// int station OID form of UnBlockStationInputConveyor.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		bool UnBlockStationInputConveyor_OID(int stationOID, string strUnblockingApplicationName);

		/// <summary>
		/// long station OID form of UnBlockStationInputConveyor.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		bool UnBlockStationInputConveyor_OID_Long(long stationOID, string strUnblockingApplicationName);

		/// <summary>
		/// int line OID form of ReconnectStations, returning only a bool.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		bool ReconnectStations_OID(int lineOID);

		/// <summary>
		/// long line OID form of ReconnectStations.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		bool ReconnectStations_OID_Long(long lineOID);

		/// <summary>
		/// Returns the list of download messages, as ReconnectStationsMsg does, for a line given by
		/// int OID.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		List<DownloadMessage> ReconnectStationsMsg_OID(int lineOID);

		/// <summary>
		/// long line OID form of ReconnectStationsMsg.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		List<DownloadMessage> ReconnectStationsMsg_OID_Long(long lineOID);

		/// <summary>
		/// Takes the line as an OID but still returns the active schedule as a string.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		string GetActiveProductionSchedule_OID(int lineOID);

		/// <summary>
		/// long line OID form; the return stays a string.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		string GetActiveProductionSchedule_OID_Long(long lineOID);

		/// <summary>
		/// Both the line and the schedule are int OIDs here, while the name form takes a schedule
		/// name.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		bool SetActiveProductionSchedule_OID(int lineOID, int productionScheduleOID);

		/// <summary>
		/// Both the line and the schedule OIDs widen to long, so either may exceed int.MaxValue.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		bool SetActiveProductionSchedule_OID_Long(long lineOID, long productionScheduleOID);

		/// <summary>
		/// int line OID form of GetLineStatus.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		LineControlLineStatus GetLineStatus_OID(int lineOID);

		/// <summary>
		/// long line OID form of GetLineStatus, returning the same LineControlLineStatus.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		LineControlLineStatus GetLineStatus_OID_Long(long lineOID);

		/// <summary>
		/// int OID form of the schedule lookup; it has no includeExtendedInformation flag.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		ProductionSchedule GetProductionSchedule_OID(int productionScheduleOID);

		/// <summary>
		/// long OID form of the schedule lookup.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		ProductionSchedule GetProductionSchedule_OID_Long(long productionScheduleOID);

		/// <summary>
		/// Returns a string for the appended element, as AppendProductionScheduleElement does, with
		/// the schedule given as an int OID.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		string AppendProductionScheduleElement_OID(int productionScheduleOID, ProductionScheduleElement element);

		/// <summary>
		/// long schedule OID form of the append; the element argument and the string result are
		/// unchanged.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		string AppendProductionScheduleElement_OID_Long(long productionScheduleOID, ProductionScheduleElement element);

		/// <summary>
		/// The line and schedule are int OIDs, while the element stays a string id.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		List<OptimizerMessage> CheckDownloadData_OID(int lineOID, int productionScheduleOID, string productionScheduleElementId, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck);

		/// <summary>
		/// Both OIDs are long; the element id is still a string and repartitioning is still a bool.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		List<OptimizerMessage> CheckDownloadData_OID_Long(long lineOID, long productionScheduleOID, string productionScheduleElementId, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck);

		/// <summary>
		/// Takes the line and recipe as int OIDs in place of names.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		List<OptimizerMessage> CheckDownloadData2_OID(int lineOID, int recipeOID, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck);

		/// <summary>
		/// long line and recipe OID form of CheckDownloadData2.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		List<OptimizerMessage> CheckDownloadData2_OID_Long(long lineOID, long recipeOID, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck);

		/// <summary>
		/// The element index stays an int in both this form and its _Long twin; only the OIDs
		/// change width.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		List<OptimizerMessage> CheckDownloadData3_OID(int lineOID, int productionScheduleOID, int productionScheduleElementIndex, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck);

		/// <summary>
		/// long line and schedule OID form of CheckDownloadData3.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		List<OptimizerMessage> CheckDownloadData3_OID_Long(long lineOID, long productionScheduleOID, int productionScheduleElementIndex, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck);

		/// <summary>
		/// int recipe OID form of GetIntegrityCheckMessages.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		List<OptimizerMessage> GetIntegrityCheckMessages_OID(int recipeOID);

		/// <summary>
		/// long recipe OID form of GetIntegrityCheckMessages.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		List<OptimizerMessage> GetIntegrityCheckMessages_OID_Long(long recipeOID);

		/// <summary>
		/// Obsolete Array and List variants of the OID checks. Each Obsolete message names the
		/// generic-list method that replaces it.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		[System.Obsolete("Please use the CheckDownloadData_OID() method instead. This method was provided for COM clients which are not supported any more.")]
		OptimizerMessage[] CheckDownloadDataArray_OID(int lineOID, int productionScheduleOID, string productionScheduleElementId, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck);

		/// <summary>
		/// Points to CheckDownloadData2_OID, which is itself Obsolete, so new code ends up at
		/// CheckDownloadData2_OID_Long. None of the array and IList OID variants has a _Long twin
		/// in this contract.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		[System.Obsolete("Please use the CheckDownloadData2_OID() method instead. This method was provided for COM clients which are not supported any more.")]
		OptimizerMessage[] CheckDownloadDataArray2_OID(int lineOID, int recipeOID, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck);

		/// <summary>
		/// Points to CheckDownloadData3_OID, whose long form is CheckDownloadData3_OID_Long.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		[System.Obsolete("Please use the CheckDownloadData3_OID() method instead. This method was provided for COM clients which are not supported any more.")]
		OptimizerMessage[] CheckDownloadDataArray3_OID(int lineOID, int productionScheduleOID, int productionScheduleElementIndex, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck);

		/// <summary>
		/// IList form whose items are untyped; the replacement it names is CheckDownloadData_OID.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		[System.Obsolete("Please use the CheckDownloadData_OID() method instead. This method was provided for COM clients which are not supported any more.")]
		IList CheckDownloadDataList_OID(int lineOID, int productionScheduleOID, string productionScheduleElementId, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck);

		/// <summary>
		/// IList form of CheckDownloadData2_OID with untyped items.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		[System.Obsolete("Please use the CheckDownloadData2_OID() method instead. This method was provided for COM clients which are not supported any more.")]
		IList CheckDownloadDataList2_OID(int lineOID, int recipeOID, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck);

		/// <summary>
		/// IList form of CheckDownloadData3_OID with untyped items.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		[System.Obsolete("Please use the CheckDownloadData3_OID() method instead. This method was provided for COM clients which are not supported any more.")]
		IList CheckDownloadDataList3_OID(int lineOID, int productionScheduleOID, int productionScheduleElementIndex, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck);

		/// <summary>
		/// Array form of GetIntegrityCheckMessages_OID, which is itself Obsolete in favour of the
		/// _Long form.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		[System.Obsolete("Please use the GetIntegrityCheckMessages_OID() method instead. This method was provided for COM clients which are not supported any more.")]
		OptimizerMessage[] GetIntegrityCheckMessagesArray_OID(int recipeOID);

		/// <summary>
		/// IList form of GetIntegrityCheckMessages_OID.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		[System.Obsolete("Please use the GetIntegrityCheckMessages_OID() method instead. This method was provided for COM clients which are not supported any more.")]
		IList GetIntegrityCheckMessagesList_OID(int recipeOID);
		#endregion

		/// <summary>
		/// Declares no return value or arguments. Any setup it performs happens within the caller's
		/// session, which this contract requires.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		void InitializeDownloadEventSender();

		/// <summary>
		/// Returns the schedules under FolderPath as a typed list; the IList and array operations
		/// after it take the same folder path.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		List<ProductionSchedule> GetProductionSchedules(string FolderPath);

		/// <summary>
		/// Same folder query with untyped IList items.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		IList GetProductionSchedulesList(string FolderPath);

		/// <summary>
		/// Array form of the same folder query.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		ProductionSchedule[] GetProductionSchedulesArray(string FolderPath);

		/// <summary>
		/// Returns the time zone as a string, and the contract fixes no format for it.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		string GetAdapterTimeZone();

		/// <summary>
		/// Credentials are sent as parameters in the message, so the binding's transport or message
		/// security decides how they are protected. When bJustCheckPassword is set, the call
		/// validates only.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		bool LogonUser(string bstrUserID, string bstrPassword, bool bJustCheckPassword);

		/// <summary>
		/// The out parameters travel back in the reply message together with the return value. A
		/// caller gets missingComponents and missingFeeders only when the call completes without a
		/// fault.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		DownloadResult DownloadIC2(string strProductionScheduleName, int nProductionScheduleElementIndex, string productionScheduleElementId, ConveyorLanes nLanes, IntegrityCheckMode ICMode, IntegrityCheckModeForRepartitioning ICRepMode, DownloadProcessingOptions options, bool addMissingComponents, UpdateModeComponentLibrary missingFeedersMode, out MissingComponents missingComponents, out List<MissingFeeder> missingFeeders);

		/// <summary>
		/// Kept for int OIDs, with the same out-parameter behaviour as DownloadIC2. Use
		/// DownloadIC2_OID_Long for 64-bit identifiers.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		DownloadResult DownloadIC2_OID(int productionScheduleOID, int nProductionScheduleElementIndex, string productionScheduleElementId, ConveyorLanes nLanes, IntegrityCheckMode ICMode, IntegrityCheckModeForRepartitioning ICRepMode, DownloadProcessingOptions options, bool addMissingComponents, UpdateModeComponentLibrary missingFeedersMode, out MissingComponents missingComponents, out List<MissingFeeder> missingFeeders);

		/// <summary>
		/// 64-bit counterpart of DownloadIC2_OID; the out parameters behave as they do for
		/// DownloadIC2.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		DownloadResult DownloadIC2_OID_Long(long productionScheduleOID, int nProductionScheduleElementIndex, string productionScheduleElementId, ConveyorLanes nLanes, IntegrityCheckMode ICMode, IntegrityCheckModeForRepartitioning ICRepMode, DownloadProcessingOptions options, bool addMissingComponents, UpdateModeComponentLibrary missingFeedersMode, out MissingComponents missingComponents, out List<MissingFeeder> missingFeeders);

		/// <summary>
		/// stationIndex selects a station within the named line.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		LineControlLineStatus GetLineStatusForStation(string lineName, int stationIndex);

		/// <summary>
		/// Unlike the other int OID operations, this name has no underscore before OID, and that
		/// spelling is its wire name.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		LineControlLineStatus GetLineStatusForStationOID(int lineOID, int stationIndex);

		/// <summary>
		/// The 64-bit form keeps the same spelling, GetLineStatusForStationOID_Long, with
		/// stationIndex still an int.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		LineControlLineStatus GetLineStatusForStationOID_Long(long lineOID, int stationIndex);

		/// <summary>
		/// Unlike BlockStationInputConveyor, this takes conveyor lanes and a details string rather
		/// than a lock flag and an application name.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		bool BlockStationConveyor_OID(int stationOID, ConveyorLanes nLanes, string strDetails);

		/// <summary>
		/// long station OID form; the lanes and details arguments are unchanged.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		bool BlockStationConveyor_OID_Long(long stationOID, ConveyorLanes nLanes, string strDetails);

		/// <summary>
		/// Takes the station as a path string instead of an OID.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		bool BlockStationConveyor(string stationPath, ConveyorLanes nLanes, string strDetails);

		/// <summary>
		/// int station OID form of UnblockStationConveyor, with the same lanes and details
		/// arguments as the block call.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		bool UnblockStationConveyor_OID(int stationOID, ConveyorLanes nLanes, string strDetails);

		/// <summary>
		/// long station OID form of UnblockStationConveyor.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		bool UnblockStationConveyor_OID_Long(long stationOID, ConveyorLanes nLanes, string strDetails);

		/// <summary>
		/// Mirrors BlockStationConveyor with the same station path, lanes and details arguments.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		bool UnblockStationConveyor(string stationPath, ConveyorLanes nLanes, string strDetails);

		/// <summary>
		/// Both lane states come back in one reply as out parameters, so the right and left values
		/// come from a single call.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		void IsStationConveyorBlocked(string stationPath, out bool rightConveyorBlocked, out bool leftConveyorBlocked);

		/// <summary>
		/// int station OID form; both lane states still come back as out parameters.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void IsStationConveyorBlocked_OID(int stationOID, out bool rightConveyorBlocked, out bool leftConveyorBlocked);

		/// <summary>
		/// long station OID form of IsStationConveyorBlocked.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		void IsStationConveyorBlocked_OID_Long(long stationOID, out bool rightConveyorBlocked, out bool leftConveyorBlocked);

		/// <summary>
		/// int station OID form of IsStationConveyorBlockSupported.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		bool IsStationConveyorBlockSupported_OID(int stationOID);

		/// <summary>
		/// long station OID form of IsStationConveyorBlockSupported.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		bool IsStationConveyorBlockSupported_OID_Long(long stationOID);

		/// <summary>
		/// Takes only the station path, with no lanes argument, so the answer covers the station as
		/// a whole.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		bool IsStationConveyorBlockSupported(string stationPath);

		/// <summary>
		/// Returns nothing, but it is not one-way because IsOneWay keeps its default of false. The
		/// client therefore waits for the reply, and a declared fault still reaches it.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		void ExternalStopOperation(string stationPath, string strDetails);

		/// <summary>
		/// int station OID form of ExternalStopOperation, also request-reply despite its void
		/// result.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ExternalStopOperation_OID(int stationOID, string strDetails);

		/// <summary>
		/// long station OID form of ExternalStopOperation.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		void ExternalStopOperation_OID_Long(long stationOID, string strDetails);

		/// <summary>
		/// This operation declares no FaultContract, so a failure surfaces to the client only as an
		/// untyped fault.
		/// </summary>
		[OperationContract]
		int CheckAlive();

		/// <summary>
		/// WCF needs a unique operation name for each overload in a contract. This C# overload of
		/// Download is published as "DownloadEnhanced" so it does not clash with the positional
		/// Download.
		/// </summary>
		[OperationContract(Name = "DownloadEnhanced")]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		DownloadResult Download(DownloadRequest request);

		/// <summary>
		/// Takes no arguments and returns a bool, so a failed call shows up as a fault rather than
		/// as false.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		bool HasAdapterLicense();

		/// <summary>
		/// Takes one request type and returns one result type, so inputs and outputs can change
		/// inside those types without changing the operation signature.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		GetRecipeForAutoProgramDownloadResult GetRecipeForAutoProgramDownload(GetRecipeForAutoProgramDownloadRequest request);

		/// <summary>
		/// Published as "GetLineStatusForStation2" so it does not clash with the string and int
		/// overload of the same C# name.
		/// </summary>
		[OperationContract(Name = "GetLineStatusForStation2")]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		LineControlLineStatus GetLineStatusForStation(GetLineStatusForStationRequest request);

		/// <summary>
		/// Published as "StopLineEnhanced" so it does not clash with StopLine(string).
		/// </summary>
		[OperationContract(Name = "StopLineEnhanced")]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		StopLineResult StopLine(StopLineRequest request);

		/// <summary>
		/// Published as "ContinueLineEnhanced" so it does not clash with ContinueLine(string).
		/// </summary>
		[OperationContract(Name = "ContinueLineEnhanced")]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		ContinueLineResult ContinueLine(ContinueLineRequest request);

		/// <summary>
		/// Declares SiplaceProLineControlFault, unlike the Set and Check operations for the same
		/// configuration that follow it.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProLineControlFault))]
		GetTheHermesStandardConfigurationResult GetTheHermesStandardConfiguration(GetTheHermesStandardConfigurationRequest request);

		/// <summary>
		/// No FaultContract is declared here or on the operations below it. A typed
		/// SiplaceProLineControlFault is therefore not part of their contract, and clients see only
		/// untyped faults.
		/// </summary>
		[OperationContract]
		SetTheHermesStandardConfigurationResult SetTheHermesStandardConfiguration(SetTheHermesStandardConfigurationRequest request);

		/// <summary>
		/// Check counterpart of SetTheHermesStandardConfiguration, using its own request and result
		/// types.
		/// </summary>
		[OperationContract]
		CheckTheHermesStandardConfigurationResult CheckTheHermesStandardConfiguration(CheckTheHermesStandardConfigurationRequest request);

		/// <summary>
		/// Uses its own request and result pair; IsLineInBarcodeMode is the query for the same
		/// mode.
		/// </summary>
		[OperationContract]
		StartBarcodeModeResult StartBarcodeMode(StartBarcodeModeRequest request);

		/// <summary>
		/// Query paired with StartBarcodeMode, using a request object rather than a line name
		/// argument.
		/// </summary>
		[OperationContract]
		IsLineInBarcodeModeResult IsLineInBarcodeMode(IsLineInBarcodeModeRequest request);

		/// <summary>
		/// Like the other request-object operations here, every input travels inside the request
		/// type.
		/// </summary>
		[OperationContract]
		PrepareAllActiveRecipesAgainResult PrepareAllActiveRecipesAgain(PrepareAllActiveRecipesAgainRequest request);

		/// <summary>
		/// Its request and result types belong to this operation alone, and no other operation here
		/// uses them.
		/// </summary>
		[OperationContract]
		ReDownloadRecipeForBarcodeModeResult ReDownloadRecipeForBarcodeMode(ReDownloadRecipeForBarcodeModeRequest request);

		/// <summary>
		/// Takes one request and returns one result, and like the operations just above it declares
		/// no typed fault.
		/// </summary>
		[OperationContract]
		ExternalPressStartButtonResult ExternalPressStartButton(ExternalPressStartButtonRequest request);
	}
}

/*
 * Declares a session-bound WCF service contract through which a client reads and changes recipe
 * objects held by the service. Most operations take the recipe's Int32 object id as their first
 * argument rather than a local instance. Recipes come from the Load and CreateFromFolder
 * operations, and that id then drives the get_/set_ pairs, the calculation queries and the
 * collection editors. Every operation declares SiplaceProInterfaceFault as its fault contract, so
 * server errors reach the client as a typed fault. Each Ni operation differs from its twin only by
 * the ReferencePreservingDataContractFormat attribute.
 */
using System;
using System.ServiceModel;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.Common.ServiceModel.Attributes;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// SessionMode.Required makes WCF reject any binding that cannot carry a session, so all calls
	/// through one client channel share a single session; a sessionless binding fails when the
	/// channel or host opens.
	/// </summary>
	[ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.placement-vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IRecipe")]
	public interface IRecipe
	{
		#region methods

		/// <summary>
		/// Takes the recipe id under the name nRecipeOid and returns an OptimizationLinks object
		/// for it.
		/// </summary>
		[OperationContract(Name = "GetNormalizedBoardContent")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		OptimizationLinks GetNormalizedBoardContent(Int32 nRecipeOid);

		/// <summary>
		/// Service contracts expose methods only, so each recipe property appears as a get_/set_
		/// pair keyed by nOid; the explicit Name fixes the wire name, so renaming the C# method
		/// does not change what clients call.
		/// </summary>
		[OperationContract(Name = "set_LotSize")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_LotSize(Int32 nOid, Int32 value);

		[OperationContract(Name = "get_LotSize")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Int32 get_LotSize(Int32 nOid);

		/// <summary>
		/// Obsolete operations are still part of the contract and still served; the attribute only
		/// makes compiled callers get a warning.
		/// </summary>
		[OperationContract(Name = "get_AsNamedObjectBaseNi")]
		[ReferencePreservingDataContractFormat]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		NamedObjectBase get_AsNamedObjectBaseNi(int nOid);

		[OperationContract(Name = "get_AsNamedObjectBase")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		NamedObjectBase get_AsNamedObjectBase(int nOid);

		/// <summary>
		/// Loads a recipe by path name; the Int32 overload below loads by object id.
		/// </summary>
		[OperationContract(Name = "Load")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Recipe Load(String strPathName);

		[OperationContract(Name = "LoadNi")]
		[ReferencePreservingDataContractFormat]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Recipe LoadNi(String strPathName);

		/// <summary>
		/// WCF needs a unique operation name within a contract, so this Int32 overload of Load goes
		/// on the wire as LoadFromId; without the Name it would clash with Load(String) and the
		/// contract description would fail to build.
		/// </summary>
		[OperationContract(Name = "LoadFromId")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Recipe Load(Int32 nOid);

		/// <summary>
		/// Same reasoning as LoadFromId: the Ni overload by id needs its own name, LoadFromIdNi, to
		/// stay distinct from LoadNi(String).
		/// </summary>
		[OperationContract(Name = "LoadFromIdNi")]
		[ReferencePreservingDataContractFormat]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Recipe LoadNi(Int32 nOid);

		/// <summary>
		/// The three create variants differ only in whether a name and a user text are supplied
		/// along with the folder id, and each returns the full Recipe.
		/// </summary>
		[OperationContract(Name = "CreateFromFolder")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Recipe CreateFromFolder(Int32 nFolderId);

		[OperationContract(Name = "CreateFromFolderWithNameUserText")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Recipe CreateFromFolderWithNameUserText(Int32 nFolderId, String strName, String strUserText);

		[OperationContract(Name = "CreateFromFolderWithName")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Recipe CreateFromFolderWithName(Int32 nFolderId, String strName);

		/// <summary>
		/// These variants take the same folder id, name and user text arguments as the create calls
		/// above, but return only an Identity instead of a Recipe.
		/// </summary>
		[OperationContract(Name = "CreateIdentityFromFolder")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Identity CreateIdentityFromFolder(Int32 nFolderId);

		[OperationContract(Name = "CreateIdentityFromFolderWithNameUserText")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Identity CreateIdentityFromFolderWithNameUserText(Int32 nFolderId, String strName, String strUserText);

		[OperationContract(Name = "CreateIdentityFromFolderWithName")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Identity CreateIdentityFromFolderWithName(Int32 nFolderId, String strName);

		/// <summary>
		/// Goes on the wire as DeleteFromIdentity and takes an Identity, the same type the
		/// CreateIdentity operations return, not an object id.
		/// </summary>
		[OperationContract(Name = "DeleteFromIdentity")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void Delete(Identity identity);

		/// <summary>
		/// With no Name given, WCF uses the method name, so these operations are called
		/// GetProductionTime, GetPlacementRate and so on.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Double GetProductionTime(Int32 nOid);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Double GetPlacementRate(Int32 nOid);

		/// <summary>
		/// WCF sends out parameters back in the reply message, so the three coordinates and the
		/// pbReturn flag arrive together in one round trip; bRightSideFixed is the only input
		/// besides the id.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void GetPCBOffsetToPlacementNest(Int32 nOid, Boolean bRightSideFixed, out Double pdX, out Double pdY, out Double pdZ, out Boolean pbReturn);

		/// <summary>
		/// The two flags select feeders and components independently, so one call can fix either
		/// group, both or neither; SetAllUnFixed mirrors this.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void SetAllFixed(Int32 nOid, Boolean bSetFeedersFixed, Boolean bSetComponentsFixed);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void SetAllUnFixed(Int32 nOid, Boolean bSetFeedersUnFixed, Boolean bSetComponentsUnFixed);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Double GetCombinedBoardWidth(Int32 nOid);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Double GetCombinedBoardLength(Int32 nOid);

		/// <summary>
		/// Converts a board lot size into an assembled PCB lot size for the given recipe; the next
		/// operation runs the conversion the other way.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Int32 CalculateLotsizeAssembledPCBsFromBoard(Int32 nOid, int lLotsizeBoards);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Int32 CalculateLotsizeBoardFromAssembledPCBs(Int32 nOid, int lLotsizeAssembledPCBs);

		/// <summary>
		/// Compares nCompare with the recipe's PCB count on the service side and returns only the
		/// yes or no answer.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Boolean DoesPCBCountMatch(Int32 nOid, Int32 nCompare);

		/// <summary>
		/// Takes the conveyor lane as a plain Int32; the enum-typed set_ConveyorLane below is
		/// obsolete, so new callers use this one.
		/// </summary>
		[OperationContract(Name="set_ConveyorLane_Int")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ConveyorLane_Int(Int32 nOid, Int32 value);

		[OperationContract(Name="set_ConveyorLane")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void set_ConveyorLane(Int32 nOid, ConveyorLaneType value);

		/// <summary>
		/// Returns the Setup object itself; the setters below take an id instead.
		/// </summary>
		[OperationContract(Name="get_SetupNi")]
		[ReferencePreservingDataContractFormat]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Setup get_SetupNi(Int32 nOid);

		[OperationContract(Name="get_Setup")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Setup get_Setup(Int32 nOid);

		/// <summary>
		/// The setter takes a nullable Int32 id rather than the Setup object get_Setup returns, so
		/// the client sends an id or null, not a serialized Setup.
		/// </summary>
		[OperationContract(Name="set_Setup")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Setup(Int32 nOid, Nullable<Int32> value);

		/// <summary>
		/// The parameter is named nCouplerOid, while get_SetupRef returns a non-nullable Int32.
		/// </summary>
		[OperationContract(Name="set_SetupRef")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_SetupRef(Int32 nOid, Nullable<Int32> nCouplerOid);

		[OperationContract(Name="get_SetupRef")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Int32 get_SetupRef(Int32 nOid);

		/// <summary>
		/// This contract has no getter for RecipeCycleTime, nor for the other setters down to
		/// set_FractionCount, so those values can be written through it but not read back.
		/// </summary>
		[OperationContract(Name="set_RecipeCycleTime")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_RecipeCycleTime(Int32 nOid, Int32 value);

		[OperationContract(Name="set_GenerateTraceInformation")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_GenerateTraceInformation(Int32 nOid, Boolean value);

		[OperationContract(Name="set_AverageUtilization")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_AverageUtilization(Int32 nOid, Double value);

		/// <summary>
		/// Int32 twin of the obsolete set_SplitTableModeSetting, which takes the SplitTableMode
		/// enum.
		/// </summary>
		[OperationContract(Name="set_SplitTableModeSetting_Int")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_SplitTableModeSetting_Int(Int32 nOid, Int32 value);

		[OperationContract(Name="set_SplitTableModeSetting")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void set_SplitTableModeSetting(Int32 nOid, SplitTableMode value);

		[OperationContract(Name="set_SpecialHandling_Int")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_SpecialHandling_Int(Int32 nOid, Int32 value);

		[OperationContract(Name="set_FractionNumber")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_FractionNumber(Int32 nOid, Int32 value);

		[OperationContract(Name="set_FractionCount")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_FractionCount(Int32 nOid, Int32 value);

		/// <summary>
		/// The printer setup operations repeat the Setup pattern: Ni and plain getters returning
		/// the object, and setters taking nullable ids.
		/// </summary>
		[OperationContract(Name="get_PrinterSetupNi")]
		[ReferencePreservingDataContractFormat]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		PrinterSetup get_PrinterSetupNi(Int32 nOid);

		[OperationContract(Name="get_PrinterSetup")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		PrinterSetup get_PrinterSetup(Int32 nOid);

		[OperationContract(Name="set_PrinterSetup")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PrinterSetup(Int32 nOid, Nullable<Int32> value);

		[OperationContract(Name="set_PrinterSetupRef")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PrinterSetupRef(Int32 nOid, Nullable<Int32> nCouplerOid);

		[OperationContract(Name="get_PrinterSetupRef")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Int32 get_PrinterSetupRef(Int32 nOid);

		[OperationContract(Name="set_CheckIntegrityForAllConveyorLanes")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_CheckIntegrityForAllConveyorLanes(Int32 nOid, Boolean value);

		/// <summary>
		/// The wire name is identical to the method name as written, so clients must call it with
		/// exactly this spelling.
		/// </summary>
		[OperationContract(Name="set_BoardElement2OptimzationMode_Int")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_BoardElement2OptimzationMode_Int(Int32 nOid, Int32 value);

		/// <summary>
		/// QuantityUnlimited is one of the few flags with both a getter and a setter here.
		/// </summary>
		[OperationContract(Name = "get_QuantityUnlimited")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Boolean get_QuantityUnlimited(Int32 nOid);

		[OperationContract(Name = "set_QuantityUnlimited")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_QuantityUnlimited(Int32 nOid, Boolean value);

		/// <summary>
		/// Only a getter exists for ConveyorLane2 and only setters exist for ConveyorLane; the
		/// enum-typed getter below is obsolete in favour of this Int32 one.
		/// </summary>
		[OperationContract(Name = "get_ConveyorLane2_Int")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Int32 get_ConveyorLane2_Int(Int32 nOid);

		[OperationContract(Name = "get_ConveyorLane2")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		ConveyorLaneType get_ConveyorLane2(Int32 nOid);

		/// <summary>
		/// The boards and assembled PCBs lot sizes each have a get/set pair; CalculateLotsize
		/// operations above convert between the two counts.
		/// </summary>
		[OperationContract(Name="get_LotSizeBoards")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Int32 get_LotSizeBoards(Int32 nOid);

		[OperationContract(Name="set_LotSizeBoards")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_LotSizeBoards(Int32 nOid, Int32 value);

		[OperationContract(Name="get_LotSizeAssembledPCBs")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Int32 get_LotSizeAssembledPCBs(Int32 nOid);

		[OperationContract(Name="set_LotSizeAssembledPCBs")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_LotSizeAssembledPCBs(Int32 nOid, Int32 value);

		/// <summary>
		/// Panel count checks return only a bool, so a caller learns whether counts match or any
		/// count is zero, not which panel caused it.
		/// </summary>
		[OperationContract(Name = "get_IsMatchingPanelCount")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool get_IsMatchingPanelCount(Int32 nOid);

		[OperationContract(Name = "get_IsAnyPanelCountZero")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool get_IsAnyPanelCountZero(Int32 nOid);

		[OperationContract(Name = "set_EnableProxyMode")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_EnableProxyMode(int nOid, bool value);

		/// <summary>
		/// Comments are keyed by an int key1 with a string value, and CommentsRemove takes the same
		/// key.
		/// </summary>
		[OperationContract(Name = "CommentsAdd")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void CommentsAdd(int nOid, int key1, string value1);

		[OperationContract(Name = "CommentsRemove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void CommentsRemove(int nOid, int key1);

		[OperationContract(Name = "CommentsClear")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void CommentsClear(int nOid);

		/// <summary>
		/// Same arguments as CommentsAdd but returns an int to the caller.
		/// </summary>
		[OperationContract(Name = "CommentsAdd2")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int CommentsAdd2(int nOid, int key1, string value1);

		/// <summary>
		/// Board elements are edited with five operations: Add takes a nullable id, Remove takes an
		/// index, Clear empties the list, and Swap and Move take two keys.
		/// </summary>
		[OperationContract(Name="BoardElementsAdd")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void BoardElementsAdd(Int32 nOid, Nullable<Int32> value);

		[OperationContract(Name="BoardElementsRemove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void BoardElementsRemove(Int32 nOid, Int32 nIndex);

		[OperationContract(Name="BoardElementsClear")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void BoardElementsClear(Int32 nOid);

		[OperationContract(Name="BoardElementsSwap")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void BoardElementsSwap(Int32 nOid, Int32 nKey1, Int32 nKey2);

		[OperationContract(Name="BoardElementsMove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void BoardElementsMove(Int32 nOid, Int32 nKeyFrom, Int32 nKeyTo);

		/// <summary>
		/// Board2Elements uses the same five-operation pattern as BoardElements, with the same
		/// argument types.
		/// </summary>
		[OperationContract(Name="Board2ElementsAdd")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void Board2ElementsAdd(Int32 nOid, Nullable<Int32> value);

		[OperationContract(Name="Board2ElementsRemove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void Board2ElementsRemove(Int32 nOid, Int32 nIndex);

		[OperationContract(Name="Board2ElementsClear")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void Board2ElementsClear(Int32 nOid);

		[OperationContract(Name="Board2ElementsSwap")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void Board2ElementsSwap(Int32 nOid, Int32 nKey1, Int32 nKey2);

		[OperationContract(Name="Board2ElementsMove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void Board2ElementsMove(Int32 nOid, Int32 nKeyFrom, Int32 nKeyTo);

		/// <summary>
		/// The wafer level package board elements follow the same Add, Remove, Clear, Swap and Move
		/// pattern.
		/// </summary>
		[OperationContract(Name="WaferLevelPackageBoardElementsAdd")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void WaferLevelPackageBoardElementsAdd(Int32 nOid, Nullable<Int32> value);

		[OperationContract(Name="WaferLevelPackageBoardElementsRemove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void WaferLevelPackageBoardElementsRemove(Int32 nOid, Int32 nIndex);

		[OperationContract(Name="WaferLevelPackageBoardElementsClear")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void WaferLevelPackageBoardElementsClear(Int32 nOid);

		[OperationContract(Name="WaferLevelPackageBoardElementsSwap")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void WaferLevelPackageBoardElementsSwap(Int32 nOid, Int32 nKey1, Int32 nKey2);

		[OperationContract(Name="WaferLevelPackageBoardElementsMove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void WaferLevelPackageBoardElementsMove(Int32 nOid, Int32 nKeyFrom, Int32 nKeyTo);

		/// <summary>
		/// External links are edited with the same five operations as the board element lists, with
		/// the same argument types.
		/// </summary>
		[OperationContract(Name="ExternalLinksAdd")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ExternalLinksAdd(Int32 nOid, Nullable<Int32> value);

		[OperationContract(Name="ExternalLinksRemove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ExternalLinksRemove(Int32 nOid, Int32 nIndex);

		[OperationContract(Name="ExternalLinksClear")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ExternalLinksClear(Int32 nOid);

		[OperationContract(Name="ExternalLinksSwap")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ExternalLinksSwap(Int32 nOid, Int32 nKey1, Int32 nKey2);

		[OperationContract(Name="ExternalLinksMove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ExternalLinksMove(Int32 nOid, Int32 nKeyFrom, Int32 nKeyTo);

		#endregion
	}
}

using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using DataContractSerializer = System.Runtime.Serialization.DataContractSerializer;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
//
// *********************************************************************
// Do not modify this file. It has been generated automatically and 
// your changes will be lost!
// If you want to add additional functionality to this object, 
// please modify the partial class "Recipe.cs" instead.
// *********************************************************************
/// <summary>
///  Represents a client side Recipe object.
/// </summary>
[System.Serializable]
[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
public sealed partial class Recipe : ServerObjectBase, IReferableNamedObject, IDeserializationCallback {
/// <summary>
/// Lazily resolved instance of the coupler in _fieldPrinterSetupId. Null with a loaded id means the
/// instance has not been resolved yet.
/// </summary>
private PrinterSetup _fieldPrinterSetup;
private int _fieldRecipeCycleTime;
private DictionaryProxy<int, string> _fieldComments;
private bool _fieldGenerateTraceInformation;
private ListProxy<BoardElement> _fieldBoardElements;
private ListProxy<BoardElement> _fieldBoard2Elements;
private AdditionalOperationInformation _fieldAdditionalOperationInformation;
private ListProxy<WaferLevelPackageBoardElement> _fieldWaferLevelPackageBoardElements;
private ListProxy<ExternalLink> _fieldExternalLinks;
private RecipeHandling _fieldSpecialHandling;
private int _fieldFractionNumber;
private PrinterBoardElement _fieldPrinterBoardElement;
private PrinterBoardElement _fieldPrinterBoard2Element;
private bool _fieldEnableProxyMode;
private Line _fieldLine;
private Setup _fieldSetup;
/// <summary>
/// Gets or sets the PrinterBoard.
/// </summary>
[Documentation(@"Reference to the PrinterBoard which is used on one conveyor lane.")]
[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
[System.ComponentModel.DefaultValue(null)]
[Model(true)]
[PropertyStereoType(PropertyType.Coupler)]
[Obsolete("Please use PrinterBoardElement.PrinterBoard which is the new property")]
public PrinterBoard PrinterBoard { get { return PrinterBoardElement == null ? default (PrinterBoard) : PrinterBoardElement.PrinterBoard; } set { if (PrinterBoardElement != null) { PrinterBoardElement.PrinterBoard = value; } } }
/// <summary>
/// Gets or sets the PrinterBoardSide.
/// </summary>
[System.ComponentModel.DefaultValue(Types.BoardSide.Top)]
[Documentation(@"Boardside of the PrinterBoard which should be produced.")]
[Model(true)]
[PropertyStereoType(PropertyType.Primitive)]
[Obsolete("Please use PrinterBoardElement.PrinterBoardSide which is the new property")]
public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide PrinterBoardSide { get { return PrinterBoardElement == null ? Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide.Top : PrinterBoardElement.BoardSide; } set { if (PrinterBoardElement != null) { PrinterBoardElement.BoardSide = value; } } }
/// <summary>
/// Gets or sets the PrinterBoard2.
/// </summary>
[Documentation(@"Reference to the PrinterBoard which is used on the second conveyor lane..e.g. in case of synchronous dual conveyor mode.")]
[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
[System.ComponentModel.DefaultValue(null)]
[Model(true)]
[PropertyStereoType(PropertyType.Coupler)]
[Obsolete("Please use PrinterBoard2Element.PrinterBoard which is the new property")]
public PrinterBoard PrinterBoard2 { get { return PrinterBoard2Element == null ? default (PrinterBoard) : PrinterBoard2Element.PrinterBoard; } set { if (PrinterBoard2Element != null) { PrinterBoard2Element.PrinterBoard = value; } } }
/// <summary>
/// Gets or sets the PrinterBoardSide2.
/// </summary>
[System.ComponentModel.DefaultValue(Types.BoardSide.Top)]
[Documentation(@"Defines the Board side of the PrinterBoard2 which is produced on the second conveyor lane..e.g. in case of synchronous dual conveyor mode.")]
[Model(true)]
[PropertyStereoType(PropertyType.Primitive)]
[Obsolete("Please use PrinterBoard2Element.BoardSide which is the new property")]
public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide PrinterBoardSide2 { get { return PrinterBoard2Element == null ? Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide.Top : PrinterBoard2Element.BoardSide; } set { if (PrinterBoard2Element != null) { PrinterBoard2Element.BoardSide = value; } } }
/// <summary>
/// Gets the AsNamedObjectBase.
/// </summary>
[Model(false)]
public NamedObjectBase AsNamedObjectBase { get { return this; } }
/// <summary>
/// Gets the LineName.
/// </summary>
public string LineName { get { if (Setup == null) {
			// An empty string rather than null when no setup is assigned.
			return string.Empty;
		}
return Setup.Line.FullPath; } }
/// <summary>
/// Gets the SetupName.
/// </summary>
public string SetupName { get { if (Setup == null) {
			// An empty string rather than null when no setup is assigned.
			return string.Empty;
		}
return Setup.FullPath; } }
/// <summary>
/// Gets or sets the LotSize.
/// </summary>
[System.ComponentModel.DefaultValue(1)]
[Documentation(@"Quantity of PCBs (Printed Circuit Boards) to be produced.  Default: 1.Note: -1 indicates an infinite number of boards shall be produced. Caution: Do not use '0' as it is not used by optimization.This value can be used to mark, a recipe with the planed count. This value is not sent to the station.The optimizer takes this value into account, when a Job with different Recipes with different LotSizes is optimized. The optimization for the recipes with the highest LotSizes should be the best.")]
[Model(true)]
public int LotSize { get { return LotSizeBoards; } set { LotSizeBoards = value; } }
/// <summary>
/// Gets or sets the PrinterSetup.
/// </summary>
[Documentation(@"Coupler to a printer setup, which contains the current configuration of the printers in the line.")]
[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
[System.ComponentModel.DefaultValue(null)]
[Model(true)]
[PropertyStereoType(PropertyType.Coupler)]
[Obsolete("This property does not exist any more in SIPLACE Pro 18.0 or higher")]
public PrinterSetup PrinterSetup
{	
	get
	{
		// Resolves the coupler on first read. Later reads return the cached instance.
		try { if (_fieldPrinterSetup == null && _fieldPrinterSetupId.IsLoaded) { _fieldPrinterSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterSetup>(SessionInstance, _fieldPrinterSetupId); }
			return 	_fieldPrinterSetup;}
		catch (Exception exc) { Logger.DoLog(@"Recipe:ProxyBiz.PrinterSetup PrinterSetup: Got exception!", Logger.LogLevel.Error, exc); throw; }
	}
	set
	{
		// Skips the server call when nothing would change: the same instance is assigned again, or
		// null is assigned while no coupler is loaded.
		if ((_fieldPrinterSetup != null && _fieldPrinterSetup.Equals(value)) || (!_fieldPrinterSetupId.IsLoaded && value == null)) { return; }
		using (new Log4NetRuntimeContextScope("PrinterSetup"))
		{
			ValidateObjectSessionInstances(value);
			using (var ts = new TransactionScope(SessionInstance))
			{
				int retryCount = 0;
				// Serializes writes on this object. The lock is taken inside the TransactionScope,
				// so the scope is disposed only after the lock is released.
				lock (LockObject)
				{
					// retryCount is passed by ref so the helpers can advance it. The loop ends only
					// through break or when retryCount reaches MaxNumberOfRetryAttempts.
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// While the service is down, the channel is not called. The alive
							// check runs and the loop starts over.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								continue;
							}
                            if (value != null)
                            {
                                //
                                // Set Coupler
                                //
                                GetChannel().set_PrinterSetupRef_Long(OID_Long, (value.OID_Long));
                                // The server write comes first and the local OID and field are
                                // updated only after it returns, so a communication fault leaves
                                // the local state unchanged and the next attempt repeats the whole
                                // step.
                                _fieldPrinterSetupId.SetOID(value.OID_Long, SessionInstance);

																// RollbackManager must receive the old instance
																// before the field is overwritten; swapping these
																// two lines would record the new value as the
																// rollback target.
																RollbackManager.Set(_fieldPrinterSetup, PropertyId.Recipe_PrinterSetupRef, this);
								this._fieldPrinterSetup = value;

                            }
                            else
                            {
                                //
                                // Set Value
                                //
                                GetChannel().set_PrinterSetup_Long(OID_Long, null);
                                // OID 0 marks the coupler as empty.
                                _fieldPrinterSetupId.SetOID(0, SessionInstance);

																// Same order as the non-null branch: the old value
																// is registered before the field is cleared.
																RollbackManager.Set(_fieldPrinterSetup, PropertyId.Recipe_PrinterSetupRef, this);
								this._fieldPrinterSetup = null;

                            }
                            // A successful call marks the service as alive again for the other
                            // retry loops in this session.
                            SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
						}			
						catch (SocketException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
						}			
						catch (Exception exc) { Logger.DoLog(@"Recipe:ProxyBiz.PrinterSetup PrinterSetup: Got exception!", Logger.LogLevel.Error, exc); throw; }
					}
				}
				// Reached only when no exception escapes the loop; a rethrown non-communication
				// exception skips the commit.
				ts.Commit();
			}
		}
	}
}
/// <summary>
/// Returns the instance of a recipe and its normalized board content. To avoid race conditions, normalized board dat
/// returned by this method have to be assigned to the out parameter instead of calling GetNormalizedBoardContent()
/// </summary>
/// <param name="recipeIdentity">The identifier of the Recipe.</param>
/// <param name="optimizationLinks">The normalized board content.</param>
/// <returns>A Recipe object with the given identifier.</returns>
public static Recipe GetRecipeAndNormalizedBoardContent(Identity recipeIdentity, out OptimizationLinks optimizationLinks)

	{
		if (recipeIdentity == null) {throw new ArgumentNullException("recipeIdentity");}
		// Only recipe identities are accepted; the OID is used unchanged as a recipe key.
		if (recipeIdentity.ObjectServerType != ObjectServerType.Recipe) { throw new ArgumentException("Identity must be of type Recipe and not " + recipeIdentity.ObjectServerType, "recipeIdentity"); }

		//Fetch from Cache
		var obj = recipeIdentity.SessionInstance.ObjectCache.GetServerObject(recipeIdentity.OID_Long) as Recipe;
		if (obj != null)
		{
			// A cached recipe gets its links from a second, separate server call with its own
			// retry loop.
			optimizationLinks = obj.GetNormalizedBoardContent();
			return obj;
		}

		//Fetch from Proxy
		optimizationLinks = new OptimizationLinks();
		int retryCount = 0;
		while (retryCount < recipeIdentity.SessionInstance.MaxNumberOfRetryAttempts)
		{
			try
			{
				if (!recipeIdentity.SessionInstance.IsServiceAlive && !recipeIdentity.SessionInstance.IsInitializing)
				{
					ReliableChannelHelper.ForceCheckAlive(recipeIdentity.SessionInstance, ref retryCount);
					continue;
				}
				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptimizationLinks clientLinks;
				// One server call returns both the recipe data and its links, so both come from
				// the same load rather than from two separate reads.
				var serverNormalizedBoardContent = SessionManager.GetChannel<IRecipe>("IRecipe", recipeIdentity.SessionInstance).LoadAndGetNormalizedBoardData(recipeIdentity.OID_Long, out clientLinks);
				obj = new Recipe(serverNormalizedBoardContent, recipeIdentity.SessionInstance);
				// Links are bound to the newly built instance, so their references point at the
				// recipe that is returned.
				optimizationLinks.LoadData(clientLinks, obj);
				recipeIdentity.SessionInstance.IsServiceAlive = true;
				break;
			}
			catch (System.ServiceModel.CommunicationException exc)
			{
				ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, recipeIdentity.SessionInstance);
			}
			catch (SocketException exc)
			{
				ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, recipeIdentity.SessionInstance);
			}
			catch (Exception exc)
			{
				Logger.DoLog("Recipe.GetRecipeAndNormalizedBoardContent(int nOid): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}

		// obj is still null here if the loop ended without a successful load.
		return obj;
	}


internal void OnCustomProcessUpdateNotification(NotificationUpdatePacket packet)
{
	var nCount = packet.Version;
	switch (packet.PropertyId_Int) {
		// The only handled id updates the printer setup reference with the notified version and
		// OID. Every other id falls through unchanged.
		case 2328: SetVersionAndUpdateReference(PropertyId.Recipe_PrinterSetupRef, nCount, ref _fieldPrinterSetup, _fieldPrinterSetupId, (long)packet.NewValue); break;

		default: break;
	}	
}


internal object OnCustomUndo(PropertyId propertyId, object value)
{

        if (propertyId == PropertyId.Recipe_PrinterSetupRef)
        {
		Logger.DoLog(@"Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + (_fieldPrinterSetup == null ? string.Empty : _fieldPrinterSetup.ToString()) + "] Orig Value = [" + (value == null ? string.Empty : value.ToString()) + "].", @"Undo");
		//
		// Set Task Coupler
		//
		PrinterSetup currentValue = this._fieldPrinterSetup;
		// Swaps the current and the recorded value and returns the displaced one, so a second call
		// with the result restores the first state.
		this._fieldPrinterSetup = (PrinterSetup)value;
		// The coupler OID is kept in step with the field and is 0 when the value is null.
		this._fieldPrinterSetupId.SetOID(_fieldPrinterSetup == null ? 0 : _fieldPrinterSetup.OID_Long, SessionInstance);
		value = currentValue;
        }
        // For any other property id the value is returned as passed.
        return value;
}




        /// <summary>
        /// Find a specific server object instance within this live object instance tree including all inner objects.
        /// </summary>
        /// <param name="nOid"> The OID of the server object to find. </param>
        /// <returns> Returns the server object instance if found; else null. </returns>
        protected override IObject OnInternalFindObjectDeep(long nOid)
        {	
            
            // Searching can load the printer setup from the server when it is not yet resolved.
            if (_fieldPrinterSetup == null && _fieldPrinterSetupId.IsLoaded) 
            { 
                _fieldPrinterSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterSetup>(SessionInstance, _fieldPrinterSetupId); 
            }
            if (_fieldPrinterSetup != null)
            {
                if (_fieldPrinterSetup.OID_Long == nOid)
                {
                    return _fieldPrinterSetup;
                }

                var result = ((InternalIObject)_fieldPrinterSetup).InternalFindObjectDeep(nOid);
                if (result != null)
                {
                    return result;
                }	
            }
            return null;
        }

        /// <summary>
        /// Find a specific server object instance within this live object instance tree on the first level only.
        /// </summary>
        /// <param name="nOid"> The OID of the server object to find. </param>
        /// <returns> Returns the server object instance if found; else null. </returns>
        protected override IObject OnInternalFindServerObject(long nOid)
        {	
            
            // Compares against the stored coupler OID first. The instance is resolved only on a
            // match, so unrelated searches load nothing.
            if (_fieldPrinterSetupId.IsLoaded && _fieldPrinterSetupId.OID == nOid)
            {
                if (_fieldPrinterSetup == null) 
                { 
                    _fieldPrinterSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterSetup>(SessionInstance, _fieldPrinterSetupId);
                }

                Logger.DoLog("FindServerObject({0}) found {1}.", nOid, _fieldPrinterSetup.ObjectType);
                return _fieldPrinterSetup;		
            }
            return null;
        }

        /// <summary>
        /// Find all server object instances within this live object instance tree including all inner objects. 
        /// </summary>
        /// <param name="bOnlyIncludeLoaded"> Set this parameter to 'true', if you only want to include already loaded server objects;
        /// else non-loaded server objects (couplers) will be also resolved and be loaded directly.</param>
        /// <param name="nHierarchyLevel"> Specifies the level of the server object within the entire server object hierarchy.
        /// Call this method with always '0' as start level. This will be incremented while traversing the server objects. </param>
        /// <param name="dictServerObjects"> This directory must contain all found server objects within this live object instance
        /// tree and its inner objects after calling this method. </param>
        protected override void OnInternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            
            // With bOnlyIncludeLoaded set, an unresolved coupler is skipped instead of being
            // loaded.
            if (!bOnlyIncludeLoaded && _fieldPrinterSetup == null && _fieldPrinterSetupId.IsLoaded) 
            { 
                _fieldPrinterSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterSetup>(SessionInstance, _fieldPrinterSetupId); 
            }
            if (_fieldPrinterSetup != null && _fieldPrinterSetup.IsServerObject)
            {
                // An object already present keeps the level at which it was first found.
                if (!dictServerObjects.ContainsKey(_fieldPrinterSetup))
                {
                    dictServerObjects.Add(_fieldPrinterSetup, nHierarchyLevel);
                }
												
                ((InternalIObject)_fieldPrinterSetup).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);						
            }		
        }

        /// <summary>
        /// Check if a specific server object is referenced (directly or indirectly) by this server object.
        /// </summary>
        /// <param name="nOid"> The OID of the server object to find. </param>
        /// <returns> Returns true if the given server object instance is referenced within this object tree; else false.  </returns>
        protected override bool OnInternalIsReferencedInHierarchy(long nOid)
        {	
            
            // No lazy resolution happens here, so an unresolved coupler makes this method return
            // false.
            if (_fieldPrinterSetup != null)
            {
                if (_fieldPrinterSetup.OID_Long == nOid)
                {
                    return true;
                }

                if (((InternalIObject)_fieldPrinterSetup).InternalIsReferencedInHierarchy(nOid))
                {
                    return true;
                }
            }		
            return false;
        }


	
/// <summary>
/// Hook with no effect; the arguments are not inspected.
/// </summary>
private static void OnSetAllFixedBusinessRuleCheck(bool bSetFeedersFixed, bool bSetComponentsFixed)
{
	// Use this method for user defined business rule checks without altering the object.
}

private static void OnSetAllUnFixedBusinessRuleCheck(bool bSetFeedersUnFixed, bool bSetComponentsUnFixed)
{
	// Use this method for user defined business rule checks without altering the object.
}

/// <summary>
/// Returns the value unchanged unless a check is added here.
/// </summary>
private static double OnGetCombinedBoardWidthBusinessRuleCheck(double dValue)
{
	// Use this method for user defined business rule checks
	return dValue;
}

private static double OnGetCombinedBoardLengthBusinessRuleCheck(double dValue)
{
	// Use this method for user defined business rule checks
	return dValue;
}

/// <summary>
/// Retrieves the normalized board content for the recipe.
/// </summary>
/// <returns>OptimizationLinks</returns>
public OptimizationLinks GetNormalizedBoardContent()
{
	using (new Log4NetRuntimeContextScope("GetNormalizedBoardContent"))
	{
		// Created before the loop, so an instance is returned even when no attempt reaches
		// LoadData.
		var links = new OptimizationLinks();
		lock (LockObject)
		{
			int retryCount = 0;
			while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					var result = GetChannel().GetNormalizedBoardContent_Long(OID_Long);
					links.LoadData(result, this);
					break;
				}
				catch (CommunicationException exc)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
				}
				catch (SocketException exc)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
				}
				catch (Exception exc)
				{
					Logger.DoLog("Recipe.GetNormalizedBoardContent(): Got exception!", Logger.LogLevel.Error, exc);
					throw;
				}
			}
		}
		return links;
	}
}

/// <summary>
/// Loads the boards and placement lists.
/// </summary>
/// <param name="boardElements">The board elements.</param>
private void LoadBoardsAndPlacementLists(IEnumerable<BoardElement> boardElements)
{
	if (boardElements == null) { return; }

	//so we get performance tracing for loading of objects
	var pt = new PerformanceTrace(true);
	int boardCountOld = _childBoards.Count;
	int plCountOld = _childPlacementLists.Count;

	foreach (var boardElement in boardElements)
	{
		var board = boardElement.Board;
		if (board == null) { continue; }
		// Keyed by OID, so a board listed twice overwrites its own entry and only refreshes the
		// timestamp.
		_childBoards[board.OID_Long] = new KeyValuePair<Board, DateTime>(board, DateTime.Now);
		//only load the placement lists which are assembled
		if (boardElement.BoardSideProduced == Types.BoardSide.Bottom)
		{
			var pl = boardElement.Board.BottomSide.PlacementList;
			if (pl != null) { _childPlacementLists[pl.OID_Long] = new KeyValuePair<PlacementList, DateTime>(pl, DateTime.Now); }
			foreach (var panel in boardElement.Board.BottomSide.ChildPanels)
			{
				foreach (var matrixPl in RecursiveGetPlacementList(panel.Value))
				{
					_childPlacementLists[matrixPl.OID_Long] = new KeyValuePair<PlacementList, DateTime>(matrixPl, DateTime.Now);
				}
			}
		}
		else
		{
			var pl = boardElement.Board.TopSide.PlacementList;
			if (pl != null) { _childPlacementLists[pl.OID_Long] = new KeyValuePair<PlacementList, DateTime>(pl, DateTime.Now); }
			foreach (var panel in boardElement.Board.TopSide.ChildPanels)
			{
				foreach (var matrixPl in RecursiveGetPlacementList(panel.Value))
				{
					_childPlacementLists[matrixPl.OID_Long] = new KeyValuePair<PlacementList, DateTime>(matrixPl, DateTime.Now);
				}
			}
		}
	}


	// The difference counts only newly added keys. For example, 3 boards before and 5 after logs
	// 2, even if four elements were processed.
	boardCountOld = _childBoards.Count - boardCountOld;
	plCountOld = _childPlacementLists.Count - plCountOld;

	pt.Stop();
	// Runs longer than 1000 ms are logged as warnings; shorter runs are logged at debug level.
	Logger.DoLog(
		pt.ElapsedMiliseconds > 1000 ? Logger.LogLevel.Warn : Logger.LogLevel.Debug,
		@"LoadBoardsAndPlacementLists() took {0}ms and loaded {1} Board(s) and {2} PlacementList(s) for Recipe: {3}",
		pt.ElapsedMiliseconds,
		boardCountOld,
		plCountOld,
		this);
}

/// <summary>
/// Loads the grid boards and placement lists.
/// </summary>
/// <param name="waferLevelPackageBoardElement">The wafer level package board element.</param>
private void LoadGridBoardsAndPlacementLists(IEnumerable<WaferLevelPackageBoardElement> waferLevelPackageBoardElement)
{
	if (waferLevelPackageBoardElement == null) { return; }

	//so we get performance tracing for loading of objects
	var pt = new PerformanceTrace(true);
	int boardCountOld = _childGridBoards.Count;
	int plCountOld = _childPlacementLists.Count;

	foreach (var boardElement in waferLevelPackageBoardElement)
	{
		if (boardElement.GridBoard == null) { continue; }
		// Same OID keying as for boards: repeated grid boards replace their entry.
		_childGridBoards[boardElement.GridBoard.OID_Long] = new KeyValuePair<GridBoard, DateTime>(boardElement.GridBoard, DateTime.Now);

		foreach (var gridPanel in boardElement.GridBoard.GridPanelTypes)
		{
			foreach (var pck in gridPanel.Value.PackageTypes)
			{
				var pl = pck.Value.PlacementList;
				if (pl != null) { _childPlacementLists[pl.OID_Long] = new KeyValuePair<PlacementList, DateTime>(pl, DateTime.Now); }
			}
		}
	}



	// Counts only entries added by this call, not entries that were refreshed.
	boardCountOld = _childGridBoards.Count - boardCountOld;
	plCountOld = _childPlacementLists.Count - plCountOld;

	pt.Stop();
	Logger.DoLog(
		pt.ElapsedMiliseconds > 1000 ? Logger.LogLevel.Warn : Logger.LogLevel.Debug,
		@"LoadGridBoardsAndPlacementLists() took {0}ms and loaded {1} GridBoard(s) and {2} PlacementList(s) for Recipe: {3}",
		pt.ElapsedMiliseconds,
		boardCountOld,
		plCountOld,
		this);
}

/// <summary>
/// Recursives the get placement list.
/// </summary>
/// <param name="matrix">The matrix.</param>
/// <returns>List of PlacementList</returns>
private static List<PlacementList> RecursiveGetPlacementList(PanelMatrix matrix)
{
	var result = new List<PlacementList>();
	if (matrix.Panel.PlacementList != null && !result.Contains(matrix.Panel.PlacementList))
	{
		result.Add(matrix.Panel.PlacementList);
	}
	foreach (var panel in matrix.Panel.ChildPanels)
	{
		foreach (var pl in RecursiveGetPlacementList(panel.Value))
		{
			// Removes duplicates that reach this level from several nested panels. Recursion depth
			// follows the panel nesting depth.
			if (!result.Contains(pl)) { result.Add(pl); }
		}
	}
	return result;
}
}
}

/*
 * Client-side proxy for a recipe held on a remote service: it forwards reads and writes to a
 * service channel inside retry loops, and it lazily turns the stored printer-setup OID into a live
 * PrinterSetup object. GetRecipeLinkReference resolves board and placement-list references by OID.
 * It first tries the session object cache, then fills three shared child lists (_childBoards,
 * _childGridBoards, _childPlacementLists) from the board and wafer-level elements, then reloads
 * those children, and finally searches inside them. OnLoadDataComplete clears these lists, so they
 * are rebuilt on the next cache miss. Undo, update-notification, deep-find and deserialization
 * hooks keep the printer-setup field consistent with its OID holder and the session cache.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Messages;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    /// <summary>
    /// Represents the Recipe business object on the client
    /// </summary>
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    [Serializable]
    public sealed partial class Recipe : ServerObjectBase, IReferableNamedObject, IDeserializationCallback
    {
        #region Member

        /// <summary>
        /// Backing-field of the <see cref="PrinterSetup"/> property.
        /// </summary>
        [NonSerialized]
        private PrinterSetup _fieldPrinterSetup;

        /// <summary>
        /// Backing-field of the RecipeCycleTime property.
        /// </summary>
        [NonSerialized]
        private int _fieldRecipeCycleTime;

        /// <summary>
        /// Backing-field of the Comments property.
        /// </summary>
        private DictionaryProxy<int, string> _fieldComments;

        /// <summary>
        /// Backing-field of the GenerateTraceInformation property.
        /// </summary>
        [NonSerialized]
        private bool _fieldGenerateTraceInformation;

        /// <summary>
        /// Backing-field of the <see cref="BoardElements"/> property.
        /// </summary>
        private ListProxy<BoardElement> _fieldBoardElements;

        /// <summary>
        /// Backing-field of the <see cref="Board2Elements"/> property.
        /// </summary>
        private ListProxy<BoardElement> _fieldBoard2Elements;

        /// <summary>
        /// Backing-field of the AdditionalOperationInformation property.
        /// </summary>
        [NonSerialized]
        private AdditionalOperationInformation _fieldAdditionalOperationInformation;

        /// <summary>
        /// Backing-field of the <see cref="WaferLevelPackageBoardElements"/> property.
        /// </summary>
        private ListProxy<WaferLevelPackageBoardElement> _fieldWaferLevelPackageBoardElements;

        /// <summary>
        /// Backing-field of the ExternalLinks property.
        /// </summary>
        private ListProxy<ExternalLink> _fieldExternalLinks;

        /// <summary>
        /// Backing-field of the SpecialHandling property.
        /// </summary>
        [NonSerialized]
        private RecipeHandling _fieldSpecialHandling;

        /// <summary>
        /// Backing-field of the FractionNumber property.
        /// </summary>
        [NonSerialized]
        private int _fieldFractionNumber;

        /// <summary>
        /// Backing-field of the PrinterBoard property.
        /// </summary>
        [NonSerialized]
        private PrinterBoard _fieldPrinterBoard;

        /// <summary>
        /// Backing-field of the PrinterBoard2 property.
        /// </summary>
        [NonSerialized]
        private PrinterBoard _fieldPrinterBoard2;

        /// <summary>
        /// Backing-field of the EnableProxyMode property.
        /// </summary>
        [NonSerialized]
        private bool _fieldEnableProxyMode;


        /// <summary>
        /// Backing-field of the <see cref="Line"/> property.
        /// </summary>
        [NonSerialized]
        private Line _fieldLine;

        /// <summary>
        /// Backing-field of the <see cref="Setup"/> property.
        /// </summary>
        [NonSerialized]
        private Setup _fieldSetup;
        #endregion

        #region Properties

        /// <summary>
        /// Gets the full path of the line of the setup, or an empty string if there is no setup.
        /// </summary>
        public string LineName
        {
            // Has no fallback beyond the missing-setup check: when a setup exists, the result
            // comes straight from its line's path.
            get
            {
                // With no setup the caller gets an empty string rather than null, so callers can
                // concatenate or compare without a null check.
                if (Setup == null)
                {
                    return string.Empty;
                }
                return Setup.Line.FullPath;
            }
        }

        /// <summary>
        /// Gets the full path of the setup, or an empty string if there is no setup.
        /// </summary>
        public string SetupName
        {
            // Same pattern as LineName, but uses the setup's own path instead of its line's.
            get
            {
                // A missing setup gives an empty string, not null.
                if (Setup == null)
                {
                    return string.Empty;
                }
                return Setup.FullPath;
            }
        }

        /// <summary>
        /// Get or set the lot size of the recipe.
        /// </summary>
        [DefaultValue(1)]
        [Documentation("Quantity of PCB's (Printed Circuit Boards) to be produced.  Default: 1.Note: -1 indicates an infinite number of boards shall be produced. Caution: Do not use '0' as it is not used by optimization.This value can be used to mark, a recipe with the planed count. This value is not sent to the station.The optimizer takes this value into account, when a Job with different Recipes with different LotSizes is optimized. The optimization for the recipes with the highest LotSizes should be the best.")]
        [Model(true)]
        public int LotSize
        {
            // LotSize and LotSizeBoards read and write one stored value, so a change through
            // either name is seen by both.
            get { return LotSizeBoards; }
            set { LotSizeBoards = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Get the NamedObject base for internal users
        /// </summary>
        [Model(false)]
        public NamedObjectBase AsNamedObjectBase
        {
            // Gives internal code a NamedObjectBase-typed view of this recipe without a cast at
            // the call site.
            get
            {
                // The implicit conversion compiles only because the class chain through
                // ServerObjectBase reaches NamedObjectBase; no new object is created.
                return this;
            }
        }

        /// <summary>
        /// Business rule check for setting all the feeders and components to fixed.
        /// </summary>
        /// <param name="bSetFeedersFixed">Indicates the F-flag of the component shall be enabled.</param>
        /// <param name="bSetComponentsFixed">Indicates the P-flag of the component shall be enabled.</param>
        private static void OnSetAllFixedBusinessRuleCheck(bool bSetFeedersFixed, bool bSetComponentsFixed)
        {
        }

        /// <summary>
        /// Business rule check for setting the fixed-flags of all the feeders and components to unfixed.
        /// </summary>
        /// <param name="bSetFeedersUnFixed">Indicates the F-flag of the component shall be disabled</param>
        /// <param name="bSetComponentsUnFixed">Indicates the P-flag of the component shall be disabled</param>
        private static void OnSetAllUnFixedBusinessRuleCheck(bool bSetFeedersUnFixed, bool bSetComponentsUnFixed)
        {
        }

        /// <summary>
        /// Gets the combined board width.
        /// </summary>
        private static double OnGetCombinedBoardWidthBusinessRuleCheck(double dValue)
        {
            // Passes the width through unchanged; the check adds no rule of its own.
            return dValue;
        }

        /// <summary>
        /// Gets the combined board length.
        /// </summary>
        private static double OnGetCombinedBoardLengthBusinessRuleCheck(double dValue)
        {
            // Passes the length through unchanged, the same as the width check.
            return dValue;
        }

        /// <summary>
        /// Recursively gets the placement list.
        /// </summary>
        /// <param name="matrix">Panel matrix to get placement list from.</param>
        /// <returns>List of placement lists</returns>
        private static List<PlacementList> RecursiveGetPlacementList(PanelMatrix matrix)
        {
            // A new list is built on every call, and each level of the recursion merges its
            // children's lists into it. As a result, one PlacementList shared by several nested
            // panels shows up only once in the result.
            List<PlacementList> placementList = new List<PlacementList>();

            // Add only the placementLists that were not already added
            if (matrix.Panel.PlacementList != null && !placementList.Contains(matrix.Panel.PlacementList))
            {
                placementList.Add(matrix.Panel.PlacementList);
            }

            // Each child panel is walked depth-first; an empty ChildPanels ends the recursion at
            // that level.
            foreach (KeyValuePair<string, PanelMatrix> childPanel in matrix.Panel.ChildPanels)
            {
                // Add only the placementLists that were not already added
                foreach (PlacementList childPlacementLists in RecursiveGetPlacementList(childPanel.Value))
                {
                    // Contains compares by the list's equality, which here is reference equality
                    // unless PlacementList overrides Equals. Example: two child panels that both
                    // point to list P add P once.
                    if (!placementList.Contains(childPlacementLists))
                    {
                        placementList.Add(childPlacementLists);
                    }
                }
            }

            return placementList;
        }

        /// <summary>
        /// Returns quantities of placed components separated into boards. The type Optimization Links also contains all references to placements, stocks and allowed placements for all different components.
        /// </summary>
        /// <returns>The <see cref="OptimizationLinks"/> object containing the boards quantity information.</returns>
        public OptimizationLinks GetNormalizedBoardContent()
        {
            // Created up front so that, if the retry loop ends without a successful call, this
            // empty, unloaded instance is what gets returned.
            OptimizationLinks ret = new OptimizationLinks();

            // The lock serialises this call with other channel work on the same recipe, such as
            // GetRecipeLinkReference and the PrinterSetup setter.
            lock (LockObject)
            {
                int count = 0;

                // count changes only through the ref calls to HandleCommunicationError, so those
                // calls decide how many attempts are made.
                while (count < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Asks the service for the normalized board content of this recipe,
                        // identified by its long OID.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptimizationLinks optimizationLinks = GetChannel().GetNormalizedBoardContent_Long(OID_Long);
                        // Wraps the returned data contract in the client-side OptimizationLinks
                        // and links it back to this recipe as owner.
                        ret.LoadData(optimizationLinks, this);
                        return ret;

                    }
                    catch (CommunicationException ce)
                    {
                        // Communication and socket failures are handed to the retry helper rather
                        // than thrown, so the loop can try again.
                        ReliableChannelHelper.HandleCommunicationError(ref count, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref count, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Any other exception is logged and rethrown unchanged, ending the loop at
                        // once with no retry.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Recipe.GetNormalizedBoardContent(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Reached only when every attempt failed through a handled communication error.
            return ret;
        }

        /// <summary>
        /// Adds each referenced board and the placement lists of its produced side to the shared
        /// child lists. GetRecipeLinkReference later reloads and searches these lists. Calling it
        /// again with the same elements adds nothing, because every add is guarded by Contains.
        /// </summary>
        private void LoadBoardsAndPlacementLists(IEnumerable<BoardElement> boardElements)
        {
            // A null sequence is ignored, so there is no timing and no log entry.
            if (boardElements == null)
            {
                return;
            }

            PerformanceTrace watch = new PerformanceTrace(true);
            // The counts are taken before loading so the log can report how many items this call
            // actually added.
            int oldBoardsCount = _childBoards.Count;
            int oldPlacementListCount = _childPlacementLists.Count;

            foreach (BoardElement be in boardElements)
            {
                // Elements without a board are skipped completely, including their placement
                // lists.
                Board b = be.Board;
                if (b != null)
                {
                    //Load wafer boards
                    if (!_childBoards.Contains(b))
                    {
                        _childBoards.Add(b);
                    }

                    // Only Bottom selects the bottom side; every other BoardSide value falls
                    // through to the top side. So each element contributes only the placement
                    // lists of the one side it produces.
                    if (be.BoardSideProduced == BoardSide.Bottom)
                    {
                        // Goes through be.Board again rather than the local b; both point to the
                        // same board here.
                        PlacementList placementList = be.Board.BottomSide.PlacementList;

                        if (placementList != null && !_childPlacementLists.Contains(placementList))
                        {
                            _childPlacementLists.Add(placementList);
                        }

                        // Nested panels are collected through RecursiveGetPlacementList, so lists
                        // several panel levels deep also end up in _childPlacementLists.
                        foreach (KeyValuePair<string, PanelMatrix> childPanel in be.Board.BottomSide.ChildPanels)
                        {
                            foreach (PlacementList childPlacementList in RecursiveGetPlacementList(childPanel.Value))
                            {
                                if (!_childPlacementLists.Contains(childPlacementList))
                                {
                                    _childPlacementLists.Add(childPlacementList);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Any non-Bottom side: the top side's own placement list plus the lists of
                        // all its nested panels.
                        PlacementList placementList = be.Board.TopSide.PlacementList;

                        if (placementList != null && !_childPlacementLists.Contains(placementList))
                        {
                            _childPlacementLists.Add(placementList);
                        }

                        foreach (KeyValuePair<string, PanelMatrix> childPanel in be.Board.TopSide.ChildPanels)
                        {
                            foreach (PlacementList childPlacementList in RecursiveGetPlacementList(childPanel.Value))
                            {
                                if (!_childPlacementLists.Contains(childPlacementList))
                                {
                                    _childPlacementLists.Add(childPlacementList);
                                }
                            }
                        }
                    }
                }
            }
            // The before-counts are reused to hold the number added. Example: 3 boards before and
            // 5 after gives 2.
            oldBoardsCount = _childBoards.Count - oldBoardsCount;
            oldPlacementListCount = _childPlacementLists.Count - oldPlacementListCount;

            // Stopped before logging so the reported time covers only the loading work.
            watch.Stop();
            // only debug level 1 logging if it takes more than 1 second.
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(watch.ElapsedMiliseconds > 1000 ? Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Info : Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Debug, "LoadGridBoardsAndPlacementLists() took {0}ms and loaded {1} Board(s) and {2} PlacementList(s) for Recipe: {3}", watch.ElapsedMiliseconds, oldBoardsCount, oldPlacementListCount, this);
        }

        /// <summary>
        /// Grid-board counterpart of LoadBoardsAndPlacementLists. It adds wafer-level grid boards
        /// to _childGridBoards and collects the placement lists of their package types into the
        /// same _childPlacementLists used for ordinary boards.
        /// </summary>
        private void LoadGridBoardsAndPlacementLists(IEnumerable<WaferLevelPackageBoardElement> waferLevelPackageBoardElement)
        {
            // A null sequence is ignored with no timing or log entry.
            if (waferLevelPackageBoardElement == null)
            {
                return;
            }

            PerformanceTrace watch = new PerformanceTrace(true);
            // Before-counts for reporting how many grid boards and placement lists this call
            // added.
            int oldGridBoardCount = _childGridBoards.Count;
            int oldPlacementListCount = _childPlacementLists.Count;

            foreach (WaferLevelPackageBoardElement gridBoardElement in waferLevelPackageBoardElement)
            {
                // Add only the grid boards that were not already added to the list
                if (gridBoardElement.GridBoard != null && !_childGridBoards.Contains(gridBoardElement.GridBoard))
                {
                    // Package types are scanned only when a grid board is first added. A grid
                    // board that is already in the list is skipped, and its placement lists are
                    // not looked at again.
                    _childGridBoards.Add(gridBoardElement.GridBoard);

                    // Walks every grid panel type of the board, and within each one every package
                    // type, keyed by a single character.
                    foreach (KeyValuePair<string, GridPanelType> childGridPanel in gridBoardElement.GridBoard.GridPanelTypes)
                    {
                        foreach (KeyValuePair<char, GridPackageType> package in childGridPanel.Value.PackageTypes)
                        {
                            // Every package type of every grid panel is checked for its placement
                            // list. As on the board path, a package without one is skipped.
                            PlacementList childPlacementList = package.Value.PlacementList;
                            if (childPlacementList != null && !_childPlacementLists.Contains(childPlacementList))
                            {
                                _childPlacementLists.Add(childPlacementList);
                            }
                        }
                    }
                }
            }
            // As in the board method, the before-counts become the number added. Example: 10
            // placement lists before and 14 after gives 4.
            oldGridBoardCount = _childGridBoards.Count - oldGridBoardCount;
            oldPlacementListCount = _childPlacementLists.Count - oldPlacementListCount;

            // Stopped before logging; the level is Info only when the load took over a second,
            // otherwise Debug.
            watch.Stop();
            // only debug level 1 logging if it takes more than 1 second.
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(watch.ElapsedMiliseconds > 1000 ? Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Info : Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Debug, "LoadGridBoardsAndPlacementLists() took {0}ms and loaded {1} GridBoard(s) and {2} PlacementList(s) for Recipe: {3}", watch.ElapsedMiliseconds, oldGridBoardCount, oldPlacementListCount, this);
        }

        /// <summary>
        /// Resolves an object by OID in up to four stages, each used only if the one before it
        /// found nothing: a cache lookup, loading the child lists and looking up again, reloading
        /// the children and looking up again, and a direct search inside the children. bBoard picks
        /// whether boards and grid boards or placement lists are reloaded and searched.
        /// </summary>
        internal T GetRecipeLinkReference<T>(long nRefOid, bool bBoard) where T : NonServerObjectBase
        {
            // OID 0 means no reference; it returns null at once, without logging or touching the
            // cache.
            if (nRefOid == 0)
            {
                return null;
            }

            Logger.DoLog("GetRecipeLinkReference<{2}>({0}, {1}) started for recipe {3}", nRefOid, bBoard, typeof(T).Name, this);

            PerformanceTrace watch = new PerformanceTrace(true);
            // The fast path: a cache hit returns without taking the lock or loading any children.
            T subObject = SessionInstance.ObjectCache.GetSubObject<T>(nRefOid, false);
            if (subObject == null)
            {
                // Held across loading, reloading and searching, so the child lists are not changed
                // by another thread of this recipe in the middle of these stages.
                lock (LockObject)
                {
                    // Each collection is loaded only if it has elements. Loading only adds
                    // children that are missing, so repeated misses do not duplicate entries.
                    if (BoardElements.Count > 0)
                    {
                        LoadBoardsAndPlacementLists(BoardElements);
                    }
                    if (Board2Elements.Count > 0)
                    {
                        LoadBoardsAndPlacementLists(Board2Elements);
                    }
                    if (WaferLevelPackageBoardElements.Count > 0)
                    {
                        LoadGridBoardsAndPlacementLists(WaferLevelPackageBoardElements);
                    }

                    // Loading the children may place the wanted object in the cache, so the lookup
                    // is retried before anything more costly is done.
                    subObject = SessionInstance.ObjectCache.GetSubObject<T>(nRefOid, false);
                    if (subObject == null)
                    {
                        // The Info message reports which children will be reloaded and how many,
                        // chosen the same way as by bBoard below.
                        Logger.DoLog(Logger.LogLevel.Info, "GetRecipeLinkReference<{2}>({0}, {1}) did not find it with ObjectCache.GetSubObject after {3} ms, now reloading all {4} for recipe {5}", nRefOid, bBoard, typeof(T).Name, watch.ElapsedMiliseconds, bBoard ? $"{_childBoards.Count} Boards and {_childGridBoards.Count} GridBoards" : $"{_childPlacementLists.Count} PlacementLists", this);

                        // Reloads only the kind of child that can hold the target: boards and grid
                        // boards for board references, placement lists otherwise.
                        if (bBoard)
                        {
                            foreach (Board childBoard in _childBoards)
                            {
                                childBoard.Reload();
                            }

                            // Grid boards are reloaded only when the recipe has wafer-level
                            // elements.
                            if (WaferLevelPackageBoardElements.Count > 0)
                            {
                                foreach (GridBoard childGridBoard in _childGridBoards)
                                {
                                    childGridBoard.Reload();
                                }
                            }
                        }
                        else
                        {
                            foreach (PlacementList childPlacementList in _childPlacementLists)
                            {
                                childPlacementList.Reload();
                            }
                        }
                    }

                    // Looks up the cache again after the reloads. This lookup also runs when the
                    // one at the stage before succeeded, in which case it returns the same object.
                    subObject = SessionInstance.ObjectCache.GetSubObject<T>(nRefOid, false);
                    if (subObject == null)
                    {
                        // Last resort: each child is asked directly for the sub-object, skipping
                        // the cache.
                        Logger.DoLog(Logger.LogLevel.Info, "GetRecipeLinkReference<{2}>({0}, {1}) STILL did not find it with ObjectCache.GetSubObject after {3} ms, AFTER reloading all {4}. Now calling InternalFindSubObject for recipe {5}", nRefOid, bBoard, typeof(T).Name, watch.ElapsedMiliseconds, bBoard ? $"{_childBoards.Count} Boards and {_childGridBoards.Count} GridBoards" : $"{_childPlacementLists.Count} PlacementLists", this);

                        if (bBoard)
                        {
                            foreach (Board childBoard in _childBoards)
                            {
                                // The first non-null hit ends the board loop. If that hit is not a
                                // T, the 'as' cast gives null.
                                IObject search = childBoard.InternalFindSubObject(nRefOid);
                                if (search != null)
                                {
                                    subObject = search as T;
                                    break;
                                }
                            }

                            // The grid-board search runs after the board search whenever
                            // wafer-level elements exist. It can set subObject again if it also
                            // finds a hit.
                            if (WaferLevelPackageBoardElements.Count > 0)
                            {
                                foreach (GridBoard childGridBoard in _childGridBoards)
                                {
                                    IObject search = childGridBoard.InternalFindSubObject(nRefOid);
                                    if (search != null)
                                    {
                                        subObject = search as T;
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // For non-board references, each collected placement list is searched
                            // in order, and the first hit ends the loop.
                            foreach (PlacementList childPlacementList in _childPlacementLists)
                            {
                                IObject search = childPlacementList.InternalFindSubObject(nRefOid);
                                if (search != null)
                                {
                                    subObject = search as T;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // The elapsed time covers all stages, including the time spent waiting for the lock.
            watch.Stop();
            // A hit is logged at Info when it took over a second, otherwise at Debug; a miss is
            // always logged at Warn.
            if (subObject != null)
            {
                Logger.DoLog(watch.ElapsedMiliseconds > 1000 ? Logger.LogLevel.Info : Logger.LogLevel.Debug, "GetRecipeLinkReference<{2}>({0}, {1}) took {3} ms for recipe {4}.", nRefOid, bBoard, typeof(T).Name, watch.ElapsedMiliseconds, this);
            }
            else
            {
                Logger.DoLog(Logger.LogLevel.Warn, "GetRecipeLinkReference<{2}>({0}, {1}) took {3} ms and DID NOT FIND Object for recipe {4}.", nRefOid, bBoard, typeof(T).Name, watch.ElapsedMiliseconds, this);
            }
            // Null is returned when the OID is 0 or when all four stages failed.
            return subObject;
        }
        /// <summary>
        /// Business rule check whether the pcb count matches.
        /// </summary>
        /// <returns>Returns the result of the proxy.</returns>
        private bool OnDoesPCBCountMatchBusinessRuleCheck(bool proxyReturn, int nCompare)
        {
            // The proxy's result is passed on unchanged; nCompare does not affect the outcome.
            return proxyReturn;
        }

        /// <summary>
        /// Refreshes the data of this business object after
        /// a quantity changed to unlimited.
        /// </summary>
        private void OnBusinessRuleCheckSetQuantityUnlimited()
        {
            // After a quantity becomes unlimited, the object's data is refreshed through
            // BusinessRuleReload.
            BusinessRuleReload();
        }
        /// <summary>
        /// Applies a server update notification to this recipe. Only the printer-setup reference is
        /// handled here; packets for any other property leave the recipe unchanged.
        /// </summary>
        internal void OnCustomProcessUpdateNotification(NotificationUpdatePacket packet)
        {
            int version = packet.Version;
            // The integer id from the packet is cast to PropertyId. An id with no matching enum
            // member simply goes to the default branch.
            PropertyId propertyId = (PropertyId)packet.PropertyId_Int;
            switch (propertyId)
            {
                case PropertyId.Recipe_PrinterSetupRef:
                    // Passes the packet's version, the backing field by reference, the OID holder
                    // and the new OID. NewValue must hold a boxed long, because unboxing any other
                    // type with (long) throws InvalidCastException.
                    SetVersionAndUpdateReference(PropertyId.Recipe_PrinterSetupRef, version, ref _fieldPrinterSetup, _fieldPrinterSetupId, (long)packet.NewValue);
                    break;

                default:
                    break;
            }

        }
        /// <summary>
        /// Runs after a fresh data contract has been loaded into this recipe, to bring the
        /// printer-setup reference and the child lists in line with it.
        /// </summary>
        internal void OnLoadDataComplete(object dataContractInstance)
        {
            // 'as' gives null for any other contract type. In that case the printer-setup OID is
            // left unchanged, but the child lists are still cleared.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe dc = dataContractInstance as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe;
            if (dc != null)
            {
                // Stores the OID from the contract and drops the cached object, so the next
                // PrinterSetup read resolves it again from the new OID.
                _fieldPrinterSetupId.SetOID(dc.PrinterSetup_Long, SessionInstance);
                _fieldPrinterSetup = null;
            }

            // Clearing makes GetRecipeLinkReference rebuild these lists from the newly loaded
            // board elements on its next cache miss.
            _childBoards.Clear();
            _childPlacementLists.Clear();
            _childGridBoards.Clear();
        }
        /// <summary>
        /// Undo hook: puts the given value back as the printer setup and returns the value it
        /// replaced. Returning the replaced value lets the caller pass it back in to redo. For any
        /// other property, the value is returned untouched.
        /// </summary>
        internal object OnCustomUndo(PropertyId propertyId, object value)
        {
            switch (propertyId)
            {
                case PropertyId.Recipe_PrinterSetupRef:
                    // Logs the current and the restored value, using an empty string for null so
                    // the message can still be built.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + (_fieldPrinterSetup != null ? _fieldPrinterSetup.ToString() : "") + "] Orig Value = [" + (value != null ? value.ToString() : "") + "].", "Undo");
                    PrinterSetup oldValue = _fieldPrinterSetup;
                    // Value must be a PrinterSetup or null; any other type makes the cast throw
                    // InvalidCastException.
                    _fieldPrinterSetup = (PrinterSetup)value;
                    if (_fieldPrinterSetup != null)
                    {
                        // The OID holder is kept in step with the restored object; a null object
                        // gives OID 0.
                        _fieldPrinterSetupId.SetOID(_fieldPrinterSetup.OID_Long, SessionInstance);
                    }
                    else
                    {
                        _fieldPrinterSetupId.SetOID(0, SessionInstance);
                    }
                    // The replaced object becomes the return value.
                    value = oldValue;
                    break;

                default:
                    break;
            }
            return value;
        }

        /// <summary>
        /// Deep search below this recipe; it resolves the printer setup first, so a setup known
        /// only by OID can still be searched.
        /// </summary>
        protected override IObject OnInternalFindObjectDeep(long nOid)
        {
            // Turns the stored OID into an object only if the OID holder is loaded; otherwise the
            // field stays null and the search returns null.
            if (_fieldPrinterSetup == null && _fieldPrinterSetupId.IsLoaded)
            {
                _fieldPrinterSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterSetup>(SessionInstance, _fieldPrinterSetupId);
            }

            if (_fieldPrinterSetup != null)
            {
                // The setup itself is tested before its sub-tree, so a direct match never goes
                // into the recursion.
                if (_fieldPrinterSetup.OID_Long == nOid)
                {
                    return _fieldPrinterSetup;
                }

                // The cast to InternalIObject throws if PrinterSetup does not implement that
                // interface.
                IObject result = ((InternalIObject)_fieldPrinterSetup).InternalFindObjectDeep(nOid);
                if (result != null)
                {
                    return result;
                }
            }
            return null;
        }

        /// <summary>
        /// Finds a server object that this recipe refers to directly. It matches only the printer
        /// setup's OID and does not look deeper.
        /// </summary>
        protected override IObject OnInternalFindServerObject(long nOid)
        {
            // The comparison uses the OID holder, not the object, so a match works before the
            // setup has been loaded.
            if (_fieldPrinterSetupId.IsLoaded && _fieldPrinterSetupId.OID == nOid)
            {
                if (_fieldPrinterSetup == null)
                {
                    // Creates the object only on a match, so a lookup for another OID does not
                    // load the setup.
                    _fieldPrinterSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterSetup>(SessionInstance, _fieldPrinterSetupId);
                }
                Logger.DoLog("FindServerObject({0}) found {1}.", nOid, _fieldPrinterSetup.ObjectType);
                return _fieldPrinterSetup;
            }
            return null;
        }

        /// <summary>
        /// Adds the printer setup, then its own server children, to the shared dictionary, all at
        /// the same hierarchy level as passed in.
        /// </summary>
        protected override void OnInternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // When bOnlyIncludeLoaded is true, a setup known only by OID is not loaded and so does
            // not show up in the result.
            if (!bOnlyIncludeLoaded && _fieldPrinterSetup == null && _fieldPrinterSetupId.IsLoaded)
            {
                _fieldPrinterSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterSetup>(SessionInstance, _fieldPrinterSetupId);
            }

            if (_fieldPrinterSetup != null && _fieldPrinterSetup.IsServerObject)
            {
                // ContainsKey keeps the first level recorded for an object that is reachable by
                // several paths.
                if (!dictServerObjects.ContainsKey(_fieldPrinterSetup))
                {
                    dictServerObjects.Add(_fieldPrinterSetup, nHierarchyLevel);
                }
                ((InternalIObject)_fieldPrinterSetup).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
        }

        /// <summary>
        /// Checks only the printer setup that is already loaded. One known only by OID is not
        /// resolved, so the result is false.
        /// </summary>
        protected override bool OnInternalIsReferencedInHierarchy(long nOid)
        {
            if (_fieldPrinterSetup != null)
            {
                // A direct match on the setup's OID, or any match in its own hierarchy, gives
                // true.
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
        /// Runs once the serializer has rebuilt the object. Fields marked NonSerialized, such as
        /// the printer setup and the line, are still at their defaults here.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // Binds the object to the session that is currently set up for deserialization.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects are added to the session cache as static objects, keyed by
            // their OID.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }
            // Called last, after the session is set and after any cache registration.
            SetParentsAfterDeserialization();
        }

        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [Documentation("Coupler to a printer setup, which contains the current configuration of the printers in the line.")]
        [DefaultValue(null)]
        [PropertyStereoType(PropertyType.Coupler)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [System.Obsolete("This property does not exist any more in SIPLACE Pro 18.0 or higher")]
        public PrinterSetup PrinterSetup
        {
            // Lazy getter: the object is created from the OID holder on first read and kept in the
            // field; null is returned if no OID is loaded.
            get
            {
                try
                {
                    if (_fieldPrinterSetup == null && _fieldPrinterSetupId.IsLoaded)
                    {
                        _fieldPrinterSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterSetup>(SessionInstance, _fieldPrinterSetupId);
                    }
                    return _fieldPrinterSetup;
                }
                catch (Exception ex)
                {
                    // Errors from resolving the setup are logged and rethrown unchanged.
                    Logger.DoLog("Recipe:ProxyBiz.PrinterSetup PrinterSetup: Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            // Writes the new printer setup to the server first, and only then updates the local
            // OID holder, the rollback record and the field, all inside one transaction.
            set
            {
                // Does nothing when the value equals the current object, or when nothing is set
                // and null is assigned again. Skipping here leaves the server and the rollback
                // history untouched.
                if ((_fieldPrinterSetup != null && _fieldPrinterSetup.Equals(value)) || (!_fieldPrinterSetupId.IsLoaded && value == null))
                {
                    return;
                }
                // This check on the value's session comes before the transaction or any server
                // call.
                ValidateObjectSessionInstances(value);

                using (TransactionScope trx = new TransactionScope(SessionInstance))
                {
                    int count = 0;

                    lock (LockObject)
                    {
                        // count changes only through the ref calls to ForceCheckAlive and
                        // HandleCommunicationError, which therefore limit the number of attempts.
                        while (count < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // If the service is marked down and the session is not
                                // initializing, this pass only checks connectivity, and the write
                                // waits for a later pass.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                }
                                else
                                {
                                    if (value != null)
                                    {
                                        // The server call comes before any local change, so a
                                        // failed call leaves the local state as it was.
                                        GetChannel().set_PrinterSetupRef_Long(OID_Long, value.OID_Long);
                                        _fieldPrinterSetupId.SetOID(value.OID_Long, SessionInstance);
                                        // The old object is recorded before the field is
                                        // overwritten; OnCustomUndo restores it later.
                                        RollbackManager.Set(_fieldPrinterSetup, PropertyId.Recipe_PrinterSetupRef, this);
                                        _fieldPrinterSetup = value;
                                    }
                                    else
                                    {
                                        // Clearing uses a different channel method from assigning,
                                        // and it sends null instead of an OID.
                                        GetChannel().set_PrinterSetup_Long(OID_Long, null);
                                        _fieldPrinterSetupId.SetOID(0, SessionInstance);
                                        RollbackManager.Set(_fieldPrinterSetup, PropertyId.Recipe_PrinterSetupRef, this);
                                        _fieldPrinterSetup = null;
                                    }
                                    // After a successful write the service is marked alive and the
                                    // loop ends.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                // Communication and socket failures go to the retry helper instead
                                // of ending the setter.
                                ReliableChannelHelper.HandleCommunicationError(ref count, ce, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref count, se, SessionInstance);

                            }
                            catch (Exception ex)
                            {
                                // Other exceptions are logged and rethrown; the transaction scope
                                // is then disposed without Commit being called.
                                Logger.DoLog("Recipe:ProxyBiz.PrinterSetup PrinterSetup: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit runs whenever the retry loop ends without an exception.
                    trx.Commit();
                }
            }
        }
        #endregion

        #region Static Methods
        /// <summary>
        /// Returns the recipe from <paramref name="recipeIdentity"/> with normalized board content.
        /// Recipe which are not cached on the client, will only be loaded one time combined with their
        /// normalized board content.
        /// </summary>
        public static Recipe GetRecipeAndNormalizedBoardContent(Identity recipeIdentity, out OptimizationLinks optimizationLinks)
        {
            // Gets a recipe together with its normalized board content. A cached recipe is reused,
            // otherwise both are loaded in one server call. The out parameter is always assigned,
            // even when the returned recipe is null.
            if (recipeIdentity == null)
            {
                throw new ArgumentNullException("recipeIdentity");
            }
            // Only identities of the Recipe server type are accepted; any other type throws before
            // the cache or the server is used.
            if (recipeIdentity.ObjectServerType != ObjectServerType.Recipe)
            {
                throw new ArgumentException("Identity must be of type Recipe and not " + recipeIdentity.ObjectServerType.ToString(), "recipeIdentity");
            }

            // The cache lookup uses the identity's own session, so the recipe and its links belong
            // to that session.
            Recipe ret = recipeIdentity.SessionInstance.ObjectCache.GetServerObject(recipeIdentity.OID_Long) as Recipe;

            if (ret != null)
            {
                // For a cached recipe the instance method is used, with its own retries; no new
                // Recipe is created.
                optimizationLinks = ret.GetNormalizedBoardContent();
            }
            else
            {
                // Assigned before the loop so the out parameter holds an empty instance even if
                // every attempt fails.
                optimizationLinks = new OptimizationLinks();

                int count = 0;

                while (count < recipeIdentity.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the service is marked down and the session is not initializing, a
                        // pass only checks connectivity before the load is tried again.
                        if (!recipeIdentity.SessionInstance.IsServiceAlive && !recipeIdentity.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(recipeIdentity.SessionInstance, ref count);
                        }
                        else
                        {
                            // The channel comes from the session manager, because there is no
                            // Recipe instance whose channel could be used.
                            IRecipe channel = SessionManager.GetChannel<IRecipe>("IRecipe", recipeIdentity.SessionInstance);
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptimizationLinks optimizationLinksReturnValue;
                            // One call returns both the recipe contract and, through the out
                            // argument, its board data. The new Recipe is then created from the
                            // contract in the identity's session.
                            ret = new Recipe(channel.LoadAndGetNormalizedBoardData(recipeIdentity.OID_Long, out optimizationLinksReturnValue), recipeIdentity.SessionInstance);
                            // The links are tied to the newly created recipe, not to a cached one.
                            optimizationLinks.LoadData(optimizationLinksReturnValue, ret);

                            recipeIdentity.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref count, ce, recipeIdentity.SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref count, se, recipeIdentity.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Unexpected exceptions are logged and rethrown without a retry.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Recipe.GetRecipeAndNormalizedBoardContent(int nOid): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null when the recipe was not cached and no attempt succeeded; callers must be ready
            // for that.
            return ret;
        }
        #endregion
    }
}

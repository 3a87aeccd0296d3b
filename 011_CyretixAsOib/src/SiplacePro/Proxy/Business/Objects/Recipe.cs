/*
 * Client-side proxy for a recipe object held by a remote service. The public constructors ask the
 * service channel to create a recipe in a given folder, or in the session's temporary recipe
 * folder when none is given, and load the returned data. They do this inside a transaction scope,
 * with a retry loop for communication and socket errors; the internal constructors load an
 * existing recipe by OID, path or data contract. GetRecipeLinkReference resolves a sub-object by
 * OID. It checks the session's object cache first, then fills two instance lists with the boards
 * and placement lists reached from the board elements and searches those lists.
 * GetNormalizedBoardContent fetches optimization links for this recipe with the same retry
 * pattern.
 */
#pragma warning disable 1591,1572

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.ComponentModel;
    using System.Collections;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Properties;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;

    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Internal.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Internal.Architecture.Interfaces;

    /// <summary>
    /// Contains ProductionRecipes
    /// </summary>
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    [Serializable]
    public sealed partial class Recipe : ServerObjectBase, IReferableNamedObject, IObject, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
    {
        #region data fields
        private Setup _fieldSetup;
        private DictionaryProxy<int, string> _fieldComments;
        /// <summary>
        /// First of two board element lists; GetRecipeLinkReference walks the elements of
        /// BoardElements and Board2Elements in that order when gathering boards and placement
        /// lists.
        /// </summary>
        private ListProxy<BoardElement> _fieldBoardElements;
        private ListProxy<BoardElement> _fieldBoard2Elements;
        private AdditionalOperationInformation _fieldAdditionalOperationInformation;
        private ListProxy<WaferLevelPackageBoardElement> _fieldWaferLevelPackageBoardElements;
        private ListProxy<ExternalLink> _fieldExternalLinks;
        private PrinterSetup _fieldPrinterSetup;
        #endregion data fields

        #region properties
        /// <summary>
        /// Gets this object as named object base.
        /// </summary>
        [Model(false)]
        public NamedObjectBase AsNamedObjectBase
        {
            get
            {
                // Returns the reference to this instance itself, typed as NamedObjectBase; no new
                // object is built.
                return this;
            }
        }

        /// <summary>
        /// Gets the full path of the line of the setup.
        /// </summary>
        public string LineName
        {
            get
            {
                // Returns an empty string rather than null when no setup is assigned, so callers
                // can display or compare the result without a null check; otherwise it is the full
                // path of the setup's line.
                return Setup != null ? Setup.Line.FullPath : string.Empty;
            }
        }

        /// <summary>
        /// Gets the full path of the setup.
        /// </summary>
        public string SetupName
        {
            get
            {
                // Same null rule as LineName: with no setup the result is the empty string,
                // otherwise the setup's own full path.
                return Setup != null ? Setup.FullPath : string.Empty;
            }
        }

        /// <summary>
        /// Gets or sets the lot size.
        /// </summary>
        [DefaultValue(1)]
        [Documentation("Quantity of PCB's (Printed Circuit Boards) to be produced.  Default: 1.Note: -1 indicates an infinite number of boards shall be produced. Caution: Do not use '0' as it is not used by optimization.This value can be used to mark, a recipe with the planed count. This value is not sent to the station.The optimizer takes this value into account, when a Job with different Recipes with different LotSizes is optimized. The optimization for the recipes with the highest LotSizes should be the best.")]
        [Model(true)]
        public int LotSize
        {
            get
            {
                // LotSize holds no value of its own; it reads LotSizeBoards, so both always report
                // the same number.
                return LotSizeBoards;
            }
            set
            {
                // Writing LotSize writes LotSizeBoards directly. For example, LotSize = -1 stores
                // -1 there, which the attached documentation describes as an unlimited board
                // count.
                LotSizeBoards = value;
            }
        }
        #endregion properties

        #region listBoardAndPlacementLists support
        /// <summary>
        /// The _list boards
        /// </summary>
        private readonly System.Collections.Generic.List<Board> _listBoards = new System.Collections.Generic.List<Board>();
        /// <summary>
        /// The _list placement lists
        /// </summary>
        private readonly System.Collections.Generic.List<PlacementList> _listPlacementLists = new System.Collections.Generic.List<PlacementList>();

        /// <summary>
        /// Recursives the get placement list.
        /// </summary>
        /// <param name="matrix">The matrix.</param>
        /// <returns></returns>
        private static System.Collections.Generic.List<PlacementList> RecursiveGetPlacementList(PanelMatrix matrix)
        {
            // A new list is built on every call, so results from different calls never share
            // state. Duplicates are removed with List.Contains, a linear scan, so each call costs
            // roughly quadratic time in the number of placement lists found.
            System.Collections.Generic.List<PlacementList> listRet = new System.Collections.Generic.List<PlacementList>();
            // The panel's own placement list is optional; a null list is skipped and only the
            // child panels are searched.
            if (matrix.Panel.PlacementList != null)
            {
                if (!listRet.Contains(matrix.Panel.PlacementList)) listRet.Add(matrix.Panel.PlacementList);
            }

            // Each child panel matrix is searched recursively, so the depth of recursion equals
            // the nesting depth of the panels.
            foreach (System.Collections.Generic.KeyValuePair<string, PanelMatrix> kvp in matrix.Panel.ChildPanels)
            {
                System.Collections.Generic.List<PlacementList> listChild = RecursiveGetPlacementList(kvp.Value);
                foreach (PlacementList plc in listChild)
                {
                    // Child results are merged in the order they are first seen. For example, if
                    // the panel has P1, the first child yields [P1] and the second yields [P2],
                    // the result is [P1, P2], with P1 kept only once.
                    if (!listRet.Contains(plc)) listRet.Add(plc);
                }
            }

            return listRet;
        }

        /// <summary>
        /// Gets the normalized board content.
        /// </summary>
        /// <returns></returns>
        public OptimizationLinks GetNormalizedBoardContent()
        {
            // The links object is created before the loop. If the loop ends without a successful
            // call, it is returned without any loaded data.
            OptimizationLinks links = new OptimizationLinks();
            int nRetryAttempt = 0;
            // The loop is bounded by the session's retry limit; the counter changes only through
            // the ref argument passed to HandleCommunicationError.
            while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // Sends this recipe's OID to the service, then converts the returned data
                    // contract into proxy links owned by this recipe.
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptimizationLinks data = GetChannel().GetNormalizedBoardContent(OID);
                    links.LoadData(data, this);
                }
                catch (CommunicationException e)
                {
                    // Communication failures go to the shared helper with the attempt counter, and
                    // the call is tried again; any decision to stop or throw rests with the helper
                    // and the loop bound.
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                    continue;
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    // Socket errors get the same treatment as communication errors, because both
                    // mean the channel, not the request, failed.
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                    continue;
                }
                catch (System.Exception e)
                {
                    // Any other exception is logged and rethrown with a bare throw, which keeps
                    // the original stack trace and ends the retry loop.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Recipe.GetNormalizedBoardContent(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                    throw;
                }
                // Reached only when the call and LoadData both succeeded, so one success ends the
                // loop.
                break;
            }
            return links;
        }

        /// <summary>
        /// Loads the boards and placement lists.
        /// </summary>
        /// <param name="boardElements">The board elements.</param>
        private void LoadBoardsAndPlacementLists(System.Collections.Generic.IEnumerable<BoardElement> boardElements)
        {
            // A null sequence is a no-op, so callers may pass a board element list that was never
            // filled.
            if (boardElements == null) return;

            // Results go into the instance lists _listBoards and _listPlacementLists, which are
            // not cleared here. Repeated calls only add entries that are new, because of the
            // Contains checks.
            foreach (BoardElement be in boardElements)
            {
                Board board = be.Board;

                // Elements without a board add nothing, not even placement lists.
                if (board != null)
                {
                    if (!_listBoards.Contains(board))
                    {
                        _listBoards.Add(board);
                    }

                    // Only the produced side is searched. Bottom selects the bottom side; every
                    // other value of BoardSideProduced falls to the top side branch.
                    if (be.BoardSideProduced == BoardSide.Bottom)
                    {
                        // The side's own placement list is added once if present; lists on the
                        // other side of the same board are not collected.
                        PlacementList plc = be.Board.BottomSide.PlacementList;
                        if (plc != null)
                        {
                            if (!_listPlacementLists.Contains(plc))
                            {
                                _listPlacementLists.Add(plc);
                            }
                        }

                        // Nested panels of the side are searched with RecursiveGetPlacementList,
                        // and each hit is checked against the whole instance list, so a list
                        // shared by two boards is stored once.
                        foreach (System.Collections.Generic.KeyValuePair<string, PanelMatrix> kvp in be.Board.BottomSide.ChildPanels)
                        {
                            System.Collections.Generic.List<PlacementList> listChild = RecursiveGetPlacementList(kvp.Value);
                            foreach (PlacementList plc2 in listChild)
                            {
                                if (!_listPlacementLists.Contains(plc2)) _listPlacementLists.Add(plc2);
                            }
                        }
                    }
                    else
                    {
                        // Same steps as the bottom branch, applied to the top side's placement
                        // list.
                        PlacementList plc = be.Board.TopSide.PlacementList;
                        if (plc != null)
                        {
                            if (!_listPlacementLists.Contains(plc))
                            {
                                _listPlacementLists.Add(plc);
                            }
                        }

                        // Child panels of the top side are searched recursively, with the same
                        // deduplication against the instance list.
                        foreach (System.Collections.Generic.KeyValuePair<string, PanelMatrix> kvp in be.Board.TopSide.ChildPanels)
                        {
                            System.Collections.Generic.List<PlacementList> listChild = RecursiveGetPlacementList(kvp.Value);
                            foreach (PlacementList plc2 in listChild)
                            {
                                if (!_listPlacementLists.Contains(plc2)) _listPlacementLists.Add(plc2);
                            }
                        }
                    }
                }

            }
        }
        #endregion listBoardAndPlacementLists support

        #region session support
        /// <summary>
        /// Gets the recipe link reference.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="nRefOid">The refererence object's oid.</param>
        /// <param name="bBoard">if set to <c>true</c> [b board].</param>
        /// <returns></returns>
        internal T GetRecipeLinkReference<T>(int nRefOid, bool bBoard) where T : NonServerObjectBase
        {
            // Logs the requested OID and search mode so the timing line below can be matched to
            // its request.
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GetRecipeLinkReference({0}, {1}) started", nRefOid, bBoard);
            PerformanceTrace timer = new PerformanceTrace(true);
            // Fast path: the session's object cache is asked first; the board and placement list
            // scan below runs only on a cache miss.
            T retObj = SessionInstance.ObjectCache.GetSubObject<T>(nRefOid, false);
            if (retObj == null)
            {
                //First load all boards and placement lists
                LoadBoardsAndPlacementLists(BoardElements);
			    // The second list is loaded after the first, so boards from BoardElements come
			    // first in _listBoards and are searched first.
			    LoadBoardsAndPlacementLists(Board2Elements);

                // The cache is asked again, since reading the boards and placement lists above may
                // have brought the wanted object into it.
                retObj = SessionInstance.ObjectCache.GetSubObject<T>(nRefOid, false);
                if (retObj == null)
                {
                    // bBoard chooses the search space: true searches inside the collected boards,
                    // false searches inside the collected placement lists.
                    if (bBoard)
                    {
                        foreach (Board brd in _listBoards)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject temp = brd.InternalFindSubObject(nRefOid);
                            if (temp != null)
                            {
                                // The first object found in list order ends the search; the as
                                // cast gives null if that object is not of type T.
                                retObj = temp as T;
                                break;
                            }
                        }
                    }
                    else
                    {
                        foreach (PlacementList plcl in _listPlacementLists)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject temp = plcl.InternalFindSubObject(nRefOid);
                            if (temp != null)
                            {
                                retObj = temp as T;
                                break;
                            }
                        }
                    }
                }
            }
            // The timer is stopped on every path, whether or not an object was found.
            timer.Stop();
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GetRecipeLinkReference took {0} ms and got {1}.", timer.ElapsedMiliseconds, (retObj == null) ? "nothing" : retObj.ObjectTypeName);
            // Returns null when neither cache lookup nor the list search found the OID; callers
            // must handle that case.
            return retObj;
        }

        /// <summary>
        /// Runs when the entire object graph has been deserialized.
        /// </summary>
        /// <param name="sender">The sender.</param>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session must be set first, since the object has no session after deserialization
            // and the cache and parent steps below need one.
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            // Only resource objects are registered in the cache as static objects, keyed by their
            // OID; other recipes are not added.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID, this);
            }
            // Runs last, once the session and cache entry are in place, to restore parent links in
            // the deserialized graph.
            SetParentsAfterDeserialization();
        }
        #endregion session support

        #region temporary property support
        /// <summary>
        /// Defaults for the remaining recipe settings; each is set here, when the instance is
        /// built, before any constructor body runs.
        /// </summary>
        private ConveyorLaneType _fieldConveyorLane =  ConveyorLaneType.RightLane;
        /// <summary>
        /// Each recipe gets its own Coupler instance; the field is readonly, so the instance is
        /// never replaced, though its contents may change.
        /// </summary>
        private readonly Coupler _fieldSetupId = new Coupler();
        #pragma warning disable 612,618
        /// <summary>
        /// Cycle time starts at zero for a new recipe.
        /// </summary>
        private int _fieldRecipeCycleTime = 0;
        #pragma warning restore 612,618
        private bool _fieldGenerateTraceInformation = false;
        /// <summary>
        /// The -1 must be set explicitly, because a double field would otherwise start at 0.
        /// </summary>
        private double _fieldAverageUtilization = -1; // default value, do not remove it
        /// <summary>
        /// Split table level is ignored unless this setting is changed.
        /// </summary>
        private SplitTableMode _fieldSplitTableModeSetting = SplitTableMode.IgnoreSplitLevel;
        /// <summary>
        /// Lot size is counted in boards by default, in line with LotSize being an alias for
        /// LotSizeBoards.
        /// </summary>
        private LotSizeCountUnit _fieldLotSizeCountUnit = LotSizeCountUnit.CountBoards;
        private RecipeHandling _fieldSpecialHandling = RecipeHandling.None;     // used for repair and respect PCU last change time for SplitTables
        //The following fields are to be used by Recipe-Groups
        private int _fieldFractionNumber = 0;
        /// <summary>
        /// The fraction fields start at number 0 and count 1, so a freshly built recipe has a count
        /// of one, not zero.
        /// </summary>
        private int _fieldFractionCount = 1;
        /// <summary>
        /// Separate readonly Coupler for the printer setup, again one per recipe instance.
        /// </summary>
        private readonly Coupler _fieldPrinterSetupId = new Coupler();
        private bool _fieldCheckIntegrityForAllConveyorLanes = true; //default: all should be checked
        /// <summary>
        /// Board2 optimization defaults to synchronous conveyor mode.
        /// </summary>
        private RecipeBoard2OptimizationMode _fieldBoardElement2OptimzationMode = RecipeBoard2OptimizationMode.SynchronousConveyorMode;
        /// <summary>
        /// Proxy mode is off by default, since a bool field starts as false.
        /// </summary>
        private bool _fieldEnableProxyMode;
        #endregion

        #region Conditional Methods

        /// <summary>
        /// Called when [set all fixed business rule check].
        /// </summary>
        /// <param name="bSetFeedersFixed">if set to <c>true</c> [b set feeders fixed].</param>
        /// <param name="bSetComponentsFixed">if set to <c>true</c> [b set components fixed].</param>
        private static void OnSetAllFixedBusinessRuleCheck(bool bSetFeedersFixed, bool bSetComponentsFixed)
        {
        }

        /// <summary>
        /// Called when [set all un fixed business rule check].
        /// </summary>
        /// <param name="bSetFeedersUnFixed">if set to <c>true</c> [b set feeders un fixed].</param>
        /// <param name="bSetComponentsUnFixed">if set to <c>true</c> [b set components un fixed].</param>
        private static void OnSetAllUnFixedBusinessRuleCheck(bool bSetFeedersUnFixed, bool bSetComponentsUnFixed)
        {
        }

        /// <summary>
        /// Called when [get combined board width business rule check].
        /// </summary>
        /// <param name="dValue">The d value.</param>
        /// <returns></returns>
        private static double OnGetCombinedBoardWidthBusinessRuleCheck(double dValue)
        {
            // Pass-through hook: the computed width comes back unchanged. For example, 250.0 in
            // gives 250.0 out.
            return dValue;
        }

        /// <summary>
        /// Called when [get combined board length business rule check].
        /// </summary>
        /// <param name="dValue">The d value.</param>
        /// <returns></returns>
        private static double OnGetCombinedBoardLengthBusinessRuleCheck(double dValue)
        {
            // Pass-through hook for the length, likewise returning its input unchanged.
            return dValue;
        }

        /// <summary>
        /// Called when [does PCB count match business rule check].
        /// </summary>
        /// <param name="proxyReturn">if set to <c>true</c> [proxy return].</param>
        /// <param name="nCompare">The n compare.</param>
        /// <returns></returns>
        private bool OnDoesPCBCountMatchBusinessRuleCheck(bool proxyReturn, int nCompare)
        {
            // Returns the service's answer as is; nCompare is not consulted.
            return proxyReturn;
        }

        /// <summary>
        /// Called when [business rule check set quantity unlimited].
        /// </summary>
        private void OnBusinessRuleCheckSetQuantityUnlimited()
        {
            // After quantity is set to unlimited, business rule state is reloaded so later checks
            // see the new value.
            BusinessRuleReload();
        }
        #endregion Conditional Methods

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="Recipe"/> class.
        /// </summary>
#pragma warning disable CA1826,CS0618
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Recipe(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Recipe()
        {
            // The parameterless base constructor is used, so SessionInstance is the default
            // session. The transaction scope wraps the whole create-and-load sequence and is
            // disposed even when an exception leaves the block.
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                int nRetryAttempt = 0;
                // Retry loop: each pass either probes the service or creates the recipe; only a
                // successful create leaves by break.
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                  try
                  {
                     // While the service is marked not alive, and the session is not initializing,
                     // the pass only forces an alive check and updates the counter; the next pass
                     // tries the create.
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                     }
                     else
                     {
                        // With no folder given, the new recipe is created in the session's
                        // temporary folder for recipes.
                        int tempFolderOid = SessionInstance.GetTempFolder(ObjectServerType.Recipe).OID ;
                        // The service creates the recipe and returns its data; LoadData copies
                        // that data into this proxy.
                        LoadData(GetChannel().CreateFromFolder(tempFolderOid));
                        // A successful round trip marks the service alive again for later calls on
                        // this session.
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                  }
                  catch (CommunicationException e)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                     continue;
                  }
                  catch (System.Net.Sockets.SocketException e)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                     continue;
                  }
                  catch (System.Exception e)
                  {
                     Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Recipe(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                     throw;
                  }
                }
                // Committed when the loop ends, whether by break or by running out of attempts; an
                // exception thrown from the loop skips the commit.
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Recipe"/> class.
        /// </summary>
        /// <param name="folder">The folder.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use RecipeProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Recipe(Folder folder)
        {
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
               int nRetryAttempt = 0;
               while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                     }
                     else
                     {
                        // Same sequence as the parameterless constructor, except the caller's
                        // folder is the parent. A null folder raises a NullReferenceException
                        // inside the try, which the general catch logs and rethrows.
                        LoadData(GetChannel().CreateFromFolder(folder.OID));
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                  }
                  catch (CommunicationException e)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                     continue;
                  }
                  catch (System.Net.Sockets.SocketException e)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                     continue;
                  }
                  catch (System.Exception e)
                  {
                     Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Recipe(ProxyBiz.Folder folder): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                     throw;
                  }
               }
               // Commit follows the same rule as the other constructors: reached whenever the loop
               // exits without an exception.
               transactionScope.Commit();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Recipe"/> class.
        /// </summary>
        /// <param name="strName">Name of the STR.</param>
        /// <param name="strUserText">The STR user text.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Recipe(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Recipe(string strName, string strUserText)
        {
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
               int nRetryAttempt = 0;
               while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                     }
                     else
                     {
                        // Again the temporary recipe folder is the parent; the name and user text
                        // are sent with the create request.
                        int tempFolderOid = SessionInstance.GetTempFolder(ObjectServerType.Recipe).OID;
                        // Name and user text are set by the service during creation, not assigned
                        // on the proxy afterwards.
                        LoadData(GetChannel().CreateFromFolderWithNameUserText(tempFolderOid, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                  }
                  catch (CommunicationException e)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                     continue;
                  }
                  catch (System.Net.Sockets.SocketException e)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                     continue;
                  }
                  catch (System.Exception e)
                  {
                     Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Recipe(string strName,string strUserText): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                     throw;
                  }
               }
               transactionScope.Commit();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Recipe"/> class.
        /// </summary>
        /// <param name="folder">The folder.</param>
        /// <param name="strName">Name of the STR.</param>
        /// <param name="strUserText">The STR user text.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Recipe(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Recipe(Folder folder, string strName, string strUserText)
        {
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
               int nRetryAttempt = 0;
               while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                     }
                     else
                     {
                        // Creates in the caller's folder with both name and user text in one
                        // service call.
                        LoadData(GetChannel().CreateFromFolderWithNameUserText(folder.OID, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                  }
                  catch (CommunicationException e)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                     continue;
                  }
                  catch (System.Net.Sockets.SocketException e)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                     continue;
                  }
                  catch (System.Exception e)
                  {
                     Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Recipe(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                     throw;
                  }
               }
               transactionScope.Commit();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Recipe"/> class.
        /// </summary>
        /// <param name="folder">The folder.</param>
        /// <param name="strName">Name of the STR.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Recipe(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Recipe(Folder folder, string strName)
        {
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
               int nRetryAttempt = 0;
               while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                     }
                     else
                     {
                        // Creates in the caller's folder with a name only; no user text is sent.
                        LoadData(GetChannel().CreateFromFolderWithName(folder.OID, strName));
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                  }
                  catch (CommunicationException e)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                     continue;
                  }
                  catch (System.Net.Sockets.SocketException e)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                     continue;
                  }
                  catch (System.Exception e)
                  {
                     Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Recipe(ProxyBiz.Folder folder,string strName): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                     throw;
                  }
               }
               transactionScope.Commit();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Recipe"/> class.
        /// </summary>
        /// <param name="session">The session.</param>
        public Recipe(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base (session)
        {
            // The session is passed to the base constructor, so SessionInstance below refers to
            // the caller's session rather than the default one; the body is otherwise the same as
            // the parameterless form.
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
               int nRetryAttempt = 0;
               while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                     }
                     else
                     {
                        // The temporary recipe folder is taken from the caller's session, so
                        // sessions connected to different services each use their own folder.
                        int tempFolderOid = SessionInstance.GetTempFolder(ObjectServerType.Recipe).OID ;
                        LoadData(GetChannel().CreateFromFolder(tempFolderOid));
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                  }
                  catch (CommunicationException e)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                     continue;
                  }
                  catch (System.Net.Sockets.SocketException e)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                     continue;
                  }
                  catch (System.Exception e)
                  {
                     Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Recipe(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                     throw;
                  }
               }
               transactionScope.Commit();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Recipe"/> class.
        /// </summary>
        /// <param name="folder">The folder.</param>
        /// <param name="session">The session.</param>
        public Recipe(Folder folder, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base (session)
        {
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
               int nRetryAttempt = 0;
               while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                     }
                     else
                     {
                        // Creates in the caller's folder through the channel of the given session.
                        LoadData(GetChannel().CreateFromFolder(folder.OID));
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                  }
                  catch (CommunicationException e)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                     continue;
                  }
                  catch (System.Net.Sockets.SocketException e)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                     continue;
                  }
                  catch (System.Exception e)
                  {
                     Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Recipe(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                     throw;
                  }
               }
               transactionScope.Commit();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Recipe"/> class.
        /// </summary>
        /// <param name="strName">Name of the STR.</param>
        /// <param name="strUserText">The STR user text.</param>
        /// <param name="session">The session.</param>
        public Recipe(string strName, string strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base (session)
        {
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
               int nRetryAttempt = 0;
               while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                     }
                     else
                     {
                        int tempFolderOid = SessionInstance.GetTempFolder(ObjectServerType.Recipe).OID ;
                        // Temporary folder of the given session, with name and user text sent in
                        // the create call.
                        LoadData(GetChannel().CreateFromFolderWithNameUserText(tempFolderOid, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                  }
                  catch (CommunicationException e)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                     continue;
                  }
                  catch (System.Net.Sockets.SocketException e)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                     continue;
                  }
                  catch (System.Exception e)
                  {
                     Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Recipe(string strName,string strUserText, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                     throw;
                  }
               }
               transactionScope.Commit();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Recipe"/> class.
        /// </summary>
        /// <param name="folder">The folder.</param>
        /// <param name="strName">Name of the STR.</param>
        /// <param name="strUserText">The STR user text.</param>
        /// <param name="session">The session.</param>
        public Recipe(Folder folder, string strName, string strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base (session)
        {
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
               int nRetryAttempt = 0;
               while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                     }
                     else
                     {
                        // Caller's folder plus name and user text, sent through the given
                        // session's channel.
                        LoadData(GetChannel().CreateFromFolderWithNameUserText(folder.OID, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                  }
                  catch (CommunicationException e)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                     continue;
                  }
                  catch (System.Net.Sockets.SocketException e)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                     continue;
                  }
                  catch (System.Exception e)
                  {
                     Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Recipe(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                     throw;
                  }
               }
               transactionScope.Commit();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Recipe"/> class.
        /// </summary>
        /// <param name="folder">The folder.</param>
        /// <param name="strName">Name of the STR.</param>
        /// <param name="session">The session.</param>
        public Recipe(Folder folder, string strName, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base (session)
        {
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
               int nRetryAttempt = 0;
               while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                     }
                     else
                     {
                        // Caller's folder plus name only, through the given session's channel.
                        LoadData(GetChannel().CreateFromFolderWithName(folder.OID, strName));
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                  }
                  catch (CommunicationException e)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                     continue;
                  }
                  catch (System.Net.Sockets.SocketException e)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                     continue;
                  }
                  catch (System.Exception e)
                  {
                     Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Recipe(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                     throw;
                  }
               }
               transactionScope.Commit();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Recipe"/> class.
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        /// <param name="session">The session.</param>
        internal Recipe(int nOid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base (session)
        {
            // Loads an existing recipe by OID; unlike the public constructors, there is no
            // transaction scope or retry loop here.
            Load(nOid);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Recipe"/> class.
        /// </summary>
        /// <param name="strPath">The string path.</param>
        /// <param name="session">The session.</param>
        internal Recipe(string strPath, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base (session)
        {
            // Loads an existing recipe by its path, again without a transaction scope or a retry
            // loop in this body.
            Load(strPath);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Recipe"/> class.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="session">The session.</param>
        /// <exception cref="System.ArgumentNullException">data</exception>
        internal Recipe(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base (session)
        {
            // Fills the proxy from data the caller already holds, so no request is sent from this
            // constructor body.
            LoadData(data);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Recipe"/> class.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="session">The session.</param>
        /// <exception cref="System.ArgumentNullException">data</exception>
        internal Recipe(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base (session)
        {
            // The explicit cast throws InvalidCastException when the data is a different named
            // object type; a null reference passes the cast unchanged and reaches LoadData as
            // null.
            LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe)data);
        }
        #endregion Constructors
#pragma warning restore CA1826,CS0618
    }
}
#pragma warning restore 1591,1572

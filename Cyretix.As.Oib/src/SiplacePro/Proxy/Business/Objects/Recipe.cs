/*
 * Recipe is a partial proxy for a server-side recipe object, and this part covers its printer
 * links, board loading and object-graph hooks. The obsolete printer-board properties forward to
 * PrinterBoardElement and PrinterBoard2Element. PrinterSetup is a coupler: _fieldPrinterSetupId
 * holds the referenced OID and _fieldPrinterSetup caches the resolved instance, and the getter,
 * setter, notification, undo and deep-find methods all keep the two in step. Remote calls share a
 * retry loop that runs up to MaxNumberOfRetryAttempts, passes CommunicationException and
 * SocketException to ReliableChannelHelper, which advances the retry count, and logs and rethrows
 * any other exception. The board loaders fill the _childBoards, _childGridBoards and
 * _childPlacementLists caches, keyed by OID.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Base;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.MethodCommand;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.XmlHelpers;
    using Cyretix.As.Oib.SiplacePro.Proxy.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.ServiceProvider;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Contracts.Data.Architecture.Context;
    using Contracts.Data.Architecture.Notifications;
    using Exceptions;
    using SiplaceProServiceProviderInstances;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using Utilities;
    using ExternalLink = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink;

    [SPIEditorAttribute("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    [Serializable]
    public sealed partial class Recipe : ServerObjectBase, IReferableNamedObject,
        IDeserializationCallback
    {
        /// <summary>
        /// Cached PrinterSetup instance, paired with _fieldPrinterSetupId. It can be null while the
        /// id is loaded, which means the reference exists but has not been resolved yet. Readers
        /// resolve it on demand through ObjectInstanceHelper.GetOrCreateServerFromCoupler.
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

        #region Backward compatible Properties - Do not use!

        /// <summary>
        /// Forwards to PrinterBoardElement.PrinterBoard. With no element, the getter returns null
        /// and the setter drops the value without error.
        /// </summary>
        [Documentation("Reference to the PrinterBoard which is used on one conveyor lane.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue(null)]
        [Model]
        [PropertyStereoType(PropertyType.Coupler)]
        [Obsolete("Please use PrinterBoardElement.PrinterBoard which is the new property")]
        public PrinterBoard PrinterBoard
        {
            get
            {
                if (PrinterBoardElement != null)
                {
                    return PrinterBoardElement.PrinterBoard;
                }
                return null;
            }
            set
            {
                if (PrinterBoardElement != null)
                {
                    PrinterBoardElement.PrinterBoard = value;
                }
            }
        }


        /// <summary>
        /// Forwards to PrinterBoardElement.BoardSide. With no element, the getter returns
        /// BoardSide.Top, which matches the declared DefaultValue, and the setter does nothing.
        /// </summary>
        [DefaultValue(BoardSide.Top)]
        [Documentation("Boardside of the PrinterBoard which should be produced.")]
        [Model]
        [PropertyStereoType(PropertyType.Primitive)]
        [Obsolete("Please use PrinterBoardElement.PrinterBoardSide which is the new property")]
        public BoardSide PrinterBoardSide
        {
            get
            {
                if (PrinterBoardElement != null)
                {
                    return PrinterBoardElement.BoardSide;
                }
                return BoardSide.Top;
            }
            set
            {
                if (PrinterBoardElement != null)
                {
                    PrinterBoardElement.BoardSide = value;
                }
            }
        }


        /// <summary>
        /// Same forwarding as PrinterBoard, but through PrinterBoard2Element. It returns null and
        /// ignores writes when that element is missing.
        /// </summary>
        [Documentation("Reference to the PrinterBoard which is used on the second conveyor lane..e.g. in case " +
                       "of synchronous dual conveyor mode.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue(null)]
        [Model]
        [PropertyStereoType(PropertyType.Coupler)]
        [Obsolete("Please use PrinterBoard2Element.PrinterBoard which is the new property")]
        public PrinterBoard PrinterBoard2
        {
            get
            {
                if (PrinterBoard2Element != null)
                {
                    return PrinterBoard2Element.PrinterBoard;
                }
                return null;
            }
            set
            {
                if (PrinterBoard2Element != null)
                {
                    PrinterBoard2Element.PrinterBoard = value;
                }
            }
        }


        /// <summary>
        /// Same forwarding as PrinterBoardSide, but through PrinterBoard2Element, with
        /// BoardSide.Top as the fallback.
        /// </summary>
        [DefaultValue(BoardSide.Top)]
        [Documentation("Defines the Board side of the PrinterBoard2 which " +
            "is produced on the second conveyor lane..e.g. in case of synchronous dual conveyor mode.")]
        [Model]
        [PropertyStereoType(PropertyType.Primitive)]
        [Obsolete("Please use PrinterBoard2Element.BoardSide which is the new property")]
        public BoardSide PrinterBoardSide2
        {
            get
            {
                if (PrinterBoard2Element != null)
                {
                    return PrinterBoard2Element.BoardSide;
                }
                return BoardSide.Top;
            }
            set
            {
                if (PrinterBoard2Element != null)
                {
                    PrinterBoard2Element.BoardSide = value;
                }
            }
        }

        #endregion

        [Model(false)]
        public NamedObjectBase AsNamedObjectBase
        {
            // Returns this object unchanged, typed as NamedObjectBase.
            get { return this; }
        }

        public string LineName
        {
            // Returns an empty string rather than null when no Setup is linked. Otherwise it reads
            // the path of the setup's line.
            get { return Setup == null ? string.Empty : Setup.Line.FullPath; }
        }

        public string SetupName
        {
            // Returns an empty string when Setup is null, otherwise the setup's FullPath.
            get { return Setup == null ? string.Empty : Setup.FullPath; }
        }

        #region - Lot Size -

        [Documentation("Quantity of PCBs (Printed Circuit Boards) to be produced.  Default: " +
            "1.Note: -1 indicates an infinite number of boards shall be produced. Caution: " +
            "Do not use '0' as it is not used by optimization." +
            "This value can be used to mark, a recipe with the planed count. " +
            "This value is not sent to the station." +
            "The optimizer takes this value into account, when a Job with " +
            "different Recipes with different LotSizes is optimized. The optimization for the " +
            "recipes with the highest LotSizes should be the best.")]
        [DefaultValue(1)]
        [Model]
        public int LotSize
        {
            // LotSize is an alias for LotSizeBoards, so reads and writes through either name see
            // the same value.
            get { return LotSizeBoards; }
            set { LotSizeBoards = value; }
        }

        #endregion - Lot Size -

        #region - PrinterSetup -

        [Documentation("Coupler to a printer setup, which contains the current configuration of the printers in the line.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue(null)]
        [Model]
        [PropertyStereoType(PropertyType.Coupler)]
        [Obsolete("This property does not exist any more in SIPLACE Pro 18.0 or higher")]
        public PrinterSetup PrinterSetup
        {
            get
            {
                try
                {
                    // Lazy resolve: the server object is fetched only on the first read after a
                    // reference is known, and later reads return the cached instance.
                    if (_fieldPrinterSetup == null && _fieldPrinterSetupId.IsLoaded)
                    {
                        _fieldPrinterSetup =
                            ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterSetup>(SessionInstance,
                                _fieldPrinterSetupId);
                    }


                    return _fieldPrinterSetup;
                }
                catch (Exception ex)
                {
                    // The failure is logged here and rethrown unchanged, so callers still see the
                    // original exception.
                    Logger.DoLog("Recipe:ProxyBiz.PrinterSetup PrinterSetup: Got exception!",
                        Logger.LogLevel.Error,
                        ex);
                    throw;
                }
            }

            set
            {
                // Skips the server round trip when the cached instance already equals value, or
                // when clearing a reference that was never set. If the cache is still unresolved,
                // the equality test cannot match, so assigning the current object still reaches
                // the server.
                if ((_fieldPrinterSetup != null && _fieldPrinterSetup.Equals(value)) ||
                    (!_fieldPrinterSetupId.IsLoaded && value == null)) return;
                ValidateObjectSessionInstances(value);

                // The transaction scope wraps the whole retry loop. If an exception is rethrown,
                // control leaves the scope before Commit is reached.
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    var numRetries = 0;
                    // Writes are serialized on LockObject, which GetNormalizedBoardContent also
                    // locks.
                    lock (LockObject)
                    {
                        // numRetries is passed by ref to the ReliableChannelHelper calls, which
                        // advance it. The loop ends on a successful break or when the count
                        // reaches MaxNumberOfRetryAttempts.
                        while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // While the session is marked dead and not initializing, this pass
                                // only runs ForceCheckAlive and skips the write, then loops to try
                                // again.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                                }
                                else
                                {
                                    if (value != null)
                                    {
                                        // Order matters: the server is updated first, then the
                                        // local OID. RollbackManager is then given the old cached
                                        // instance before the field is overwritten, so
                                        // OnCustomUndo can restore it.
                                        GetChannel().set_PrinterSetupRef_Long(OID_Long, value.OID_Long);
                                        _fieldPrinterSetupId.SetOID(value.OID_Long, SessionInstance);
                                        RollbackManager.Set(_fieldPrinterSetup, PropertyId.Recipe_PrinterSetupRef, this);
                                        _fieldPrinterSetup = value;
                                    }
                                    else
                                    {
                                        // Clearing sends null to the server and stores OID 0
                                        // locally. The previous instance is still recorded for
                                        // rollback before the cache is nulled.
                                        GetChannel().set_PrinterSetup_Long(OID_Long, null);
                                        _fieldPrinterSetupId.SetOID(0, SessionInstance);
                                        RollbackManager.Set(_fieldPrinterSetup, PropertyId.Recipe_PrinterSetupRef, this);
                                        _fieldPrinterSetup = null;
                                    }


                                    // A successful call marks the service alive so that later
                                    // calls skip the alive check.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetries, e, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("Recipe:ProxyBiz.PrinterSetup PrinterSetup: Got exception!",
                                    Logger.LogLevel.Error,
                                    ex);
                                throw;
                            }
                        }
                    }

                    transactionScope.Commit();
                }
            }
        }

        #endregion - PrinterSetup -

        /// <summary>
        /// Returns a recipe along with its optimization links normalized by board origin. A recipe
        /// already in the session's ObjectCache is reused, and its links are fetched through
        /// GetNormalizedBoardContent. Otherwise a single IRecipe call loads the recipe data and the
        /// links together. The identity must be non-null and of type Recipe, otherwise
        /// ArgumentNullException or ArgumentException is thrown.
        /// </summary>
        public static Recipe GetRecipeAndNormalizedBoardContent(Identity recipeIdentity, out OptimizationLinks optimizationLinks)
        {
            if (recipeIdentity == null) throw new ArgumentNullException("recipeIdentity");
            if (recipeIdentity.ObjectServerType != ObjectServerType.Recipe)
                throw new ArgumentException("Identity must be of type Recipe and not " + recipeIdentity.ObjectServerType,
                    "recipeIdentity");
            // The as-cast yields null when the cached object under that OID is not a Recipe, so
            // the remote-load path is taken instead.
            var rec = recipeIdentity.SessionInstance.ObjectCache.GetServerObject(recipeIdentity.OID_Long) as
                Recipe;
            if (rec != null)
            {
                optimizationLinks = rec.GetNormalizedBoardContent();
                return rec;
            }

            // The out parameter is set before the loop. If every retry fails without an exception
            // escaping, the method returns a null recipe together with this empty
            // OptimizationLinks.
            optimizationLinks = new OptimizationLinks();

            // Load proxy object.
            var numRetries = 0;
            while (numRetries < recipeIdentity.SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!recipeIdentity.SessionInstance.IsServiceAlive &&
                        !recipeIdentity.SessionInstance.IsInitializing)
                    {
                        // After the alive check, continue restarts the loop so the session state
                        // is checked again before the load is attempted.
                        ReliableChannelHelper.ForceCheckAlive(recipeIdentity.SessionInstance, ref numRetries);
                        continue;
                    }

                    Contracts.Data.Business.Objects.OptimizationLinks optLinks;
                    // The new proxy is built from the data returned by
                    // LoadAndGetNormalizedBoardData. The links arrive through optLinks in the same
                    // call.
                    rec = new Recipe(SessionManager.GetChannel<IRecipe>("IRecipe", recipeIdentity.SessionInstance)
                        .LoadAndGetNormalizedBoardData(recipeIdentity.OID_Long,
                            out optLinks), recipeIdentity.SessionInstance);
                    // The links are bound to the freshly built recipe, not to any cached instance.
                    optimizationLinks.LoadData(optLinks, rec);
                    recipeIdentity.SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numRetries, e, recipeIdentity.SessionInstance);
                }
                catch (SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numRetries, e, recipeIdentity.SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Recipe.GetRecipeAndNormalizedBoardContent(int nOid): Got exception!",
                        Logger.LogLevel.Error,
                        ex);
                    throw;
                }
            }

            return rec;
        }

        #region - Custom processing of notifications, transactions and rollbacks -

        /// <summary>
        /// Applies a server update notification to this proxy. Only Recipe_PrinterSetupRef is
        /// handled here, and other property ids pass through untouched. packet.NewValue must box a
        /// long, or the cast throws InvalidCastException.
        /// </summary>
        internal void OnCustomProcessUpdateNotification(NotificationUpdatePacket packet)
        {
            var version = packet.Version;

            switch (packet.PropertyId_Int)
            {
                case (int)PropertyId.Recipe_PrinterSetupRef:
                    SetVersionAndUpdateReference(PropertyId.Recipe_PrinterSetupRef, version, ref _fieldPrinterSetup,
                        _fieldPrinterSetupId, (long) packet.NewValue);
                    break;
            }
        }

        /// <summary>
        /// Undo for the PrinterSetup reference. It installs the given value as the cached instance,
        /// sets the OID to match (0 for null), and returns the instance it replaced. Passing that
        /// returned value back in reverses the undo. For any other property id, value is returned
        /// unchanged. A non-null value that is not a PrinterSetup makes the cast throw.
        /// </summary>
        internal object OnCustomUndo(PropertyId propertyId, object value)
        {
            switch (propertyId)
            {
                case PropertyId.Recipe_PrinterSetupRef:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId +
                                 "] Value ] [" + _fieldPrinterSetup + "] Orig Value = [" +
                                 (value != null ? value.ToString() : null) + "].", "Undo");
                    var oldValuePrinterSetup = _fieldPrinterSetup;
                    _fieldPrinterSetup = (PrinterSetup)value;
                    if (_fieldPrinterSetup != null)
                    {
                        _fieldPrinterSetupId.SetOID(_fieldPrinterSetup.OID_Long, SessionInstance);
                    }
                    else
                    {
                        _fieldPrinterSetupId.SetOID(0, SessionInstance);
                    }


                    value = oldValuePrinterSetup;
                    break;
            }
            return value;
        }

        #endregion - Custom processing of notifications, transactions and rollbacks -

        #region - Deep Finding -
        /// <summary>
        /// Searches this recipe's PrinterSetup branch for an OID, first the setup itself and then
        /// inside it. Unlike OnInternalIsReferencedInHierarchy, this resolves an unloaded coupler
        /// first, so a search can trigger a server fetch.
        /// </summary>
        protected override IObject OnInternalFindObjectDeep(long nOid)
        {
            if (_fieldPrinterSetup == null && _fieldPrinterSetupId.IsLoaded)
            {
                _fieldPrinterSetup =
                            ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterSetup>(SessionInstance,
                                _fieldPrinterSetupId);
            }

            if (_fieldPrinterSetup != null)
            {
                if (_fieldPrinterSetup.OID_Long == nOid) return _fieldPrinterSetup;
                var obj = ((InternalIObject)_fieldPrinterSetup).InternalFindObjectDeep(nOid);
                if (obj != null) return obj;
            }

            return null;
        }

        protected override IObject OnInternalFindServerObject(long nOid)
        {
            // Matches on the stored OID without resolving the setup first. The setup is fetched
            // only when the OID actually matches.
            if (_fieldPrinterSetupId.IsLoaded && _fieldPrinterSetupId.OID == nOid)
            {
                if (_fieldPrinterSetup == null)
                {
                    _fieldPrinterSetup =
                            ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterSetup>(SessionInstance,
                                _fieldPrinterSetupId);
                }

                Logger.DoLog("FindServerObject({0}) found {1}.", nOid, _fieldPrinterSetup.ObjectType);
                return _fieldPrinterSetup;
            }

            return null;
        }

        /// <summary>
        /// Adds the PrinterSetup and its descendants to dictServerObjects. When bOnlyIncludeLoaded
        /// is true, an unresolved coupler is not fetched, so its subtree is left out.
        /// </summary>
        protected override void OnInternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            if (!bOnlyIncludeLoaded && _fieldPrinterSetup == null && _fieldPrinterSetupId.IsLoaded)
            {
                _fieldPrinterSetup =
                            ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterSetup>(SessionInstance,
                                _fieldPrinterSetupId);
            }

            if (_fieldPrinterSetup != null && _fieldPrinterSetup.IsServerObject)
            {
                // ContainsKey keeps the first hierarchy level recorded for an object reached
                // twice. The recursion below still runs in that case.
                if (!dictServerObjects.ContainsKey(_fieldPrinterSetup))
                    dictServerObjects.Add(_fieldPrinterSetup, nHierarchyLevel);
                ((InternalIObject)_fieldPrinterSetup).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
        }

        /// <summary>
        /// Checks only the already-resolved instance. An unresolved coupler is not fetched, so it
        /// reports false even if its OID is nOid.
        /// </summary>
        protected override bool OnInternalIsReferencedInHierarchy(long nOid)
        {
            if (_fieldPrinterSetup != null)
            {
                if (_fieldPrinterSetup.OID_Long == nOid) return true;
                if (((InternalIObject)_fieldPrinterSetup).InternalIsReferencedInHierarchy(nOid)) return true;
            }

            return false;
        }
        #endregion - Deep Finding -

        #region BusinessRules

        /// <summary>
        /// Business-rule hooks with empty bodies. The width and length checks below return their
        /// input unchanged.
        /// </summary>
        private static void OnSetAllFixedBusinessRuleCheck(bool bSetFeedersFixed, bool bSetComponentsFixed)
        {
        }

        private static void OnSetAllUnFixedBusinessRuleCheck(bool bSetFeedersUnFixed, bool bSetComponentsUnFixed)
        {
        }

        private static double OnGetCombinedBoardWidthBusinessRuleCheck(double dValue)
        {
            return dValue;
        }

        private static double OnGetCombinedBoardLengthBusinessRuleCheck(double dValue)
        {
            return dValue;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Collects placement lists depth-first: the panel's own list, then those of each child
        /// panel matrix. Contains removes repeats. For example, panel A with list L1 and two child
        /// panels that both use L2 yields [L1, L2].
        /// </summary>
        private static List<PlacementList> RecursiveGetPlacementList(PanelMatrix matrix)
        {
            var returnValue = new List<PlacementList>();
            if (matrix.Panel.PlacementList != null && !returnValue.Contains(matrix.Panel.PlacementList))
                returnValue.Add(matrix.Panel.PlacementList);
            foreach (var child in matrix.Panel.ChildPanels)
            {
                foreach (var placementList in RecursiveGetPlacementList(child.Value))
                {
                    if (!returnValue.Contains(placementList))
                        returnValue.Add(placementList);
                }
            }

            return returnValue;
        }

        ///<summary>Get the Recipe with all placements normalized by the BoardOrigin.
        ///</summary>
        public OptimizationLinks GetNormalizedBoardContent()
        {
            
            // Asks the server for this recipe's placements normalized by board origin and wraps
            // them in OptimizationLinks bound to this recipe. Retries happen only after
            // communication exceptions. If they run out, the empty OptimizationLinks created here
            // is returned.
            var optLinks = new OptimizationLinks();

            lock (LockObject)
            {
                var numRetries = 0;
                while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
	                    Contracts.Data.Business.Objects.OptimizationLinks optimizationLinks =
		                    GetChannel().GetNormalizedBoardContent_Long(OID_Long);
	                    optLinks.LoadData(optimizationLinks, this);
	                    break;
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numRetries, e, SessionInstance);
                    }
                    catch (SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numRetries, e, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Recipe.GetNormalizedBoardContent(): Got exception!",
               Logger.LogLevel.Error,
               ex);
                        throw;
                    }
                }
            }

            return optLinks;
        }
        #region Loading BoardElements

        /// <summary>
        /// Caches every board referenced by boardElements, plus the placement lists of the side
        /// each element produces, in dictionaries keyed by OID with a load timestamp. A null
        /// sequence is ignored, and so are elements without a board.
        /// </summary>
        private void LoadBoardsAndPlacementLists(IEnumerable<BoardElement> boardElements)
        {
            if (boardElements == null) return;
            var trace = new PerformanceTrace(true);
            // The counts before and after are compared to log only newly added keys. Re-caching an
            // OID already present refreshes its timestamp without counting it. For example, three
            // elements where two share a board, with none cached yet, log 2 boards.
            var boardCount = _childBoards.Count;
            var placementListCount = _childPlacementLists.Count;
            foreach (var boardElement in boardElements)
            {
                var board = boardElement.Board;
                if (board == null)
                {
                    continue;
                }
                
                ///////////////////////////////////
                // Load Board
                ///////////////////////////////////
                _childBoards[board.OID_Long] = new KeyValuePair<Board, DateTime>(board, DateTime.Now);

                ///////////////////////////////////
                // Load PlacementLists
                ///////////////////////////////////
                if (boardElement.BoardSideProduced == BoardSide.Bottom)
                {
                    // Bottom
                    var placListBottom = board.BottomSide.PlacementList;
                    // Bottom is chosen only for BoardSide.Bottom, and any other value takes the
                    // top-side branch. Panels nested under the side are walked through
                    // RecursiveGetPlacementList.
                    if (placListBottom != null)
                        _childPlacementLists[placListBottom.OID_Long] = new KeyValuePair<PlacementList, DateTime>(placListBottom, DateTime.Now);
                    foreach (var childPanelBottom in board.BottomSide.ChildPanels)
                    {
                        foreach (var item in RecursiveGetPlacementList(childPanelBottom.Value))
                        {
                            _childPlacementLists[item.OID_Long] = new KeyValuePair<PlacementList, DateTime>(item, DateTime.Now);
                        }
                    }
                }
                else
                {
                    // Top
                    var placListTop = board.TopSide.PlacementList;
                    if (placListTop != null)
                        _childPlacementLists[placListTop.OID_Long] = new KeyValuePair<PlacementList, DateTime>(placListTop, DateTime.Now);
                    foreach (var childPanelTop in board.TopSide.ChildPanels)
                    {
                        foreach (var item in RecursiveGetPlacementList(childPanelTop.Value))
                        {
                            _childPlacementLists[item.OID_Long] = new KeyValuePair<PlacementList, DateTime>(item, DateTime.Now);
                        }
                    }

                }
            }

            boardCount = _childBoards.Count - boardCount;
            placementListCount = _childPlacementLists.Count - placementListCount;
            trace.Stop();
            // Slow loads of over 1000 ms are logged at Info level and faster ones at Debug.
            Logger.DoLog(trace.ElapsedMiliseconds > 1000 ? Logger.LogLevel.Info : Logger.LogLevel.Debug, "LoadBoardsAndPlacementLists() took {0}ms and loaded {1} Board(s) and {2} PlacementList(s) for Recipe: {3}", trace.ElapsedMiliseconds, boardCount, placementListCount, this);
        }

        /// <summary>
        /// Grid-board counterpart of LoadBoardsAndPlacementLists. It caches each GridBoard in
        /// _childGridBoards and the placement list of every package type in every grid panel type.
        /// No board side is selected on this path. Null input and elements without a grid board are
        /// skipped, and the counts and log level work as in the board loader.
        /// </summary>
        private void LoadGridBoardsAndPlacementLists(IEnumerable<WaferLevelPackageBoardElement> waferLevelPackageBoardElement)
        {
            if (waferLevelPackageBoardElement == null) return;
            var trace = new PerformanceTrace(true);
            var boardCount = _childGridBoards.Count;
            var placementListCount = _childPlacementLists.Count;
            foreach (var waferLevelPackageBoardElementItem in waferLevelPackageBoardElement)
            {
                var gridBoard = waferLevelPackageBoardElementItem.GridBoard;
                if (gridBoard == null)
                {
                    continue;
                }

                ///////////////////////////////////
                // Load Board
                ///////////////////////////////////
                _childGridBoards[gridBoard.OID_Long] = new KeyValuePair<GridBoard, DateTime>(gridBoard, DateTime.Now);


                foreach (var gridPanelType in gridBoard.GridPanelTypes)
                    foreach (var packageType in gridPanelType.Value.PackageTypes)
                    {
                        var placListBottom = packageType.Value.PlacementList;

                        // As on the board path, a package type without a placement list is
                        // skipped.
                        if (placListBottom != null)
                            _childPlacementLists[placListBottom.OID_Long] = new KeyValuePair<PlacementList, DateTime>(placListBottom, DateTime.Now);

                    }

            }

            boardCount = _childGridBoards.Count - boardCount;
            placementListCount = _childPlacementLists.Count - placementListCount;
            trace.Stop();
            Logger.DoLog(trace.ElapsedMiliseconds > 1000 ? Logger.LogLevel.Info : Logger.LogLevel.Debug, "LoadGridBoardsAndPlacementLists() took {0}ms and loaded {1} GridBoard(s) and {2} PlacementList(s) for Recipe: {3}", trace.ElapsedMiliseconds, boardCount, placementListCount, this);
        }

        #endregion
        #endregion - Methods -
    }
}

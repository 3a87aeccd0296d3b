/*
 * Represents a recipe object on the remote server on the client side. It creates, loads and
 * refreshes the recipe through a service channel and resolves references into its boards and
 * placement lists. Every server call runs inside a retry loop keyed on the session's
 * MaxNumberOfRetryAttempts. When the service is marked dead and the session is not initializing,
 * an iteration only runs ForceCheckAlive. Communication and socket errors go to
 * HandleCommunicationError, and any other exception is logged and rethrown. Reference lookups
 * first ask the session's object cache. On a miss, they walk the board elements and fill three
 * private lists of boards, placement lists and grid boards, then search those lists. After binary
 * deserialization, the callback re-attaches the object to a session and restores parent links.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.Windows.Forms;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Contracts = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;

    [Serializable]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    /// <summary>Proxy class object for SIPLACE recipe.</summary>
    public sealed partial class Recipe : ServerObjectBase, IReferableNamedObject, IDeserializationCallback {
        #region private fields
        /// <summary>
        /// Setup this recipe belongs to. LineName and SetupName read through the Setup property and
        /// return an empty string while it is null.
        /// </summary>
        Setup _fieldSetup;
        private ConveyorLaneType _fieldConveyorLane = ConveyorLaneType.RightLane;
        /// <summary>
        /// Coupler that holds the setup reference. It is created once and is readonly, so only its
        /// contents change, never the instance.
        /// </summary>
        private readonly ProxyArch.Coupler _fieldSetupId = new ProxyArch.Coupler();
        /// <summary>
        /// Starts at -1 rather than 0 until a real utilization value is stored.
        /// </summary>
        private double _fieldAverageUtilization = -1;
        private SplitTableMode _fieldSplitTableModeSetting = SplitTableMode.IgnoreSplitLevel;
        private LotSizeCountUnit _fieldLotSizeCountUnit = LotSizeCountUnit.CountBoards;
        private int _fieldRecipeCycleTime;
        /// <summary>
        /// Defaults to 1, while the matching _fieldFractionNumber starts at 0.
        /// </summary>
        private int _fieldFractionCount = 1;
        private readonly ProxyArch.Coupler _fieldPrinterSetupId = new ProxyArch.Coupler();
        private DictionaryProxy<int, string> _fieldComments;
        private bool _fieldGenerateTraceInformation;
        private ListProxy<BoardElement> _fieldBoardElements;
        private bool _fieldCheckIntegrityForAllConveyorLanes = true;
        private ListProxy<BoardElement> _fieldBoard2Elements;
        private AdditionalOperationInformation _fieldAdditionalOperationInformation;
        private RecipeBoard2OptimizationMode _fieldBoardElement2OptimzationMode = RecipeBoard2OptimizationMode.SynchronousConveyorMode;
        /// <summary>
        /// Distinct boards reached from BoardElements and Board2Elements.
        /// LoadBoardsAndPlacementLists fills it, and GetRecipeLinkReference searches it when bBoard
        /// is true.
        /// </summary>
        private readonly System.Collections.Generic.List<ProxyBiz.Board> _listBoards = new System.Collections.Generic.List<ProxyBiz.Board>();
        /// <summary>
        /// Distinct placement lists gathered from both board sides, nested panels and grid
        /// packages. GetRecipeLinkReference searches it when bBoard is false.
        /// </summary>
        private readonly System.Collections.Generic.List<ProxyBiz.PlacementList> _listPlacementLists = new System.Collections.Generic.List<ProxyBiz.PlacementList>();
        /// <summary>
        /// Distinct grid boards from the wafer-level package elements. It also works as a visited
        /// set, so a grid board's packages are scanned only when it is first added.
        /// </summary>
        private readonly System.Collections.Generic.List<ProxyBiz.GridBoard> _gridBoards = new System.Collections.Generic.List<ProxyBiz.GridBoard>();
        private ListProxy<WaferLevelPackageBoardElement> _fieldWaferLevelPackageBoardElements;
        private ListProxy<ExternalLink> _fieldExternalLinks;
        private RecipeHandling _fieldSpecialHandling;
        private int _fieldFractionNumber;
        private PrinterSetup _fieldPrinterSetup;
        private bool _fieldEnableProxyMode;
        #endregion

        #region public properties
        /// <summary> Quantity of PCB's (Printed Circuit Boards) to be produced. Default: 1.
        /// Note: -1 indicates an infinite number of boards shall be produced.
        /// Caution: Do not use '0' as it is not used by optimization.
        /// This value can be used to mark, a recipe with the planed count. This value is not sent to the station.
        /// The optimizer takes this value into account, when a Job with different Recipes with different LotSizes is optimized.
        /// The optimization for the recipes with the highest LotSizes should be the best.
        /// </summary>
        [DefaultValue(1)]
        [Model(true)]
        [Documentation(@"Quantity of PCB's (Printed Circuit Boards) to be produced.  Default: 1.Note: -1 indicates an infinite number of boards shall be produced. Caution: Do not use '0' as it is not used by optimization.This value can be used to mark, a recipe with the planed count. This value is not sent to the station.The optimizer takes this value into account, when a Job with different Recipes with different LotSizes is optimized. The optimization for the recipes with the highest LotSizes should be the best.")]
        public int LotSize {
            // LotSize has no storage of its own; reading or writing it goes straight to
            // LotSizeBoards, so both names always show the same value.
            get { return LotSizeBoards; }
            set { LotSizeBoards = value; }
        }

        /// <summary>
        /// Model(false) keeps this convenience view out of the model, unlike LotSize, which is
        /// marked Model(true).
        /// </summary>
        [Model(false)]
        public NamedObjectBase AsNamedObjectBase {
            // Returns the same instance typed as NamedObjectBase; no copy or wrapper is made.
            get { return this; }
        }

        /// <summary> Full path of the setup line.</summary>
        public string LineName {
            get {
                // A recipe without a setup yields an empty string instead of throwing.
                if (Setup == null) {
                    return string.Empty;
                }

                // The line path is reached through the setup, so it follows whatever line that
                // setup points to.
                return Setup.Line.FullPath;
            }
        }

        /// <summary> Full path of the setup.</summary>
        public string SetupName {
            get {
                // Same null guard as LineName: no setup gives an empty string.
                if (Setup == null) {
                    return string.Empty;
                }

                return Setup.FullPath;
            }
        }
        #endregion

        #region factory methods
        /// <summary>
        /// Returns the recipe for an identity together with its normalized board content. It reuses
        /// a cached recipe when one exists and otherwise loads both from the server in a single
        /// call.
        /// </summary>
        public static Recipe GetRecipeAndNormalizedBoardContent(ProxyArch.Identity recipeIdentity, out OptimizationLinks optimizationLinks) {
            // Fails fast on a null identity before any session or cache access.
            if (recipeIdentity == null) throw new ArgumentNullException("recipeIdentity");

            // Only Recipe identities are accepted; the message names the type that was actually
            // passed.
            if (recipeIdentity.ObjectServerType != ObjectServerType.Recipe)
                throw new ArgumentException("Identity must be of type Recipe and not " + recipeIdentity.ObjectServerType, "recipeIdentity");

            // Cache lookup by OID. The as-cast yields null both on a miss and when the cached
            // object is not a Recipe, and both cases fall through to the server load.
            Recipe recipe = recipeIdentity.SessionInstance.ObjectCache.GetServerObject(recipeIdentity.OID_Long) as Recipe;
            if (recipe != null) {
                // A cached recipe is not reloaded; only its normalized board content is fetched
                // again, through the instance method's own retry loop.
                optimizationLinks = recipe.GetNormalizedBoardContent();
                return recipe;
            }

            // The links object exists before any attempt, so the out parameter is never left
            // unassigned, even when no load succeeds.
            optimizationLinks = new OptimizationLinks();
            // robcha is passed by ref to the helper methods, which may change it and so alter how
            // many attempts remain. If the loop ends without the break, recipe is still null and
            // null is returned.
            for (int robcha = 0; robcha < recipeIdentity.SessionInstance.MaxNumberOfRetryAttempts; robcha++) {
                try {
                    // While the service is marked dead and the session is not initializing, this
                    // iteration only checks liveness and loads nothing; the next iteration retries
                    // the load.
                    if (!recipeIdentity.SessionInstance.IsServiceAlive && !recipeIdentity.SessionInstance.IsInitializing) {
                        ProxyArch.ReliableChannelHelper.ForceCheckAlive(recipeIdentity.SessionInstance, ref robcha);
                    }
                    else {
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptimizationLinks coPSoL_Servicing;
                        // One server call returns both the recipe data and, through the out
                        // parameter, the raw optimization links. The recipe is built from that
                        // data in the identity's session.
                        recipe = new Recipe(ProxyArch.SessionManager.GetChannel<Contracts.IRecipe>("IRecipe", recipeIdentity.SessionInstance).LoadAndGetNormalizedBoardData(recipeIdentity.OID_Long, out coPSoL_Servicing), recipeIdentity.SessionInstance);
                        // The raw links are loaded against the new recipe, so the returned links
                        // refer to this instance.
                        optimizationLinks.LoadData(coPSoL_Servicing, recipe);
                        // A successful call marks the service alive again, so later callers skip
                        // ForceCheckAlive.
                        recipeIdentity.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException e) {
                    // Communication failures are handed to the helper, which gets the counter by
                    // ref; the loop then continues unless the helper throws.
                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref robcha, e, recipeIdentity.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException e) {
                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref robcha, e, recipeIdentity.SessionInstance);
                }
                catch (Exception e) {
                    // Any other exception is logged and rethrown, which ends the retries at once.
                    Logger.DoLog("Recipe.GetRecipeAndNormalizedBoardContent(int nOid): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }

            return recipe;
        }

        /// <summary>
        /// Creates a new, empty recipe on the server in the session's temporary Recipe folder. This
        /// overload passes no session to the base class and so relies on whatever SessionInstance
        /// is there by default.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Recipe(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Recipe() {
            // The whole creation, including retries, runs in one transaction scope. An exception
            // that escapes the loop leaves the scope through using without reaching Commit.
            using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(this.SessionInstance)) {
                for (int robcha = 0; robcha < this.SessionInstance.MaxNumberOfRetryAttempts; robcha++) {
                    try {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                            ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref robcha);
                        }
                        else {
                            // With no folder given, the new recipe goes into the temporary folder
                            // the session keeps for Recipe objects.
                            long oidTempFolder_Long = this.SessionInstance.GetTempFolder(ObjectServerType.Recipe).OID_Long;
                            // The server creates the object and returns its data, which LoadData
                            // copies into this instance.
                            LoadData(this.GetChannel().CreateFromFolder_Long(oidTempFolder_Long));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e) {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref robcha, e, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e) {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref robcha, e, this.SessionInstance);
                    }
                    catch (Exception e) {
                        Logger.DoLog("Recipe(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                // Commit runs once, after the loop, whether the loop ended on the break or by
                // running out of attempts.
                transaction.Commit();
            }
        }

        /// <summary>
        /// Creates a new recipe in the given folder, using the default session as the other
        /// Obsolete constructors do.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use RecipeProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Recipe(Folder folder) {
            using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(this.SessionInstance)) {
                for (int robcha = 0; robcha < this.SessionInstance.MaxNumberOfRetryAttempts; robcha++) {
                    try {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                            ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref robcha);
                        }
                        else {
                            // A null folder throws when OID_Long is read. The general catch logs
                            // that exception and rethrows it, so no retry happens.
                            LoadData(this.GetChannel().CreateFromFolder_Long(folder.OID_Long));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e) {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref robcha, e, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e) {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref robcha, e, this.SessionInstance);
                    }
                    catch (Exception e) {
                        Logger.DoLog("Recipe(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                transaction.Commit();
            }
        }

        /// <summary>
        /// Creates a recipe with a name and user text in the temporary Recipe folder of the default
        /// session.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Recipe(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Recipe(string strName, string strUserText) {
            using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(this.SessionInstance)) {
                for (int robcha = 0; robcha < this.SessionInstance.MaxNumberOfRetryAttempts; robcha++) {
                    try {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                            ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref robcha);
                        }
                        else {
                            long oidTempFolder_Long = this.SessionInstance.GetTempFolder(ObjectServerType.Recipe).OID_Long;
                            // Name and user text are sent with the creation call instead of being
                            // set afterwards.
                            LoadData(this.GetChannel().CreateFromFolderWithNameUserText_Long(oidTempFolder_Long, strName, strUserText));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e) {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref robcha, e, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e) {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref robcha, e, this.SessionInstance);
                    }
                    catch (Exception e) {
                        Logger.DoLog("Recipe(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                transaction.Commit();
            }
        }

        /// <summary>
        /// Creates a recipe with a name and user text in the given folder of the default session.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Recipe(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Recipe(Folder folder, string strName, string strUserText) {
            using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(this.SessionInstance)) {
                for (int robcha = 0; robcha < this.SessionInstance.MaxNumberOfRetryAttempts; robcha++) {
                    try {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                            ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref robcha);
                        }
                        else {
                            // The folder OID, the name and the user text all go into a single
                            // server call.
                            LoadData(this.GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e) {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref robcha, e, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e) {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref robcha, e, this.SessionInstance);
                    }
                    catch (Exception e) {
                        Logger.DoLog("Recipe(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                transaction.Commit();
            }
        }

        /// <summary>
        /// Creates a named recipe in the given folder of the default session; no user text is sent.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Recipe(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Recipe(Folder folder, string strName) {
            using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(this.SessionInstance)) {
                for (int robcha = 0; robcha < this.SessionInstance.MaxNumberOfRetryAttempts; robcha++) {
                    try {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                            ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref robcha);
                        }
                        else {
                            // Uses the name-only creation call, so the server decides the user
                            // text.
                            LoadData(this.GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e) {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref robcha, e, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e) {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref robcha, e, this.SessionInstance);
                    }
                    catch (Exception e) {
                        Logger.DoLog("Recipe(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                transaction.Commit();
            }
        }

        /// <summary>
        /// Creates an empty recipe in the temporary Recipe folder of the given session. The session
        /// goes to the base constructor first, so SessionInstance below refers to it.
        /// </summary>
        public Recipe(ProxyArch.Session session)
            : base(session) {
            using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(this.SessionInstance)) {
                for (int robcha = 0; robcha < this.SessionInstance.MaxNumberOfRetryAttempts; robcha++) {
                    try {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                            ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref robcha);
                        }
                        else {
                            // The temporary folder is looked up per attempt in the given session,
                            // not the default one.
                            long oidTempFolder_Long = this.SessionInstance.GetTempFolder(ObjectServerType.Recipe).OID_Long;
                            LoadData(this.GetChannel().CreateFromFolder_Long(oidTempFolder_Long));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e) {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref robcha, e, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e) {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref robcha, e, this.SessionInstance);
                    }
                    catch (Exception e) {
                        Logger.DoLog("Recipe(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                transaction.Commit();
            }
        }

        /// <summary>
        /// Creates an empty recipe in the given folder, using the given session for the channel,
        /// the retries and the transaction.
        /// </summary>
        public Recipe(Folder folder, ProxyArch.Session session)
            : base(session) {
            using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(this.SessionInstance)) {
                for (int robcha = 0; robcha < this.SessionInstance.MaxNumberOfRetryAttempts; robcha++) {
                    try {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                            ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref robcha);
                        }
                        else {
                            // A null folder ends up in the general catch and is rethrown without a
                            // retry.
                            LoadData(this.GetChannel().CreateFromFolder_Long(folder.OID_Long));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e) {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref robcha, e, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e) {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref robcha, e, this.SessionInstance);
                    }
                    catch (Exception e) {
                        Logger.DoLog("Recipe(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                transaction.Commit();
            }
        }

        /// <summary>
        /// Creates a recipe with a name and user text in the temporary Recipe folder of the given
        /// session.
        /// </summary>
        public Recipe(string strName, string strUserText, ProxyArch.Session session)
            : base(session) {
            using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(this.SessionInstance)) {
                for (int robcha = 0; robcha < this.SessionInstance.MaxNumberOfRetryAttempts; robcha++) {
                    try {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                            ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref robcha);
                        }
                        else {
                            long oidTempFolder_Long = this.SessionInstance.GetTempFolder(ObjectServerType.Recipe).OID_Long;
                            // Same creation call as the Obsolete name and user-text overload, but
                            // bound to the passed session.
                            LoadData(this.GetChannel().CreateFromFolderWithNameUserText_Long(oidTempFolder_Long, strName, strUserText));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e) {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref robcha, e, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e) {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref robcha, e, this.SessionInstance);
                    }
                    catch (Exception e) {
                        Logger.DoLog("Recipe(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                transaction.Commit();
            }
        }
        #endregion

        #region business rule checks
        //Business rule check after performing an 'set all fixed' operation
        private static void OnSetAllFixedBusinessRuleCheck(bool bSetFeedersFixed, bool bSetComponentsFixed) {

        }

        //Business rule check after performing an 'set all unfixed' operation
        private static void OnSetAllUnFixedBusinessRuleCheck(bool bSetFeedersUnFixed, bool bSetComponentsUnFixed) {

        }

        //Business rule check when get combined board width property
        private static double OnGetCombinedBoardWidthBusinessRuleCheck(double dValue) {
            //Return new value to client
            return dValue;
        }

        //Business rule check when get combined board length property
        private static double OnGetCombinedBoardLengthBusinessRuleCheck(double dValue) {
            //Return new value to client
            return dValue;
        }

        /// <summary> returns all unique placementLists of the whole panel structure</summary>
        private static System.Collections.Generic.List<PlacementList> RecursiveGetPlacementList(PanelMatrix matrix) {
            // Collects the placement lists of this panel and all nested child panels. A fresh list
            // is built on each call and returned to the caller to merge.
            System.Collections.Generic.List<PlacementList> recursiveList = new System.Collections.Generic.List<PlacementList>();
            // A panel without a placement list adds nothing, but its children are still visited.
            if (matrix.Panel.PlacementList != null && !recursiveList.Contains(matrix.Panel.PlacementList)) {
                recursiveList.Add(matrix.Panel.PlacementList);
            }

            // Depth-first walk: the panel's own list comes first, then each child's lists in
            // dictionary order. Example: a panel with list L1 whose children hold L2 and L1 gives
            // [L1, L2], because the second L1 is dropped by the Contains check.
            foreach (KeyValuePair<string, PanelMatrix> kvp in matrix.Panel.ChildPanels) {
                foreach (PlacementList placementList in RecursiveGetPlacementList(kvp.Value)) {
                    if (!recursiveList.Contains(placementList)) {
                        recursiveList.Add(placementList);
                    }
                }
            }

            return recursiveList;
        }

        /// <summary>
        /// Fetches the server's normalized board content for this recipe's OID and loads it into a
        /// new links object.
        /// </summary>
        public OptimizationLinks GetNormalizedBoardContent() {
            OptimizationLinks optimizationLinks = new OptimizationLinks();
            // Unlike the constructors, this loop never checks IsServiceAlive and does not mark the
            // service alive on success.
            for (int robcha = 0; robcha < this.SessionInstance.MaxNumberOfRetryAttempts; robcha++) {
                try {
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptimizationLinks coPSoL_Servicing = this.GetChannel().GetNormalizedBoardContent_Long(this.OID_Long);
                    // Links are loaded against this instance, so their references resolve through
                    // this recipe.
                    optimizationLinks.LoadData(coPSoL_Servicing, this);
                }
                catch (System.ServiceModel.CommunicationException e) {
                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref robcha, e, this.SessionInstance);
                    // The continue skips the break below, so only a call that completes without an
                    // exception ends the loop.
                    continue;
                }
                catch (System.Net.Sockets.SocketException e) {
                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref robcha, e, this.SessionInstance);
                    continue;
                }
                catch (Exception e) {
                    Logger.DoLog("Recipe.GetNormalizedBoardContent(): Got exception!", Logger.LogLevel.Error, e);
                    // Non-communication errors are logged and rethrown; the caller gets no links
                    // object.
                    throw;
                }
                // Reached only after a successful fetch and load.
                break;
            }

            // If every attempt hit a communication error, the links object is returned as it was
            // created, without server data.
            return optimizationLinks;
        }

        /// <summary>
        /// Adds each distinct board and every distinct placement list on the produced side of each
        /// board, including nested panels, to the recipe's private lists.
        /// </summary>
        private void LoadBoardsAndPlacementLists(System.Collections.Generic.IEnumerable<ProxyBiz.BoardElement> boardElements) {
            // A null sequence adds nothing.
            if (boardElements == null) {
                return;
            }
            foreach (BoardElement boardElement in boardElements) {
                // Elements without a board are skipped, and so are their placement lists.
                Board loadTheBoard = boardElement.Board;
                if (loadTheBoard != null) {
                    // A board shared by several elements is stored once, but its placement lists
                    // are still checked for each element.
                    if (!this._listBoards.Contains(loadTheBoard)) {
                        this._listBoards.Add(loadTheBoard);
                    }

                    //check boarduse
                    if (boardElement.BoardSideProduced == BoardSide.Bottom) {
                        // The side's own list is added first, then the lists from each child panel
                        // tree; duplicates across boards and sides are dropped by Contains.
                        PlacementList placementList = boardElement.Board.BottomSide.PlacementList;
                        if (placementList != null && !this._listPlacementLists.Contains(placementList)) {
                            this._listPlacementLists.Add(placementList);
                        }
                        // Each child panel is walked recursively with RecursiveGetPlacementList,
                        // and the results are merged into _listPlacementLists without duplicates.
                        foreach (KeyValuePair<string, PanelMatrix> kvp in boardElement.Board.BottomSide.ChildPanels) {
                            foreach (PlacementList list in RecursiveGetPlacementList(kvp.Value)) {
                                if (!this._listPlacementLists.Contains(list)) {
                                    this._listPlacementLists.Add(list);
                                }
                            }
                        }
                    }
                    else {
                        // Mirror of the bottom-side branch for every element not produced on the
                        // bottom.
                        PlacementList placementList = boardElement.Board.TopSide.PlacementList;
                        if (placementList != null && !this._listPlacementLists.Contains(placementList)) {
                            this._listPlacementLists.Add(placementList);
                        }
                        foreach (KeyValuePair<string, PanelMatrix> kvp in boardElement.Board.TopSide.ChildPanels) {
                            foreach (PlacementList list in RecursiveGetPlacementList(kvp.Value)) {
                                if (!this._listPlacementLists.Contains(list)) {
                                    this._listPlacementLists.Add(list);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds each distinct grid board from the wafer-level package elements, and the placement
        /// lists of all its packages, to the recipe's private lists.
        /// </summary>
        private void LoadGridBoardsAndPlacementLists(System.Collections.Generic.IEnumerable<ProxyBiz.WaferLevelPackageBoardElement> waferLevelPackageBoardElement) {
            // A null sequence adds nothing.
            if (waferLevelPackageBoardElement == null) {
                return;
            }
            foreach (WaferLevelPackageBoardElement boardElement in waferLevelPackageBoardElement) {
                // An element without a grid board is skipped, and so is a grid board that is
                // already stored, so each grid board's packages are read once.
                if (boardElement.GridBoard != null && !this._gridBoards.Contains(boardElement.GridBoard)) {
                    //at this point we can load the GridBoards as far they are not contained
                    this._gridBoards.Add(boardElement.GridBoard);
                    // Walks every panel type and every package type of the grid board, in
                    // dictionary order.
                    foreach (KeyValuePair<string, GridPanelType> item in boardElement.GridBoard.GridPanelTypes) {
                        foreach (KeyValuePair<char, GridPackageType> package in item.Value.PackageTypes) {
                            // A package without a placement list is skipped, so no null entry is
                            // added to _listPlacementLists.
                            PlacementList placementList = package.Value.PlacementList;
                            if (placementList != null && !this._listPlacementLists.Contains(placementList)) {
                                this._listPlacementLists.Add(placementList);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resolves a sub-object by OID. It tries the session cache first; on a miss it loads the
        /// boards and placement lists, tries the cache again, and then searches the boards when
        /// bBoard is true or the placement lists when it is false. Returns null if nothing matches.
        /// </summary>
        internal T GetRecipeLinkReference<T>(long nRefOid, bool bBoard) where T : NonServerObjectBase {
            Logger.DoLog("GetRecipeLinkReference({0}, {1}) started", nRefOid, bBoard);
            // Timing starts before the first cache lookup, so the logged duration includes any
            // loading done below.
            ProxyArch.PerformanceTrace performanceTrace = new ProxyArch.PerformanceTrace(true);

            // First cache lookup for the OID.
            T soReferenceObject = this.SessionInstance.ObjectCache.GetSubObject<T>(nRefOid, false);
            if (soReferenceObject == null) {
                // Each element list is walked only when it is non-empty. Because the Load methods
                // deduplicate, repeated misses do not grow the private lists with copies.
                if (BoardElements.Count > 0) {
                    LoadBoardsAndPlacementLists(BoardElements);
                }

                if (Board2Elements.Count > 0) {
                    LoadBoardsAndPlacementLists(Board2Elements);
                }

                if (WaferLevelPackageBoardElements.Count > 0) {
                    LoadGridBoardsAndPlacementLists(WaferLevelPackageBoardElements);
                }

                // Second cache lookup after the load pass.
                soReferenceObject = this.SessionInstance.ObjectCache.GetSubObject<T>(nRefOid, false);
                if (soReferenceObject == null) {
                    // bBoard picks the search target: boards on true, placement lists on false;
                    // the other group is not searched.
                    if (bBoard) {
                        foreach (Board t in this._listBoards) {
                            // InternalFindSubObject searches inside each board for the OID.
                            IObject piObject = t.InternalFindSubObject(nRefOid);
                            if (piObject != null) {
                                // The first hit ends the search even when the as-cast to T fails,
                                // so a match of the wrong type yields null, not a later match.
                                soReferenceObject = piObject as T;
                                break;
                            }
                        }
                    }

                    else {
                        // Same first-hit search over the placement lists, with the same cast rule.
                        foreach (PlacementList placementList in this._listPlacementLists) {
                            IObject piObject = placementList.InternalFindSubObject(nRefOid);
                            if (piObject != null) {
                                soReferenceObject = piObject as T;
                                break;
                            }
                        }
                    }
                }
            }

            performanceTrace.Stop();
            // The log names the found object's type, or "nothing" when the result is null.
            Logger.DoLog("GetRecipeLinkReference took {0} ms and got {1}.", performanceTrace.ElapsedMiliseconds, (soReferenceObject == null) ? "nothing" : soReferenceObject.ObjectTypeName);
            return soReferenceObject;
        }

        private bool OnDoesPCBCountMatchBusinessRuleCheck(bool proxyReturn, int nCompare) {
            // The proxy result is returned unchanged.
            return proxyReturn;
        }
        #endregion

        #region business rule verifications
        //This method is called after setting the quantity unlimited
        private void OnBusinessRuleCheckSetQuantityUnlimited() {
            //Call server after business rule client completion
            BusinessRuleReload();
        }
        #endregion

        #region de/serialization interface IDeserializationCallback
        /// <summary>
        /// Serialization support.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender) {
            // Deserialization runs without a live caller context, so the object is bound to the
            // session the architecture marks as initializing for deserialization before anything
            // reads SessionInstance.
            this.SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);
            // Only resource objects are put in the static cache, and only when a session is set;
            // otherwise that step is skipped.
            if (this._session != null &&
                this.IsResourceObject) {
                // The object is registered in the session's static cache under its OID, so later
                // lookups by OID can find this deserialized instance.
                this._session.ObjectCache.AddStaticObject(OID_Long, this);
            }
            // Parent links are restored last, after the session and cache entry are in place.
            this.SetParentsAfterDeserialization();
        }
        #endregion
    }
}

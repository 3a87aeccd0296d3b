/*
 * Proxies a server-side grid board so client code can create or load one through a session. The
 * creating constructors ask the session's channel for a new board, either in the temporary
 * grid-board folder or in a given folder, optionally with a name and user text, and pass the
 * returned data contract to LoadData. The internal constructors load an existing board by OID or
 * path, or wrap data already fetched. Every server call runs in a retry loop that checks service
 * liveness, hands communication and socket failures to ReliableChannelHelper, and logs and
 * rethrows anything else. After deserialization the instance rebinds to a session.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Diagnostics;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Api;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Api.SidelinkApi;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Api.SPIApi;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Services.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.FilterCondition;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Views;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Helpers.DataContractHelper;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Utilities;
    using System;
    using System.ServiceModel;
    using System.Drawing;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business;
    using ProxyView = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Views;
    using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using ProxyHelpers = Cyretix.As.Oib.SiplacePro.Proxy.Helpers.DataContractHelper;
    using Cyretix.As.Oib.SiplacePro.Contracts.Services.Impl;
    
    [Serializable()]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed partial class GridBoard : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Field initializers run before any constructor body, so this default of 310 is already in
        /// place when LoadData is called with server data. The same holds for the other initialized
        /// fields.
        /// </summary>
        private double _fieldLength = 310;

        private double _fieldWidth = 310;

        /// <summary>
        /// The default of 1.5 is set before construction loads data. Fields without an initializer
        /// start at their type's default: false, zero, null, or the enum's zero value.
        /// </summary>
        private double _fieldHeight = 1.5;

        private bool _fieldRequiresTraceInformation;

        private bool _fieldRequiresPCBBarcodeForTraceability;

        private Color _fieldColor;

        private bool _fieldTransparent;

        /// <summary>
        /// Starts at 50 whatever the value of _fieldTransparent, which starts false.
        /// </summary>
        private int _fieldTransparencyLevel = 50;

        private BoardOrientation _fieldDefaultBoardOrientation;

        private FiducialList _fieldFiducials;

        private ProxyArch.Collections.DictionaryProxy<string, GridPanelType> _fieldGridPanelTypes;

        private ProxyArch.Collections.DictionaryProxy<string, GridPanel> _fieldGridPanels;

        private PositionCorrectionMethod _fieldCorrectionMethod;

        /// <summary>
        /// Set explicitly to the Default member rather than left to the language default for the
        /// enum.
        /// </summary>
        private DualGantryPositionCorrectionAlignmentMode _fieldDualGantryAlignmentPositionCorrectionMode = DualGantryPositionCorrectionAlignmentMode.Default;

        private ProxyArch.Collections.DictionaryProxy<int, string> _fieldComments;

        private double _fieldOffsetZeroPointX;

        private double _fieldOffsetZeroPointY;

        private EnforcedFiducialCount _fieldEnforcedFiducialCount;

        private bool _fieldUseExtendedFiducialSet;

        private ProxyArch.Collections.ListProxy<ExternalLink> _fieldExternalLinks;

        private BoardWeightClass _fieldBoardWeightClass;

        /// <summary>
        /// Readonly, so each GridBoard keeps one Coupler for its whole lifetime. The reference can
        /// never be replaced; only the Coupler's own state can change.
        /// </summary>
        private readonly Coupler _fieldBarcodeFiducialId = new Coupler();

        private int _fieldFiducialMeasurementExpirationTime;

        private FiducialList _fieldHeightMeasurementPoints;

        private bool _fieldEnforceMeasureOfHeightMeasurementPoints;

        /// <summary>
        /// The default warpage limit of 2 applies before server data is loaded, while
        /// _fieldUseCustomWarpage starts false.
        /// </summary>
        private double _fieldWarpageMaximum = 2;

        private ProxyArch.Collections.ListProxy<VacuumToolSettings> _fieldVacuumToolList;

        private FiducialPlacement _fieldBarcodeFiducial;

        private bool _fieldUsePlacementsAsFiducials;

        private bool _fieldUseCustomWarpage;

        private bool _fieldUseCustomVacuumToolingDelayTime;

        /// <summary>
        /// The default delay of 8 sits next to _fieldUseCustomVacuumToolingDelayTime, which starts
        /// false.
        /// </summary>
        private int _fieldCustomVacuumToolingDelayTime = 8;
       
        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GridBoard(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GridBoard() {
            // No session is passed here, so SessionInstance is whatever the implicit parameterless
            // base constructor leaves. Commit is reached only if no exception escapes the loop;
            // otherwise the using block disposes the scope uncommitted.
            using (TransactionScope autoRollback = new TransactionScope(SessionInstance)) {
                // This counter is passed by reference to ReliableChannelHelper, which advances it
                // on failures. It bounds how many attempts the loop makes.
                int retry = 0;
                // The loop ends either by break after a successful load or once the helpers have
                // raised retry to the session's MaxNumberOfRetryAttempts.
                while (retry < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        // A service marked dead is rechecked before any channel call, unless the
                        // session is still initializing, in which case the call is attempted
                        // anyway.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            // ForceCheckAlive may raise retry. The continue restarts the loop so
                            // the liveness test runs again before the next attempt.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry); continue;
                        }
                        // A board created without a folder goes into the session's temporary
                        // folder for the GridBoard server type. Only that folder's numeric OID is
                        // sent to the server.
                        long nTempFolderBL = SessionInstance.GetTempFolder(ObjectServerType.GridBoard).OID_Long;
                        // The channel creates the board on the server and returns its data
                        // contract, which LoadData takes in to fill this proxy.
                        LoadData(GetChannel().CreateFromFolder_Long(nTempFolderBL));
                        // A successful round trip marks the session's service alive again, and
                        // later calls on the same session test that flag before touching the
                        // channel.
                        SessionInstance.IsServiceAlive = true;
                        // Leaves the retry loop on the first success.
                        break;
                    }
                    catch (CommunicationException comEx) { ReliableChannelHelper.HandleCommunicationError(ref retry, comEx, SessionInstance); }
                    catch (SocketException sockEx) { ReliableChannelHelper.HandleCommunicationError(ref retry, sockEx, SessionInstance); }
                    catch (Exception ex) { Logger.DoLog("GridBoard(): Got exception!", Logger.LogLevel.Error, ex); throw; }
                }
                // Commit follows the loop. Without it, the scope would be disposed uncommitted at
                // the end of the using block.
                autoRollback.Commit();
            }
        }

        /// <summary>
        /// Constructor for creation of a GridBoard on a defined Folder.
        /// <param name="folder">Folder where GridBoard will be created.</param>
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GridBoardProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GridBoard(Folder folder) {
            // Same create-and-retry pattern as the parameterless constructor, but the board goes
            // into the given folder. A null folder fails when OID_Long is read inside the try: the
            // NullReferenceException is not a communication error, so it falls to the general
            // catch, is logged and rethrown, and Commit is skipped.
            using (TransactionScope autoRollback = new TransactionScope(SessionInstance)) {
                int retry = 0;
                while (retry < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry); continue;
                        }
                        // The folder's OID is read again on every attempt, not once before the
                        // loop.
                        LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException comEx) { ReliableChannelHelper.HandleCommunicationError(ref retry, comEx, SessionInstance); }
                    catch (SocketException sockEx) { ReliableChannelHelper.HandleCommunicationError(ref retry, sockEx, SessionInstance); }
                    catch (Exception ex) { Logger.DoLog("GridBoard(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex); throw; }
                }
                autoRollback.Commit();
            }
        }

        /// <summary>
        /// Constructor for creation of a new GridBoard with a name.
        /// <param name="strName">Name of the GridBoard to be created.</param>
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GridBoard(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GridBoard(string strName, string strUserText) {
            // Name and user text go to the server unchanged along with the temporary folder OID.
            // Nothing here checks them for null or emptiness.
            using (TransactionScope autoRollback = new TransactionScope(SessionInstance)) {
                int retry = 0;
                while (retry < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry); continue;
                        }
                        long nTempFolderBL = SessionInstance.GetTempFolder(ObjectServerType.GridBoard).OID_Long;
                        // A single channel call carries the temporary folder OID, the name and the
                        // user text.
                        LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(nTempFolderBL, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException comEx) { ReliableChannelHelper.HandleCommunicationError(ref retry, comEx, SessionInstance); }
                    catch (SocketException sockEx) { ReliableChannelHelper.HandleCommunicationError(ref retry, sockEx, SessionInstance); }
                    catch (Exception ex) { Logger.DoLog("GridBoard(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex); throw; }
                }
                autoRollback.Commit();
            }
        }

        /// <summary>
        /// Constructor for creation of a new GridBoard with a name on a defined Folder.
        /// <param name="folder">Folder where GridBoard created.</param>
        /// <param name="strName">Name of GridBoard to be created.</param>
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GridBoard(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GridBoard(Folder folder, string strName, string strUserText) {
            // Combines a caller-chosen folder with a name and user text. The logged message names
            // this overload if a non-communication exception escapes.
            using (TransactionScope autoRollback = new TransactionScope(SessionInstance)) {
                int retry = 0;
                while (retry < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing){
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry); continue;
                        }
                        // The folder's OID, the name and the user text are sent together, so the
                        // board is created already named.
                        LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException comEx) { ReliableChannelHelper.HandleCommunicationError(ref retry, comEx, SessionInstance); }
                    catch (SocketException sockEx) { ReliableChannelHelper.HandleCommunicationError(ref retry, sockEx, SessionInstance); }
                    catch (Exception ex) { Logger.DoLog("GridBoard(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex); throw; }
                }
                autoRollback.Commit();
            }
        }

        /// <summary>
        /// Constructor for creation of a new GridBoard on a defined Folder.
        /// <param name="folder">Folder where GridBoard created.</param>
        /// <param name="strName">Name of GridBoard to be created.</param>
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GridBoard(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GridBoard(Folder folder, string strName) {
            // Name-only variant: the folder is given but no user text is sent.
            using (TransactionScope autoRollback = new TransactionScope(SessionInstance)) {
                int retry = 0;
                while (retry < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            continue;
                        }
                        // Sends just the folder OID and the name.
                        LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException comEx) { ReliableChannelHelper.HandleCommunicationError(ref retry, comEx, SessionInstance); }
                    catch (SocketException sockEx) { ReliableChannelHelper.HandleCommunicationError(ref retry, sockEx, SessionInstance); }
                    catch (Exception ex) { Logger.DoLog("GridBoard(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex); throw; }
                }
                autoRollback.Commit();
            }
        }

        /// <summary>
        /// Constructor for creation of a GridBoard in the temporary folder.
        /// <param name="session">The session to work with.</param>
        /// </summary>
        public GridBoard(Session session) : base(session)
        {
            // base(session) runs before this body, so the supplied session has been handed to the
            // base before the scope opens on SessionInstance.
            using (TransactionScope autoRollback = new TransactionScope(SessionInstance))
            {
                int retry = 0;
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                     try
                     {
                         if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                         {
                             ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry); continue;
                         }
                         // Same temporary folder lookup as the obsolete parameterless constructor,
                         // but on the supplied session.
                         long nTempFolderBL = SessionInstance.GetTempFolder(ObjectServerType.GridBoard).OID_Long;
                         LoadData(GetChannel().CreateFromFolder_Long(nTempFolderBL));
                         SessionInstance.IsServiceAlive = true;
                         break;
                     }
                     catch (CommunicationException comEx) { ReliableChannelHelper.HandleCommunicationError(ref retry, comEx, SessionInstance); }
                     catch (SocketException sockEx) { ReliableChannelHelper.HandleCommunicationError(ref retry, sockEx, SessionInstance); }
                     catch (Exception ex) { Logger.DoLog("GridBoard(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex); throw; }
                }
                // Skipped if a non-communication exception was rethrown from the loop.
                autoRollback.Commit();
            }
        }

        /// <summary>
        /// Constructor for creation of a GridBoard on a defined Folder.
        /// <param name="folder">Folder where GridBoard will be created.</param>
        /// <param name="session">The session to work with.</param>
        /// </summary>
        public GridBoard(Folder folder, Session session) : base(session)
        {
            // Creates the board in the given folder on the supplied session, with no name or user
            // text.
            using (TransactionScope autoRollback = new TransactionScope(SessionInstance))
            {
                int retry = 0;
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            continue;
                        }
                        // As in the other folder overloads, a null folder ends in the general
                        // catch and is rethrown.
                        LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException comEx) { ReliableChannelHelper.HandleCommunicationError(ref retry, comEx, SessionInstance); }
                    catch (SocketException sockEx) { ReliableChannelHelper.HandleCommunicationError(ref retry, sockEx, SessionInstance); }
                    catch (Exception ex) { Logger.DoLog("GridBoard(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex); throw; }
                }
                autoRollback.Commit();
            }
        }

        /// <summary>
        /// Constructor for creation of a new GridBoard with a name.
        /// <param name="strName">Name of the GridBoard to be created.</param>
        /// <param name="session">The session to work with.</param>
        /// </summary>
        public GridBoard(string strName, string strUserText, Session session) : base(session)
        {
            // Named creation in the temporary folder on the supplied session.
            using (TransactionScope autoRollback = new TransactionScope(SessionInstance))
            {
                int retry = 0;
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            continue;
                        }
                        long nTempFolderBL = SessionInstance.GetTempFolder(ObjectServerType.GridBoard).OID_Long;
                        // The temporary folder is looked up on each attempt, inside the try, so a
                        // communication failure during the lookup is retried too.
                        LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(nTempFolderBL, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException comEx) { ReliableChannelHelper.HandleCommunicationError(ref retry, comEx, SessionInstance); }
                    catch (SocketException sockEx) { ReliableChannelHelper.HandleCommunicationError(ref retry, sockEx, SessionInstance); }
                    catch (Exception ex) { Logger.DoLog("GridBoard(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex); throw; }
                }
                autoRollback.Commit();
            }
        }

        /// <summary>
        /// Constructor for creation of a new GridBoard with a name on a defined Folder.
        /// <param name="folder">Folder where GridBoard created.</param>
        /// <param name="strName">Name of GridBoard to be created.</param>
        /// <param name="session">The session to work with.</param>
        /// </summary>
        public GridBoard(Folder folder, string strName, string strUserText, Session session) : base(session)
        {
            // Folder, name and user text on the supplied session, matching the obsolete
            // three-argument overload.
            using (TransactionScope autoRollback = new TransactionScope(SessionInstance))
            {
                int retry = 0;
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            continue;
                        }
                        // Success here both loads the new board and marks the supplied session's
                        // service alive.
                        LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException comEx) { ReliableChannelHelper.HandleCommunicationError(ref retry, comEx, SessionInstance); }
                    catch (SocketException sockEx) { ReliableChannelHelper.HandleCommunicationError(ref retry, sockEx, SessionInstance); }
                    catch (Exception ex) { Logger.DoLog("GridBoard(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex); throw; }
                }
                autoRollback.Commit();
            }
        }

        /// <summary>
        /// Constructor for creation of a new GridBoard on a defined Folder.
        /// <param name="folder">Folder where GridBoard created.</param>
        /// <param name="strName">Name of GridBoard to be created.</param>
        /// <param name="session">The session to work with.</param>
        /// </summary>
        public GridBoard(Folder folder, string strName, Session session) : base(session)
        {
            // Folder and name on the supplied session; no user text is sent.
            using (TransactionScope autoRollback = new TransactionScope(SessionInstance))
            {
                int retry = 0;
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            continue;
                        }
                        // Uses the name-only creation call with the given folder's OID.
                        LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException comEx) { ReliableChannelHelper.HandleCommunicationError(ref retry, comEx, SessionInstance); }
                    catch (SocketException sockEx) { ReliableChannelHelper.HandleCommunicationError(ref retry, sockEx, SessionInstance); }
                    catch (Exception ex) { Logger.DoLog("GridBoard(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex); throw; }
                }
                autoRollback.Commit();
            }
        }

        /// <summary>
        /// Loads an existing board by numeric OID. Unlike the creating constructors, no
        /// TransactionScope is opened around the load.
        /// </summary>
        internal GridBoard(long nOid, Session session) : base(session)
        {
            // Runs after base(session), so the retry loop in Load uses the supplied session.
            Load(nOid);
        }

        /// <summary>
        /// Loads an existing board by path through the same retry logic.
        /// </summary>
        internal GridBoard(string strPath, Session session) : base(session)
        {
            Load(strPath);
        }

        /// <summary>
        /// Wraps a data contract already in hand, so no server call and no retry loop happen here.
        /// </summary>
        internal GridBoard(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridBoard data, Session session)
         : base(session)
        {
            LoadData(data);
        }

        /// <summary>
        /// The explicit cast throws InvalidCastException if data is some other NamedObjectBase.
        /// LoadDataFromBase, by contrast, ignores types that do not match.
        /// </summary>
        internal GridBoard(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session)
        : base(session)
        {
            LoadData(((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridBoard)(data)));
        }

        /// <summary>
        /// Fetches by numeric OID, retrying on communication and socket errors the same way
        /// creation does, but outside any transaction scope.
        /// </summary>
        private void Load(long nOid)
        {
            // The counter starts fresh on each Load call, so retries used up by an earlier call do
            // not carry over.
            int retry = 0;
            while (retry < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        continue;
                    }
                    // LoadNi_Long returns the board's data contract, which LoadData applies to
                    // this instance.
                    LoadData(GetChannel().LoadNi_Long(nOid));
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException comEx) { ReliableChannelHelper.HandleCommunicationError(ref retry, comEx, SessionInstance); }
                catch (SocketException sockEx) { ReliableChannelHelper.HandleCommunicationError(ref retry, sockEx, SessionInstance); }
                catch (Exception ex) { Logger.DoLog("GridBoard.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex); throw; }
            }
        }

        /// <summary>
        /// Path-based counterpart of Load(long), passing the path string to LoadNi.
        /// </summary>
        private void Load(string strPath)
        {
            int retry = 0;
            while (retry < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        continue;
                    }
                    // On success the session is marked alive and the loop exits. A
                    // non-communication exception from LoadNi is logged and rethrown to the
                    // caller.
                    LoadData(GetChannel().LoadNi(strPath));
                    SessionInstance.IsServiceAlive = true;
                    break; 
                }
                catch (CommunicationException comEx) { ReliableChannelHelper.HandleCommunicationError(ref retry, comEx, SessionInstance); }
                catch (SocketException sockEx) { ReliableChannelHelper.HandleCommunicationError(ref retry, sockEx, SessionInstance); }
                catch (Exception ex) { Logger.DoLog("GridBoard.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex); throw; }
            }
        }

        /// <summary>
        /// Reached through the base type with a general ObjectBase. Data of any other type, or
        /// null, leaves this object unchanged.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // The as operator yields null instead of throwing when data is a data object of
            // another type, or is null.
            Contracts.Data.Business.Objects.GridBoard dataObj = data as Contracts.Data.Business.Objects.GridBoard;
            // LoadData is the same routine the constructors use, so a base-typed load ends up
            // filling this proxy the same way direct construction from data does.
            if (dataObj != null) LoadData(dataObj);
        }

        #endregion

        /// <summary>
        /// Runs after the whole serialized object graph has been rebuilt, so the objects it refers
        /// to exist when parents are reset.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // Binds the instance to the session that Session exposes for deserialization. This
            // must come before _session is read on the next line.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects that have a session are put back in the cache; other boards
            // are not registered here.
            if (_session != null && IsResourceObject)
            {
                // Registers the instance as a static object under its numeric OID, so cache
                // lookups for that OID in this session find this instance.
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }
            // Parent links are rebuilt last, after the session and the cache entry are in place.
            SetParentsAfterDeserialization();
        }
        
    }

}

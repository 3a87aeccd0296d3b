/*
 * Keeps a local proxy of a grid board whose real state lives behind an IGridBoard channel obtained
 * from the session. Constructors and the Load and Reload methods fetch a data contract over that
 * channel, retrying bounded by the session's MaxNumberOfRetryAttempts, and pass it to LoadData.
 * LoadData copies the scalar values, reconciles two fiducial lists and five keyed or ordered
 * collections, and registers the proxy in the session object cache. Property setters and
 * collection change handlers send each edit to the service inside a TransactionScope before
 * changing local state, and record the old value with the RollbackManager so IUndo.Undo can swap
 * it back. Server notifications for creates, deletes and property updates are routed by
 * association or property id, and the find, child and reference walkers visit the same seven child
 * members in one fixed order.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System.ServiceModel;
using System.Collections.Generic;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using GridBoardData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridBoard;

// Disable warnings for obsolete methods
#pragma warning disable 612,618

// PRQA S 1503 EOF
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// GridBoard
    /// </summary>
	[Serializable]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed partial class GridBoard : ServerObjectBase, IDeserializationCallback, IProxy, IUndo    {
		#region Private member variables
        /// <summary>
        /// No initializer, so until LoadData runs this holds default(Color), the empty color. The
        /// reference-typed fields below start out null and get their instances from the first
        /// LoadData call.
        /// </summary>
        private Color _fieldColor;
        /// <summary>
        /// A single composite child list. LoadData reloads the existing instance in place when the
        /// incoming record has the same OID and object type, and replaces it otherwise. A delete
        /// notification or a null record in the data sets it back to null.
        /// </summary>
        private ProxyBiz.FiducialList _fieldFiducials;
        /// <summary>
        /// Keyed collection created by the first LoadData and reconciled by later ones. For boards
        /// that are not resource objects, its Adding, Removing and Clearing events are wired to
        /// handlers that forward each change to the service.
        /// </summary>
        private DictionaryProxy<string, ProxyBiz.GridPanelType> _fieldGridPanelTypes;
        /// <summary>
        /// Same lifecycle as the grid panel type dictionary, holding GridPanel proxies under string
        /// keys with their own association id and handlers.
        /// </summary>
        private DictionaryProxy<string, ProxyBiz.GridPanel> _fieldGridPanels;
        /// <summary>
        /// Comment texts under an int key. Each entry also carries an inner key taken from the
        /// Comments_CR records. LoadData passes that inner key to AddInternal and compares against
        /// it with ContainsCollectionRecord when it reconciles.
        /// </summary>
        private DictionaryProxy<int, string> _fieldComments;
        /// <summary>
        /// Ordered list of link proxies. For boards that are not resource objects, swaps and moves
        /// are forwarded to the service as well as add, remove and clear. LoadData reconciles the
        /// list by position.
        /// </summary>
        private ListProxy<ProxyBiz.ExternalLink> _fieldExternalLinks;
        /// <summary>
        /// Second FiducialList, kept apart from the vision fiducials and tied to its own
        /// association id. LoadData and the notification methods treat it exactly like
        /// _fieldFiducials.
        /// </summary>
        private ProxyBiz.FiducialList _fieldHeightMeasurementPoints;
        /// <summary>
        /// Ordered list of vacuum tool proxies. It has the same first-load and reconcile sequence
        /// as the external links list, with its own association id and handlers.
        /// </summary>
        private ListProxy<ProxyBiz.VacuumToolSettings> _fieldVacuumToolList;

        #region IDeserializationCallback implementation

        /// <summary>
        /// Sets the session for deserialized proxys.
        /// </summary>
        /// <param name="sender"></param>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
            // Deserialization runs no constructor, so the instance is bound here to the session
            // designated for deserialization. The following check still allows _session to be
            // null, and in that case nothing is registered in the cache.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Only resource boards become static cache entries at this point. Other deserialized
            // boards are not added to the cache by this callback.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID, this);
            }

			// Runs last, after the session is attached and any cache entry exists.
			SetParentsAfterDeserialization();
		}
		#endregion

        /// <summary>
        /// Scalar defaults match the DefaultValue attributes on the properties: 310 for length and
        /// width, 1.5 for height, 50 for the transparency level. These values hold only until
        /// LoadData overwrites them with the service's values.
        /// </summary>
        private double _fieldLength = 310d;
        private double _fieldWidth = 310d;
        private double _fieldHeight = 1.5;
        private bool _fieldRequiresTraceInformation = false;
        private bool _fieldRequiresPCBBarcodeForTraceability = false;
        private bool _fieldTransparent = false;
        /// <summary>
        /// Enum fields are stored as enums here but travel to and from the service as ints through
        /// the *_Int members. LoadData and the setters do that cast.
        /// </summary>
        private ProxyBizTypes.BoardOrientation _fieldDefaultBoardOrientation = ProxyBizTypes.BoardOrientation.Value0;
        private int _fieldTransparencyLevel = 50;
        private ProxyBizTypes.PositionCorrectionMethod _fieldCorrectionMethod = ProxyBizTypes.PositionCorrectionMethod.Undefined;
        private double _fieldOffsetZeroPointX = 0d;
        private double _fieldOffsetZeroPointY = 0d;
        private ProxyBizTypes.EnforcedFiducialCount _fieldEnforcedFiducialCount = ProxyBizTypes.EnforcedFiducialCount.Undefined;
        private bool _fieldUseExtendedFiducialSet = false;
        private ProxyBizTypes.BoardWeightClass _fieldBoardWeightClass = ProxyBizTypes.BoardWeightClass.Undefined;
        /// <summary>
        /// Zero is the default here and, according to the property's own documentation, means the
        /// fiducial measurement never expires.
        /// </summary>
        private int _fieldFiducialMeasurementExpirationTime = 0;
        private bool _fieldEnforceMeasureOfHeightMeasurementPoints = false;
        private ProxyBizTypes.DualGantryPositionCorrectionAlignmentMode _fieldDualGantryAlignmentPositionCorrectionMode = ProxyBizTypes.DualGantryPositionCorrectionAlignmentMode.Default;

#endregion

 		#region Constructors
		/// <summary>
		/// Creates a new instance of <see cref="ProxyBiz.GridBoard"/>.
		/// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GridBoard(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GridBoard()
        {
		    // Parameterless variant: no session is passed to the base constructor, so
		    // SessionInstance is whatever the base class provides without one. The board is
		    // created in the session's temporary folder for GridBoard objects, and the data the
		    // service returns is loaded into this instance.
		    using (var transactionScope = new TransactionScope(SessionInstance))
            {
                // Attempt counter shared by reference with the helper calls. The loop body never
                // increments it, so how many passes are made depends entirely on ForceCheckAlive
                // and HandleCommunicationError.
                var i = 0;
    	        while (i < SessionInstance.MaxNumberOfRetryAttempts)
	            {
		            try
		            {
                        // While the service is flagged dead and the session is not initializing,
                        // the create call is skipped and only a liveness check runs. The create
                        // itself is attempted once the flag is true or during session
                        // initialization.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {    
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            // The temporary folder is requested per object type, so any board
                            // created without an explicit folder goes into the session's GridBoard
                            // temp folder.
                            var tempFolderOid = SessionInstance.GetTempFolder(ObjectServerType.GridBoard).OID;
                            // The service creates the object and returns its full data contract.
                            // LoadData turns that contract into this proxy's OID, values and
                            // collections.
                            var data = this.GetChannel().CreateFromFolder(tempFolderOid);
                            LoadData(data);

                            // A successful round trip sets the alive flag again, so the next call
                            // on this session goes straight to the service instead of the liveness
                            // check.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
		            }	
		            catch (CommunicationException ex)
		            {
                // Channel-level failures are not rethrown. The helper records them through the
                // shared counter and the loop tries again.
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
	            }
                catch (System.Net.Sockets.SocketException ex)
                {
                    // Socket failures are treated the same way as CommunicationException and go
                    // through the same helper.
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		            }
                    catch (Exception ex)
                    {
  					    // Any other failure ends construction at once. It is logged and rethrown,
  					    // so the using block is left without reaching Commit.
  					    Logger.DoLog("GridBoard(): Got exception!", Logger.LogLevel.Error, ex);
		                throw;
		            }
	                }
                    // Reached after the break that follows a successful load, and also when the
                    // loop condition stops the loop.
                    transactionScope.Commit();
                }
            }

		/// <summary>
		/// Creates a new instance of <see cref="ProxyBiz.GridBoard"/>.
		/// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GridBoardProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GridBoard(Folder folder)
        {
            // Same flow as the parameterless constructor, except that the board is created in the
            // caller's folder through folder.OID. A null folder makes the OID access throw
            // NullReferenceException, which is not a communication error and so is logged and
            // rethrown.
            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                var i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            // The folder OID goes to CreateFromFolder unchanged. Which folder
                            // receives the object is decided only by the argument, with no
                            // temp-folder lookup.
                            var data = this.GetChannel().CreateFromFolder(folder.OID);
                            LoadData(data);

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // The log text names this overload, so failures from the different
                        // constructors can be told apart in the log.
                        Logger.DoLog("GridBoard(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }

		/// <summary>
		/// Creates a new instance of <see cref="ProxyBiz.GridBoard"/>.
		/// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GridBoard(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GridBoard(string strName, string strUserText)
        {
            // Creates the board in the session's GridBoard temp folder and supplies a name and a
            // user-visible text. Both strings are passed to the service exactly as given.
            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                var i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            // The temp folder lookup sits inside the try, so a communication
                            // failure while resolving the folder is retried like a failure of the
                            // create call itself.
                            var tempFolderOid = SessionInstance.GetTempFolder(ObjectServerType.GridBoard).OID;
                            // Name and user text are sent together with the folder in one call, so
                            // no separate rename follows the creation.
                            var data = this.GetChannel().CreateFromFolderWithNameUserText(tempFolderOid, strName, strUserText);
                            LoadData(data);

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("GridBoard(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }

		/// <summary>
		/// Creates a new instance of <see cref="ProxyBiz.GridBoard"/>.
		/// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GridBoard(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GridBoard(Folder folder, string strName, string strUserText)
        {
            // Creates the board in an explicit folder with both a name and a user text. This
            // combines the folder-only and name/text overloads in a single
            // CreateFromFolderWithNameUserText call.
            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                var i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            // folder.OID is read on every attempt inside the try, so a null folder
                            // fails on the first pass and leaves through the general exception
                            // branch.
                            var data = this.GetChannel().CreateFromFolderWithNameUserText(folder.OID, strName, strUserText);
                            LoadData(data);

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("GridBoard(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }

		/// <summary>
		/// Creates a new instance of <see cref="ProxyBiz.GridBoard"/>.
		/// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GridBoard(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GridBoard(Folder folder, string strName)
        {
            // Creates the board in an explicit folder with a name but no user text. It uses
            // CreateFromFolderWithName; the retry and commit sequence is the same as in the other
            // constructors.
            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                var i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            // Only the folder OID and the name reach the service; the user text is
                            // whatever the service assigns.
                            var data = this.GetChannel().CreateFromFolderWithName(folder.OID, strName);
                            LoadData(data);

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("GridBoard(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }

		/// <summary>
		/// Creates a new instance of <see cref="ProxyBiz.GridBoard"/>.
		/// </summary>
		/// <param name="session">Is the session in which this object is to be created.</param>
        public GridBoard(Session session)
            : base(session)
        {
		    // The session is passed to the base constructor before this body runs, so every
		    // SessionInstance access below, including the temp folder lookup, refers to that
		    // session.
		    using (var transactionScope = new TransactionScope(SessionInstance))
            {
            var i = 0;
    	        while (i < SessionInstance.MaxNumberOfRetryAttempts)
	            {
		            try
		            {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {    
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            // The temp folder comes from the session given as argument, so boards
                            // made through different sessions land in their own sessions' folders.
                            var tempFolderOid = SessionInstance.GetTempFolder(ObjectServerType.GridBoard).OID;
                            var data = this.GetChannel().CreateFromFolder(tempFolderOid);
                            LoadData(data);

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
		            }	
		            catch (CommunicationException ex)
		            {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
	            }
                catch (System.Net.Sockets.SocketException ex)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		            }
                    catch (Exception ex)
                    {
  					    Logger.DoLog("GridBoard(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
		                throw;
		            }
	                }
                    // The transaction is committed on the session given as argument, the same one
                    // the channel call used.
                    transactionScope.Commit();
                }
            }

		/// <summary>
		/// Creates a new instance of <see cref="ProxyBiz.GridBoard"/>.
		/// </summary>
		/// <param name="folder">Is the folder that should be used to add the newly created <see cref="ProxyBiz.GridBoard"/> to the database.</param>
		/// <param name="session">Is the session in which this object is to be created.</param>
        public GridBoard(Folder folder, Session session)
            : base(session)
        {
            // Session-explicit counterpart of the folder constructor. The folder and the session
            // should belong together, since the create call goes through this session's channel
            // with the folder's OID.
            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                var i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            // CreateFromFolder is the same channel operation the temp folder
                            // variants use; only the folder OID differs.
                            var data = this.GetChannel().CreateFromFolder(folder.OID);
                            LoadData(data);

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("GridBoard(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }

		/// <summary>
		/// Creates a new instance of <see cref="ProxyBiz.GridBoard"/>.
		/// </summary>
		/// <param name="strName">Is the name of new instance within the specified folder of the object.</param>
		/// <param name="strUserText">Is an arbitrary user (visible) text.</param>
		/// <param name="session">Is the session in which this object is to be created.</param>
        public GridBoard(string strName, string strUserText, Session session)
            : base(session)
        {
            // Session-explicit form of the name/text constructor. The board lands in that
            // session's GridBoard temp folder under the given name and user text.
            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                var i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            // Resolved on each attempt, so a retry after a communication failure
                            // asks for the temp folder again.
                            var tempFolderOid = SessionInstance.GetTempFolder(ObjectServerType.GridBoard).OID;
                            var data = this.GetChannel().CreateFromFolderWithNameUserText(tempFolderOid, strName, strUserText);
                            LoadData(data);

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("GridBoard(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }

		/// <summary>
		/// Creates a new instance of <see cref="ProxyBiz.GridBoard"/>.
		/// </summary>
		/// <param name="folder">Is the folder that should be used to add the newly created <see cref="ProxyBiz.GridBoard"/> to the database.</param>
		/// <param name="strName">Is the name of new instance within the specified folder of the object.</param>
		/// <param name="strUserText">Is an arbitrary user (visible) text.</param>
		/// <param name="session">Is the session in which this object is to be created.</param>
        public GridBoard(Folder folder, string strName, string strUserText, Session session)
            : base(session)
        {
            // Session-explicit form with folder, name and user text: a single
            // CreateFromFolderWithNameUserText call, committed in a transaction on the given
            // session.
            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                var i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            var data = this.GetChannel().CreateFromFolderWithNameUserText(folder.OID, strName, strUserText);
                            LoadData(data);

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("GridBoard(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }

		/// <summary>
		/// Creates a new instance of <see cref="ProxyBiz.GridBoard"/>.
		/// </summary>
		/// <param name="folder">Is the folder that should be used to add the newly created <see cref="ProxyBiz.GridBoard"/> to the database.</param>
		/// <param name="strName">Is the name of new instance within the specified folder of the object.</param>
		/// <param name="session">Is the session in which this object is to be created.</param>
        public GridBoard(Folder folder, string strName, Session session)
            : base(session)
        {
            // Session-explicit form with folder and name. It uses CreateFromFolderWithName and
            // leaves the user text to the service.
            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                var i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            var data = this.GetChannel().CreateFromFolderWithName(folder.OID, strName);
                            LoadData(data);

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("GridBoard(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }

		/// <summary>
		/// Internally used to create an object that is identified by its name.
		/// </summary>
		/// <param name="nOid">Is the OID or the object that should be created.</param>
		/// <param name="session">Is the session in which this instance should be created.</param>
		internal GridBoard(int nOid, Session session)
			: base(session)
		{
			// Loads an existing board by OID through the retrying Load(int). No transaction scope
			// is opened here, unlike the creating constructors.
			Load(nOid);
		}

		/// <summary>
		/// Internally used to create an object that is identified by its name.
		/// </summary>
		/// <param name="strPath">Is the path of the object that should be created.</param>
		/// <param name="session">Is the session in which this instance should be created.</param>
		internal GridBoard(string strPath, Session session)
			: base(session)
		{
			// Loads an existing board by path through Load(string), with the same retry loop as
			// the OID variant.
			Load(strPath);
		}

		/// <summary>
		/// internal constructor for generated data with session.
		/// </summary>
		/// <param name="data">generated data.</param>
		/// <param name="session">session to put the created object into.</param>
		internal GridBoard(GridBoardData data, Session session)
			: base(session)
		{
            // Builds the proxy from data that was already fetched; no channel call is made.
            LoadData(data);
		}

		/// <summary>
		/// internal constructor for generated NamedObjectBase with session.
		/// </summary>
		/// <param name="data">generated NamedObjectBase.</param>
		/// <param name="session">session to put the created object into.</param>
		internal GridBoard(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session)
			: base(session)
		{
            // The explicit cast throws InvalidCastException when data is some other
            // NamedObjectBase, so callers must pass GridBoard data here.
            LoadData((GridBoardData)data);
		}
		#endregion

 		#region Private Methods

		/// <summary>
		/// Loads the <see cref="ProxyBiz.GridBoard"/> from the specified oid.
		/// </summary>
		/// <param name="nOid">Is the OID of the object that should be loaded.</param>
		private void Load(int nOid)
		{
			// Same retry pattern as the constructors, but it uses return instead of break because
			// there is no transaction to commit after the loop.
			var i = 0;

            while (i < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {    
                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                    }
                    else
                    {
                        // LoadNi fetches the board's data by OID. LoadData then fills or
                        // reconciles this instance, and it returns early for a resource board that
                        // is already loaded.
                        var data = GetChannel().LoadNi(nOid);
                        LoadData(data);

                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (CommunicationException ex)
	            {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (Exception ex)
                {
					// Only non-communication failures reach this branch. They are logged with the
					// overload's signature and rethrown to the constructor's caller.
					Logger.DoLog("GridBoard.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
		}

		/// <summary>
		/// Loads the <see cref="ProxyBiz.GridBoard"/> from the specified path.
		/// </summary>
		/// <param name="strPath">Is the path of the object that should be loaded.</param>
		private void Load(string strPath)
		{
			// Path-based twin of Load(int). The only difference is the LoadNi overload that takes
			// the path string.
			var i = 0;

            while (i < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {    
                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                    }
                    else
                    {
                        // The path string goes to the service unchanged; how it is resolved to an
                        // object is up to the service.
                        var data = GetChannel().LoadNi(strPath);
                        LoadData(data);

                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (CommunicationException ex)
	            {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (Exception ex)
                {
					Logger.DoLog("GridBoard.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
		}

        /// <summary>
        /// Entry point for generic code that holds only base-typed data. Anything that is not
        /// GridBoard data is ignored: no exception is thrown and no state changes.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            var objData = data as GridBoardData;
            if (objData != null)
            {
                LoadData(objData);
            }
        }

		/// <summary>
		/// Loads all properties of the <see cref="ProxyBiz.GridBoard"/> from the specified data.
		/// </summary>
		/// <param name="data">Is the data given from the data layer to initialize the object from.</param>
        internal void LoadData(GridBoardData data)
		{
			// All state changes below happen under this instance's LockObject, so two LoadData
			// calls on the same board run one after the other rather than interleaving their
			// collection merges.
			var __lockObject = LockObject;
			lock (__lockObject)
			{
                // Logs the incoming OID before any mapping, so a negative temporary id shows up in
                // the log as it arrived.
                Logger.DoLog("Loading GridBoard with OID: {0}", data.OID);

				// A resource board is loaded only once. Later data for an already loaded resource
				// board is discarded, and Reload then has no effect on it.
				if (IsLoaded && IsResourceObject)
				{
                    return;
				}

				// Cleared before anything changes, so if a step below throws, IsLoaded does not
				// claim a finished load.
				IsLoaded = false;

                // A negative OID is replaced through SessionInstance.MapOids when the map has an
                // entry for it, and the mapped value is written back into data itself. For
                // example, data.OID = -3 with MapOids[-3] = 812 leaves both data.OID and this
                // proxy's OID at 812. A negative OID without an entry is kept as it is.
                if (data.OID < 0)
                {
                    if(SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
				// The OID is set before base.LoadData and the cache registration, so both work
				// with the final, mapped id.
				SetOid(data.OID);
				
				base.LoadData(data);
                // Registers this instance as the named object for its OID in the session cache. A
                // second load of the same OID registers this instance again under the same id.
                SessionInstance.ObjectCache.AddNamedObject(OID, this);
                
                // Scalar values are copied one to one. No setter runs here, so loading causes
                // neither service calls nor rollback entries.
                _fieldLength = data.Length;
                _fieldWidth = data.Width;
                _fieldHeight = data.Height;
				_fieldRequiresTraceInformation = data.RequiresTraceInformation;
				_fieldRequiresPCBBarcodeForTraceability = data.RequiresPCBBarcodeForTraceability;
				_fieldColor = data.Color;
				_fieldTransparent = data.Transparent;
				// Enum members arrive as ints and are cast directly. C# allows the cast for any
				// int, so a value outside the enum's defined members is stored without an error.
				_fieldDefaultBoardOrientation = (ProxyBizTypes.BoardOrientation)data.DefaultBoardOrientation_Int;
                _fieldTransparencyLevel = data.TransparencyLevel;
				_fieldCorrectionMethod = (ProxyBizTypes.PositionCorrectionMethod)data.CorrectionMethod_Int;
                _fieldOffsetZeroPointX = data.OffsetZeroPointX;
                _fieldOffsetZeroPointY = data.OffsetZeroPointY;
				_fieldEnforcedFiducialCount = (ProxyBizTypes.EnforcedFiducialCount)data.EnforcedFiducialCount_Int;
                _fieldUseExtendedFiducialSet = data.UseExtendedFiducialSet;
				_fieldBoardWeightClass = (ProxyBizTypes.BoardWeightClass)data.BoardWeightClass_Int;
                _fieldFiducialMeasurementExpirationTime = data.FiducialMeasurementExpirationTime;
                _fieldEnforceMeasureOfHeightMeasurementPoints = data.EnforceMeasureOfHeightMeasurementPoints;
				_fieldDualGantryAlignmentPositionCorrectionMode = (ProxyBizTypes.DualGantryPositionCorrectionAlignmentMode)data.DualGantryAlignmentPositionCorrectionMode_Int;

                // The vision fiducial list keeps its identity when the incoming record has the
                // same OID and object type: the existing proxy is reloaded in place, so anything
                // holding that instance keeps seeing current data. Otherwise a proxy is fetched or
                // created for the record with this board as owner.
                if (data.Fiducials != null)
                {
                    if (_fieldFiducials != null && _fieldFiducials.OID == data.Fiducials.OID && (int)_fieldFiducials.ObjectType == data.Fiducials.ObjectType_Int)
                    {
                        _fieldFiducials.LoadData(data.Fiducials);
                    }
                    else
                    {
                        _fieldFiducials = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.FiducialList, ProxyBiz.FiducialList>(SessionInstance, data.Fiducials, this, AssociationId.GridBoard_m_spFiducials, false);
                    }
                    
                }
                else
                {
                    // A null record means the board has no fiducial list, so the field is cleared.
                    _fieldFiducials = null;
                }
			    // First load of GridPanelTypes. A list holding a single false is passed as the
			    // dictionary's save-needed state.
			    if (_fieldGridPanelTypes == null)
                {
                    var isSaveNeededList = new List<bool>();
                    isSaveNeededList.Add(false);
 				    // Resource boards get a dictionary without association id or event handlers,
 				    // so edits to them are not forwarded to the service by this class. Other
 				    // boards get the association id and the three forwarding handlers.
 				    if (IsResourceObject)
				    {
					    _fieldGridPanelTypes = new DictionaryProxy<string, ProxyBiz.GridPanelType>(SessionInstance, this, false, isSaveNeededList);
				    }
				    else
				    {
                        _fieldGridPanelTypes = new DictionaryProxy<string, ProxyBiz.GridPanelType>(SessionInstance, this, AssociationId.GridBoard_m_spGridPanelTypes, false, isSaveNeededList);
                        _fieldGridPanelTypes.DictionaryAdding += OnGridPanelTypesAdding;
                        _fieldGridPanelTypes.DictionaryRemoving += OnGridPanelTypesRemoving;
                        _fieldGridPanelTypes.DictionaryClearing += OnGridPanelTypesClearing;
				    }
				    // Each record becomes a proxy through GetOrCreateNonserver, with the
				    // dictionary as owner, and is inserted with AddInternal under its string key.
				    // A null GridPanelTypes leaves the new dictionary empty.
				    if (data.GridPanelTypes != null)
				    {
				        foreach (var kvp in data.GridPanelTypes)
				        {
				            var primitiveKey = kvp.Key;
				            var key = primitiveKey;
				            var value = kvp.Value;
            
				            var proxyBizObject = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.GridPanelType, ProxyBiz.GridPanelType>(SessionInstance, value, _fieldGridPanelTypes, AssociationId.GridBoard_m_spGridPanelTypes, false);
				
				            _fieldGridPanelTypes.AddInternal(key, proxyBizObject);
				        }
				    }
			    }
 			    else
                {
				    // Later loads reconcile the existing dictionary instead of rebuilding it.
				    // CollectionHelper returns the entries to drop and, through the out parameter,
				    // a dictionary of keys whose values must be replaced.
				    if (data.GridPanelTypes != null)
				    {
                        Dictionary<string, Contracts.Data.Business.Objects.GridPanelType> itemsInTempDictionary_GridPanelTypes;
                        var itemsToBeRemovedDict_GridPanelTypes = CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType(_fieldGridPanelTypes, data.GridPanelTypes, out itemsInTempDictionary_GridPanelTypes);
                        
				        foreach (var kvp in data.GridPanelTypes)
				        {
				            var primitiveKey = kvp.Key;
				            var key = primitiveKey;
				            var value = kvp.Value;
            
				            // A proxy is fetched or created for every incoming record, including
				            // records whose key is already present and whose current value is
				            // kept.
				            var proxyBizObject = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.GridPanelType, ProxyBiz.GridPanelType>(SessionInstance, value, _fieldGridPanelTypes, AssociationId.GridBoard_m_spGridPanelTypes, false);
				            // New keys are simply added. An existing key is replaced, by removing
				            // it and adding the fresh proxy, only when the helper listed it in the
				            // out dictionary; otherwise the current entry stays as it is.
				            if (!_fieldGridPanelTypes.ContainsKey(key))
				            {
				                _fieldGridPanelTypes.AddInternal(key, proxyBizObject);
				            }
				            else 
				            {
				                if (itemsInTempDictionary_GridPanelTypes.ContainsKey(key))
                                {
				                    _fieldGridPanelTypes.RemoveInternal(key);
				
				                    _fieldGridPanelTypes.AddInternal(key, proxyBizObject);
                                }
				            }
				        }
                        
				        // Entries reported as dropped are removed only after all incoming records
				        // have been handled.
				        foreach (var itemToBeRemoved in itemsToBeRemovedDict_GridPanelTypes)
				        {
				            _fieldGridPanelTypes.RemoveInternal(itemToBeRemoved.Key);
				        }
            
				        // In a separate second pass, each dropped value that is not null is given
				        // the dictionary as parent with SetParent(dictionary, false, true) and
				        // added to the dictionary's sub-object cache. The two passes keep every
				        // removal ahead of these calls.
				        foreach (var itemToBeRemoved in itemsToBeRemovedDict_GridPanelTypes)
				        {
				            if (itemToBeRemoved.Value != null)
				            {
				                itemToBeRemoved.Value.SetParent(_fieldGridPanelTypes, false, true);
				                itemToBeRemoved.Value.AddToServerObjectSubObjectCache(_fieldGridPanelTypes);
				            }
				        }
				    }
				    else
				    {
				    	// A null GridPanels-type collection in the data empties the existing
				    	// dictionary instead of leaving stale entries.
				    	_fieldGridPanelTypes.ClearInternal();
            		}
 			    }
 			    // GridPanels follows the same create-or-reconcile sequence as GridPanelTypes, with
 			    // GridPanel proxies and its own association id and handlers.
 			    if (_fieldGridPanels == null)
                {
                    var isSaveNeededList = new List<bool>();
                    isSaveNeededList.Add(false);
 				    if (IsResourceObject)
				    {
					    // The resource variant again has no association id and no handlers.
					    _fieldGridPanels = new DictionaryProxy<string, ProxyBiz.GridPanel>(SessionInstance, this, false, isSaveNeededList);
				    }
				    else
				    {
                        _fieldGridPanels = new DictionaryProxy<string, ProxyBiz.GridPanel>(SessionInstance, this, AssociationId.GridBoard_m_spGridPanels, false, isSaveNeededList);
                        _fieldGridPanels.DictionaryAdding += OnGridPanelsAdding;
                        _fieldGridPanels.DictionaryRemoving += OnGridPanelsRemoving;
                        _fieldGridPanels.DictionaryClearing += OnGridPanelsClearing;
				    }
				    // First fill: every record becomes a GridPanel proxy owned by the dictionary
				    // and is added under its key.
				    if (data.GridPanels != null)
				    {
				        foreach (var kvp in data.GridPanels)
				        {
				            var primitiveKey = kvp.Key;
				            var key = primitiveKey;
				            var value = kvp.Value;
            
				            var proxyBizObject = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.GridPanel, ProxyBiz.GridPanel>(SessionInstance, value, _fieldGridPanels, AssociationId.GridBoard_m_spGridPanels, false);
				
				            _fieldGridPanels.AddInternal(key, proxyBizObject);
				        }
				    }
			    }
 			    else
                {
				    if (data.GridPanels != null)
				    {
                        Dictionary<string, Contracts.Data.Business.Objects.GridPanel> itemsInTempDictionary_GridPanels;
                        // The helper compares the current panel dictionary with the incoming
                        // records and reports both the entries to drop and the keys to replace.
                        var itemsToBeRemovedDict_GridPanels = CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType(_fieldGridPanels, data.GridPanels, out itemsInTempDictionary_GridPanels);
                        
				        foreach (var kvp in data.GridPanels)
				        {
				            var primitiveKey = kvp.Key;
				            var key = primitiveKey;
				            var value = kvp.Value;
            
				            var proxyBizObject = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.GridPanel, ProxyBiz.GridPanel>(SessionInstance, value, _fieldGridPanels, AssociationId.GridBoard_m_spGridPanels, false);
				            // Same add-or-replace rule as for panel types: an existing key is
				            // replaced only when it appears in the helper's out dictionary.
				            if (!_fieldGridPanels.ContainsKey(key))
				            {
				                _fieldGridPanels.AddInternal(key, proxyBizObject);
				            }
				            else 
				            {
				                if (itemsInTempDictionary_GridPanels.ContainsKey(key))
                                {
				                    _fieldGridPanels.RemoveInternal(key);
				
				                    _fieldGridPanels.AddInternal(key, proxyBizObject);
                                }
				            }
				        }
                        
				        // Removals run after the incoming records have been applied.
				        foreach (var itemToBeRemoved in itemsToBeRemovedDict_GridPanels)
				        {
				            _fieldGridPanels.RemoveInternal(itemToBeRemoved.Key);
				        }
            
				        // Dropped panels that are not null are given the dictionary as parent
				        // again and added to its sub-object cache, in a pass of their own after
				        // all removals.
				        foreach (var itemToBeRemoved in itemsToBeRemovedDict_GridPanels)
				        {
				            if (itemToBeRemoved.Value != null)
				            {
				                itemToBeRemoved.Value.SetParent(_fieldGridPanels, false, true);
				                itemToBeRemoved.Value.AddToServerObjectSubObjectCache(_fieldGridPanels);
				            }
				        }
				    }
				    else
				    {
				    	// Null panel data clears the dictionary.
				    	_fieldGridPanels.ClearInternal();
            		}
 			    }
 			    // First load of Comments, with the same resource and non-resource split and three
 			    // handlers as the other dictionaries.
 			    if (_fieldComments == null)
                {
                    var isSaveNeededList = new List<bool>();
                    isSaveNeededList.Add(false);
 				    if (IsResourceObject)
				    {
					    _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false, isSaveNeededList);
				    }
				    else
				    {
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, AssociationId.GridBoard_m_spComments, false, isSaveNeededList);
                        _fieldComments.DictionaryAdding += OnCommentsAdding;
                        _fieldComments.DictionaryRemoving += OnCommentsRemoving;
                        _fieldComments.DictionaryClearing += OnCommentsClearing;
				    }
				    // Each Comments_CR record maps an outer key keyCR to a pair. AddInternal
				    // receives keyCR as the dictionary key, the pair's value as the comment text,
				    // and the pair's key as the inner key. A record 4 -> (k, "check") therefore
				    // stores "check" under 4, tagged with k.
				    if (data.Comments_CR != null)
				    {
				        foreach (var kvp in data.Comments_CR)
				        {
				            var primitiveKeyCR = kvp.Key;
				            var keyCR = primitiveKeyCR;
				            var key = kvp.Value.Key;
				            var value = kvp.Value.Value;
				            _fieldComments.AddInternal(keyCR, value, key);
				        }
				    }
			    }
 			    else
                {
				    // Reconciling comments works on pairs of outer and inner key rather than on
				    // values.
				    if (data.Comments_CR != null)
				    {
                        // GetItemsToBeRemovedSimple takes the dictionary by ref and returns the
                        // outer keys to drop.
                        var itemsToBeRemoved_Comments = CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref _fieldComments, data.Comments_CR);
                        
				        foreach (var kvp in data.Comments_CR)
				        {
				            var primitiveKeyCR = kvp.Key;
				            var keyCR = primitiveKeyCR;
				            var key = kvp.Value.Key;
				            var value = kvp.Value.Value;
				            // A record whose outer key and inner key are both already present is
				            // left alone. If only the outer key exists, with another inner key,
				            // the old entry is removed and taken off the removal list so it is not
				            // removed twice, and then the new one is added. Example: 4 tagged a in
				            // the dictionary and 4 tagged b incoming leaves 4 tagged b.
				            if (!_fieldComments.ContainsCollectionRecord(keyCR, key))
				            {
				                if (_fieldComments.ContainsKey(keyCR))
				                {
				                    _fieldComments.RemoveInternal(keyCR);
				                    itemsToBeRemoved_Comments.Remove(keyCR);
				                }
				                _fieldComments.AddInternal(keyCR, value, key);
				            }
				        }
                        
				        // Keys still on the list after the loop were not re-added by any record,
				        // so they are removed here.
				        foreach (var itemToBeRemoved in itemsToBeRemoved_Comments)
				        {
				            _fieldComments.RemoveInternal(itemToBeRemoved);
				        }
				    }
				    else
				    {
				    	// Null comment data empties the dictionary.
				    	_fieldComments.ClearInternal();
            		}
 			    }
 			    // First load of ExternalLinks. The two false flags are passed as given; resource
 			    // boards get no association id and no handlers.
 			    if (_fieldExternalLinks == null)
                {
 				    if (IsResourceObject)
				    {
					    _fieldExternalLinks = new ListProxy<ProxyBiz.ExternalLink>(SessionInstance, this, false, false);
				    }
				    else
				    {
                        // Non-resource boards forward five list operations: add, remove, clear,
                        // swap and move.
                        _fieldExternalLinks = new ListProxy<ProxyBiz.ExternalLink>(SessionInstance , this, AssociationId.GridBoard_m_spExternalLinks, false, false);
                        _fieldExternalLinks.ListAdding += OnExternalLinksAdding;
                        _fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
                        _fieldExternalLinks.ListClearing += OnExternalLinksClearing;
                        _fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
                        _fieldExternalLinks.ListMoving += OnExternalLinksMoving;
				    }
				    // Links are appended in the order they come in, so list positions match the
				    // data contract's order.
				    if (data.ExternalLinks != null)
				    {
				        foreach (var value in data.ExternalLinks)
				        {
				            var proxyBizObject = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, ProxyBiz.ExternalLink>(SessionInstance, value, _fieldExternalLinks, AssociationId.GridBoard_m_spExternalLinks, false);
				
				            _fieldExternalLinks.AddInternal(proxyBizObject);
				        }
				    }
			    }
 			    else
                {
				    // On reload, GetNewIndexesAndObjects maps positions in the incoming list to
				    // existing proxies that can be reused.
				    if (data.ExternalLinks != null)
				    {
                        var itemsInTempDictionary_ExternalLinks = CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);
                        var newList_ExternalLinks = new List<ProxyBiz.ExternalLink>(data.ExternalLinks.Count);
				        var index_ExternalLinks = 0;
				        // The incoming items are walked by position. A position found in the map
				        // reuses that proxy and reloads it in place; any other position gets a
				        // fetched or new proxy. Example: three incoming links with map entries for
				        // 0 and 2 reuse those two proxies and create one for position 1.
				        foreach (var value in data.ExternalLinks)
				        {
				            ProxyBiz.ExternalLink proxyBizObject = null;
				            if (itemsInTempDictionary_ExternalLinks.ContainsKey(index_ExternalLinks))
				            {
				                proxyBizObject = itemsInTempDictionary_ExternalLinks[index_ExternalLinks];
				                proxyBizObject.LoadData(value);
				            }
				            else
				            {
				                proxyBizObject = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, ProxyBiz.ExternalLink>(SessionInstance, value, _fieldExternalLinks, AssociationId.GridBoard_m_spExternalLinks, false);
				            }
				            newList_ExternalLinks.Add(proxyBizObject);
				            index_ExternalLinks++;
				        }
				        // The finished list, in incoming order, replaces the list's content in one
				        // SyncInternal call instead of single inserts and removals.
				        _fieldExternalLinks.SyncInternal(newList_ExternalLinks);
				    }
				    else
				    {
				    	// Null link data clears the list.
				    	_fieldExternalLinks.ClearInternal();
            		}
 			    }

                // Height measurement points follow the same rule as the vision fiducials: reload
                // in place when OID and object type match, otherwise fetch or create a proxy under
                // its own association id, and clear on null.
                if (data.HeightMeasurementPoints != null)
                {
                    if (_fieldHeightMeasurementPoints != null && _fieldHeightMeasurementPoints.OID == data.HeightMeasurementPoints.OID && (int)_fieldHeightMeasurementPoints.ObjectType == data.HeightMeasurementPoints.ObjectType_Int)
                    {
                        _fieldHeightMeasurementPoints.LoadData(data.HeightMeasurementPoints);
                    }
                    else
                    {
                        _fieldHeightMeasurementPoints = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.FiducialList, ProxyBiz.FiducialList>(SessionInstance, data.HeightMeasurementPoints, this, AssociationId.GridBoard_m_spHeightMeasurementPoints, false);
                    }
                    
                }
                else
                {
                    _fieldHeightMeasurementPoints = null;
                }
			    // VacuumToolList uses the same create-or-sync sequence as ExternalLinks, with its
			    // own association id and five handlers.
			    if (_fieldVacuumToolList == null)
                {
 				    if (IsResourceObject)
				    {
					    _fieldVacuumToolList = new ListProxy<ProxyBiz.VacuumToolSettings>(SessionInstance, this, false, false);
				    }
				    else
				    {
                        _fieldVacuumToolList = new ListProxy<ProxyBiz.VacuumToolSettings>(SessionInstance , this, AssociationId.GridBoard_m_spVacuumToolList, false, false);
                        _fieldVacuumToolList.ListAdding += OnVacuumToolListAdding;
                        _fieldVacuumToolList.ListRemoving += OnVacuumToolListRemoving;
                        _fieldVacuumToolList.ListClearing += OnVacuumToolListClearing;
                        _fieldVacuumToolList.ListSwapping += OnVacuumToolListSwapping;
                        _fieldVacuumToolList.ListMoving += OnVacuumToolListMoving;
				    }
				    if (data.VacuumToolList != null)
				    {
				        // First fill appends the tool settings in incoming order.
				        foreach (var value in data.VacuumToolList)
				        {
				            var proxyBizObject = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.VacuumToolSettings, ProxyBiz.VacuumToolSettings>(SessionInstance, value, _fieldVacuumToolList, AssociationId.GridBoard_m_spVacuumToolList, false);
				
				            _fieldVacuumToolList.AddInternal(proxyBizObject);
				        }
				    }
			    }
 			    else
                {
				    if (data.VacuumToolList != null)
				    {
                        // Reused proxies are looked up by incoming position, exactly as for the
                        // links.
                        var itemsInTempDictionary_VacuumToolList = CollectionHelper.GetNewIndexesAndObjects(_fieldVacuumToolList, data.VacuumToolList);
                        var newList_VacuumToolList = new List<ProxyBiz.VacuumToolSettings>(data.VacuumToolList.Count);
				        var index_VacuumToolList = 0;
				        foreach (var value in data.VacuumToolList)
				        {
				            ProxyBiz.VacuumToolSettings proxyBizObject = null;
				            if (itemsInTempDictionary_VacuumToolList.ContainsKey(index_VacuumToolList))
				            {
				                proxyBizObject = itemsInTempDictionary_VacuumToolList[index_VacuumToolList];
				                proxyBizObject.LoadData(value);
				            }
				            else
				            {
				                proxyBizObject = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.VacuumToolSettings, ProxyBiz.VacuumToolSettings>(SessionInstance, value, _fieldVacuumToolList, AssociationId.GridBoard_m_spVacuumToolList, false);
				            }
				            newList_VacuumToolList.Add(proxyBizObject);
				            index_VacuumToolList++;
				        }
				        // Replaces the list's content with the rebuilt, position-ordered list.
				        _fieldVacuumToolList.SyncInternal(newList_VacuumToolList);
				    }
				    else
				    {
				    	_fieldVacuumToolList.ClearInternal();
            		}
 			    }
                
                // The object type is set only after every member has been filled, then the
                // completion hook runs with the same data, and IsLoaded is set as the very last
                // step.
                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.GridBoard);
                OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

		/// <summary>
		/// A single reload attempt by this proxy's OID, with no retry loop, no liveness check and
		/// no transaction scope. Any exception, including a communication error, is logged and
		/// rethrown.
		/// </summary>
		internal override void ReloadInitialize()
		{
            try
            {
                    var gridBoardData = GetChannel().LoadNi(OID);
                LoadData(gridBoardData);



                // The alive flag is set only after LoadData has returned.
                SessionInstance.IsServiceAlive = true;
            }
            catch (Exception ex)
            {
                Logger.DoLog("GridBoard.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
		}

		/// <summary>
		/// Reloads the object from the database.
        /// </summary>
		public override void Reload()
		{
			// Fetches by the current OID with the same retry loop as Load(int) and replaces state
			// through LoadData. Because LoadData returns early for a loaded resource board,
			// reloading such a board leaves it unchanged.
			var i = 0;

    	    while (i < SessionInstance.MaxNumberOfRetryAttempts)
	        {
		        try
		        {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {    
                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                    }
                    else
                    {
                        // The OID used is the one LoadData stored, which is the mapped id when a
                        // negative temporary OID was translated.
                        var data = GetChannel().LoadNi(OID);
                        LoadData(data);

                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
		        catch (CommunicationException ex)
		        {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
            }
                catch (System.Net.Sockets.SocketException ex)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (Exception ex)
                {
					Logger.DoLog("GridBoard.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
	                }
	    }
        }
		#endregion

        #region Event Handlers
  
        #region GridPanelTypes List Events
        /// <summary>
        /// Forwards a new GridPanelTypes entry to the service: the key, cast to string, and the
        /// value's OID, inside its own transaction scope. The result is always -1.
        /// </summary>
        private int OnGridPanelTypesAdding(object sender, DictionaryChangeArgs args)
        {
            var highLevel = -1;

            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                // The value is passed to ValidateObjectSessionInstances before the channel call,
                // so that check comes ahead of any change on the service.
                ValidateObjectSessionInstances(args.Value);
				// Both casts assume the dictionary raises this event with a string key and a
				// GridPanelType value; anything else throws InvalidCastException before the call.
				GetChannel().GridPanelTypesAdd(OID, (string)args.Key, ((ProxyBiz.GridPanelType)args.Value).OID);
                transactionScope.Commit();
            }

            return highLevel;
        }

        /// <summary>
        /// Removal sends only the key, so the service identifies the entry by key alone.
        /// </summary>
        private int OnGridPanelTypesRemoving(object sender, DictionaryChangeArgs args)
        {
            var highLevel = -1;

            using (var transactionScope = new TransactionScope(SessionInstance))
            {
				GetChannel().GridPanelTypesRemove(OID, (string)args.Key);
                transactionScope.Commit();
            }

            return highLevel;
        }

        /// <summary>
        /// Clearing is one service call for the whole dictionary, not one removal per entry.
        /// </summary>
        private int OnGridPanelTypesClearing(object sender, DictionaryChangeArgs args)
        {
            var highLevel = -1;

            using (var transactionScope = new TransactionScope(SessionInstance))
            {
				GetChannel().GridPanelTypesClear(OID);
                transactionScope.Commit();
            }

            return highLevel;
        }

        #endregion

        #region GridPanels List Events
        /// <summary>
        /// Same forwarding as for panel types, for GridPanel values and the GridPanels channel
        /// operations.
        /// </summary>
        private int OnGridPanelsAdding(object sender, DictionaryChangeArgs args)
        {
            var highLevel = -1;

            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Value);
				GetChannel().GridPanelsAdd(OID, (string)args.Key, ((ProxyBiz.GridPanel)args.Value).OID);
                transactionScope.Commit();
            }

            return highLevel;
        }

        /// <summary>
        /// Removes a panel on the service by its string key.
        /// </summary>
        private int OnGridPanelsRemoving(object sender, DictionaryChangeArgs args)
        {
            var highLevel = -1;

            using (var transactionScope = new TransactionScope(SessionInstance))
            {
				GetChannel().GridPanelsRemove(OID, (string)args.Key);
                transactionScope.Commit();
            }

            return highLevel;
        }

        /// <summary>
        /// Clears all panels on the service in a single call.
        /// </summary>
        private int OnGridPanelsClearing(object sender, DictionaryChangeArgs args)
        {
            var highLevel = -1;

            using (var transactionScope = new TransactionScope(SessionInstance))
            {
				GetChannel().GridPanelsClear(OID);
                transactionScope.Commit();
            }

            return highLevel;
        }

        #endregion

        #region Comments List Events
        /// <summary>
        /// Unlike the other handlers, this one returns the result of CommentsAdd2 to the raiser
        /// instead of -1. The comment text itself is sent, not an OID, because the values are
        /// strings, and no session validation is done.
        /// </summary>
        private int OnCommentsAdding(object sender, DictionaryChangeArgs args)
        {
            var highLevel = -1;

            using (var transactionScope = new TransactionScope(SessionInstance))
            {
				highLevel = GetChannel().CommentsAdd2(OID, (int)args.Key, (string)args.Value);
                transactionScope.Commit();
            }

            return highLevel;
        }

        /// <summary>
        /// Removes a comment on the service by its int key.
        /// </summary>
        private int OnCommentsRemoving(object sender, DictionaryChangeArgs args)
        {
            var highLevel = -1;

            using (var transactionScope = new TransactionScope(SessionInstance))
            {
				GetChannel().CommentsRemove(OID, (int)args.Key);
                transactionScope.Commit();
            }

            return highLevel;
        }

        /// <summary>
        /// Clears all comments on the service in a single call.
        /// </summary>
        private int OnCommentsClearing(object sender, DictionaryChangeArgs args)
        {
            var highLevel = -1;

            using (var transactionScope = new TransactionScope(SessionInstance))
            {
				GetChannel().CommentsClear(OID);
                transactionScope.Commit();
            }

            return highLevel;
        }

        #endregion

        #region ExternalLinks List Events
        /// <summary>
        /// An addition sends only the link's OID, not a position.
        /// </summary>
        private int OnExternalLinksAdding(object sender, ListChangeArgs args)
        {
            var highLevel = -1;

            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Item);
				GetChannel().ExternalLinksAdd(OID, ((ProxyBiz.ExternalLink)args.Item).OID);
                transactionScope.Commit();
            }

            return highLevel;
        }

        /// <summary>
        /// The service removes by position, so the item's index is looked up in ExternalLinks when
        /// the handler runs and that index is sent.
        /// </summary>
        private int OnExternalLinksRemoving(object sender, ListChangeArgs args)
        {
            var highLevel = -1;

            using (var transactionScope = new TransactionScope(SessionInstance))
            {
				GetChannel().ExternalLinksRemove(OID, ExternalLinks.IndexOf((ProxyBiz.ExternalLink)args.Item));
                transactionScope.Commit();
            }

            return highLevel;
        }

        /// <summary>
        /// Clears all links on the service in a single call.
        /// </summary>
        private int OnExternalLinksClearing(object sender, ListChangeArgs args)
        {
            var highLevel = -1;

            using (var transactionScope = new TransactionScope(SessionInstance))
            {
				GetChannel().ExternalLinksClear(OID);
                transactionScope.Commit();
            }

            return highLevel;
        }

        /// <summary>
        /// Value1 and Value2 from the event arguments are passed unchanged as the two positions to
        /// swap.
        /// </summary>
        private int OnExternalLinksSwapping(object sender, ListChangeArgs args)
        {
            var highLevel = -1;

            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                    GetChannel().ExternalLinksSwap(OID, args.Value1, args.Value2);
                transactionScope.Commit();
            }

            return highLevel;
        }

        /// <summary>
        /// Value1 and Value2 go to ExternalLinksMove as given; their meaning as source and target
        /// comes from the list proxy that raises the event.
        /// </summary>
        private int OnExternalLinksMoving(object sender, ListChangeArgs args)
        {
            var highLevel = -1;

            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                    GetChannel().ExternalLinksMove(OID, args.Value1, args.Value2);
                transactionScope.Commit();
            }

            return highLevel;
        }

        #endregion

        #region VacuumToolList List Events
        /// <summary>
        /// An addition sends only the tool settings' OID, after the same session check as the other
        /// additions.
        /// </summary>
        private int OnVacuumToolListAdding(object sender, ListChangeArgs args)
        {
            var highLevel = -1;

            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Item);
				GetChannel().VacuumToolListAdd(OID, ((ProxyBiz.VacuumToolSettings)args.Item).OID);
                transactionScope.Commit();
            }

            return highLevel;
        }

        /// <summary>
        /// Removal by position, with the index taken from VacuumToolList at the time the handler
        /// runs.
        /// </summary>
        private int OnVacuumToolListRemoving(object sender, ListChangeArgs args)
        {
            var highLevel = -1;

            using (var transactionScope = new TransactionScope(SessionInstance))
            {
				GetChannel().VacuumToolListRemove(OID, VacuumToolList.IndexOf((ProxyBiz.VacuumToolSettings)args.Item));
                transactionScope.Commit();
            }

            return highLevel;
        }

        /// <summary>
        /// Clears all vacuum tool entries on the service in a single call.
        /// </summary>
        private int OnVacuumToolListClearing(object sender, ListChangeArgs args)
        {
            var highLevel = -1;

            using (var transactionScope = new TransactionScope(SessionInstance))
            {
				GetChannel().VacuumToolListClear(OID);
                transactionScope.Commit();
            }

            return highLevel;
        }

        /// <summary>
        /// Forwards a swap of two positions given by the event arguments.
        /// </summary>
        private int OnVacuumToolListSwapping(object sender, ListChangeArgs args)
        {
            var highLevel = -1;

            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                    GetChannel().VacuumToolListSwap(OID, args.Value1, args.Value2);
                transactionScope.Commit();
            }

            return highLevel;
        }

        /// <summary>
        /// Forwards a move with the two values from the event arguments, unchanged.
        /// </summary>
        private int OnVacuumToolListMoving(object sender, ListChangeArgs args)
        {
            var highLevel = -1;

            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                    GetChannel().VacuumToolListMove(OID, args.Value1, args.Value2);
                transactionScope.Commit();
            }

            return highLevel;
        }
        #endregion        

        #endregion

		#region Public Properties

		/// <summary>
		/// Board Length (X) in mm
		/// </summary>
		/// <remarks><b>Instance dependent.</b></remarks>
		/// <value><b>Range:</b>   1.0 - 2000.0</value>
		[RangeValue(1, 2000)]
		[DefaultValue(310)]
		[Documentation(@"Board Length (X) in mm")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double Length
		{
			get
			{
				return _fieldLength;
			}
			set
			{
                // An equal value returns before any transaction or service call, so assigning the
                // current length costs nothing.
                if (_fieldLength.Equals(value))
				{
					return;
				}

                int i = 0;
			    using (var transactionScope = new TransactionScope(SessionInstance))
			    {
		            while (i < SessionInstance.MaxNumberOfRetryAttempts)
	                {
		                try
		                {
		                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
		                    {    
		                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
		                    }
		                    else
		                    {
		                        // The service is updated first. If set_Length throws, neither the
		                        // rollback entry nor the field change happens, so local state does
		                        // not run ahead of the service.
		                        GetChannel().set_Length(OID, value);
                                // RollbackManager.Set receives the field before it is overwritten,
                                // so the rollback record holds the old length. Example: 310 set to
                                // 320 sends 320, records 310, then stores 320; assigning 320 again
                                // does nothing.
                                RollbackManager.Set(_fieldLength, PropertyId.GridBoard_Length, this);
				                _fieldLength = value;
                      
		                        SessionInstance.IsServiceAlive = true;
		                        break;
		                    }
		                }
		                catch (CommunicationException ex)
		                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		                }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		                }
                        catch (Exception ex)
                        {
      					    Logger.DoLog("GridBoard:double Length: Got exception!", Logger.LogLevel.Error, ex);
		                    throw;
		                }
	                }
                    // Commit follows both a successful write and a loop that ends by its
                    // condition.
                    transactionScope.Commit();
			    }
			}
		}
		/// <summary>
		/// Board Width (Y) in mm
		/// </summary>
		/// <remarks><b>Instance dependent.</b></remarks>
		/// <value><b>Range:</b>   1.0 - 2000.0</value>
		[RangeValue(1, 2000)]
		[DefaultValue(310)]
		[Documentation(@"Board Width (Y) in mm")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double Width
		{
			get
			{
				return _fieldWidth;
			}
			set
			{
                // Equality is checked with double.Equals, so an identical width makes no service
                // call.
                if (_fieldWidth.Equals(value))
				{
					return;
				}

                int i = 0;
			    using (var transactionScope = new TransactionScope(SessionInstance))
			    {
		            while (i < SessionInstance.MaxNumberOfRetryAttempts)
	                {
		                try
		                {
		                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
		                    {    
		                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
		                    }
		                    else
		                    {
		                        // Same order as Length: service call, rollback record of the old
		                        // width, local assignment.
		                        GetChannel().set_Width(OID, value);
                                RollbackManager.Set(_fieldWidth, PropertyId.GridBoard_Width, this);
				                _fieldWidth = value;
                      
		                        SessionInstance.IsServiceAlive = true;
		                        break;
		                    }
		                }
		                catch (CommunicationException ex)
		                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		                }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		                }
                        catch (Exception ex)
                        {
      					    Logger.DoLog("GridBoard:double Width: Got exception!", Logger.LogLevel.Error, ex);
		                    throw;
		                }
	                }
                    transactionScope.Commit();
			    }
			}
		}
		/// <summary>
		/// Board Height (Z) in mm
		/// </summary>
		/// <remarks><b>Instance dependent.</b></remarks>
		/// <value><b>Range:</b>   0.0 - 100.0</value>
		[RangeValue(0, 100)]
		[DefaultValue(1.5)]
		[Documentation(@"Board Height (Z) in mm")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double Height
		{
			get
			{
				return _fieldHeight;
			}
			set
			{
                // Height uses the same send, record, assign sequence; the attribute declares a
                // range of 0 to 100 with default 1.5.
                if (_fieldHeight.Equals(value))
				{
					return;
				}

                int i = 0;
			    using (var transactionScope = new TransactionScope(SessionInstance))
			    {
		            while (i < SessionInstance.MaxNumberOfRetryAttempts)
	                {
		                try
		                {
		                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
		                    {    
		                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
		                    }
		                    else
		                    {
		                        // The service receives the raw double; the local field changes
		                        // only after the call returns.
		                        GetChannel().set_Height(OID, value);
                                RollbackManager.Set(_fieldHeight, PropertyId.GridBoard_Height, this);
				                _fieldHeight = value;
                      
		                        SessionInstance.IsServiceAlive = true;
		                        break;
		                    }
		                }
		                catch (CommunicationException ex)
		                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		                }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		                }
                        catch (Exception ex)
                        {
      					    Logger.DoLog("GridBoard:double Height: Got exception!", Logger.LogLevel.Error, ex);
		                    throw;
		                }
	                }
                    transactionScope.Commit();
			    }
			}
		}
		/// <summary>
		/// Attribute that signals if a board requires the generation of trace data for the components when the board is produced on the station
		/// </summary>
		/// <remarks><b>Instance dependent.</b></remarks>
		[DefaultValue(false)]
		[Documentation(@"Attribute that signals if a board requires the generation of trace data for the components when the board is produced on the station")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool RequiresTraceInformation
		{
			get
			{
				return _fieldRequiresTraceInformation;
			}
			set
			{
                // Booleans only ever move between two values, so a call that passes the equality
                // check always flips the flag.
                if (_fieldRequiresTraceInformation.Equals(value))
				{
					return;
				}

                int i = 0;
			    using (var transactionScope = new TransactionScope(SessionInstance))
			    {
		            while (i < SessionInstance.MaxNumberOfRetryAttempts)
	                {
		                try
		                {
		                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
		                    {    
		                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
		                    }
		                    else
		                    {
		                        // Sent first; the rollback entry gets the previous flag, then the
		                        // field is updated.
		                        GetChannel().set_RequiresTraceInformation(OID, value);
                                RollbackManager.Set(_fieldRequiresTraceInformation, PropertyId.GridBoard_RequiresTraceInformation, this);
				                _fieldRequiresTraceInformation = value;
                      
		                        SessionInstance.IsServiceAlive = true;
		                        break;
		                    }
		                }
		                catch (CommunicationException ex)
		                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		                }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		                }
                        catch (Exception ex)
                        {
      					    Logger.DoLog("GridBoard:bool RequiresTraceInformation: Got exception!", Logger.LogLevel.Error, ex);
		                    throw;
		                }
	                }
                    transactionScope.Commit();
			    }
			}
		}
		/// <summary>
		/// If the flag is set, the individual PCB barcode is to be read and written to the traceability data at the station. In case the PCB barcode couldn't be read the manual PCB barcode dialog is shown at the station
		/// </summary>
		/// <remarks><b>Instance dependent.</b></remarks>
		[DefaultValue(false)]
		[Documentation(@"If the flag is set, the individual PCB barcode is to be read and written to the traceability data at the station. In case the PCB barcode couldn't be read the manual PCB barcode dialog is shown at the station")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool RequiresPCBBarcodeForTraceability
		{
			get
			{
				return _fieldRequiresPCBBarcodeForTraceability;
			}
			set
			{
                // An unchanged barcode requirement returns without a transaction.
                if (_fieldRequiresPCBBarcodeForTraceability.Equals(value))
				{
					return;
				}

                int i = 0;
			    using (var transactionScope = new TransactionScope(SessionInstance))
			    {
		            while (i < SessionInstance.MaxNumberOfRetryAttempts)
	                {
		                try
		                {
		                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
		                    {    
		                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
		                    }
		                    else
		                    {
		                        // Service first, then rollback record, then the local flag, as in
		                        // the other setters.
		                        GetChannel().set_RequiresPCBBarcodeForTraceability(OID, value);
                                RollbackManager.Set(_fieldRequiresPCBBarcodeForTraceability, PropertyId.GridBoard_RequiresPCBBarcodeForTraceability, this);
				                _fieldRequiresPCBBarcodeForTraceability = value;
                      
		                        SessionInstance.IsServiceAlive = true;
		                        break;
		                    }
		                }
		                catch (CommunicationException ex)
		                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		                }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		                }
                        catch (Exception ex)
                        {
      					    Logger.DoLog("GridBoard:bool RequiresPCBBarcodeForTraceability: Got exception!", Logger.LogLevel.Error, ex);
		                    throw;
		                }
	                }
                    transactionScope.Commit();
			    }
			}
		}
		/// <summary>
		/// Changes an object's color in SIPLACE Pro Desk.
		/// </summary>
		[Documentation(@"Changes an object's color in SIPLACE Pro Desk.")]
		[DefaultValue(null)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Color Color
		{
			get
			{
				return _fieldColor;
			}
			set
			{
                // System.Drawing.Color.Equals also compares how a color was made, so a named color
                // and an ARGB color with the same components count as different and still trigger
                // a service call.
                if (_fieldColor.Equals(value))
				{
					return;
				}

                int i = 0;
			    using (var transactionScope = new TransactionScope(SessionInstance))
			    {
		            while (i < SessionInstance.MaxNumberOfRetryAttempts)
	                {
		                try
		                {
		                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
		                    {    
		                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
		                    }
		                    else
		                    {
		                        // The Color value goes to the service as is; the rollback entry
		                        // keeps the previous Color.
		                        GetChannel().set_Color(OID, value);
                                RollbackManager.Set(_fieldColor, PropertyId.GridBoard_Color, this);
				                _fieldColor = value;
                      
		                        SessionInstance.IsServiceAlive = true;
		                        break;
		                    }
		                }
		                catch (CommunicationException ex)
		                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		                }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		                }
                        catch (Exception ex)
                        {
      					    Logger.DoLog("GridBoard:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, ex);
		                    throw;
		                }
	                }
                    transactionScope.Commit();
			    }
			}
		}
		/// <summary>
		/// If a user overlays a bitmap on a board in order to position components on the board, the board side needs to be transparent; otherwise, the bitmap would be obscured.  True if the board side is Transparent. Default = False.
		/// </summary>
		/// <remarks><b>Instance dependent.</b></remarks>
		[DefaultValue(false)]
		[Documentation(@"If a user overlays a bitmap on a board in order to position components on the board, the board side needs to be transparent; otherwise, the bitmap would be obscured.  True if the board side is Transparent. Default = False.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool Transparent
		{
			get
			{
				return _fieldTransparent;
			}
			set
			{
                // A repeated value returns early with no service call.
                if (_fieldTransparent.Equals(value))
				{
					return;
				}

                int i = 0;
			    using (var transactionScope = new TransactionScope(SessionInstance))
			    {
		            while (i < SessionInstance.MaxNumberOfRetryAttempts)
	                {
		                try
		                {
		                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
		                    {    
		                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
		                    }
		                    else
		                    {
		                        // Service update, rollback record, then local assignment.
		                        GetChannel().set_Transparent(OID, value);
                                RollbackManager.Set(_fieldTransparent, PropertyId.GridBoard_Transparent, this);
				                _fieldTransparent = value;
                      
		                        SessionInstance.IsServiceAlive = true;
		                        break;
		                    }
		                }
		                catch (CommunicationException ex)
		                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		                }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		                }
                        catch (Exception ex)
                        {
      					    Logger.DoLog("GridBoard:bool Transparent: Got exception!", Logger.LogLevel.Error, ex);
		                    throw;
		                }
	                }
                    transactionScope.Commit();
			    }
			}
		}
		/// <summary>
		/// Dictates how board will oriented during placement operations.
		/// </summary>
		[DefaultValue(ProxyBizTypes.BoardOrientation.Value0)]
		[Documentation(@"Dictates how board will oriented during placement operations.")]
		[Model(true)]
		public ProxyBizTypes.BoardOrientation DefaultBoardOrientation
		{
			get
			{
				return _fieldDefaultBoardOrientation;
			}
			set
			{
                // The comparison is on the enum value.
                if (_fieldDefaultBoardOrientation.Equals(value))
				{
					return;
				}

                int i = 0;
			    using (var transactionScope = new TransactionScope(SessionInstance))
			    {
		            while (i < SessionInstance.MaxNumberOfRetryAttempts)
	                {
		                try
		                {
		                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
		                    {    
		                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
		                    }
		                    else
		                    {
		                        // Sent as an int through the *_Int channel member, while the
		                        // rollback entry and the field keep the enum value.
		                        GetChannel().set_DefaultBoardOrientation_Int(OID, (int)value);
                                RollbackManager.Set(_fieldDefaultBoardOrientation, PropertyId.GridBoard_DefaultBoardOrientation, this);
				                _fieldDefaultBoardOrientation = value;
                      
		                        SessionInstance.IsServiceAlive = true;
		                        break;
		                    }
		                }
		                catch (CommunicationException ex)
		                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		                }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		                }
                        catch (Exception ex)
                        {
      					    Logger.DoLog("GridBoard:ProxyBizTypes.BoardOrientation DefaultBoardOrientation: Got exception!", Logger.LogLevel.Error, ex);
		                    throw;
		                }
	                }
                    transactionScope.Commit();
			    }
			}
		}
		/// <summary>
		/// Defeines the list of fiducails on board level.
		/// </summary>
		/// <remarks><b>Instance dependent.</b></remarks>
		[Documentation(@"Defeines the list of fiducails on board level.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(PropertyType.Composite)]
        public ProxyBiz.FiducialList Fiducials
		{
			// No setter: the list changes only through LoadData, create or update notifications
			// and delete notifications, so callers must expect null.
			get
			{
				return _fieldFiducials;
			}
		}
		/// <summary>
		/// Defines all grid panel types of the GridBoard
		/// </summary>
		/// <remarks><b>Instance dependent.</b></remarks>
		[Documentation(@"Defines all grid panel types of the GridBoard")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String)]
        [CollectionType("GridPanelType", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
		[PropertyStereoType(PropertyType.Collection)]
        public ProxyArch.Collections.DictionaryProxy<string, ProxyBiz.GridPanelType> GridPanelTypes
		{
			// Null until the first LoadData has run. Changes through this dictionary reach the
			// service only for boards that are not resource objects, because only those have the
			// handlers wired.
			get
			{
				return _fieldGridPanelTypes;
			}
		}
		/// <summary>
		/// The level of transparency. Is evaluated if Transparent property is set to true.
		/// </summary>
		/// <remarks><b>Instance dependent.</b></remarks>
		/// <value><b>Range:</b>   0 - 100</value>
		[RangeValue(0, 100)]
		[DefaultValue(50)]
		[Documentation(@"The level of transparency. Is evaluated if Transparent property is set to true.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int TransparencyLevel
		{
			get
			{
				return _fieldTransparencyLevel;
			}
			set
			{
                // An unchanged level returns early. The attribute declares 0 to 100, default 50.
                if (_fieldTransparencyLevel.Equals(value))
				{
					return;
				}

                int i = 0;
			    using (var transactionScope = new TransactionScope(SessionInstance))
			    {
		            while (i < SessionInstance.MaxNumberOfRetryAttempts)
	                {
		                try
		                {
		                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
		                    {    
		                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
		                    }
		                    else
		                    {
		                        // Sent first, then recorded for rollback and stored.
		                        GetChannel().set_TransparencyLevel(OID, value);
                                RollbackManager.Set(_fieldTransparencyLevel, PropertyId.GridBoard_TransparencyLevel, this);
				                _fieldTransparencyLevel = value;
                      
		                        SessionInstance.IsServiceAlive = true;
		                        break;
		                    }
		                }
		                catch (CommunicationException ex)
		                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		                }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		                }
                        catch (Exception ex)
                        {
      					    Logger.DoLog("GridBoard:int TransparencyLevel: Got exception!", Logger.LogLevel.Error, ex);
		                    throw;
		                }
	                }
                    transactionScope.Commit();
			    }
			}
		}
		/// <summary>
		/// Defines all GridPanel individuals
		/// </summary>
		/// <remarks><b>Instance dependent.</b></remarks>
		[Documentation(@"Defines all GridPanel individuals")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String)]
        [CollectionType("GridPanel", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
		[PropertyStereoType(PropertyType.Collection)]
        public ProxyArch.Collections.DictionaryProxy<string, ProxyBiz.GridPanel> GridPanels
		{
			// Same rules as GridPanelTypes: null before the first load, and forwarding only for
			// non-resource boards.
			get
			{
				return _fieldGridPanels;
			}
		}
		/// <summary>
		/// Determines the position correction method the station will use to correct the component positions while placing.
		/// </summary>
		/// <remarks><b>Instance dependent.</b></remarks>
		[DefaultValue(ProxyBizTypes.PositionCorrectionMethod.Undefined)]
		[Documentation(@"Determines the position correction method the station will use to correct the component positions while placing.")]
		[Model(true)]
		public ProxyBizTypes.PositionCorrectionMethod CorrectionMethod
		{
			get
			{
				return _fieldCorrectionMethod;
			}
			set
			{
                // An equal enum value returns without a service call.
                if (_fieldCorrectionMethod.Equals(value))
				{
					return;
				}

                int i = 0;
			    using (var transactionScope = new TransactionScope(SessionInstance))
			    {
		            while (i < SessionInstance.MaxNumberOfRetryAttempts)
	                {
		                try
		                {
		                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
		                    {    
		                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
		                    }
		                    else
		                    {
		                        // Converted to int for the channel; the rollback entry keeps the
		                        // enum value.
		                        GetChannel().set_CorrectionMethod_Int(OID, (int)value);
                                RollbackManager.Set(_fieldCorrectionMethod, PropertyId.GridBoard_CorrectionMethod, this);
				                _fieldCorrectionMethod = value;
                      
		                        SessionInstance.IsServiceAlive = true;
		                        break;
		                    }
		                }
		                catch (CommunicationException ex)
		                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		                }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		                }
                        catch (Exception ex)
                        {
      					    Logger.DoLog("GridBoard:ProxyBizTypes.PositionCorrectionMethod CorrectionMethod: Got exception!", Logger.LogLevel.Error, ex);
		                    throw;
		                }
	                }
                    transactionScope.Commit();
			    }
			}
		}
		/// <summary>
		/// Comments
		/// </summary>
		/// <remarks><b>Instance dependent.</b></remarks>
		[Documentation(@"Comments")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.String)]
		[PropertyStereoType(PropertyType.Collection)]
        public ProxyArch.Collections.DictionaryProxy<int, string> Comments
		{
			// Int-keyed dictionary of comment texts. Additions go through CommentsAdd2, whose
			// result is handed back to the dictionary proxy.
			get
			{
				return _fieldComments;
			}
		}
		/// <summary>
		/// Offset of the whole content of the grid board.
		/// </summary>
		/// <remarks><b>Instance dependent.</b></remarks>
		/// <value><b>Range:</b>   -2000.0 - 2000.0</value>
		[RangeValue(-2000, 2000)]
		[DefaultValue(0)]
		[Documentation(@"Offset of the whole content of the grid board.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double OffsetZeroPointX
		{
			get
			{
				return _fieldOffsetZeroPointX;
			}
			set
			{
                // X offset of the board content; an equal value returns early. The attribute
                // declares -2000 to 2000.
                if (_fieldOffsetZeroPointX.Equals(value))
				{
					return;
				}

                int i = 0;
			    using (var transactionScope = new TransactionScope(SessionInstance))
			    {
		            while (i < SessionInstance.MaxNumberOfRetryAttempts)
	                {
		                try
		                {
		                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
		                    {    
		                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
		                    }
		                    else
		                    {
		                        // Service first, rollback record second, field last.
		                        GetChannel().set_OffsetZeroPointX(OID, value);
                                RollbackManager.Set(_fieldOffsetZeroPointX, PropertyId.GridBoard_OffsetZeroPointX, this);
				                _fieldOffsetZeroPointX = value;
                      
		                        SessionInstance.IsServiceAlive = true;
		                        break;
		                    }
		                }
		                catch (CommunicationException ex)
		                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		                }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		                }
                        catch (Exception ex)
                        {
      					    Logger.DoLog("GridBoard:double OffsetZeroPointX: Got exception!", Logger.LogLevel.Error, ex);
		                    throw;
		                }
	                }
                    transactionScope.Commit();
			    }
			}
		}
		/// <summary>
		/// Offset of the whole content of the grid board.
		/// </summary>
		/// <remarks><b>Instance dependent.</b></remarks>
		/// <value><b>Range:</b>   -2000.0 - 2000.0</value>
		[RangeValue(-2000, 2000)]
		[DefaultValue(0)]
		[Documentation(@"Offset of the whole content of the grid board.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double OffsetZeroPointY
		{
			get
			{
				return _fieldOffsetZeroPointY;
			}
			set
			{
                // The Y offset follows the same pattern as the X offset.
                if (_fieldOffsetZeroPointY.Equals(value))
				{
					return;
				}

                int i = 0;
			    using (var transactionScope = new TransactionScope(SessionInstance))
			    {
		            while (i < SessionInstance.MaxNumberOfRetryAttempts)
	                {
		                try
		                {
		                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
		                    {    
		                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
		                    }
		                    else
		                    {
		                        // Sent to set_OffsetZeroPointY before the field changes.
		                        GetChannel().set_OffsetZeroPointY(OID, value);
                                RollbackManager.Set(_fieldOffsetZeroPointY, PropertyId.GridBoard_OffsetZeroPointY, this);
				                _fieldOffsetZeroPointY = value;
                      
		                        SessionInstance.IsServiceAlive = true;
		                        break;
		                    }
		                }
		                catch (CommunicationException ex)
		                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		                }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		                }
                        catch (Exception ex)
                        {
      					    Logger.DoLog("GridBoard:double OffsetZeroPointY: Got exception!", Logger.LogLevel.Error, ex);
		                    throw;
		                }
	                }
                    transactionScope.Commit();
			    }
			}
		}
		/// <summary>
		/// Determines the minimum number of fiducials, which have to measured for position correction. Default is undefined, which means three are measured if available but two are also allowed.
		/// </summary>
		/// <remarks><b>Instance dependent.</b></remarks>
		[DefaultValue(ProxyBizTypes.EnforcedFiducialCount.Undefined)]
		[Documentation(@"Determines the minimum number of fiducials, which have to measured for position correction. Default is undefined, which means three are measured if available but two are also allowed.")]
		[Model(true)]
		public ProxyBizTypes.EnforcedFiducialCount EnforcedFiducialCount
		{
			get
			{
				return _fieldEnforcedFiducialCount;
			}
			set
			{
                // An equal enum value returns early.
                if (_fieldEnforcedFiducialCount.Equals(value))
				{
					return;
				}

                int i = 0;
			    using (var transactionScope = new TransactionScope(SessionInstance))
			    {
		            while (i < SessionInstance.MaxNumberOfRetryAttempts)
	                {
		                try
		                {
		                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
		                    {    
		                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
		                    }
		                    else
		                    {
		                        // Sent as an int; the rollback entry stores the enum.
		                        GetChannel().set_EnforcedFiducialCount_Int(OID, (int)value);
                                RollbackManager.Set(_fieldEnforcedFiducialCount, PropertyId.GridBoard_EnforcedFiducialCount, this);
				                _fieldEnforcedFiducialCount = value;
                      
		                        SessionInstance.IsServiceAlive = true;
		                        break;
		                    }
		                }
		                catch (CommunicationException ex)
		                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		                }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		                }
                        catch (Exception ex)
                        {
      					    Logger.DoLog("GridBoard:ProxyBizTypes.EnforcedFiducialCount EnforcedFiducialCount: Got exception!", Logger.LogLevel.Error, ex);
		                    throw;
		                }
	                }
                    transactionScope.Commit();
			    }
			}
		}
		/// <summary>
		/// If True, the optimizer chooses initial (locator) fiducials from all fiducials on the board, regardless if these are belonging to panels, that don't have a component placement position.
		/// </summary>
		/// <remarks><b>Instance dependent.</b></remarks>
		[DefaultValue(false)]
		[Documentation(@"If True, the optimizer chooses initial (locator) fiducials from all fiducials on the board, regardless if these are belonging to panels, that don't have a component placement position.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool UseExtendedFiducialSet
		{
			get
			{
				return _fieldUseExtendedFiducialSet;
			}
			set
			{
                // A repeated value returns early.
                if (_fieldUseExtendedFiducialSet.Equals(value))
				{
					return;
				}

                int i = 0;
			    using (var transactionScope = new TransactionScope(SessionInstance))
			    {
		            while (i < SessionInstance.MaxNumberOfRetryAttempts)
	                {
		                try
		                {
		                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
		                    {    
		                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
		                    }
		                    else
		                    {
		                        // Service update, rollback record, local assignment.
		                        GetChannel().set_UseExtendedFiducialSet(OID, value);
                                RollbackManager.Set(_fieldUseExtendedFiducialSet, PropertyId.GridBoard_UseExtendedFiducialSet, this);
				                _fieldUseExtendedFiducialSet = value;
                      
		                        SessionInstance.IsServiceAlive = true;
		                        break;
		                    }
		                }
		                catch (CommunicationException ex)
		                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		                }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		                }
                        catch (Exception ex)
                        {
      					    Logger.DoLog("GridBoard:bool UseExtendedFiducialSet: Got exception!", Logger.LogLevel.Error, ex);
		                    throw;
		                }
	                }
                    transactionScope.Commit();
			    }
			}
		}
		/// <summary>
		/// Collection which contains references to external documents.
		/// </summary>
		/// <remarks><b>Instance dependent.</b></remarks>
		[Documentation(@"Collection which contains references to external documents.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
		[PropertyStereoType(PropertyType.Collection)]
        public ProxyArch.Collections.ListProxy<ProxyBiz.ExternalLink> ExternalLinks
		{
			// Position-ordered list of links; removals on the service are made by index.
			get
			{
				return _fieldExternalLinks;
			}
		}
		/// <summary>
		/// Determines the weight class of the board
		/// </summary>
		/// <remarks><b>Instance dependent.</b></remarks>
		[DefaultValue(ProxyBizTypes.BoardWeightClass.Undefined)]
		[Documentation(@"Determines the weight class of the board")]
		[Model(true)]
		public ProxyBizTypes.BoardWeightClass BoardWeightClass
		{
			get
			{
				return _fieldBoardWeightClass;
			}
			set
			{
                // An equal weight class returns without a service call.
                if (_fieldBoardWeightClass.Equals(value))
				{
					return;
				}

                int i = 0;
			    using (var transactionScope = new TransactionScope(SessionInstance))
			    {
		            while (i < SessionInstance.MaxNumberOfRetryAttempts)
	                {
		                try
		                {
		                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
		                    {    
		                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
		                    }
		                    else
		                    {
		                        // Sent as an int through set_BoardWeightClass_Int.
		                        GetChannel().set_BoardWeightClass_Int(OID, (int)value);
                                RollbackManager.Set(_fieldBoardWeightClass, PropertyId.GridBoard_BoardWeightClass, this);
				                _fieldBoardWeightClass = value;
                      
		                        SessionInstance.IsServiceAlive = true;
		                        break;
		                    }
		                }
		                catch (CommunicationException ex)
		                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		                }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		                }
                        catch (Exception ex)
                        {
      					    Logger.DoLog("GridBoard:ProxyBizTypes.BoardWeightClass BoardWeightClass: Got exception!", Logger.LogLevel.Error, ex);
		                    throw;
		                }
	                }
                    transactionScope.Commit();
			    }
			}
		}
		/// <summary>
		/// Defines the period in seconds after which time the fiducial has to be measured again by the station. 0 means never.
		/// </summary>
		/// <remarks><b>Instance dependent.</b></remarks>
		/// <value><b>Range:</b>   0 - 9999</value>
		[RangeValue(0, 9999)]
		[DefaultValue(0)]
		[Documentation(@"Defines the period in seconds after which time the fiducial has to be measured again by the station. 0 means never.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int FiducialMeasurementExpirationTime
		{
			get
			{
				return _fieldFiducialMeasurementExpirationTime;
			}
			set
			{
                // An unchanged expiration time returns early. The attribute declares 0 to 9999,
                // and 0 means no expiry according to the property documentation.
                if (_fieldFiducialMeasurementExpirationTime.Equals(value))
				{
					return;
				}

                int i = 0;
			    using (var transactionScope = new TransactionScope(SessionInstance))
			    {
		            while (i < SessionInstance.MaxNumberOfRetryAttempts)
	                {
		                try
		                {
		                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
		                    {    
		                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
		                    }
		                    else
		                    {
		                        // The int goes to the service unchanged before rollback recording
		                        // and assignment.
		                        GetChannel().set_FiducialMeasurementExpirationTime(OID, value);
                                RollbackManager.Set(_fieldFiducialMeasurementExpirationTime, PropertyId.GridBoard_FiducialMeasurementExpirationTime, this);
				                _fieldFiducialMeasurementExpirationTime = value;
                      
		                        SessionInstance.IsServiceAlive = true;
		                        break;
		                    }
		                }
		                catch (CommunicationException ex)
		                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		                }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		                }
                        catch (Exception ex)
                        {
      					    Logger.DoLog("GridBoard:int FiducialMeasurementExpirationTime: Got exception!", Logger.LogLevel.Error, ex);
		                    throw;
		                }
	                }
                    transactionScope.Commit();
			    }
			}
		}
		/// <summary>
		/// List of fiducial placements which are used for height measurement and not for vision system.
		/// </summary>
		/// <remarks><b>Instance dependent.</b></remarks>
		[Documentation(@"List of fiducial placements which are used for height measurement and not for vision system.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(PropertyType.Composite)]
        public ProxyBiz.FiducialList HeightMeasurementPoints
		{
			// The second FiducialList; it can be null and has no setter.
			get
			{
				return _fieldHeightMeasurementPoints;
			}
		}
		/// <summary>
		/// If switched on all measurement points of the board side (including these on the subpanels) are measured even if no touchless placement is used.
		/// </summary>
		/// <remarks><b>Instance dependent.</b></remarks>
		[DefaultValue(false)]
		[Documentation(@"If switched on all measurement points of the board side (including these on the subpanels) are measured even if no touchless placement is used.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool EnforceMeasureOfHeightMeasurementPoints
		{
			get
			{
				return _fieldEnforceMeasureOfHeightMeasurementPoints;
			}
			set
			{
                // A repeated value returns early.
                if (_fieldEnforceMeasureOfHeightMeasurementPoints.Equals(value))
				{
					return;
				}

                int i = 0;
			    using (var transactionScope = new TransactionScope(SessionInstance))
			    {
		            while (i < SessionInstance.MaxNumberOfRetryAttempts)
	                {
		                try
		                {
		                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
		                    {    
		                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
		                    }
		                    else
		                    {
		                        // Service first, then rollback record, then the local flag.
		                        GetChannel().set_EnforceMeasureOfHeightMeasurementPoints(OID, value);
                                RollbackManager.Set(_fieldEnforceMeasureOfHeightMeasurementPoints, PropertyId.GridBoard_EnforceMeasureOfHeightMeasurementPoints, this);
				                _fieldEnforceMeasureOfHeightMeasurementPoints = value;
                      
		                        SessionInstance.IsServiceAlive = true;
		                        break;
		                    }
		                }
		                catch (CommunicationException ex)
		                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		                }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		                }
                        catch (Exception ex)
                        {
      					    Logger.DoLog("GridBoard:bool EnforceMeasureOfHeightMeasurementPoints: Got exception!", Logger.LogLevel.Error, ex);
		                    throw;
		                }
	                }
                    transactionScope.Commit();
			    }
			}
		}
		/// <summary>
		/// List of vacuum tools, where one of those has to be used in each production area where the board side is produced.
		/// </summary>
		/// <remarks><b>Instance dependent.</b></remarks>
		[Documentation(@"List of vacuum tools, where one of those has to be used in each production area where the board side is produced.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("VacuumToolSettings", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
		[PropertyStereoType(PropertyType.Collection)]
        public ProxyArch.Collections.ListProxy<ProxyBiz.VacuumToolSettings> VacuumToolList
		{
			// Position-ordered list of vacuum tools; removals on the service are made by index.
			get
			{
				return _fieldVacuumToolList;
			}
		}
		/// <summary>
		/// Determines how the dual gantry alignment has to be done.
		/// </summary>
		/// <remarks><b>Instance dependent.</b></remarks>
		[DefaultValue(ProxyBizTypes.DualGantryPositionCorrectionAlignmentMode.Default)]
		[Documentation(@"Determines how the dual gantry alignment has to be done.")]
		[Model(true)]
		public ProxyBizTypes.DualGantryPositionCorrectionAlignmentMode DualGantryAlignmentPositionCorrectionMode
		{
			get
			{
				return _fieldDualGantryAlignmentPositionCorrectionMode;
			}
			set
			{
                // An equal mode returns early.
                if (_fieldDualGantryAlignmentPositionCorrectionMode.Equals(value))
				{
					return;
				}

                int i = 0;
			    using (var transactionScope = new TransactionScope(SessionInstance))
			    {
		            while (i < SessionInstance.MaxNumberOfRetryAttempts)
	                {
		                try
		                {
		                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
		                    {    
		                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
		                    }
		                    else
		                    {
		                        // Sent as an int; the field and the rollback entry keep the enum
		                        // value.
		                        GetChannel().set_DualGantryAlignmentPositionCorrectionMode_Int(OID, (int)value);
                                RollbackManager.Set(_fieldDualGantryAlignmentPositionCorrectionMode, PropertyId.GridBoard_DualGantryAlignmentPositionCorrectionMode, this);
				                _fieldDualGantryAlignmentPositionCorrectionMode = value;
                      
		                        SessionInstance.IsServiceAlive = true;
		                        break;
		                    }
		                }
		                catch (CommunicationException ex)
		                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		                }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		                }
                        catch (Exception ex)
                        {
      					    Logger.DoLog("GridBoard:ProxyBizTypes.DualGantryPositionCorrectionAlignmentMode DualGantryAlignmentPositionCorrectionMode: Got exception!", Logger.LogLevel.Error, ex);
		                    throw;
		                }
	                }
                    transactionScope.Commit();
			    }
			}
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Internally used method to calculate the count of representative panels.
		/// </summary>
		/// <returns>Is the resulting count of representative panels.</returns>
		public int CalculateCountOfRepresentativePanels()
		{
			// The count is computed by the service; this method retries the call and returns the
			// number.
			try
			{
				var nReturn = 0;
                // __nReturn keeps its initial 0 unless a call succeeds, and it is copied to
                // nReturn only after the loop.
                var __nReturn = 0;
				using (var transactionScope = new TransactionScope(SessionInstance))
				{
					var i = 0;

    					while (i < SessionInstance.MaxNumberOfRetryAttempts)
					{
						// The inner try catches only communication and socket errors. Anything
						// else escapes to the outer catch, which logs and rethrows, leaving the
						// transaction scope uncommitted.
						try
						{
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {    
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else
                            {
								__nReturn = GetChannel().CalculateCountOfRepresentativePanels(OID);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
						}
						catch (CommunicationException ex)
						{
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						    }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                }
                	    nReturn = __nReturn;
					// The transaction is committed after the result is taken, even though this
					// call only reads.
					transactionScope.Commit();
				}

				return nReturn;
			}
			catch (Exception ex)
			{
				Logger.DoLog("GridBoard.CalculateCountOfRepresentativePanels(): Got exception!", Logger.LogLevel.Error, ex);

				throw;
			}
		}
	
		/// <summary>
		/// Internally used method to get the count of exclusive placements.
		/// </summary>
		/// <returns>Is the resulting count of exclusive placements.</returns>
		public int GetExclusivePlacementsCount()
		{
			// Same structure as CalculateCountOfRepresentativePanels, for the exclusive placements
			// count.
			try
			{
				var nReturn = 0;
                var __nReturn = 0;
				using (var transactionScope = new TransactionScope(SessionInstance))
				{
					var i = 0;

    					while (i < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {    
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else
                            {
								// The service returns the count for this board's OID.
								__nReturn = GetChannel().GetExclusivePlacementsCount(OID);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
						}
						catch (CommunicationException ex)
						{
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						    }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                }
                	    nReturn = __nReturn;
					transactionScope.Commit();
				}

				return nReturn;
			}
			catch (Exception ex)
			{
				// Logs with this method's name before rethrowing whatever escaped the retry loop.
				Logger.DoLog("GridBoard.GetExclusivePlacementsCount(): Got exception!", Logger.LogLevel.Error, ex);

				throw;
			}
		}

        /// <summary>
        /// A channel is requested from SessionManager on every call, keyed by the interface name
        /// and this proxy's session, so the channel and the session always match.
        /// </summary>
        private IGridBoard GetChannel()
        {
            return Architecture.Objects.SessionManager.GetChannel<IGridBoard>(@"IGridBoard", SessionInstance);
        }

        #region Implementation of IProxy
        /// <summary>
        /// Exposes the IGridBoard channel through IProxy, so generic callers reach the same channel
        /// this class uses.
        /// </summary>
        object IProxy.GetProxy()
        {
       	    return GetChannel();
        }
        #endregion
        #endregion

		#region Private Methods and Event Handling
        /// <summary>
        /// Routes a server-side creation by association id.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            switch((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.GridBoard_m_spFiducials:
                    // A fiducial list proxy is created only if the field is null or still has OID
                    // 0, so a populated list is kept and a duplicate create notification does not
                    // replace it.
                    if(_fieldFiducials == null || _fieldFiducials.OID == 0)
                    {
                        _fieldFiducials = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ProxyBiz.FiducialList>(SessionInstance, notificationCreate, this);
                    }
                    break;
                case AssociationId.GridBoard_m_spGridPanelTypes:
                    // Collection associations are handed to the collection itself, which applies
                    // the creation to its own entries.
                    _fieldGridPanelTypes.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.GridBoard_m_spGridPanels:
                    _fieldGridPanels.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.GridBoard_m_spComments:
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.GridBoard_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.GridBoard_m_spHeightMeasurementPoints:
                    if(_fieldHeightMeasurementPoints == null || _fieldHeightMeasurementPoints.OID == 0)
                    {
                        _fieldHeightMeasurementPoints = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ProxyBiz.FiducialList>(SessionInstance, notificationCreate, this);
                    }
                    break;
                case AssociationId.GridBoard_m_spVacuumToolList:
                    _fieldVacuumToolList.ProcessCreateNotification(notificationCreate);
                    break;
                // Association ids this class does not know go to the custom hook.
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Tries each child in the fixed order of vision fiducials, grid panel types, grid panels,
        /// comments, external links, height measurement points and vacuum tools. It returns true at
        /// the first one that owns the deleted OID and otherwise defers to the custom hook.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            if(_fieldFiducials != null)
            {
                if(_fieldFiducials.OID == nDeleteSubObjectOid)
                {
                    // A matching fiducial list is removed from ServerParentNamed's sub-objects
                    // only when that parent exists; the field is cleared in either case.
                    if (ServerParentNamed != null)
                    {
                        ServerParentNamed.RemoveSubObject(_fieldFiducials);
                    }

                    _fieldFiducials = null;

                    return true;
                }
            }

            // The collection checks dereference the fields directly, so they rely on LoadData
            // having created the collections first.
            if(_fieldGridPanelTypes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if(_fieldGridPanels.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if(_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if(_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if(_fieldHeightMeasurementPoints != null)
            {
                if(_fieldHeightMeasurementPoints.OID == nDeleteSubObjectOid)
                {
                    if (ServerParentNamed != null)
                    {
                        ServerParentNamed.RemoveSubObject(_fieldHeightMeasurementPoints);
                    }

                    _fieldHeightMeasurementPoints = null;

                    return true;
                }
            }
			if(_fieldVacuumToolList.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Each packet carries a property id, a version and a new value. Known ids go to
        /// SetVersionAndUpdate, which gets the field by ref; unknown ids go to
        /// OnCustomProcessUpdateNotification.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach(var packet in notificationUpdate.Packets)
            {
                var version = packet.Version;
                
                switch((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.GridBoard_Length:
                        // The casts unbox NewValue, so the packet must hold the property's exact
                        // type; a boxed value of another numeric type throws InvalidCastException.
                        SetVersionAndUpdate(PropertyId.GridBoard_Length, version, ref _fieldLength, (double)packet.NewValue);
                        break;
                    case PropertyId.GridBoard_Width:
                        SetVersionAndUpdate(PropertyId.GridBoard_Width, version, ref _fieldWidth, (double)packet.NewValue);
                        break;
                    case PropertyId.GridBoard_Height:
                        SetVersionAndUpdate(PropertyId.GridBoard_Height, version, ref _fieldHeight, (double)packet.NewValue);
                        break;
                    case PropertyId.GridBoard_RequiresTraceInformation:
                        SetVersionAndUpdate(PropertyId.GridBoard_RequiresTraceInformation, version, ref _fieldRequiresTraceInformation, (bool)packet.NewValue);
                        break;
                    case PropertyId.GridBoard_RequiresPCBBarcodeForTraceability:
                        SetVersionAndUpdate(PropertyId.GridBoard_RequiresPCBBarcodeForTraceability, version, ref _fieldRequiresPCBBarcodeForTraceability, (bool)packet.NewValue);
                        break;
                    case PropertyId.GridBoard_Color:
                        // Color arrives in the packet's ColorValue member and is assigned
                        // directly, without going through SetVersionAndUpdate with the version.
                        _fieldColor = packet.ColorValue;
                        break;
                    case PropertyId.GridBoard_Transparent:
                        SetVersionAndUpdate(PropertyId.GridBoard_Transparent, version, ref _fieldTransparent, (bool)packet.NewValue);
                        break;
                    case PropertyId.GridBoard_DefaultBoardOrientation:
                        SetVersionAndUpdate(PropertyId.GridBoard_DefaultBoardOrientation, version, ref _fieldDefaultBoardOrientation, (ProxyBizTypes.BoardOrientation)packet.NewValue);
                        break;
                    case PropertyId.GridBoard_Fiducials:
                        // The fiducial lists can be replaced by an update packet. The keyed and
                        // ordered collections have no case here and fall through to the custom
                        // hook.
                        SetVersionAndUpdate(PropertyId.GridBoard_Fiducials, version, ref _fieldFiducials, (ProxyBiz.FiducialList)packet.NewValue);
                        break;
                    case PropertyId.GridBoard_TransparencyLevel:
                        SetVersionAndUpdate(PropertyId.GridBoard_TransparencyLevel, version, ref _fieldTransparencyLevel, (int)packet.NewValue);
                        break;
                    case PropertyId.GridBoard_CorrectionMethod:
                        SetVersionAndUpdate(PropertyId.GridBoard_CorrectionMethod, version, ref _fieldCorrectionMethod, (ProxyBizTypes.PositionCorrectionMethod)packet.NewValue);
                        break;
                    case PropertyId.GridBoard_OffsetZeroPointX:
                        SetVersionAndUpdate(PropertyId.GridBoard_OffsetZeroPointX, version, ref _fieldOffsetZeroPointX, (double)packet.NewValue);
                        break;
                    case PropertyId.GridBoard_OffsetZeroPointY:
                        SetVersionAndUpdate(PropertyId.GridBoard_OffsetZeroPointY, version, ref _fieldOffsetZeroPointY, (double)packet.NewValue);
                        break;
                    case PropertyId.GridBoard_EnforcedFiducialCount:
                        SetVersionAndUpdate(PropertyId.GridBoard_EnforcedFiducialCount, version, ref _fieldEnforcedFiducialCount, (ProxyBizTypes.EnforcedFiducialCount)packet.NewValue);
                        break;
                    case PropertyId.GridBoard_UseExtendedFiducialSet:
                        SetVersionAndUpdate(PropertyId.GridBoard_UseExtendedFiducialSet, version, ref _fieldUseExtendedFiducialSet, (bool)packet.NewValue);
                        break;
                    case PropertyId.GridBoard_BoardWeightClass:
                        SetVersionAndUpdate(PropertyId.GridBoard_BoardWeightClass, version, ref _fieldBoardWeightClass, (ProxyBizTypes.BoardWeightClass)packet.NewValue);
                        break;
                    case PropertyId.GridBoard_FiducialMeasurementExpirationTime:
                        SetVersionAndUpdate(PropertyId.GridBoard_FiducialMeasurementExpirationTime, version, ref _fieldFiducialMeasurementExpirationTime, (int)packet.NewValue);
                        break;
                    case PropertyId.GridBoard_HeightMeasurementPoints:
                        SetVersionAndUpdate(PropertyId.GridBoard_HeightMeasurementPoints, version, ref _fieldHeightMeasurementPoints, (ProxyBiz.FiducialList)packet.NewValue);
                        break;
                    case PropertyId.GridBoard_EnforceMeasureOfHeightMeasurementPoints:
                        SetVersionAndUpdate(PropertyId.GridBoard_EnforceMeasureOfHeightMeasurementPoints, version, ref _fieldEnforceMeasureOfHeightMeasurementPoints, (bool)packet.NewValue);
                        break;
                    case PropertyId.GridBoard_DualGantryAlignmentPositionCorrectionMode:
                        SetVersionAndUpdate(PropertyId.GridBoard_DualGantryAlignmentPositionCorrectionMode, version, ref _fieldDualGantryAlignmentPositionCorrectionMode, (ProxyBizTypes.DualGantryPositionCorrectionAlignmentMode)packet.NewValue);
                        break;
                    // Unrecognized property ids, including the collection ones, go to the custom
                    // hook one packet at a time.
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        /// <summary>
        /// Internally used method to find an object by its identifier.
        /// </summary>
        /// <param name="nOid">Is the identifier of the object that should be found</param>
        /// <returns></returns>
        public override IObject FindObject(int nOid)
        {
            // Wraps InternalFindObject with logging. The finally block runs on success and on
            // failure; when the search throws, obj is still null, so the "did not find" line is
            // logged before the rethrow.
            IObject obj = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            }

            try
            {
                obj = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GridBoard.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (obj != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, obj.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
                }
            }
            return obj;
        }

        /// <summary>
        /// Internally used method to find an object by its identifier.
        /// </summary>
        /// <param name="nOid">Is the identifier of the object that should be found</param>
        /// <returns></returns>
        public override IObject FindObjectDeep(int nOid)
        {
            // Logging wrapper around InternalFindObjectDeep, with the same finally behaviour as
            // FindObject.
            IObject obj = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
            }

            try
            {
                obj = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GridBoard.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (obj != null)
                {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, obj.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                }
            }
            return obj;
        }

        #region InternalGetChildServerObjects Implementation

        /// <summary>
        /// Call to recursively get all child metatype organizer.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Only loaded servers.</param>
        /// <param name="nHierarchyLevel">Start level is 0.</param>
        /// <param name="dictServerObjects">Out Dictionary with all child servers and hierarchy levels.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            // The null check comes before the try, so a null dictionary throws
            // ArgumentNullException without the error log and without the count logged in the
            // finally block.
            if (dictServerObjects == null) throw new ArgumentNullException(@"dictServerObjects");

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GridBoard.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Logs the number of entries in the dictionary after the walk, which includes any
                // entries the caller put in beforehand.
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Logging wrapper around InternalGetChildSubObjects; a null list throws before any
        /// logging.
        /// </summary>
        public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            if (childObjects == null) throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GridBoard.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Internally used method to find a server object by its OID.
        /// </summary>
        /// <param name="nServerObjectId">Is the identifier of the server object that should be found</param>
        /// <returns></returns>
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Logging wrapper around InternalFindServerObject, with the same finally behaviour as
            // FindObject.
            IObject obj = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            }

            try
            {
                obj = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GridBoard.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (obj != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, obj.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
                }
            }
            return obj;
        }

        /// <summary>
        /// result stays false when the internal check throws, so the finally log reports false
        /// before the rethrow.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool result = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
            }

            try
            {
                result = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GridBoard.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, result, ToString());
            }

            return result;
        }

        /// <summary>
        /// Handles only the first UndoProperty of the operation. The stored value is written into
        /// the field and the field's previous value goes back into prop.Value, so applying the same
        /// operation twice returns to the start. Example: Length is 320 and the property holds 310;
        /// afterwards Length is 310 and the property holds 320. Only the local field changes; no
        /// channel call is made.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty prop = operation[0];
            PropertyId pid = prop.Id;
            Object value = prop.Value;
            switch (pid)
            {
                case PropertyId.GridBoard_Length:
                    // Logs the current and the restored value before the swap.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldLength + "] Orig Value = [" + value + "].", "Undo");
                    var lengthOrigVal = _fieldLength;
                    // The cast unboxes, so the stored value must be a boxed double for this case.
                    _fieldLength = (double)value;
                    value = lengthOrigVal;
                    break;
                case PropertyId.GridBoard_Width:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldWidth + "] Orig Value = [" + value + "].", "Undo");
                    var widthOrigVal = _fieldWidth;
                    _fieldWidth = (double)value;
                    value = widthOrigVal;
                    break;
                case PropertyId.GridBoard_Height:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldHeight + "] Orig Value = [" + value + "].", "Undo");
                    var heightOrigVal = _fieldHeight;
                    _fieldHeight = (double)value;
                    value = heightOrigVal;
                    break;
                case PropertyId.GridBoard_RequiresTraceInformation:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldRequiresTraceInformation + "] Orig Value = [" + value + "].", "Undo");
                    var requiresTraceInformationOrigVal = _fieldRequiresTraceInformation;
                    _fieldRequiresTraceInformation = (bool)value;
                    value = requiresTraceInformationOrigVal;
                    break;
                case PropertyId.GridBoard_RequiresPCBBarcodeForTraceability:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldRequiresPCBBarcodeForTraceability + "] Orig Value = [" + value + "].", "Undo");
                    var requiresPCBBarcodeForTraceabilityOrigVal = _fieldRequiresPCBBarcodeForTraceability;
                    _fieldRequiresPCBBarcodeForTraceability = (bool)value;
                    value = requiresPCBBarcodeForTraceabilityOrigVal;
                    break;
                // Color is swapped like the other properties: the stored Color goes into the field
                // and the previous Color into prop.Value.
                case PropertyId.GridBoard_Color:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldColor + "] Orig Value = [" + value + "].", "Undo");
                    var colorOrigVal = _fieldColor;
                    _fieldColor = (Color)value;
                    value = colorOrigVal;
                    break;
                case PropertyId.GridBoard_Transparent:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldTransparent + "] Orig Value = [" + value + "].", "Undo");
                    var transparentOrigVal = _fieldTransparent;
                    _fieldTransparent = (bool)value;
                    value = transparentOrigVal;
                    break;
                // Enum cases unbox directly to the enum type, so the stored value must be that
                // enum.
                case PropertyId.GridBoard_DefaultBoardOrientation:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldDefaultBoardOrientation + "] Orig Value = [" + value + "].", "Undo");
                    var defaultBoardOrientationOrigVal = _fieldDefaultBoardOrientation;
                    _fieldDefaultBoardOrientation = (ProxyBizTypes.BoardOrientation)value;
                    value = defaultBoardOrientationOrigVal;
                    break;
                case PropertyId.GridBoard_TransparencyLevel:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldTransparencyLevel + "] Orig Value = [" + value + "].", "Undo");
                    var transparencyLevelOrigVal = _fieldTransparencyLevel;
                    _fieldTransparencyLevel = (int)value;
                    value = transparencyLevelOrigVal;
                    break;
                case PropertyId.GridBoard_CorrectionMethod:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldCorrectionMethod + "] Orig Value = [" + value + "].", "Undo");
                    var correctionMethodOrigVal = _fieldCorrectionMethod;
                    _fieldCorrectionMethod = (ProxyBizTypes.PositionCorrectionMethod)value;
                    value = correctionMethodOrigVal;
                    break;
                case PropertyId.GridBoard_OffsetZeroPointX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldOffsetZeroPointX + "] Orig Value = [" + value + "].", "Undo");
                    var offsetZeroPointXOrigVal = _fieldOffsetZeroPointX;
                    _fieldOffsetZeroPointX = (double)value;
                    value = offsetZeroPointXOrigVal;
                    break;
                case PropertyId.GridBoard_OffsetZeroPointY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldOffsetZeroPointY + "] Orig Value = [" + value + "].", "Undo");
                    var offsetZeroPointYOrigVal = _fieldOffsetZeroPointY;
                    _fieldOffsetZeroPointY = (double)value;
                    value = offsetZeroPointYOrigVal;
                    break;
                case PropertyId.GridBoard_EnforcedFiducialCount:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldEnforcedFiducialCount + "] Orig Value = [" + value + "].", "Undo");
                    var enforcedFiducialCountOrigVal = _fieldEnforcedFiducialCount;
                    _fieldEnforcedFiducialCount = (ProxyBizTypes.EnforcedFiducialCount)value;
                    value = enforcedFiducialCountOrigVal;
                    break;
                case PropertyId.GridBoard_UseExtendedFiducialSet:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldUseExtendedFiducialSet + "] Orig Value = [" + value + "].", "Undo");
                    var useExtendedFiducialSetOrigVal = _fieldUseExtendedFiducialSet;
                    _fieldUseExtendedFiducialSet = (bool)value;
                    value = useExtendedFiducialSetOrigVal;
                    break;
                case PropertyId.GridBoard_BoardWeightClass:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldBoardWeightClass + "] Orig Value = [" + value + "].", "Undo");
                    var boardWeightClassOrigVal = _fieldBoardWeightClass;
                    _fieldBoardWeightClass = (ProxyBizTypes.BoardWeightClass)value;
                    value = boardWeightClassOrigVal;
                    break;
                case PropertyId.GridBoard_FiducialMeasurementExpirationTime:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldFiducialMeasurementExpirationTime + "] Orig Value = [" + value + "].", "Undo");
                    var fiducialMeasurementExpirationTimeOrigVal = _fieldFiducialMeasurementExpirationTime;
                    _fieldFiducialMeasurementExpirationTime = (int)value;
                    value = fiducialMeasurementExpirationTimeOrigVal;
                    break;
                case PropertyId.GridBoard_EnforceMeasureOfHeightMeasurementPoints:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldEnforceMeasureOfHeightMeasurementPoints + "] Orig Value = [" + value + "].", "Undo");
                    var enforceMeasureOfHeightMeasurementPointsOrigVal = _fieldEnforceMeasureOfHeightMeasurementPoints;
                    _fieldEnforceMeasureOfHeightMeasurementPoints = (bool)value;
                    value = enforceMeasureOfHeightMeasurementPointsOrigVal;
                    break;
                case PropertyId.GridBoard_DualGantryAlignmentPositionCorrectionMode:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldDualGantryAlignmentPositionCorrectionMode + "] Orig Value = [" + value + "].", "Undo");
                    var dualGantryAlignmentPositionCorrectionModeOrigVal = _fieldDualGantryAlignmentPositionCorrectionMode;
                    _fieldDualGantryAlignmentPositionCorrectionMode = (ProxyBizTypes.DualGantryPositionCorrectionAlignmentMode)value;
                    value = dualGantryAlignmentPositionCorrectionModeOrigVal;
                    break;
                // Properties without a case, such as the fiducial lists, go to OnCustomUndo, whose
                // return value is written back as the new value to store.
                default:
                    // Not implemented properties should be handled here.
                    value = this.OnCustomUndo(pid, value);
                    break;
            }
            // Writing back the swapped value is what lets the same UndoProperty serve for the
            // opposite direction.
            prop.Value = value;
        }
		/// <summary>
		/// Compares only this board's own OID directly; every other id is left to
		/// InternalFindSubObject.
		/// </summary>
		public override IObject InternalFindObject(int nOid)
		{
			try
            {
			if (OID == nOid)
			{
				return this;
			}

			return InternalFindSubObject(nOid);
			}
            catch (Exception ex)
            {
                Logger.DoLog("GridBoard.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
		}
		/// <summary>
		/// Searches each child's subtree before comparing that child's own OID, in the fixed member
		/// order, and then asks OnInternalFindObjectDeep. The first hit wins, so when two members
		/// could answer, the earlier one in the order is returned.
		/// </summary>
		public override IObject InternalFindObjectDeep(int nOid)
		{
			try
            {
			IObject obj = null;

			if (OID == nOid)
			{
				return this;
			}

			if (_fieldFiducials != null)
			{
				obj = ((InternalIObject)_fieldFiducials).InternalFindObjectDeep(nOid);
				if (obj != null)
				{
					return obj;
				}
				if (_fieldFiducials.OID == nOid)
			    {
    					return _fieldFiducials;
			    }
			}
						if (_fieldGridPanelTypes != null)
			{
				obj = ((InternalIObject)_fieldGridPanelTypes).InternalFindObjectDeep(nOid);
				if (obj != null)
				{
					return obj;
				}
				if (_fieldGridPanelTypes.OID == nOid)
			    {
    					return _fieldGridPanelTypes;
			    }
			}
						if (_fieldGridPanels != null)
			{
				obj = ((InternalIObject)_fieldGridPanels).InternalFindObjectDeep(nOid);
				if (obj != null)
				{
					return obj;
				}
				if (_fieldGridPanels.OID == nOid)
			    {
    					return _fieldGridPanels;
			    }
			}
						if (_fieldComments != null)
			{
				obj = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
				if (obj != null)
				{
					return obj;
				}
				if (_fieldComments.OID == nOid)
			    {
    					return _fieldComments;
			    }
			}
						if (_fieldExternalLinks != null)
			{
				obj = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
				if (obj != null)
				{
					return obj;
				}
				if (_fieldExternalLinks.OID == nOid)
			    {
    					return _fieldExternalLinks;
			    }
			}
						if (_fieldHeightMeasurementPoints != null)
			{
				obj = ((InternalIObject)_fieldHeightMeasurementPoints).InternalFindObjectDeep(nOid);
				if (obj != null)
				{
					return obj;
				}
				if (_fieldHeightMeasurementPoints.OID == nOid)
			    {
    					return _fieldHeightMeasurementPoints;
			    }
			}
						if (_fieldVacuumToolList != null)
			{
				obj = ((InternalIObject)_fieldVacuumToolList).InternalFindObjectDeep(nOid);
				if (obj != null)
				{
					return obj;
				}
				if (_fieldVacuumToolList.OID == nOid)
			    {
    					return _fieldVacuumToolList;
			    }
			}
						// Reached only when no member matched. The hook's result, which may be
						// null, is returned as is.
						obj = OnInternalFindObjectDeep(nOid);
			return obj;
            }
            catch (Exception ex)
            {
                Logger.DoLog("GridBoard.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
		}
        /// <summary>
        /// Unlike the deep search, no child's own OID is compared here; each child decides through
        /// its own InternalFindServerObject.
        /// </summary>
        public override IObject InternalFindServerObject(int nServerObjectId)
		{
			try
            {
			IObject obj = null;

			if (OID == nServerObjectId)
			{
				return this;
			}

			if (_fieldFiducials != null)
			{
				obj = ((InternalIObject)_fieldFiducials).InternalFindServerObject(nServerObjectId);
				if (obj != null)
				{
					return obj;
				}
			}
						if (_fieldGridPanelTypes != null)
			{
				obj = ((InternalIObject)_fieldGridPanelTypes).InternalFindServerObject(nServerObjectId);
				if (obj != null)
				{
					return obj;
				}
			}
						if (_fieldGridPanels != null)
			{
				obj = ((InternalIObject)_fieldGridPanels).InternalFindServerObject(nServerObjectId);
				if (obj != null)
				{
					return obj;
				}
			}
						if (_fieldComments != null)
			{
				obj = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
				if (obj != null)
				{
					return obj;
				}
			}
						if (_fieldExternalLinks != null)
			{
				obj = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
				if (obj != null)
				{
					return obj;
				}
			}
						if (_fieldHeightMeasurementPoints != null)
			{
				obj = ((InternalIObject)_fieldHeightMeasurementPoints).InternalFindServerObject(nServerObjectId);
				if (obj != null)
				{
					return obj;
				}
			}
						if (_fieldVacuumToolList != null)
			{
				obj = ((InternalIObject)_fieldVacuumToolList).InternalFindServerObject(nServerObjectId);
				if (obj != null)
				{
					return obj;
				}
			}
						// The custom hook is the last resort, and its result is returned
						// unchanged.
						obj = OnInternalFindServerObject(nServerObjectId);
			return obj;
            }
            catch (Exception ex)
            {
                Logger.DoLog("GridBoard.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
		}
		/// <summary>
		/// nHierarchyLevel is incremented once before any child is visited, so every direct child
		/// and the custom hook receive the same level. Example: a call with 0 passes 1 to each
		/// child.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Int32> dictServerObjects)
		{
			try
            {
			nHierarchyLevel++;

			// Resource children are skipped, so their server objects are not added to the
			// dictionary.
			if (_fieldFiducials != null && !_fieldFiducials.IsResourceObject)
			{
				((InternalIObject)_fieldFiducials).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
						if (_fieldGridPanelTypes != null && !_fieldGridPanelTypes.IsResourceObject)
			{
				((InternalIObject)_fieldGridPanelTypes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
						if (_fieldGridPanels != null && !_fieldGridPanels.IsResourceObject)
			{
				((InternalIObject)_fieldGridPanels).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
						if (_fieldComments != null && !_fieldComments.IsResourceObject)
			{
				((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
						if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
			{
				((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
						if (_fieldHeightMeasurementPoints != null && !_fieldHeightMeasurementPoints.IsResourceObject)
			{
				((InternalIObject)_fieldHeightMeasurementPoints).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
						if (_fieldVacuumToolList != null && !_fieldVacuumToolList.IsResourceObject)
			{
				((InternalIObject)_fieldVacuumToolList).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
						// The hook runs after the built-in children, with the same incremented
						// level.
						OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GridBoard.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
		}
        /// <summary>
        /// Collects sub-objects only from children that are neither resource objects nor named
        /// objects, then lets the custom hook add more.
        /// </summary>
        public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                if (_fieldFiducials != null && !_fieldFiducials.IsResourceObject && !_fieldFiducials.IsNamedObject)
                {
                    ((InternalIObject)_fieldFiducials).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldGridPanelTypes != null && !_fieldGridPanelTypes.IsResourceObject && !_fieldGridPanelTypes.IsNamedObject)
                {
                    ((InternalIObject)_fieldGridPanelTypes).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldGridPanels != null && !_fieldGridPanels.IsResourceObject && !_fieldGridPanels.IsNamedObject)
                {
                    ((InternalIObject)_fieldGridPanels).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
                {
                    ((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldHeightMeasurementPoints != null && !_fieldHeightMeasurementPoints.IsResourceObject && !_fieldHeightMeasurementPoints.IsNamedObject)
                {
                    ((InternalIObject)_fieldHeightMeasurementPoints).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldVacuumToolList != null && !_fieldVacuumToolList.IsResourceObject && !_fieldVacuumToolList.IsNamedObject)
                {
                    ((InternalIObject)_fieldVacuumToolList).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GridBoard.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// True when the id is this board's own OID, lies in any child's hierarchy or is a child's
        /// own OID. Each child's subtree is checked before the child's own id, in the fixed member
        /// order.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                if (OID == nOid)
                {
                    return true;
                }

                if (_fieldFiducials != null)
                {
                    if (((InternalIObject)_fieldFiducials).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldFiducials.OID == nOid)
                    {
                        return true;
                    }
                }
                if (_fieldGridPanelTypes != null)
                {
                    if (((InternalIObject)_fieldGridPanelTypes).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldGridPanelTypes.OID == nOid)
                    {
                        return true;
                    }
                }
                if (_fieldGridPanels != null)
                {
                    if (((InternalIObject)_fieldGridPanels).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldGridPanels.OID == nOid)
                    {
                        return true;
                    }
                }
                if (_fieldComments != null)
                {
                    if (((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldComments.OID == nOid)
                    {
                        return true;
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    if (((InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldExternalLinks.OID == nOid)
                    {
                        return true;
                    }
                }
                if (_fieldHeightMeasurementPoints != null)
                {
                    if (((InternalIObject)_fieldHeightMeasurementPoints).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldHeightMeasurementPoints.OID == nOid)
                    {
                        return true;
                    }
                }
                if (_fieldVacuumToolList != null)
                {
                    if (((InternalIObject)_fieldVacuumToolList).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldVacuumToolList.OID == nOid)
                    {
                        return true;
                    }
                }
                // Reached only when nothing matched; the custom hook decides the final answer.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GridBoard.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
		#endregion
		#endregion
	}
}

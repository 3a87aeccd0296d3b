/*
 * Keeps a client-side proxy in step with one dip plate type object held on the server, identified
 * by OID_Long and reached through the per-session IDipPlateType channel. Every constructor, Load,
 * Reload and LoadDataFromBase ends in LoadData, which under LockObject fills the species value,
 * the keyed Comments, the ExternalLinks list and three optional composite plates. Local edits to
 * the collections or to Species are written to the server inside a TransactionScope, and Species
 * changes are recorded for undo. Create, delete and update notifications are routed into the
 * matching field, and the find and child walks visit the same five child fields in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyBizContracts = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ProxyServiceContracts = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using ProxyArchContracts = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using ProxyArchNotifications = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using ProxyArchBase = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using ProxyArchTypes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using ProxyArchInterfaces = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using ProxyArchAttributes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyArchRollback = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using ProxyArchCollections = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using CollectionArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Proxy for Business DipPlateType
    /// </summary>
    [Serializable]
    [ProxyArchAttributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed class DipPlateType : ProxyArchBase.ServerObjectBase, IDeserializationCallback, ProxyArchInterfaces.IProxy, ProxyArchInterfaces.IUndo
    {
        #region Fields

        /// <summary>
        /// Stays null until the first LoadData creates it. Later loads only merge server records
        /// into this same DictionaryProxy, so the instance and its attached handlers last for the
        /// proxy's lifetime.
        /// </summary>
        private Architecture.Collections.DictionaryProxy<int, string> _fieldComments;
        /// <summary>
        /// Like the comments field, this is created on the first LoadData and then kept. Later
        /// loads only sync its contents to the server order, so references held by callers stay
        /// valid across reloads.
        /// </summary>
        private Architecture.Collections.ListProxy<ExternalLink> _fieldExternalLinks;
        /// <summary>
        /// Holds the composite sub-object. LoadData keeps it, replaces it or sets it to null
        /// depending on the server data. Create, delete and update notifications can also change it
        /// without a full reload.
        /// </summary>
        private MultipleFixedDepthDipPlate _fieldMultipleFixedDepthDipPlate;
        private RoundDipPlate _fieldRoundDipPlate;
        private AutomaticallyAdjustableDipDepthPlate _fieldAutomaticallyAdjustableDipDepthPlate;
        /// <summary>
        /// Starts at MultipleFixedCavityDepths, which matches the DefaultValue attribute on the
        /// Species property. Every LoadData overwrites it from the server's integer Species_Int
        /// value.
        /// </summary>
        private ProxyBizTypes.DipPlateSpecies _fieldSpecies = ProxyBizTypes.DipPlateSpecies.MultipleFixedCavityDepths;
        #endregion

        #region Deserialization Callback

        /// <summary>
        /// Runs once the formatter has rebuilt the whole object graph, so every field is already
        /// populated when the session binding and parent links are restored here.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            // A deserialized proxy carries no live session. It is therefore bound to the session
            // set aside for deserialization before anything below reads _session or
            // SessionInstance.
            SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
            // Registration happens only when a session was actually set and the object is a
            // resource object; non-resource objects are not added to the static cache here.
            if ((null != _session) && IsResourceObject)
            {
                // Resource objects go into the session's static cache under their OID. A later
                // lookup by that OID then returns this instance instead of building another one.
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }

            // Parent links are restored only after the session and cache steps, so code that runs
            // while the parents are being set already sees the bound session.
            SetParentsAfterDeserialization();

            #region Code added to the generated source code
            // Insert code that you want to be executed during the objects deserialization
            #endregion
        }

        #endregion

        #region Default Constructor

        /// <summary>
        /// Uses the session the base class provides by default and asks the server to create a new
        /// object in the temporary folder for the DipPlateType server type. No name or user text is
        /// passed.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipPlateType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public DipPlateType()
        {
            // The scope is committed only when the retry loop ends without an escaping exception.
            // If a rethrow leaves the block, the scope is disposed without Commit.
            using (var ts = new Architecture.Objects.TransactionScope(SessionInstance))
            {
                #region Retry-Loop

                // The loop body never increments this counter. ForceCheckAlive and
                // HandleCommunicationError receive it by ref, so progress toward
                // MaxNumberOfRetryAttempts depends on those helpers changing it.
                int retry = 0;
                // The loop ends in one of three ways: through break after a successful load,
                // through a rethrown exception that is not a communication error, or when retry
                // reaches MaxNumberOfRetryAttempts.
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Check for having a service communication channel right now
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // While the channel is marked dead and the session is not
                            // initializing, no server call is attempted. The helper probes the
                            // connection, and continue re-evaluates the loop condition using the
                            // possibly updated counter.
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            continue;
                        }

                        // Create the object data memory image on the server
                        long folderOid = SessionInstance.GetTempFolder(ProxyTypes.ObjectServerType.DipPlateType).OID_Long;
                        // The server creates the object inside the folder and returns its data.
                        // LoadData then sets this proxy's OID, registers it in the object cache
                        // and builds its collections and composites from that reply.
                        LoadData(GetChannel().CreateFromFolder_Long(folderOid));

                        // A successful round trip marks the service alive again, so the next
                        // operation in any proxy that shares this session skips the alive check.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ce)
                    {
                        // WCF communication failures are not rethrown here. The helper gets the
                        // counter by ref and the exception, and the loop then either tries again
                        // or stops at the attempt limit.
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        // Socket failures take the same path as communication failures, so a
                        // dropped TCP connection is retried in the same way as a faulted channel.
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Any other exception is logged and rethrown at once. This leaves the loop
                        // and the using block without reaching Commit, and the object is not
                        // constructed.
                        Common.Proxy.Logging.Logger.DoLog("DipPlateType(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                #endregion

                // Commit is reached after a break or after the attempts run out. Only an exception
                // leaving the loop skips it.
                ts.Commit();
            }

            #region Code added to the generated source code

            // Insert code that you want to be executed in the default constructor

            #endregion
        }

		#endregion

		#region Second Constructor

        /// <summary>
        /// Creates the new server object inside the given folder instead of the temporary one. The
        /// folder's OID is read inside the try block, so a null folder raises
        /// NullReferenceException there, which the general catch logs and rethrows.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipPlateTypeProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public DipPlateType(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder)
        {
            using (var ts = new Architecture.Objects.TransactionScope(SessionInstance))
            {
                #region Retry-Loop

                int retry = 0;
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Check for having a service communication channel right now
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // This probe step and the loop that surrounds it behave as in the
                            // parameterless constructor; only the server creation call below
                            // differs.
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            continue;
                        }

                        // Create the object data memory image on the server
                        LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));

                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ce)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog("DipPlateType(ProxyBiz.Folder folder): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                #endregion

                ts.Commit();
            }

            #region Code added to the generated source code

            // Insert code that you want to be executed in the second constructor
            
            #endregion
        }

		#endregion

		#region Third Constructor

        /// <summary>
        /// Creates the new object in the temporary DipPlateType folder and gives it a name and user
        /// text in the same server call, so there is no separate rename round trip.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipPlateType(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public DipPlateType(string strName, string strUserText)
        {
            using (var ts = new Architecture.Objects.TransactionScope(SessionInstance))
            {
                #region Retry-Loop

                int retry = 0;
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Check for having a service communication channel right now
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            continue;
                        }

                        // Create the object data memory image on the server
                        long folderOid = SessionInstance.GetTempFolder(ProxyTypes.ObjectServerType.DipPlateType).OID_Long;
                        // Name and user text travel with the creation request itself. Their
                        // validation, for example of an empty or duplicate name, is left to the
                        // server, and any resulting fault reaches the catch blocks below.
                        LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folderOid, strName, strUserText));

                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ce)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog("DipPlateType(string strName,string strUserText): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                #endregion

                ts.Commit();
            }

            #region Code added to the generated source code

            // Insert code that you want to be executed in the third constructor

            #endregion
        }
		#endregion

		#region Fourth Constructor

        /// <summary>
        /// Combines an explicit target folder with name and user text. This is the fullest of the
        /// obsolete creation forms and relies on the default session.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipPlateType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public DipPlateType(Folder folder, string strName, string strUserText)
        {
            using (var ts = new Architecture.Objects.TransactionScope(SessionInstance))
            {
                #region Retry-Loop

                int retry = 0;
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Check for having a service communication channel right now
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            continue;
                        }

                        // Create the object data memory image on the server
                        LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));

                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ce)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog("DipPlateType(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                #endregion

                ts.Commit();
            }

            #region Code added to the generated source code

            // Insert code that you want to be executed in the fourth constructor

            #endregion
        }
		#endregion

        #region Fifth Constructor

        /// <summary>
        /// Creates the object in the given folder with a name but no user text, using
        /// CreateFromFolderWithName_Long instead of the three-argument call.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipPlateType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public DipPlateType(Folder folder, string strName)
        {
            using (var ts = new Architecture.Objects.TransactionScope(SessionInstance))
            {
                #region Retry-Loop

                int retry = 0;
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Check for having a service communication channel right now
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            continue;
                        }

                        // Create the object data memory image on the server
                        LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));

                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ce)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog("DipPlateType(ProxyBiz.Folder folder,string strName): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                #endregion

                ts.Commit();
            }

            #region Code added to the generated source code

            // Insert code that you want to be executed in the Fifth constructor

            #endregion
        }

        #endregion

        #region Constructor with session as a parameter. ONLY the implementation with this extra parameter should be used

        /// <summary>
        /// Passes the session to the base constructor before the body runs, so SessionInstance, the
        /// TransactionScope and GetChannel all use this session rather than a default one.
        /// Otherwise it matches the parameterless constructor.
        /// </summary>
        public DipPlateType(ProxyArch.Objects.Session session) : base(session)
        {
            using (var ts = new Architecture.Objects.TransactionScope(SessionInstance))
            {
                #region Retry-Loop

                int retry = 0;
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Check for having a service communication channel right now
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            continue;
                        }

                        // Create the object data memory image on the server
                        long folderOid = SessionInstance.GetTempFolder(ProxyTypes.ObjectServerType.DipPlateType).OID_Long;
                        // Creates the object in the temporary folder of the supplied session. Each
                        // session resolves its own temporary folder through GetTempFolder.
                        LoadData(GetChannel().CreateFromFolder_Long(folderOid));

                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ce)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog("DipPlateType(ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                #endregion

                ts.Commit();
            }
        }

        /// <summary>
        /// Session-bound form of creating the object in a caller-supplied folder. The folder should
        /// belong to the same session, because only its OID is sent to this session's channel.
        /// </summary>
        public DipPlateType(Folder folder, ProxyArch.Objects.Session session) : base(session)
        {
            using (var ts = new Architecture.Objects.TransactionScope(SessionInstance))
            {
                #region Retry-Loop

                int retry = 0;
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Check for having a service communication channel right now
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            continue;
                        }

                        // Create the object data memory image on the server
                        LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));

                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ce)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog("DipPlateType(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                #endregion

                ts.Commit();
            }
        }

        /// <summary>
        /// Session-bound form of creating a named object with user text in the session's temporary
        /// folder.
        /// </summary>
        public DipPlateType(string strName, string strUserText, ProxyArch.Objects.Session session) : base(session)
        {
            using (var ts = new Architecture.Objects.TransactionScope(SessionInstance))
            {
                #region Retry-Loop

                int retry = 0;
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Check for having a service communication channel right now
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            continue;
                        }

                        // Create the object data memory image on the server
                        long folderOid = SessionInstance.GetTempFolder(ProxyTypes.ObjectServerType.DipPlateType).OID_Long;
                        LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folderOid, strName, strUserText));

                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ce)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog("DipPlateType(string strName,string strUserText, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                #endregion

                ts.Commit();
            }
        }

        /// <summary>
        /// Session-bound form that combines an explicit folder, a name and user text in a single
        /// server creation call.
        /// </summary>
        public DipPlateType(Folder folder, string strName, string strUserText, ProxyArch.Objects.Session session) : base(session)
        {
            using (var ts = new Architecture.Objects.TransactionScope(SessionInstance))
            {
                #region Retry-Loop

                int retry = 0;
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Check for having a service communication channel right now
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            continue;
                        }

                        // Create the object data memory image on the server
                        LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));

                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ce)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog("DipPlateType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                #endregion

                ts.Commit();
            }
        }
        /// <summary>
        /// Session-bound form of creating a named object in a given folder without user text.
        /// </summary>
        public DipPlateType(Folder folder, string strName, ProxyArch.Objects.Session session) : base(session)
        {
            using (var ts = new Architecture.Objects.TransactionScope(SessionInstance))
            {
                #region Retry-Loop

                int retry = 0;
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Check for having a service communication channel right now
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            continue;
                        }

                        // Create the object data memory image on the server
                        LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));

                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ce)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog("DipPlateType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                #endregion

                ts.Commit();
            }
        }
        #endregion

		#region Internal constructor by oid
        // for internal use only
        /// <summary>
        /// (internal) Constructor for Business DipPlateType
        /// </summary>
        internal DipPlateType(long nOid, ProxyArch.Objects.Session session) : base(session)
        {
            // Loads an existing object by OID without creating anything. Load runs its own retry
            // loop, and no TransactionScope is opened because the call only reads.
            Load(nOid);

            #region Code added to the generated source code

            // Insert code that you want to be executed in the constructor

            #endregion
        }
        #endregion

		#region Internal constructor by path
        // for internal use only
        /// <summary>
        /// (internal) Constructor for Business DipPlateType
        /// </summary>
        internal DipPlateType(string strPath, ProxyArch.Objects.Session session) : base(session)
        {
            // Loads an existing object addressed by its path string instead of by OID, again with
            // no transaction.
            Load(strPath);

            #region Code added to the generated source code

            // Insert code that you want to be executed in the constructor

            #endregion
        }
        #endregion

        #region Internal constructors: not public because the data objects are internal
        // for internal use only
        /// <summary>
        /// (internal) Constructor for Business DipPlateType
        /// </summary>
        internal DipPlateType(ProxyBizContracts.DipPlateType data, ProxyArch.Objects.Session session) : base(session)
        {
            // Builds the proxy straight from data already received, for example in a server reply,
            // so no server round trip is made.
            LoadData(data);

            #region Code added to the generated source code

            // Insert code that you want to be executed in the constructor

            #endregion
        }

        /// <summary>
        /// (internal) Constructor for Business DipPlateType
        /// </summary>
        internal DipPlateType(ProxyArchContracts.BaseClasses.NamedObjectBase data, ProxyArch.Objects.Session session) : base(session)
        {
            // The explicit cast throws InvalidCastException when the data is some other
            // NamedObjectBase type. A null argument passes the cast but fails inside LoadData at
            // its first read of data.OID_Long.
            LoadData((ProxyBizContracts.DipPlateType)data);

            #region Code added to the generated source code

            // Insert code that you want to be executed in the constructor

            #endregion
        }

        #endregion

		#region Code added to the generated source code

		// Insert code that you need for implementing the proxy for the object
		// Server object is: DipPlateType
		// Server name is: Smd.Oib.Server
		// Default value for the namespace is: Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
		// Default value for the class name is: DipPlateType
		// To control the values edit the corresponding SmlServerObject

		#endregion

		#region Load functions
        private void Load(long nOid)
        {
            #region Retry
            // Reads the object by OID with the same probe, retry and rethrow pattern as the
            // constructors. There is no TransactionScope and no Commit because nothing is written.
            int retry = 0;
            while (retry < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // Check for having a service communication channel right now
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        continue;
                    }

                    // LoadNi_Long returns the full data record for the OID, and LoadData applies
                    // it to this proxy under the lock.
                    LoadData(GetChannel().LoadNi_Long(nOid));

                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException ce)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, se, SessionInstance);
                }
                catch (Exception ex)
                {
                    Common.Proxy.Logging.Logger.DoLog("DipPlateType.Load(int nOid): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            #endregion

        }

        /// <summary>
        /// Works like the OID-based Load but asks the server to resolve a path string through
        /// LoadNi.
        /// </summary>
        private void Load(string strPath)
        {
            #region Retry
            int retry = 0;
            while (retry < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // Check for having a service communication channel right now
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        continue;
                    }

                    // The server resolves the path. If the path is unknown, the resulting fault
                    // surfaces in one of the catch blocks, and only communication-type failures
                    // are retried.
                    LoadData(GetChannel().LoadNi(strPath));

                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException ce)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, se, SessionInstance);
                }
                catch (Exception ex)
                {
                    Common.Proxy.Logging.Logger.DoLog("DipPlateType.Load(string strPath): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            #endregion

        }

        /// <summary>
        /// Entry point used by the base class. It applies data only when it is really a
        /// DipPlateType record.
        /// </summary>
        internal override void LoadDataFromBase(ProxyArchContracts.BaseClasses.ObjectBase data)
        {
            // The as-cast yields null for any other record type or for null input, and in both
            // cases the method returns without changing anything and without an error.
            ProxyBizContracts.DipPlateType serverData = data as ProxyBizContracts.DipPlateType;
            if (null != serverData)
            {
                LoadData(serverData);
            }
            #region Code added to the generated source code

            // Insert code that you want to be executed before calling base.LoadData()

            #endregion

            #region Code added to the generated source code

            // Copy your code to this point (May differ each time when the proxy is generated)
            // Insert code that you want to be executed after base.LoadData() and before EmitLoad()

            #endregion
        }

		/// <summary>
		/// Applies one server record to the proxy. The steps run in order: map and set the OID,
		/// load the base fields, register in the cache, then species, comments, external links and
		/// the three composites, and finally mark the object loaded. The whole body runs under
		/// LockObject, so concurrent loads of the same proxy are serialized.
		/// </summary>
		internal void LoadData(ProxyBizContracts.DipPlateType data)
        {
            #region Code added to the generated source code

            // Insert code that you want to be executed in front of EmitLoadDataLockBegin()

            #endregion

            lock (LockObject)
            {
                // The log call reads data.OID_Long before any check, so a null record fails here
                // with NullReferenceException while still inside the lock.
                Common.Proxy.Logging.Logger.DoLog("Loading DipPlateType with OID: {0}", data.OID_Long);

                // A resource object that has already been loaded ignores further records. Its
                // state is fixed after the first successful load, while other objects reload every
                // time.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                // IsLoaded stays false for the whole load. If any step below throws, the flag
                // stays false because the assignment at the end is never reached.
                IsLoaded = false;
                // A negative OID that the session has mapped is replaced with its mapped value
                // before use. For example, with MapOids[-7] = 4512, a record carrying -7 is
                // written back as 4512, and SetOid and the cache both see 4512.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // The OID is set before base.LoadData and before cache registration, so both
                // already see the final mapped identity.
                SetOid(data.OID_Long);

                // Base fields are loaded first, and then the proxy is added to the named-object
                // cache under the now-final OID.
                base.LoadData(data);

                // Registration happens before the child objects are built, so children created
                // below can find this parent in the cache by OID.
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

				#region Special handling of load data and guarded methods
					
					  	
				// The integer is cast directly to the enum. C# does not check the cast, so a value
				// with no named member is stored as-is.
				this._fieldSpecies = (ProxyBizTypes.DipPlateSpecies) data.Species_Int;
				if (null == _fieldComments)
				{
		            // A single-element flag list is handed to the DictionaryProxy constructor
		            // along with the session and this owner.
		            List<bool> collectionProperties = new List<bool>();
		            collectionProperties.Add(false);
		            // For a resource object the collection is created without an association id
		            // and without change handlers. Edits to such a collection are therefore never
		            // forwarded to the server by this class.
		            if (IsResourceObject)
		            {
		                _fieldComments = new ProxyArchCollections.DictionaryProxy<int, string>(SessionInstance, this, false, collectionProperties);
		            }
		            else
		            {
		                // Non-resource objects bind the collection to the comments association id.
		                // That id is what ProcessCreateNotification uses to route incoming comment
		                // creations to this collection.
		                _fieldComments = new ProxyArchCollections.DictionaryProxy<int, string>(SessionInstance, this, ProxyTypes.AssociationId.DipPlateType_m_spComments, false, collectionProperties);
				        // These handlers turn local add, remove and clear operations on Comments
				        // into server calls. Each handler runs inside its own TransactionScope.
				        _fieldComments.DictionaryAdding += OnCommentsAdding;
		                _fieldComments.DictionaryRemoving += OnCommentsRemoving;
		                _fieldComments.DictionaryClearing += OnCommentsClearing;
					}
					
					// On the first load a null record set leaves the new collection empty. No
					// exception is raised.
					if (null != data.Comments_CR_Long)
		            {
		                // Each entry maps a comment key to a pair of the server record OID and the
		                // text. For example, 3 → (9001, "check depth") becomes key 3 with value
		                // "check depth", remembered under record 9001.
		                foreach (KeyValuePair< int, KeyValuePair< long, string > > item in data.Comments_CR_Long)
		                {
							int key = item.Key;
		                    long oid= item.Value.Key;
		                    string value = item.Value.Value;

		                    // AddInternal fills the collection together with the record OID and
		                    // does not go through the adding handler, so loading never echoes the
		                    // data back to the server.
		                    _fieldComments.AddInternal(key, value, oid);
						}
		            }
				}
				else
				{
		            // On later loads the existing collection is merged with the server's records
		            // instead of being rebuilt, so the same instance and handlers are kept.
		            if (null != data.Comments_CR_Long)
		            {
				// The helper compares the local collection with the incoming records and returns
				// the keys it marks for removal. Those keys are removed only after the incoming
				// records have been applied.
				List<int> keysToBeRemoved = ProxyArchCollections.CollectionHelper.GetItemsToBeRemovedSimple<string, Int32, string, Int32> (ref _fieldComments, data.Comments_CR_Long);

		                foreach (KeyValuePair< int, KeyValuePair< long, string > > item in data.Comments_CR_Long)
		                {
							int key = item.Key;
		                    long oid= item.Value.Key;
		                    string value = item.Value.Value;

		                    // An entry counts as unchanged only if both the key and the record OID
		                    // match. A key that now carries a different record OID is treated as
		                    // changed.
		                    if (!_fieldComments.ContainsCollectionRecord(key, oid))
							{
							    // For a changed key, the old entry is dropped and the key is taken
							    // off the pending removal list. This stops the final removal pass
							    // from deleting the replacement that is added next.
							    if (_fieldComments.ContainsKey(key))
							    {
							        _fieldComments.RemoveInternal(key);
							        keysToBeRemoved.Remove(key);
							    }
								// For example, if local key 2 holds record 11 and the server now
								// sends key 2 with record 12, the old entry is removed and (2,
								// text, 12) is added. An entry for key 5 with unchanged record 20
								// is left untouched.
								_fieldComments.AddInternal(key,value,oid);
							}
						}

				// Remaining keys are removed last, so an entry replaced above is not removed
				// again.
				foreach(int key in keysToBeRemoved)
				{
				    _fieldComments.RemoveInternal(key);
				}
		            }
		            else
		            {
		                // A null record set on reload empties the collection through
		                // ClearInternal, which bypasses the clearing handler and makes no server
		                // call.
		                _fieldComments.ClearInternal();
		            }
				}
          				
					  	
				// The list is built on the first load only. Its resource and non-resource variants
				// differ in the same way as for Comments.
				if (null == _fieldExternalLinks)
				{
		            if (IsResourceObject)
		            {
		                _fieldExternalLinks = new ProxyArchCollections.ListProxy<ExternalLink>(SessionInstance, this, false, false);
		            }
		            else
		            {
		                // Non-resource lists carry the external-links association id, which create
		                // notifications and the handlers rely on to reach this list.
		                _fieldExternalLinks = new ProxyArchCollections.ListProxy<ExternalLink>(SessionInstance, this, ProxyTypes.AssociationId.DipPlateType_m_spExternalLinks, false, false);
				        // The add, remove, clear, swap and move handlers mirror local list edits
				        // to the server. Loading below goes through the Internal methods and does
				        // not fire them.
				        _fieldExternalLinks.ListAdding += OnExternalLinksAdding;
		                _fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
		                _fieldExternalLinks.ListClearing += OnExternalLinksClearing;
		                _fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
		                _fieldExternalLinks.ListMoving += OnExternalLinksMoving;
					}
					
					// On the first load, a null ExternalLinks value from the server leaves the
					// list empty.
					if (null != data.ExternalLinks)
		            {
		                foreach (ProxyBizContracts.ExternalLink item in data.ExternalLinks)
		                {
		                    // Each link is obtained or created as a non-server sub-object whose
		                    // parent is this list, under the external-links association.
		                    ExternalLink instance = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ProxyBizContracts.ExternalLink, ExternalLink>(SessionInstance, item, _fieldExternalLinks, ProxyTypes.AssociationId.DipPlateType_m_spExternalLinks, false);
		                    // Items are appended in server order, with -1 passed as the second
		                    // argument to AddInternal.
		                    _fieldExternalLinks.AddInternal(instance, -1);
						}
		            }
				}
				else
				{
		            if (null != data.ExternalLinks)
		            {
		                // Maps positions in the incoming list to existing local instances that can
		                // be reused. The position, not the OID, is the dictionary key looked up in
		                // the loop.
		                Dictionary<long, ExternalLink> reusedElements = CollectionArch.CollectionHelper.GetNewIndexesAndObjects<ProxyBizContracts.ExternalLink, ExternalLink>(_fieldExternalLinks, data.ExternalLinks);
		                // The list is pre-sized to the incoming count because exactly one instance
		                // is added for each incoming item.
		                List<ExternalLink> syncList = new List<ExternalLink>(data.ExternalLinks.Count);
		                int index = 0;
						foreach (ProxyBizContracts.ExternalLink item in data.ExternalLinks)
						{
							ExternalLink instance = null;
		                    // At a reusable position the existing instance is kept and reloaded
		                    // with the new data, so outside references to it stay valid.
		                    if (reusedElements.ContainsKey(index))
							{
								instance = reusedElements[index];
								instance.LoadData(item);
							}
		                    else
		                    {
		                        // At any other position an instance is obtained or created, as on
		                        // the first load.
		                        instance = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ProxyBizContracts.ExternalLink, ExternalLink>(SessionInstance, item, _fieldExternalLinks, ProxyTypes.AssociationId.DipPlateType_m_spExternalLinks, false);
		                    }
		                    syncList.Add(instance);
		                    index++;
		                }
		                // SyncInternal makes the list match syncList in content and order, without
		                // firing the server-bound handlers.
		                _fieldExternalLinks.SyncInternal(syncList);
		            }
		            else
		            {
		                // A null list from the server empties the local list without a server
		                // call.
		                _fieldExternalLinks.ClearInternal();
		            }
				}
          				
							
				// This is a composite property, create an instance and call load identity on the data object
		        if (null != data.MultipleFixedDepthDipPlate)
		        {
		            // The existing instance is reused only when both its OID and its object type
		            // match the incoming data. If either differs, a different object has arrived
		            // and a new instance is fetched instead.
		            if (null != _fieldMultipleFixedDepthDipPlate && _fieldMultipleFixedDepthDipPlate.OID_Long == data.MultipleFixedDepthDipPlate.OID_Long && (int)_fieldMultipleFixedDepthDipPlate.ObjectType == data.MultipleFixedDepthDipPlate.ObjectType_Int)
		            {
		                // Reloading in place keeps caller references to the composite valid after
		                // a reload.
		                _fieldMultipleFixedDepthDipPlate.LoadData(data.MultipleFixedDepthDipPlate);
		            }
		            else
		            { 
		                // The new instance is parented to this object under the composite's
		                // association id. That id is also used by create notifications and the
		                // update switch.
		                _fieldMultipleFixedDepthDipPlate = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ProxyBizContracts.MultipleFixedDepthDipPlate, MultipleFixedDepthDipPlate>(SessionInstance, data.MultipleFixedDepthDipPlate, this, ProxyTypes.AssociationId.DipPlateType_m_spMultipleFixedDepthDipPlate, false);
		            }
		        }
		        else
		        {
		            // The server reports no such composite, so the local reference is dropped.
		            // Reads of the property then return null.
		            _fieldMultipleFixedDepthDipPlate = null;
		        }
									
							
				// This is a composite property, create an instance and call load identity on the data object
		        if (null != data.RoundDipPlate)
		        {
		            // The reuse rule matches the first composite: same OID and same object type,
		            // or else replace.
		            if (null != _fieldRoundDipPlate && _fieldRoundDipPlate.OID_Long == data.RoundDipPlate.OID_Long && (int)_fieldRoundDipPlate.ObjectType == data.RoundDipPlate.ObjectType_Int)
		            {
		                _fieldRoundDipPlate.LoadData(data.RoundDipPlate);
		            }
		            else
		            { 
		                _fieldRoundDipPlate = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ProxyBizContracts.RoundDipPlate, RoundDipPlate>(SessionInstance, data.RoundDipPlate, this, ProxyTypes.AssociationId.DipPlateType_m_spRoundDipPlate, false);
		            }
		        }
		        else
		        {
		            // A missing round plate on the server clears the local reference.
		            _fieldRoundDipPlate = null;
		        }
									
							
				// This is a composite property, create an instance and call load identity on the data object
		        if (null != data.AutomaticallyAdjustableDipDepthPlate)
		        {
		            // The reuse test for the automatically adjustable plate likewise compares both
		            // OID and object type.
		            if (null != _fieldAutomaticallyAdjustableDipDepthPlate && _fieldAutomaticallyAdjustableDipDepthPlate.OID_Long == data.AutomaticallyAdjustableDipDepthPlate.OID_Long && (int)_fieldAutomaticallyAdjustableDipDepthPlate.ObjectType == data.AutomaticallyAdjustableDipDepthPlate.ObjectType_Int)
		            {
		                _fieldAutomaticallyAdjustableDipDepthPlate.LoadData(data.AutomaticallyAdjustableDipDepthPlate);
		            }
		            else
		            { 
		                _fieldAutomaticallyAdjustableDipDepthPlate = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ProxyBizContracts.AutomaticallyAdjustableDipDepthPlate, AutomaticallyAdjustableDipDepthPlate>(SessionInstance, data.AutomaticallyAdjustableDipDepthPlate, this, ProxyTypes.AssociationId.DipPlateType_m_spAutomaticallyAdjustableDipDepthPlate, false);
		            }
		        }
		        else
		        {
		            // A missing adjustable plate on the server clears the local reference.
		            _fieldAutomaticallyAdjustableDipDepthPlate = null;
		        }
									
				// Sets the object type once all fields are in place. Code run by
				// OnLoadDataComplete therefore sees the final type.
				UpdateObjectType(ProxyTypes.ObjectType.DipPlateType);
				#endregion
				

				
				// The completion hook runs while IsLoaded is still false and the lock is still
				// held. IsLoaded becomes true only after it returns.
				OnLoadDataComplete(data);
                IsLoaded = true;					
			} // end of lock block
		} // end of LoadData
		
        /// <summary>
        /// Makes a single reload attempt with no alive check and no retry. Any exception, including
        /// a communication error, is logged and rethrown to the caller.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                // Reloads by the proxy's current OID, so SetOid must already have run through an
                // earlier LoadData.
                ProxyBizContracts.DipPlateType data = GetChannel().LoadNi_Long(OID_Long);
                LoadData(data);

                SessionInstance.IsServiceAlive = true;
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("DipPlateType.ReloadInitialize(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Reload the object memory image from the server physical object
        /// </summary>
        public override void Reload()
        {
            #region Retry-Loop

            // Public reload: it refreshes the whole memory image from the server using the
            // standard retry loop. Like Load, it opens no TransactionScope.
            int retry = 0;
            while (retry < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // Check for having a service communication channel right now
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        continue;
                    }

                    // The fetched record goes through LoadData. A resource object that is already
                    // loaded therefore ignores it because of the early return there.
                    ProxyBizContracts.DipPlateType data = GetChannel().LoadNi_Long(OID_Long);
                    LoadData(data);

                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException ce)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, se, SessionInstance);
                }
                catch (Exception ex)
                {
                    Common.Proxy.Logging.Logger.DoLog("DipPlateType.Reload(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }

            #endregion
        }
            

		#region Events for collections

		#region Comments

        /// <summary>
        /// Handler for adding a comment. It writes the key and text to the server and returns the
        /// record OID the server assigns, for the collection to store with the entry.
        /// </summary>
        private long OnCommentsAdding(object sender, ProxyArchCollections.DictionaryChangeArgs args)
        {
            long oid = -1;

            // Save the new collection content in the server object.
            using (var ts = new Architecture.Objects.TransactionScope(SessionInstance))
            {
                // The key and value are cast from the untyped args. A value that is not an int key
                // or a string value throws InvalidCastException before the commit.
                oid = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
                ts.Commit();
			}
			
			// If the server call throws, the exception leaves the handler with the scope
			// uncommitted and nothing is returned.
			return oid;
        }

        /// <summary>
        /// Handler for removing a comment. The server removes the entry by key, and the handler
        /// always returns -1; only the adding handler returns a real OID.
        /// </summary>
        private long OnCommentsRemoving(object sender, ProxyArchCollections.DictionaryChangeArgs args)
        {
            long oid = -1;

            // Save the new collection content in the server object.
            using (var ts = new Architecture.Objects.TransactionScope(SessionInstance))
            {
                // Only the key is sent, since the server entry is addressed by this object's OID
                // and the comment key.
                GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
                ts.Commit();
			}
			
			return oid;
        }

        /// <summary>
        /// Handler for clearing: it empties all comments of this object on the server in one call
        /// and returns -1.
        /// </summary>
        private long OnCommentsClearing(object sender, ProxyArchCollections.DictionaryChangeArgs args)
        {
            long oid = -1;

            // Save the new collection content in the server object.
            using (var ts = new Architecture.Objects.TransactionScope(SessionInstance))
            {
                GetChannel().CommentsClear_Long(OID_Long);
                ts.Commit();
			}
			
			return oid;
        }
		#endregion
		
		#region ExternalLinks
        /// <summary>
        /// Handler for adding a link: it sends the OID of an already existing ExternalLink object
        /// to the server and always returns -1.
        /// </summary>
        private long OnExternalLinksAdding(object sender, ProxyArchCollections.ListChangeArgs args)
        {
            long oid = -1;

            // Save the new collection content in the server object.
            using (var ts = new Architecture.Objects.TransactionScope(SessionInstance))
            {
                // The item's session is checked against this object's session before its OID is
                // sent to this object's channel.
                ValidateObjectSessionInstances(args.Item);
                // The item must be an ExternalLink, otherwise the cast throws InvalidCastException
                // inside the scope and nothing is committed.
                GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
                ts.Commit();
			}
			
			return oid;
        }

        /// <summary>
        /// Handler for removing a link: the server removes it by position, not by OID.
        /// </summary>
        private long OnExternalLinksRemoving(object sender, ProxyArchCollections.ListChangeArgs args)
        {
            long oid = -1;

            // Save the new collection content in the server object.
            using (var ts = new Architecture.Objects.TransactionScope(SessionInstance))
            {
                // The position is looked up in ExternalLinks at the moment the handler runs, so it
                // depends on the list still holding the item at that point.
                GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
                ts.Commit();
			}
			
			return oid;
        }

        /// <summary>
        /// Handler for clearing: it empties the server-side link list in one call.
        /// </summary>
        private long OnExternalLinksClearing(object sender, ProxyArchCollections.ListChangeArgs args)
        {
            long oid = -1;

            // Save the new collection content in the server object.
            using (var ts = new Architecture.Objects.TransactionScope(SessionInstance))
            {
                GetChannel().ExternalLinksClear_Long(OID_Long);
                ts.Commit();
			}
			
			return oid;
        }

        /// <summary>
        /// Handler for swapping: it passes the two values from the change args straight to the
        /// server swap call.
        /// </summary>
        private long OnExternalLinksSwapping(object sender, ProxyArchCollections.ListChangeArgs args)
        {
            long oid = -1;

            // Save the new collection content in the server object.
            using (var ts = new Architecture.Objects.TransactionScope(SessionInstance))
            {
                // Value1 and Value2 are forwarded as they are. The server interprets them for the
                // swap.
                GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
                ts.Commit();
			}
			
			return oid;
        }

        /// <summary>
        /// Handler for moving: it forwards the two values from the args to the server move call, in
        /// the same order as for a swap.
        /// </summary>
        private long OnExternalLinksMoving(object sender, ProxyArchCollections.ListChangeArgs args)
        {
            long oid = -1;

            // Save the new collection content in the server object.
            using (var ts = new Architecture.Objects.TransactionScope(SessionInstance))
            {
                GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
                ts.Commit();
			}
			
			return oid;
        }
		#endregion

		#endregion

        #endregion
            
        #region Properties

		#region Comments

        /// <summary>
        /// Comments.        
        /// </summary>
        [ProxyArchAttributes.Documentation("Comments")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [ProxyArchAttributes.Model(true)]
        [ProxyArchAttributes.CollectionType("int", ProxyArchAttributes.CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.Int, ProxyTypes.PropertyId.CommentCollection_Token1)]
        [ProxyArchAttributes.CollectionType("string", ProxyArchAttributes.CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.String, ProxyTypes.PropertyId.CommentCollection_Token2)]
        [ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Collection)]
        public Architecture.Collections.DictionaryProxy<int, string> Comments
        {
            // Returns the live collection and not a copy. It is null until the first LoadData, and
            // edits made through it reach the server through the attached handlers.
            get
            {
			  #region Code added to the generated source code

              // Insert code that you want to be executed in front of the getter
			
              #endregion

              return _fieldComments;
            }
        }

        #endregion
		
		#region ExternalLinks
        /// <summary>
        /// Collection which contains references to external documents.        
        /// </summary>
        [ProxyArchAttributes.Documentation("Collection which contains references to external documents.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [ProxyArchAttributes.Model(true)]
        [ProxyArchAttributes.CollectionType("ExternalLink", ProxyArchAttributes.CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.Object, ProxyTypes.PropertyId.ExternalLinkCollection_Token1)]
        [ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Collection)]
        public Architecture.Collections.ListProxy<ExternalLink> ExternalLinks
        {
            // Returns the live link list, which is null before loading. On non-resource objects,
            // changes to the list's contents go to the server through the handlers.
            get
            {
			  #region Code added to the generated source code

              // Insert code that you want to be executed in front of the getter
			
              #endregion

              return _fieldExternalLinks;
            }
        }

        #endregion

        #region MultipleFixedDepthDipPlate
        /// <summary>
        /// Description of a dip plate which has cavities with fixed depths.        
        /// </summary>
        [ProxyArchAttributes.Documentation("Description of a dip plate which has cavities with fixed depths.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [ProxyArchAttributes.Model(true)]
        [ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Composite)]
        public MultipleFixedDepthDipPlate MultipleFixedDepthDipPlate
        {
            // Read-only: the composite changes only through LoadData or notifications, and the
            // property can return null when the server reports none.
            get
            {
			  #region Code added to the generated source code

              // Insert code that you want to be executed in front of the getter
			
              #endregion

              return _fieldMultipleFixedDepthDipPlate;
            }
        }

        #endregion
		#region RoundDipPlate
        /// <summary>
        /// Describes a round dip plate.        
        /// </summary>
        [ProxyArchAttributes.Documentation("Describes a round dip plate.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [ProxyArchAttributes.Model(true)]
        [ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Composite)]
        public RoundDipPlate RoundDipPlate
        {
            // Read-only; it reflects the last load or notification, and null when absent.
            get
            {
			  #region Code added to the generated source code

              // Insert code that you want to be executed in front of the getter
			
              #endregion

              return _fieldRoundDipPlate;
            }
        }

        #endregion
		#region AutomaticallyAdjustableDipDepthPlate
        /// <summary>
        /// Describes a dip plate which can automatically adjust the dip depth during production.        
        /// </summary>
        [ProxyArchAttributes.Documentation("Describes a dip plate which can automatically adjust the dip depth during production.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [ProxyArchAttributes.Model(true)]
        [ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Composite)]
        public AutomaticallyAdjustableDipDepthPlate AutomaticallyAdjustableDipDepthPlate
        {
            // Read-only; it is replaced or cleared by loads, create and delete notifications, and
            // update packets.
            get
            {
			  #region Code added to the generated source code

              // Insert code that you want to be executed in front of the getter
			
              #endregion

              return _fieldAutomaticallyAdjustableDipDepthPlate;
            }
        }

        #endregion
		#region Species
        ///<summary>
        /// Specifies the kind of the plate.
        /// </summary>
        [DefaultValue(ProxyBizTypes.DipPlateSpecies.MultipleFixedCavityDepths)]
        [ProxyArchAttributes.Documentation("Specifies the kind of the plate.")]
        [ProxyArchAttributes.Model(true)]
        [ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        public ProxyBizTypes.DipPlateSpecies Species
        {
            // Returns the cached value without a server call. The value is as fresh as the last
            // load, update notification, successful set or undo.
            get
            {
                #region Code added to the generated source code

                // Insert code that you want to be executed in front of the getter

                #endregion

                return _fieldSpecies;
            }
            // Writes the new species to the server first and changes the local value only after
            // that call succeeds. The write runs inside a TransactionScope with the standard retry
            // loop.
            set 
            {
                #region Code added to the generated source code

                // Insert code that you want to be executed before the setter

                #endregion

                if (_fieldSpecies.Equals(value))
                {
                    // Setting the current value again does nothing: no server call, no rollback
                    // entry and no transaction.
                    return;
                }
                
                #region Retry-Loop
                
                // The scope covers the whole retry loop, so only one commit happens even when
                // several attempts were needed.
                using (var ts = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int retry = 0;
                    while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Check for having a service communication channel right now
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                continue;
                            }

                            // Try to persist the attribute in the server
                            GetChannel().set_Species_Int_Long(OID_Long, (int)value);
							
							// In memory update of the attribute and save it for later operation undo  
							RollbackManager.Set(_fieldSpecies, ProxyTypes.PropertyId.DipPlateType_Species, this);
							// The old value is handed to RollbackManager before it is overwritten.
							// For example, going from MultipleFixedCavityDepths to another species
							// records MultipleFixedCavityDepths, which Undo can restore. If the
							// server write throws, neither the rollback entry nor the assignment
							// happens.
							_fieldSpecies = value;

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ce)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Common.Proxy.Logging.Logger.DoLog("DipPlateType:ProxyBizTypes.DipPlateSpecies Species: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // Commit is reached after success or after the attempts run out. A rethrown
                    // non-communication exception skips it.
                    ts.Commit();
                }

                #endregion
            }
        }
        #endregion

		#endregion
		
		#region Methods

        /// <summary>
        /// Every server call in this class goes through this method, so each operation resolves the
        /// channel for the current session and no channel is kept in a field.
        /// </summary>
        private ProxyServiceContracts.IDipPlateType GetChannel()
        {
            // The channel is looked up by the contract name and the session, so proxies in
            // different sessions reach their own server connections.
            return Architecture.Objects.SessionManager.GetChannel<ProxyServiceContracts.IDipPlateType>("IDipPlateType", SessionInstance);
        }

        /// <summary>
        /// Used for all operations of non internal data objects
        /// </summary>
        object ProxyArchInterfaces.IProxy.GetProxy()
        {
            // Exposes the same per-session channel to generic callers through the IProxy
            // interface.
            return GetChannel();
        }

		#region Code added to the generated source code

		// Insert code that you need for adding special business methods
        		
		#endregion

        #endregion
        
        #region On...()

		#region Create

        internal override void ProcessCreateNotification(ProxyArchNotifications.NotificationCreateSubObject notificationCreate)
        {
            // Routes a create notification by its association id to the field that owns that
            // association.
            switch ((ProxyTypes.AssociationId)notificationCreate.AID_Int)
            {
                #region Comments

                case ProxyTypes.AssociationId.DipPlateType_m_spComments:
                    // Both collections handle their own create notifications. This assumes
                    // LoadData has already created them, since a null field here throws
                    // NullReferenceException.
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    return;
                    
                #endregion
				#region ExternalLinks

                case ProxyTypes.AssociationId.DipPlateType_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    return;
                    
                #endregion
                #region MultipleFixedDepthDipPlate
                
                case ProxyTypes.AssociationId.DipPlateType_m_spMultipleFixedDepthDipPlate:
                    // The composite is taken from the notification only when the field is empty or
                    // still has OID 0. An instance that already holds a real OID is kept.
                    if (null == _fieldMultipleFixedDepthDipPlate || 0 == _fieldMultipleFixedDepthDipPlate.OID_Long)
                    {
                        _fieldMultipleFixedDepthDipPlate = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<MultipleFixedDepthDipPlate>(SessionInstance, notificationCreate, this);
                        return;
                    }
                    // In that case break leaves the switch without calling the custom hook, so the
                    // notification is dropped for this composite.
                    break;
                #endregion
                #region RoundDipPlate                
                case ProxyTypes.AssociationId.DipPlateType_m_spRoundDipPlate:
                    if (null == _fieldRoundDipPlate || 0 == _fieldRoundDipPlate.OID_Long)
                    {
                        _fieldRoundDipPlate = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<RoundDipPlate>(SessionInstance, notificationCreate, this);
                        return;
                    }
                    break;
                #endregion
                #region AutomaticallyAdjustableDipDepthPlate                
                case ProxyTypes.AssociationId.DipPlateType_m_spAutomaticallyAdjustableDipDepthPlate:
                    if (null == _fieldAutomaticallyAdjustableDipDepthPlate || 0 == _fieldAutomaticallyAdjustableDipDepthPlate.OID_Long)
                    {
                        _fieldAutomaticallyAdjustableDipDepthPlate = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<AutomaticallyAdjustableDipDepthPlate>(SessionInstance, notificationCreate, this);
                        return;
                    }
                    break;
                #endregion

                // Association ids not listed above go to the custom extension hook.
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }
        #endregion
		#region Delete

        /// <summary>
        /// Removes the sub-object whose OID matches and reports whether one was found. The
        /// collections are checked first, then the three composites in order, then the custom hook.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // A true result means the collection found and handled the OID, so later checks are
            // skipped. At most one owner handles a given deletion.
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }

            #region MultipleFixedDepthDipPlate

            if (null != _fieldMultipleFixedDepthDipPlate && _fieldMultipleFixedDepthDipPlate.OID_Long == nDeleteSubObjectOid)
            {
                // The composite is also detached from the named server parent, when there is one,
                // so it is not left listed as a sub-object there.
                if (null != ServerParentNamed)
                {
                    ServerParentNamed.RemoveSubObject(_fieldMultipleFixedDepthDipPlate);
                }
                _fieldMultipleFixedDepthDipPlate = null;
                return true;
            }
                        
            #endregion
            #region RoundDipPlate

            if (null != _fieldRoundDipPlate && _fieldRoundDipPlate.OID_Long == nDeleteSubObjectOid)
            {
                if (null != ServerParentNamed)
                {
                    ServerParentNamed.RemoveSubObject(_fieldRoundDipPlate);
                }
                _fieldRoundDipPlate = null;
                return true;
            }
                        
            #endregion
            #region AutomaticallyAdjustableDipDepthPlate

            if (null != _fieldAutomaticallyAdjustableDipDepthPlate && _fieldAutomaticallyAdjustableDipDepthPlate.OID_Long == nDeleteSubObjectOid)
            {
                if (null != ServerParentNamed)
                {
                    ServerParentNamed.RemoveSubObject(_fieldAutomaticallyAdjustableDipDepthPlate);
                }
                _fieldAutomaticallyAdjustableDipDepthPlate = null;
                return true;
            }
                        
            #endregion

            // Returns false unless the custom hook claims the OID.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        #endregion
		#region Update

        /// <summary>
        /// Applies each packet of an update notification to the property its id names. The packets
        /// are processed in the order they arrive.
        /// </summary>
        internal override void ProcessUpdateNotification(ProxyArchNotifications.NotificationUpdate notificationUpdate)
        {
            foreach (ProxyArchNotifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // The packet version goes to SetVersionAndUpdate along with the property id and
                // field.
                int version = packet.Version;
                switch ((ProxyTypes.PropertyId)packet.PropertyId_Int)
                {
                    #region MultipleFixedDepthDipPlate
                    case ProxyTypes.PropertyId.DipPlateType_MultipleFixedDepthDipPlate:

                                // The new value is cast to the field's type. A packet whose value
                                // has a different type throws InvalidCastException and stops
                                // processing of the remaining packets.
                                SetVersionAndUpdate(ProxyTypes.PropertyId.DipPlateType_MultipleFixedDepthDipPlate, version, ref _fieldMultipleFixedDepthDipPlate, (MultipleFixedDepthDipPlate)packet.NewValue);

                        break;
                    #endregion
                    #region RoundDipPlate
                    case ProxyTypes.PropertyId.DipPlateType_RoundDipPlate:

                                SetVersionAndUpdate(ProxyTypes.PropertyId.DipPlateType_RoundDipPlate, version, ref _fieldRoundDipPlate, (RoundDipPlate)packet.NewValue);

                        break;
                    #endregion
                    #region AutomaticallyAdjustableDipDepthPlate
                    case ProxyTypes.PropertyId.DipPlateType_AutomaticallyAdjustableDipDepthPlate:

                                SetVersionAndUpdate(ProxyTypes.PropertyId.DipPlateType_AutomaticallyAdjustableDipDepthPlate, version, ref _fieldAutomaticallyAdjustableDipDepthPlate, (AutomaticallyAdjustableDipDepthPlate)packet.NewValue);

					    break;
					#endregion
					#region Species
					case ProxyTypes.PropertyId.DipPlateType_Species:

								// This path updates the species field directly. The Species setter
								// and the RollbackManager are bypassed, so no server write and no
								// undo entry result.
								SetVersionAndUpdate(ProxyTypes.PropertyId.DipPlateType_Species, version, ref _fieldSpecies, (ProxyBizTypes.DipPlateSpecies)packet.NewValue);

					    break;
					#endregion
					// Comments and ExternalLinks have no case of their own, so their property
					// packets reach the custom hook together with any unknown ids.
					default:
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}

		#endregion

        #endregion

        #region Find...()

        /// <summary>
        /// Find the server object which is hosting the object with nOid
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArchInterfaces.IObject FindObject(int nOid)
        {
            // The int overload widens to long, so both overloads share one implementation.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Find the server object which is hosting the object with nOid
        /// </summary>
        public override ProxyArchInterfaces.IObject FindObject(long nOid)
        {
            // Initialized to null so that the finally block can report a failed search, and also
            // the case where an exception was thrown.
            ProxyArchInterfaces.IObject foundObject = null;
            // Only the start message is guarded by IsDebugEnabled. The result messages in finally
            // are logged every time.
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObject({0})", nOid, this);
            }
            try
            {
                // Searches this object and then its non-resource sub-objects through
                // InternalFindObject. Null means no match.
                foundObject = InternalFindObject(nOid);
                return foundObject; // it can be null
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("DipPlateType.FindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // On the exception path foundObject is still null, so a "did not find" message
                // follows the error entry.
                if (foundObject != null)
                {
                    Common.Proxy.Logging.Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, this);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this);
                }
            }
        }

        /// <summary>
        /// Find the server object which is hosting the object with nOid
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArchInterfaces.IObject FindObjectDeep(int nOid)
        {
            // Widens the int OID and delegates to the deep search.
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Find the server object which is hosting the object with nOid
        /// </summary>
        public override ProxyArchInterfaces.IObject FindObjectDeep(long nOid)
        {
            // The deep variant also searches resource sub-objects and otherwise matches
            // FindObject, including the logging in finally.
            ProxyArchInterfaces.IObject foundObject = null;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this);
            }
            try
            {
                foundObject = InternalFindObjectDeep(nOid);
                return foundObject; // it can be null
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("DipPlateType.FindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Common.Proxy.Logging.Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, this);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this);
                }
            }
        }

        #endregion

        #region GetChildServerObjects()

        /// <summary>
        /// Collect all non internal child objects (only if IsLoaded != false) into the Dictionary dictServerObjects.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArchBase.ServerObjectBase, int> dictServerObjects)
        {
            // The null check comes before any logging or traversal, so a null dictionary fails
            // immediately with ArgumentNullException.
            if (null == dictServerObjects)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this);
            }
            
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("DipPlateType.GetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Logs the dictionary size after the walk, which includes any entries the caller
                // had already put in it.
                Common.Proxy.Logging.Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Get all non internal child objects into the List childObjects
        /// </summary>
        public override void GetChildSubObjects(List<ProxyArchInterfaces.IObject> childObjects)
        {
            // A null list is rejected before the traversal starts.
            if (null == childObjects)
            {
                throw new ArgumentNullException("childObjects");
            }
            
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("DipPlateType.GetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region OnFindServerObject()

        /// <summary>
        /// Find the server object which has a server object id nServerObjectId
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArchInterfaces.IObject FindServerObject(int nServerObjectId)
        {
            // Widens the int server object id and delegates to the long version.
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Find the server object which has a server object id nServerObjectId
        /// </summary>
        public override ProxyArchInterfaces.IObject FindServerObject(long nServerObjectId)
        {
            // Searches for an object whose server object id matches and logs the outcome in the
            // same way as FindObject.
            ProxyArchInterfaces.IObject foundObject = null;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this);
            }
            try
            {
                foundObject = InternalFindServerObject(nServerObjectId);
                return foundObject; // it can be null
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("DipPlateType.FindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Common.Proxy.Logging.Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, this);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this);
                }
            }
        }
        #endregion

        #region IsReferencedInHierarchy()

        /// <summary>
        /// Checks, if an object is referenced (directly or as sub object) by the current object. 
        /// Returns true, if it is referenced.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Widens the int OID and delegates to the long version.
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Checks, if an object is referenced (directly or as sub object) by the current object. 
        /// Returns true, if it is referenced.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // Starts as false, so an exception path logs false as the result in finally.
            bool referenced = false;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
                Common.Proxy.Logging.Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this);
			}

            try
            {
                referenced = InternalIsReferencedInHierarchy(nOid);
                return referenced;
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("DipPlateType.IsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The result is logged whether the check succeeded or threw.
                Common.Proxy.Logging.Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, referenced, this);
            }
        }
        #endregion

        #region IUndo Implementation

        /// <summary>
        /// Reverses one recorded property change by swapping the stored value with the current one.
        /// Only the first entry of the operation is read.
        /// </summary>
        void ProxyArchInterfaces.IUndo.Undo(ProxyArchRollback.UndoOperation operation)
        {
            // The operation's first entry names the property and carries the value to restore.
            ProxyArchRollback.UndoProperty undoID = operation[0];
            ProxyTypes.PropertyId id = undoID.Id;
            object value = undoID.Value;

            // Species is the only property handled here; any other id goes to the custom undo
            // hook.
            if (id == ProxyTypes.PropertyId.DipPlateType_Species)
            {
                Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldSpecies + "] Orig Value = [" + value + "].", "Undo");
            	// The current value is saved before it is overwritten so that it can be written
            	// back into the entry below.
            	Object tmp = this._fieldSpecies;
				this._fieldSpecies = (ProxyBizTypes.DipPlateSpecies)value;
				value = tmp;
			}
			else

            {
                // The hook returns the value that is written back into the undo entry.
                value = OnCustomUndo(id, value);
            }

            // After the swap the entry holds the value that was just replaced. Applying the same
            // entry again swaps back, for example from A to B and then B to A.
            undoID.Value = value;
        }

        #endregion


        #region Internal Find...()

        /// <summary>
        /// (internal) Find the server object with oid nOid. 
        /// Inspects the object itself and its non resource sub objects.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArchInterfaces.IObject InternalFindObject(int nOid)
        {
            // Widens the int OID and delegates.
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// (internal) Find the server object with  oid nOid. 
        /// Inspects the object itself and its non resource sub objects.
        /// </summary>
        public override ProxyArchInterfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
                // This object matches first, before any sub-object is searched.
                if (OID_Long == nOid)
                {
                    return this;
                }
                else
                {
                    // Otherwise the search moves on to the sub-objects through
                    // InternalFindSubObject.
                    return InternalFindSubObject(nOid);
                }
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("DipPlateType.InternalFindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// (internal) Find the server object with oid nOid. 
        /// Inspects the object itself, its resource and non resource sub objects.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArchInterfaces.IObject InternalFindObjectDeep(int nOid)
        {
            // Widens the int OID and delegates to the deep search.
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// (internal) Find the server object with  oid nOid. 
        /// Inspects the object itself, its resource and non resource sub objects.
        /// </summary>
        public override ProxyArchInterfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                // Holds the result of each child search so the loop over children can stop at the
                // first non-null hit.
                ProxyArchInterfaces.IObject foundObject = null;

                #region Code added to the generated source code

                // Insert code that you want to be executed in the beginning of the guarded(needed for multithreading) method

                #endregion

                if (OID_Long == nOid)
                {
                    // This object matches first, then Comments, ExternalLinks and the three
                    // composites in that fixed order.
                    return this;
                }

                #region Comments

			  	
				// A collection that has not been loaded yet is skipped instead of failing.
				if (null != _fieldComments)
				{
					// The collection itself can match by its own OID before its contents are
					// searched.
					if (_fieldComments.OID_Long == nOid)
					{
						return _fieldComments;
					}
					// The collection then searches its own contents recursively through the
					// InternalIObject interface.
					foundObject = ((ProxyArchInterfaces.InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    if (null != foundObject)
                    {
                        return foundObject;
                    }
          				
				}
				
				#endregion
			  	
				#region ExternalLinks

			  	
				if (null != _fieldExternalLinks)
				{
					if (_fieldExternalLinks.OID_Long == nOid)
					{
						return _fieldExternalLinks;
					}
					foundObject = ((ProxyArchInterfaces.InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (null != foundObject)
                    {
                        return foundObject;
                    }
          				
				}
				
				#endregion
								
				#region MultipleFixedDepthDipPlate
			  	
		        if (null != _fieldMultipleFixedDepthDipPlate)
		        {
		            if (_fieldMultipleFixedDepthDipPlate.OID_Long == nOid)
		            {
		                return _fieldMultipleFixedDepthDipPlate;
		            }
		            foundObject = ((ProxyArchInterfaces.InternalIObject)_fieldMultipleFixedDepthDipPlate).InternalFindObjectDeep(nOid);
                    if (null != foundObject)
                    {
                        return foundObject;
                    }
		        }
				#endregion
								
				#region RoundDipPlate
			  	
		        if (null != _fieldRoundDipPlate)
		        {
		            if (_fieldRoundDipPlate.OID_Long == nOid)
		            {
		                return _fieldRoundDipPlate;
		            }
		            foundObject = ((ProxyArchInterfaces.InternalIObject)_fieldRoundDipPlate).InternalFindObjectDeep(nOid);
                    if (null != foundObject)
                    {
                        return foundObject;
                    }
		        }
				#endregion
								
				#region AutomaticallyAdjustableDipDepthPlate
			  	
		        if (null != _fieldAutomaticallyAdjustableDipDepthPlate)
		        {
		            if (_fieldAutomaticallyAdjustableDipDepthPlate.OID_Long == nOid)
		            {
		                return _fieldAutomaticallyAdjustableDipDepthPlate;
		            }
		            foundObject = ((ProxyArchInterfaces.InternalIObject)_fieldAutomaticallyAdjustableDipDepthPlate).InternalFindObjectDeep(nOid);
                    if (null != foundObject)
                    {
                        return foundObject;
                    }
		        }
				#endregion

                // With no match among the five fields, the custom hook provides the result, which
                // may be null.
                foundObject = OnInternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("DipPlateType.InternalFindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// (internal) Find the server object having a serverObjectId of nOid which 
        /// IsServerObject(see NamedObjectBase)==true . 
        /// Inspects the object itself, its resource and non resource sub objects.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArchInterfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            // Widens the int id and delegates.
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// (internal) Find the server object having a serverObjectId of nOid which 
        /// IsServerObject(see NamedObjectBase)==true . 
        /// Inspects the object itself, its resource and non resource sub objects.
        /// </summary>
        public override ProxyArchInterfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                ProxyArchInterfaces.IObject foundObject = null;

                #region Code added to the generated source code

                // Insert code that you want to be executed in the beginning of the guarded(needed for multithreading) method

                #endregion

                if (OID_Long == nServerObjectId)
                {
                    // This object matches when its OID equals the id; children are consulted only
                    // after that.
                    return this;
                }

                #region Comments

			  	
				if (null != _fieldComments)
				{
					// Unlike the deep object search, the child's own OID is not compared here.
					// Each child decides through its InternalFindServerObject whether it or
					// something below it matches.
					foundObject = ((ProxyArchInterfaces.InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                    if (null != foundObject)
                    {
                        return foundObject;
                    }
				}
				
				#endregion
			  	
				#region ExternalLinks

			  	
				if (null != _fieldExternalLinks)
				{
					foundObject = ((ProxyArchInterfaces.InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (null != foundObject)
                    {
                        return foundObject;
                    }
				}
				
				#endregion
								
				#region MultipleFixedDepthDipPlate
			  	
		        if (null != _fieldMultipleFixedDepthDipPlate)
		        {
		            foundObject = ((ProxyArchInterfaces.InternalIObject)_fieldMultipleFixedDepthDipPlate).InternalFindServerObject(nServerObjectId);
                    if (null != foundObject)
                    {
                        return foundObject;
                    }
		        }
				#endregion
								
				#region RoundDipPlate
			  	
		        if (null != _fieldRoundDipPlate)
		        {
		            foundObject = ((ProxyArchInterfaces.InternalIObject)_fieldRoundDipPlate).InternalFindServerObject(nServerObjectId);
                    if (null != foundObject)
                    {
                        return foundObject;
                    }
		        }
				#endregion
								
				#region AutomaticallyAdjustableDipDepthPlate
			  	
		        if (null != _fieldAutomaticallyAdjustableDipDepthPlate)
		        {
		            foundObject = ((ProxyArchInterfaces.InternalIObject)_fieldAutomaticallyAdjustableDipDepthPlate).InternalFindServerObject(nServerObjectId);
                    if (null != foundObject)
                    {
                        return foundObject;
                    }
		        }
				#endregion

                // The custom hook is consulted last and may return null.
                foundObject = OnInternalFindServerObject(nServerObjectId);
                return foundObject;

            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("DipPlateType.InternalFindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion

        #region Internal GetChildServerObjects()

        /// <summary>
        /// (internal) Collect all non internal child objects (only if IsLoaded != false) into the Dictionary dictServerObjects.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArchBase.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised once before any child is visited, so all direct children get
                // the same level. For example, a call with level 0 passes level 1 to Comments,
                // ExternalLinks and each composite.
                nHierarchyLevel++;

                #region Comments

                // Null and resource children are skipped, so only non-resource sub-objects add
                // entries below this object.
                if (_fieldComments != null && !_fieldComments.IsResourceObject)
                {
                    ((ProxyArchInterfaces.InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                
                #endregion
				#region ExternalLinks

                if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
                {
                    ((ProxyArchInterfaces.InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                
                #endregion
                #region MultipleFixedDepthDipPlate

                if (_fieldMultipleFixedDepthDipPlate != null && !_fieldMultipleFixedDepthDipPlate.IsResourceObject)
                {
                    ((ProxyArchInterfaces.InternalIObject)_fieldMultipleFixedDepthDipPlate).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                
                #endregion
                #region RoundDipPlate

                if (_fieldRoundDipPlate != null && !_fieldRoundDipPlate.IsResourceObject)
                {
                    ((ProxyArchInterfaces.InternalIObject)_fieldRoundDipPlate).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                
                #endregion
                #region AutomaticallyAdjustableDipDepthPlate

                if (_fieldAutomaticallyAdjustableDipDepthPlate != null && !_fieldAutomaticallyAdjustableDipDepthPlate.IsResourceObject)
                {
                    ((ProxyArchInterfaces.InternalIObject)_fieldAutomaticallyAdjustableDipDepthPlate).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                
                #endregion

                // The custom hook receives the already raised level, the same one the children
                // got.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("DipPlateType.InternalGetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// (internal) Get all non internal child objects into the List childObjects
        /// </summary>
        public override void InternalGetChildSubObjects(List<ProxyArchInterfaces.IObject> childObjects)
        {
            try
            {
                #region Comments

                // Besides resource children, named children are also skipped, so only plain
                // sub-objects are collected.
                if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
                {
                    ((ProxyArchInterfaces.InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
                }
                
                #endregion
				#region ExternalLinks

                if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
                {
                    ((ProxyArchInterfaces.InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                }
                
                #endregion
                #region MultipleFixedDepthDipPlate

                if (_fieldMultipleFixedDepthDipPlate != null && !_fieldMultipleFixedDepthDipPlate.IsResourceObject && !_fieldMultipleFixedDepthDipPlate.IsNamedObject)
                {
                    ((ProxyArchInterfaces.InternalIObject)_fieldMultipleFixedDepthDipPlate).InternalGetChildSubObjects(childObjects);
                }
                
                #endregion
                #region RoundDipPlate

                if (_fieldRoundDipPlate != null && !_fieldRoundDipPlate.IsResourceObject && !_fieldRoundDipPlate.IsNamedObject)
                {
                    ((ProxyArchInterfaces.InternalIObject)_fieldRoundDipPlate).InternalGetChildSubObjects(childObjects);
                }
                
                #endregion
                #region AutomaticallyAdjustableDipDepthPlate

                if (_fieldAutomaticallyAdjustableDipDepthPlate != null && !_fieldAutomaticallyAdjustableDipDepthPlate.IsResourceObject && !_fieldAutomaticallyAdjustableDipDepthPlate.IsNamedObject)
                {
                    ((ProxyArchInterfaces.InternalIObject)_fieldAutomaticallyAdjustableDipDepthPlate).InternalGetChildSubObjects(childObjects);
                }
                
                #endregion

                // The custom hook appends to the same list after the built-in children.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("DipPlateType.InternalGetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region Internal IsReferencedInHierarchy()

        /// <summary>
        /// (internal) Checks, if an object is referenced (directly or as sub object) by the current object. 
        /// Returns true, if it is referenced.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Widens the int OID and delegates.
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        
        /// <summary>
        /// (internal) Checks, if an object is referenced (directly or as sub object) by the current object. 
        /// Returns true, if it is referenced.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                #region Code added to the generated source code

                // Insert code that you want to be executed in the beginning of the guarded(needed for multithreading) method

                #endregion

                if (OID_Long == nOid)
                {
                    // This object counts as referencing itself, so its own OID always returns
                    // true.
                    return true;
                }
                
                #region Comments

                // Each child is tested first by its own OID and then recursively, in the same
                // fixed order as the deep search.
                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((ProxyArchInterfaces.InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                
                #endregion
				#region ExternalLinks

                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((ProxyArchInterfaces.InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                
                #endregion
                #region MultipleFixedDepthDipPlate

                if (_fieldMultipleFixedDepthDipPlate != null)
                {
                    if (_fieldMultipleFixedDepthDipPlate.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((ProxyArchInterfaces.InternalIObject)_fieldMultipleFixedDepthDipPlate).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                
                #endregion
                #region RoundDipPlate

                if (_fieldRoundDipPlate != null)
                {
                    if (_fieldRoundDipPlate.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((ProxyArchInterfaces.InternalIObject)_fieldRoundDipPlate).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                
                #endregion
                #region AutomaticallyAdjustableDipDepthPlate

                if (_fieldAutomaticallyAdjustableDipDepthPlate != null)
                {
                    if (_fieldAutomaticallyAdjustableDipDepthPlate.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((ProxyArchInterfaces.InternalIObject)_fieldAutomaticallyAdjustableDipDepthPlate).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                
                #endregion

                // The custom hook decides when none of the built-in fields reference the OID.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("DipPlateType.InternalIsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
    }
}

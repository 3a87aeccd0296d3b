/*
 * Client-side proxy for a production schedule held on a remote server. It keeps a Line reference,
 * two scalar settings and three child collections in step with a service channel obtained through
 * GetChannel. Every constructor, load and reload ends in LoadData, which fills the fields and
 * registers the object in the session cache. Local edits go outward through property setters and
 * collection event handlers, each inside a TransactionScope, and setters record old values with
 * RollbackManager so IUndo.Undo can swap them back. Server changes come inward through the
 * Process*Notification methods, and the tree searches walk Line, then the collections, then the
 * custom hooks.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.Proxy.Logging;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ContractsData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using ContractsArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    [Serializable]
    [Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed partial class ProductionSchedule : Architecture.BaseClasses.ServerObjectBase, IDeserializationCallback, Architecture.Interfaces.IProxy, Architecture.Interfaces.IUndo
    {
        /// <summary>
        /// Cached Line proxy built from _fieldLineId. LoadData resets it to null, so the Line
        /// getter, InternalFindObjectDeep or InternalGetChildServerObjects resolve it again on
        /// demand. InternalIsReferencedInHierarchy only sees it once one of those has resolved it.
        /// </summary>
        private ProxyBiz.Line _fieldLine;
        /// <summary>
        /// Holds the Line's OID as delivered by the server; SetOID(0, ...) is used for no line. Its
        /// IsLoaded flag decides whether resolving _fieldLine is attempted at all and, in the Line
        /// setter, whether assigning null is a no-op. The instance itself is readonly and only its
        /// content changes.
        /// </summary>
        private readonly Architecture.Objects.Coupler _fieldLineId = new Architecture.Objects.Coupler();
        /// <summary>
        /// Child elements; null until the first LoadData. After that the same ListProxy instance is
        /// kept and resynchronised on each reload, so the event handlers hooked on first load stay
        /// attached.
        /// </summary>
        private Architecture.Collections.ListProxy<ProxyBiz.ProductionScheduleElement> _fieldProductionScheduleElements;
        /// <summary>
        /// Comments keyed by int. Each entry also carries a record OID (see the AddInternal calls
        /// in LoadData), which reloads use to tell whether a server entry is already present
        /// locally.
        /// </summary>
        private Architecture.Collections.DictionaryProxy<int, string> _fieldComments;
        /// <summary>
        /// Raw int as received from the server; the setter compares against it with Equals and
        /// skips the server call when unchanged.
        /// </summary>
        private int _fieldLineControlDownloadSettings;
        /// <summary>
        /// Filled by a plain cast from the server's RandomFeederSetupMode_Int, so an integer
        /// without a named enum member is kept as it is rather than rejected.
        /// </summary>
        private ProxyBizTypes.RandomFeederSetupMode _fieldRandomFeederSetupMode;
        /// <summary>
        /// External links collection, handled with the same create-once and resync scheme as
        /// _fieldProductionScheduleElements but with its own association id and handlers.
        /// </summary>
        private Architecture.Collections.ListProxy<ProxyBiz.ExternalLink> _fieldExternalLinks;

        /// <summary>
        /// Find the ProductionScheduleElement object which has the given Guid.
        /// </summary>
        /// <param name="strGuid">Guid of the ProductionScheduleElement.</param>
        /// <returns>Found object or null.</returns>
        public ProxyBiz.ProductionScheduleElement GetProductionScheduleElementByGuid(string strGuid)
        {
            // Linear scan in list order that returns the first element whose ID equals strGuid
            // under ordinal, case-sensitive string equality, or null after the last one. It needs
            // LoadData to have created the list first. Passing null matches an element whose ID is
            // itself null.
            foreach (ProxyBiz.ProductionScheduleElement productionScheduleElement in _fieldProductionScheduleElements)
            {
                if (productionScheduleElement.ID == strGuid)
                {
                    return productionScheduleElement;
                }
            }

            return null;
        }

        /// <summary>
        /// Runs after binary deserialization, where no constructor has run. The object first adopts
        /// the session marked for deserialization, then a resource object is put into that
        /// session's static cache under its OID. Registration is skipped when _session is still
        /// null after SetSessionInstance.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }

            // Called last, so parent links are restored on children only after this object has its
            // session and, for resource objects, its cache entry.
            SetParentsAfterDeserialization();
        }


        #region Constructor

        #region Without Session

        /// <summary>
        /// Creates a new instance of the ProductionSchedule proxy object and immediately creates the object on the server.
        /// The object is created in the temporary folder.
        /// If anything fails, an exception is generated.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProductionSchedule(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ProductionSchedule()
        {
            // Session-less creation: SessionInstance comes from the base default constructor. The
            // server object is created in the temporary folder for the ProductionSchedule type,
            // and the returned contract data is applied through LoadData. Everything runs inside a
            // logging context scope and a TransactionScope whose Commit is reached only if the
            // retry loop ends without a rethrow.
            using (new Log4NetRuntimeContextScope("ProductionSchedule()"))
            {
                using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    // nAttempt changes only through the ref parameters of ForceCheckAlive and
                    // HandleCommunicationError. The loop therefore ends by break on success, by a
                    // rethrown non-communication exception, or when those helpers bring nAttempt
                    // up to MaxNumberOfRetryAttempts.
                    var nAttempt = 0;
                    // LockObject is held across the whole retry loop, so other code locking this
                    // object does not see it while LoadData fills it. LoadData locks the same
                    // object again, which works because the C# lock is reentrant for the owning
                    // thread.
                    lock (LockObject)
                    {
                        while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // When the service is marked dead and the session is not
                                // initializing, this pass only runs the liveness check and does
                                // not try the creation; a later pass creates the object if the
                                // service then counts as alive. During initialization the creation
                                // is tried even with IsServiceAlive false.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                }
                                else
                                {
                                    // The temporary folder is looked up inside the try on every
                                    // attempt, so after a communication failure it is asked for
                                    // again.
                                    long nOidFolder = SessionInstance.GetTempFolder(Proxy.Types.ObjectServerType.ProductionSchedule).OID_Long;
                                    LoadData(GetChannel().CreateFromFolder_Long(nOidFolder));
                                    // A completed server call shows the connection works, so the
                                    // session's shared alive flag is set back for later calls
                                    // through this session.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                // Communication failures from System.ServiceModel and raw socket
                                // errors go to the same helper, which receives nAttempt by ref
                                // together with the session; control then returns to the loop
                                // test.
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Any other exception is logged with the constructor signature and
                                // rethrown at once, with no further attempts, leaving the
                                // TransactionScope without Commit.
                                Logger.DoLog("ProductionSchedule(): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Runs after the lock is released and only when the loop was left without an
                    // exception.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Creates a new instance of the ProductionSchedule proxy object and immediately creates the object on the server.
        /// The object is created in the specified Folder.
        /// If anything fails, an exception is generated.
        /// </summary>
        /// <param name="folder">Folder, in which the Object is going to be created.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProductionScheduleProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ProductionSchedule(ProxyBiz.Folder folder)
        {
            // Same retry and transaction pattern as the parameterless constructor, but the object
            // is created in the caller's folder. folder.OID_Long is read inside the try, so a null
            // folder raises NullReferenceException, which the general catch logs and rethrows.
            using (new Log4NetRuntimeContextScope("ProductionSchedule(ProxyBiz.Folder folder)"))
            {
                using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    var nAttempt = 0;
                    lock (LockObject)
                    {
                        while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                }
                                else
                                {
                                    LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ProductionSchedule(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Creates a new instance of the ProductionSchedule proxy object and immediately creates the object on the server.
        /// The object is created in the temporary folder and with the name strName. The user text for the object is initialized with
        /// strUserText.
        /// If anything fails, an exception is generated.
        /// </summary>
        /// <param name="strName">Name of the new Object.</param>
        /// <param name="strUserText">UserText of the new Object.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProductionSchedule(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ProductionSchedule(string strName, string strUserText)
        {
            // Creates in the temporary folder and passes name and user text to the same creation
            // call, CreateFromFolderWithNameUserText_Long, rather than setting them afterwards.
            using (new Log4NetRuntimeContextScope("ProductionSchedule(string strName,string strUserText)"))
            {
                using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    var nAttempt = 0;
                    lock (LockObject)
                    {
                        while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                }
                                else
                                {
                                    long nOidFolder = SessionInstance.GetTempFolder(Proxy.Types.ObjectServerType.ProductionSchedule).OID_Long;
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(nOidFolder, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ProductionSchedule(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Creates a new instance of the ProductionSchedule proxy object and immediately creates the object on the server.
        /// The object is created in the specified Folder and with the name strName. The user text for the object is initialized with
        /// strUserText.
        /// If anything fails, an exception is generated.
        /// </summary>
        /// <param name="folder">Folder, in which the Object is going to be created.</param>
        /// <param name="strName">Name of the new Object.</param>
        /// <param name="strUserText">UserText of the new Object.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProductionSchedule(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ProductionSchedule(ProxyBiz.Folder folder, string strName, string strUserText)
        {
            // Combines the caller's folder with name and user text in a single creation call;
            // otherwise identical to the other session-less constructors.
            using (new Log4NetRuntimeContextScope("ProductionSchedule(ProxyBiz.Folder folder,string strName,string strUserText)"))
            {
                using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    var nAttempt = 0;
                    lock (LockObject)
                    {
                        while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                }
                                else
                                {
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ProductionSchedule(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Creates a new instance of the ProductionSchedule proxy object and immediately creates the object on the server.
        /// The object is created in the specified Folder and with the name strName.
        /// If anything fails, an exception is generated.
        /// </summary>
        /// <param name="folder">Folder, in which the Object is going to be created.</param>
        /// <param name="strName">Name of the new Object.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProductionSchedule(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ProductionSchedule(ProxyBiz.Folder folder, string strName)
        {
            // Folder and name only: CreateFromFolderWithName_Long is used, so no user text is sent
            // to the server.
            using (new Log4NetRuntimeContextScope("ProductionSchedule(ProxyBiz.Folder folder,string strName)"))
            {
                using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    var nAttempt = 0;
                    lock (LockObject)
                    {
                        while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                }
                                else
                                {
                                    LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ProductionSchedule(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        #endregion

        #region With Session

        /// <summary>
        /// Creates a new instance of the ProductionSchedule proxy object and immediately creates the object on the server.
        /// The object is created in the temporary folder.
        /// If anything fails, an exception is generated.
        /// </summary>
        /// <param name="session">ProxyArch.Session which is going to be used.</param>
        public ProductionSchedule(ProxyArch.Objects.Session session) : base(session)
        {
            // base(session) binds the object to the given session before this body runs, so the
            // retry limit, the alive flags, the temporary folder and the channel all come from
            // that session instead of a default one. The creation itself matches the parameterless
            // constructor.
            using (new Log4NetRuntimeContextScope("ProductionSchedule(ProxyArch.Session session)"))
            {
                using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    var nAttempt = 0;
                    lock (LockObject)
                    {
                        while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                }
                                else
                                {
                                    long nOidFolder = SessionInstance.GetTempFolder(Proxy.Types.ObjectServerType.ProductionSchedule).OID_Long;
                                    LoadData(GetChannel().CreateFromFolder_Long(nOidFolder));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ProductionSchedule(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Creates a new instance of the ProductionSchedule proxy object and immediately creates the object on the server.
        /// The object is created in the specified Folder.
        /// If anything fails, an exception is generated.
        /// </summary>
        /// <param name="folder">Folder, in which the Object is going to be created.</param>
        /// <param name="session">ProxyArch.Session which is going to be used.</param>
        public ProductionSchedule(ProxyBiz.Folder folder, ProxyArch.Objects.Session session) : base(session)
        {
            // Session-bound creation in the caller's folder; a null folder fails inside the try
            // and is logged and rethrown like any non-communication error.
            using (new Log4NetRuntimeContextScope("ProductionSchedule(ProxyBiz.Folder folder, ProxyArch.Session session)"))
            {
                using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    var nAttempt = 0;
                    lock (LockObject)
                    {
                        while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                }
                                else
                                {
                                    LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ProductionSchedule(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Creates a new instance of the ProductionSchedule proxy object and immediately creates the object on the server.
        /// The object is created in the temporary folder and with the name strName. The user text for the object is initialized with
        /// strUserText.
        /// If anything fails, an exception is generated.
        /// </summary>
        /// <param name="strName">Name of the new Object.</param>
        /// <param name="strUserText">UserText of the new Object.</param>
        /// <param name="session">ProxyArch.Session which is going to be used.</param>
        public ProductionSchedule(string strName, string strUserText, ProxyArch.Objects.Session session) : base(session)
        {
            // Session-bound creation in the session's temporary folder, with name and user text
            // passed to the single creation call.
            using (new Log4NetRuntimeContextScope("ProductionSchedule(string strName,string strUserText, ProxyArch.Session session)"))
            {
                using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    var nAttempt = 0;
                    lock (LockObject)
                    {
                        while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                }
                                else
                                {
                                    long nOidFolder = SessionInstance.GetTempFolder(Proxy.Types.ObjectServerType.ProductionSchedule).OID_Long;
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(nOidFolder, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ProductionSchedule(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Creates a new instance of the ProductionSchedule proxy object and immediately creates the object on the server.
        /// The object is created in the specified Folder and with the name strName. The user text for the object is initialized with
        /// strUserText.
        /// If anything fails, an exception is generated.
        /// </summary>
        /// <param name="folder">Folder, in which the Object is going to be created.</param>
        /// <param name="strName">Name of the new Object.</param>
        /// <param name="strUserText">UserText of the new Object.</param>
        /// <param name="session">ProxyArch.Session which is going to be used.</param>
        public ProductionSchedule(ProxyBiz.Folder folder, string strName, string strUserText, ProxyArch.Objects.Session session) : base(session)
        {
            // Session-bound creation combining caller's folder, name and user text in one server
            // call; the transaction commits only after that call and LoadData succeed.
            using (new Log4NetRuntimeContextScope("ProductionSchedule(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)"))
            {
                using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    var nAttempt = 0;
                    lock (LockObject)
                    {
                        while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                }
                                else
                                {
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ProductionSchedule(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Creates a new instance of the ProductionSchedule proxy object and immediately creates the object on the server.
        /// The object is created in the specified Folder and with the name strName.
        /// If anything fails, an exception is generated.
        /// </summary>
        /// <param name="folder">Folder, in which the Object is going to be created.</param>
        /// <param name="strName">Name of the new Object.</param>
        /// <param name="session">ProxyArch.Session which is going to be used.</param>
        public ProductionSchedule(ProxyBiz.Folder folder, string strName, ProxyArch.Objects.Session session) : base(session)
        {
            // Session-bound creation in the caller's folder with a name but no user text.
            using (new Log4NetRuntimeContextScope("ProductionSchedule(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)"))
            {
                using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    var nAttempt = 0;
                    lock (LockObject)
                    {
                        while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                }
                                else
                                {
                                    LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ProductionSchedule(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        #endregion

        /// <summary>
        /// Loads an existing server object by OID. No TransactionScope is opened, because nothing
        /// is written to the server.
        /// </summary>
        internal ProductionSchedule(Int64 nOid, ProxyArch.Objects.Session session) : base(session)
        {
            Load(nOid);
        }

        /// <summary>
        /// Loads an existing object addressed by path; the path is resolved by the server through
        /// LoadNi.
        /// </summary>
        internal ProductionSchedule(String strPath, ProxyArch.Objects.Session session) : base(session)
        {
            Load(strPath);
        }

        /// <summary>
        /// Wraps contract data that was already received, as LoadObjects does, without any server
        /// call.
        /// </summary>
        internal ProductionSchedule(ContractsData.ProductionSchedule data, ProxyArch.Objects.Session session) : base(session)
        {
            LoadData(data);
        }

        /// <summary>
        /// Uses a cast rather than as, so data of another NamedObjectBase type throws
        /// InvalidCastException here instead of being loaded.
        /// </summary>
        internal ProductionSchedule(ContractsArch.BaseClasses.NamedObjectBase data, ProxyArch.Objects.Session session) : base(session)
        {
            LoadData((ContractsData.ProductionSchedule)data);
        }

        /// <summary>
        /// Batch loader that returns OID to proxy for the requested ids. Cached ProductionSchedule
        /// proxies are taken first and their ids removed from idsOfObjects, which is the caller's
        /// list and is changed in place. Only the remaining ids go to the server in one
        /// LoadMultiple call. Example: ids [5, 8, 9] with 8 cached leave [5, 9] in the caller's
        /// list, send those two, and return 8 plus whichever of 5 and 9 came back non-null.
        /// </summary>
        internal static Dictionary<long, ProxyArch.BaseClasses.NamedObjectBase> LoadObjects(List<long> idsOfObjects, ProxyArch.Objects.Session session)
        {
            // Capacity is the requested count before cached ids are removed. Keys must be unique:
            // a cached id listed twice reaches Dictionary.Add twice, which throws
            // ArgumentException.
            Dictionary<long, ProxyArch.BaseClasses.NamedObjectBase> mapIdToExistingObject = new Dictionary<long, ProxyArch.BaseClasses.NamedObjectBase>(idsOfObjects.Count);
            Dictionary<long, ContractsData.ProductionSchedule> mapIdToLoadedData = null;

            int nAttempt = 0;
            
            foreach (long nOid in idsOfObjects)
            {
                // The as-cast turns a cache hit of another type into null, so such an id stays in
                // the list and is sent to the server.
                Business.Objects.ProductionSchedule prodObject = session.ObjectCache.GetServerObject(nOid) as Business.Objects.ProductionSchedule;
                if (prodObject != null)
                    mapIdToExistingObject.Add(nOid, prodObject);
            }

            // Removal is done after the scan because a List cannot be changed while foreach walks
            // it; List.Remove drops only the first occurrence of each id.
            foreach (var item in mapIdToExistingObject)
                idsOfObjects.Remove(item.Key);

            // When every id was cached, no liveness check and no server call happen. The retry
            // loop matches the constructors' loop but takes no lock, since this static method
            // works on no single instance.
            if (idsOfObjects.Count != 0)
            {
                while (nAttempt < session.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!session.IsServiceAlive && !session.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(session, ref nAttempt);
                        }
                        else
                        {
                            // The channel is fetched on each attempt from the session passed in,
                            // not from any instance.
                            mapIdToLoadedData = ProxyArch.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.IProductionSchedule>("IProductionSchedule", session).LoadMultiple(idsOfObjects);
                            session.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ce, session);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, se, session);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ProductionSchedule.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // mapIdToLoadedData stays null if the loop ended without a completed call, and then
            // only cached objects are returned. Null values in the server's answer are skipped, so
            // those ids have no entry in the result.
            if (mapIdToLoadedData != null)
            {
                foreach (KeyValuePair<long, ContractsData.ProductionSchedule> item in mapIdToLoadedData)
                {
                    if (item.Value != null)
                    {
                        // Each new proxy is built from the received data without another server
                        // call; its LoadData registers it in the session's object cache.
                        ProductionSchedule newObject = new ProductionSchedule(item.Value, session);
                        mapIdToExistingObject.Add(item.Key, newObject);
                    }
                }
            }
            return mapIdToExistingObject;
        }

		#endregion

        #region Load

        /// <summary>
        /// Loads the ProductionSchedule object with specified Oid from the server and assigns that data to the proxy object.
        /// </summary>
        /// <param name="nOid">Unique Id of the Object which has to be loaded.</param>
        private void Load(Int64 nOid)
        {
            // Fetches by OID with LoadNi_Long and applies the result through LoadData, returning
            // from inside the loop on success. Unlike the creating constructors it opens no
            // TransactionScope and has no logging context scope.
            var nAttempt = 0;
            lock (LockObject)
            {
                while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                        }
                        else
                        {
                            LoadData(GetChannel().LoadNi_Long(nOid));
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ProductionSchedule.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// Loads the ProductionSchedule object with specified path and name from the server and assigns that data to the proxy object.
        /// </summary>
        /// <param name="strPath">Path of the named Object which has to be loaded.</param>
        private void Load(String strPath)
        {
            // Same as the OID overload, but the server is asked by path through LoadNi.
            var nAttempt = 0;
            lock (LockObject)
            {
                while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                        }
                        else
                        {
                            LoadData(GetChannel().LoadNi(strPath));
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ProductionSchedule.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Loads the data from the specified Data Object.
        /// </summary>
        /// <param name="data">Loaded Data Object, with the values.</param>
        internal override void LoadDataFromBase(ContractsArch.BaseClasses.ObjectBase data)
        {
            // Typed entry point for the base class: data that is not a ProductionSchedule contract
            // object is ignored without an exception.
            ContractsData.ProductionSchedule localData = data as ContractsData.ProductionSchedule;
            if (localData != null)
            {
                LoadData(localData);
            }
        }

        /// <summary>
        /// Loads the data from the specified Data Object.
        /// </summary>
        /// <param name="data">Loaded Data Object, with the values.</param>
        internal void LoadData(ContractsData.ProductionSchedule data)
        {
            // Central routine used by every constructor, load and reload. The OID is fixed and
            // base data loaded before the object is put in the named-object cache; scalars and the
            // Line coupler come next, then the three collections are created or resynchronised.
            // IsLoaded becomes true only at the very end, so an exception part-way leaves it
            // false.
            lock (LockObject)
            {
                Logger.DoLog("Loading ProductionSchedule with OID: {0}", data.OID_Long);
                // A resource object loads once: a later call for a loaded resource object returns
                // before touching any state, so Reload fetches data for it but does not apply it.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
                IsLoaded = false;
                // A negative OID that the session has mapped is replaced before use. Example: data
                // with OID -4 and MapOids holding -4 to 230 is stored and cached as 230, although
                // the log line above shows -4; the data object itself is changed too.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                SetOid(data.OID_Long);

				base.LoadData(data);
                // Registered under the possibly remapped OID set just above.
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);
                _fieldLineControlDownloadSettings = data.LineControlDownloadSettings;
                _fieldRandomFeederSetupMode = (ProxyBizTypes.RandomFeederSetupMode)data.RandomFeederSetupMode_Int;

                // handle coupler
                _fieldLineId.SetOID(data.Line_Long, SessionInstance);
                // Dropping the cached Line makes the next access resolve the OID just stored, so a
                // changed line reference from the server is not hidden by the previous proxy.
                _fieldLine = null;

                #region Collections

                #region m_ProductionScheduleElements
                // First load creates the list proxy once. Resource objects get a proxy without
                // association id and without event handlers, so edits to their elements are not
                // forwarded by this class. Server objects hook all five list events to the
                // handlers below, each of which sends the change to the server.
                if (_fieldProductionScheduleElements == null)
                {
                    if (IsResourceObject)
                    {
                        _fieldProductionScheduleElements = new Architecture.Collections.ListProxy<ProxyBiz.ProductionScheduleElement>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldProductionScheduleElements = new Architecture.Collections.ListProxy<ProxyBiz.ProductionScheduleElement>(SessionInstance, this, Proxy.Types.AssociationId.ProductionSchedule_m_spProductionScheduleElements, false, false);
                        _fieldProductionScheduleElements.ListAdding += OnProductionScheduleElementsAdding;
                        _fieldProductionScheduleElements.ListRemoving += OnProductionScheduleElementsRemoving;
                        _fieldProductionScheduleElements.ListClearing += OnProductionScheduleElementsClearing;
                        _fieldProductionScheduleElements.ListSwapping += OnProductionScheduleElementsSwapping;
                        _fieldProductionScheduleElements.ListMoving += OnProductionScheduleElementsMoving;
                    }
                    // A null element list from the server leaves the new proxy empty. Each element
                    // is obtained through GetOrCreateNonserver, tied to this list and association
                    // id, and then appended with AddInternal.
                    if (data.ProductionScheduleElements != null)
                    {
                        foreach (ContractsData.ProductionScheduleElement loopData in data.ProductionScheduleElements)
                        {
                            ProxyBiz.ProductionScheduleElement loopObject = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ContractsData.ProductionScheduleElement, ProxyBiz.ProductionScheduleElement>(SessionInstance, loopData, _fieldProductionScheduleElements, Proxy.Types.AssociationId.ProductionSchedule_m_spProductionScheduleElements);
                            _fieldProductionScheduleElements.AddInternal(loopObject);
                        }
                    }
                }
                else
                {
                    if (data.ProductionScheduleElements != null)
                    {
                        // Reload reuses existing proxies by position. GetNewIndexesAndObjects maps
                        // incoming indexes to proxies already held; those are refreshed in place,
                        // the rest are obtained as on first load. Example: three incoming elements
                        // with a map holding indexes 0 and 2 refresh the proxies at 0 and 2 and
                        // obtain a new one for index 1.
                        Dictionary<Int64, ProxyBiz.ProductionScheduleElement> mapNewObjects = Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects(_fieldProductionScheduleElements, data.ProductionScheduleElements);

                        List<ProxyBiz.ProductionScheduleElement> listObjects = new List<ProxyBiz.ProductionScheduleElement>(data.ProductionScheduleElements.Count);

                        int nIndex = 0;
                        foreach (ContractsData.ProductionScheduleElement loopData in data.ProductionScheduleElements)
                        {
                            ProxyBiz.ProductionScheduleElement loopObject = null;
                            if (mapNewObjects.ContainsKey(nIndex))
                            {
                                loopObject = mapNewObjects[nIndex];
                                // A reused proxy is refreshed from the incoming data instead of
                                // being replaced, so references to that instance held elsewhere
                                // keep pointing at current data.
                                loopObject.LoadData(loopData);
                            }
                            else
                            {
                                loopObject = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ContractsData.ProductionScheduleElement, ProxyBiz.ProductionScheduleElement>(SessionInstance, loopData, _fieldProductionScheduleElements, Proxy.Types.AssociationId.ProductionSchedule_m_spProductionScheduleElements);
                            }

                            listObjects.Add(loopObject);
                            nIndex++;
                        }

                        // One SyncInternal call applies the whole new sequence in server order
                        // rather than item-by-item edits.
                        _fieldProductionScheduleElements.SyncInternal(listObjects);
                    }
                    else
                    {
                        // On reload a null list from the server empties the local collection,
                        // whereas on first load null just leaves the new proxy empty.
                        _fieldProductionScheduleElements.ClearInternal();
                    }
                }
                #endregion

                #region m_Comments
                // As with the element list, only server objects hook the add, remove and clear
                // events; a dictionary has no swap or move handlers. listIsKey, holding a single
                // false, is passed to DictionaryProxy as it stands.
                if (_fieldComments == null)
                {
                    List<Boolean> listIsKey = new List<Boolean>();
                    listIsKey.Add(false);

                    if (IsResourceObject)
                    {
                        _fieldComments = new Architecture.Collections.DictionaryProxy<int, string>(SessionInstance, this, false, listIsKey);
                    }
                    else
                    {
                        _fieldComments = new Architecture.Collections.DictionaryProxy<int, string>(SessionInstance, this, Proxy.Types.AssociationId.ProductionSchedule_m_spComments, false, listIsKey);
                        _fieldComments.DictionaryAdding += OnCommentsAdding;
                        _fieldComments.DictionaryRemoving += OnCommentsRemoving;
                        _fieldComments.DictionaryClearing += OnCommentsClearing;
                    }

                    if (data.Comments_CR_Long != null)
                    {
                        // Comments_CR_Long maps each key to a pair of record OID and text;
                        // AddInternal receives key, text and record OID in that order.
                        foreach (KeyValuePair<int, KeyValuePair<Int64, string>> loopEntry in data.Comments_CR_Long)
                        {
                            _fieldComments.AddInternal(loopEntry.Key, loopEntry.Value.Value, loopEntry.Value.Key);
                        }
                    }
                }
                else
                {
                    if (data.Comments_CR_Long != null)
                    {
                        // The helper lists local keys to drop. Each incoming entry whose key and
                        // record OID pair is unknown then replaces any local entry with that key.
                        // Example: local {1:(10,"a"), 2:(11,"b")}, incoming {1:(10,"a"),
                        // 2:(15,"c")}: key 1 is left alone, key 2 is removed and re-added with
                        // record 15 and text "c", and keys still left in listKeysToRemove are
                        // removed at the end.
                        List<Int32> listKeysToRemove = Architecture.Collections.CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR_Long);

                        foreach (KeyValuePair<Int32, KeyValuePair<Int64, string>> loopEntry in data.Comments_CR_Long)
                        {
                            Int32 nKey = loopEntry.Key;
                            string strValue = loopEntry.Value.Value;
                            Int64 nDataOid = loopEntry.Value.Key;

                            // Only key and record OID are checked, so an entry already present
                            // with the same record OID is kept even if its text differs from the
                            // incoming text.
                            if (!_fieldComments.ContainsCollectionRecord(nKey, nDataOid))
                            {
                                if (_fieldComments.ContainsKey(nKey))
                                {
                                    _fieldComments.RemoveInternal(nKey);
                                    // Taking the key off listKeysToRemove keeps the final loop
                                    // from deleting the entry added on the next line.
                                    listKeysToRemove.Remove(nKey);
                                }
                                _fieldComments.AddInternal(nKey, strValue, nDataOid);
                            }
                        }
                        foreach (Int32 nKeyToRemove in listKeysToRemove)
                        {
                            _fieldComments.RemoveInternal(nKeyToRemove);
                        }
                    }
                    else
                    {
                        // On reload a null comments map from the server clears the local
                        // dictionary.
                        _fieldComments.ClearInternal();
                    }
                }
                #endregion

                #region m_ExternalLinks
                // External links follow the same create-once scheme as the elements: resource
                // objects get an unhooked proxy, server objects hook the five list events to the
                // ExternalLinks handlers.
                if (_fieldExternalLinks == null)
                {
                    if (IsResourceObject)
                    {
                        _fieldExternalLinks = new Architecture.Collections.ListProxy<ProxyBiz.ExternalLink>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldExternalLinks = new Architecture.Collections.ListProxy<ProxyBiz.ExternalLink>(SessionInstance, this, Proxy.Types.AssociationId.ProductionSchedule_m_spExternalLinks, false, false);
                        _fieldExternalLinks.ListAdding += OnExternalLinksAdding;
                        _fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
                        _fieldExternalLinks.ListClearing += OnExternalLinksClearing;
                        _fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
                        _fieldExternalLinks.ListMoving += OnExternalLinksMoving;
                    }
                    if (data.ExternalLinks != null)
                    {
                        foreach (ContractsData.ExternalLink loopData in data.ExternalLinks)
                        {
                            ProxyBiz.ExternalLink loopObject = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ContractsData.ExternalLink, ProxyBiz.ExternalLink>(SessionInstance, loopData, _fieldExternalLinks, Proxy.Types.AssociationId.ProductionSchedule_m_spExternalLinks);
                            _fieldExternalLinks.AddInternal(loopObject);
                        }
                    }
                }
                else
                {
                    if (data.ExternalLinks != null)
                    {
                        // Same index-based reuse as for the elements: matched indexes refresh
                        // existing ExternalLink proxies, the rest are obtained through
                        // GetOrCreateNonserver, and SyncInternal applies the final order.
                        Dictionary<Int64, ProxyBiz.ExternalLink> mapNewObjects = Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);

                        List<ProxyBiz.ExternalLink> listObjects = new List<ProxyBiz.ExternalLink>(data.ExternalLinks.Count);

                        int nIndex = 0;
                        foreach (ContractsData.ExternalLink loopData in data.ExternalLinks)
                        {
                            ProxyBiz.ExternalLink loopObject = null;
                            if (mapNewObjects.ContainsKey(nIndex))
                            {
                                loopObject = mapNewObjects[nIndex];
                                loopObject.LoadData(loopData);
                            }
                            else
                            {
                                loopObject = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ContractsData.ExternalLink, ProxyBiz.ExternalLink>(SessionInstance, loopData, _fieldExternalLinks, Proxy.Types.AssociationId.ProductionSchedule_m_spExternalLinks);
                            }

                            listObjects.Add(loopObject);
                            nIndex++;
                        }

                        _fieldExternalLinks.SyncInternal(listObjects);
                    }
                    else
                    {
                        _fieldExternalLinks.ClearInternal();
                    }
                }
                #endregion

                #endregion

                // The object type is set after all data is in place and before OnLoadDataComplete,
                // so the hook sees a filled object that already has its type.
                this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ProductionSchedule);

                OnLoadDataComplete(data);
                // Set last; an exception anywhere above leaves IsLoaded false, which also keeps
                // the resource-object early return from firing on the next call.
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Single-shot reload: no liveness check and no retry loop, so any failure, communication
        /// errors included, is logged and rethrown to the caller. Fetch and apply happen under one
        /// lock, so other code locking LockObject sees either the old or the new state.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                lock (LockObject)
                {
                    ContractsData.ProductionSchedule loadedData = GetChannel().LoadNi_Long(OID_Long);
                    LoadData(loadedData);
                    // Marks the service alive only after the data has been applied without an
                    // exception.
                    SessionInstance.IsServiceAlive = true;
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProductionSchedule.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Reloads the data from the server (e.g. this is useful if another client has updated something and this object should also show the updated data).
        /// Note: If any properties, relations or associations have been changed on the client but they have not yet been saved, then the changes are discarded.
        /// </summary>
        public override void Reload()
        {
            // Same fetch as ReloadInitialize but with the liveness check and retry loop. No
            // TransactionScope is opened, because nothing is written to the server. For a resource
            // object that is already loaded, LoadData returns early, so the fetched data is not
            // applied.
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                var nAttempt = 0;
                lock (LockObject)
                {
                    while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                            }
                            else
                            {
                                ContractsData.ProductionSchedule loadedData = GetChannel().LoadNi_Long(OID_Long);
                                LoadData(loadedData);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ProductionSchedule.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

		#endregion

		#region Collection Events

		#region ProductionScheduleElements
		/// <summary>
		/// Forwards an element add to the server by the item's OID. ValidateObjectSessionInstances
		/// runs first, outside the lock, so the item's session is checked before any server call.
		/// There is no retry loop: a communication failure propagates, and the scope is disposed
		/// without Commit.
		/// </summary>
		private long OnProductionScheduleElementsAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnProductionScheduleElementsAdding"))
            {
                // Starts at -1 and is never changed in this handler, so -1 is what the list proxy
                // gets back for an element add.
                long nDetailsOid = -1;

                using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    ValidateObjectSessionInstances(args.Item);
                    lock (LockObject)
                    {
                        // args.Item is cast to ProductionScheduleElement; an object of another
                        // type throws InvalidCastException inside the lock, before the server is
                        // called.
                        GetChannel().ProductionScheduleElementsAdd_Long(OID_Long, ((ProxyBiz.ProductionScheduleElement)args.Item).OID_Long);
                    }
                    transactionScope.Commit();

                    return nDetailsOid;
                }
            }
        }

        /// <summary>
        /// The server is given the position, found with IndexOf on ProductionScheduleElements, not
        /// the OID. The item must therefore still be in the list when this runs; calling it after
        /// removal would send a different index.
        /// </summary>
        private long OnProductionScheduleElementsRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnProductionScheduleElementsRemoving"))
            {
                long nDetailsOid = -1;

                using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ProductionScheduleElementsRemove_Long(OID_Long, ProductionScheduleElements.IndexOf((ProxyBiz.ProductionScheduleElement)args.Item));
                    }
                    transactionScope.Commit();

                    return nDetailsOid;
                }
            }
        }

        /// <summary>
        /// Sends one clear for the whole collection on the server; args is not read.
        /// </summary>
        private long OnProductionScheduleElementsClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnProductionScheduleElementsClearing"))
            {
                long nDetailsOid = -1;

                using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ProductionScheduleElementsClear_Long(OID_Long);
                    }
                    transactionScope.Commit();

                    return nDetailsOid;
                }
            }
        }

        /// <summary>
        /// Value1 and Value2 are passed to the server as given and are not checked here.
        /// </summary>
        private long OnProductionScheduleElementsSwapping(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnProductionScheduleElementsSwapping"))
            {
                long nDetailsOid = -1;

                using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ProductionScheduleElementsSwap_Long(OID_Long, args.Value1, args.Value2);
                    }
                    transactionScope.Commit();

                    return nDetailsOid;
                }
            }
        }

        /// <summary>
        /// As with swapping, the two values from args go to the server in the same order, without
        /// checks in this handler.
        /// </summary>
        private long OnProductionScheduleElementsMoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnProductionScheduleElementsMoving"))
            {
                long nDetailsOid = -1;

                using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ProductionScheduleElementsMove_Long(OID_Long, args.Value1, args.Value2);
                    }
                    transactionScope.Commit();

                    return nDetailsOid;
                }
            }
        }
		#endregion

		#region Comments
		/// <summary>
		/// The only handler whose result is not -1: CommentsAdd2_Long returns an OID, which becomes
		/// this handler's result for the dictionary proxy. Key and value are cast from object, so a
		/// non-int key or a non-string value throws InvalidCastException before the server call.
		/// </summary>
		private long OnCommentsAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsAdding"))
            {
                long nDetailsOid = -1;

                using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        nDetailsOid = GetChannel().CommentsAdd2_Long(OID_Long, (Int32)args.Key, (String)args.Value);
                    }
                    transactionScope.Commit();

                    return nDetailsOid;
                }
            }
        }

        /// <summary>
        /// Removes by key only; the record OID is not sent.
        /// </summary>
        private long OnCommentsRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsRemoving"))
            {
                long nDetailsOid = -1;

                using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().CommentsRemove_Long(OID_Long, (Int32)args.Key);
                    }
                    transactionScope.Commit();

                    return nDetailsOid;
                }
            }
        }

        /// <summary>
        /// Clears every comment of this object on the server in one call; the dictionary entries
        /// are not sent.
        /// </summary>
        private long OnCommentsClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsClearing"))
            {
                long nDetailsOid = -1;

                using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().CommentsClear_Long(OID_Long);
                    }
                    transactionScope.Commit();

                    return nDetailsOid;
                }
            }
        }
		#endregion

		#region ExternalLinks
		/// <summary>
		/// Mirrors the element add: the link's session is checked first, then its OID is sent under
		/// the lock.
		/// </summary>
		private long OnExternalLinksAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksAdding"))
            {
                long nDetailsOid = -1;

                using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    ValidateObjectSessionInstances(args.Item);
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksAdd_Long(OID_Long, ((ProxyBiz.ExternalLink)args.Item).OID_Long);
                    }
                    transactionScope.Commit();

                    return nDetailsOid;
                }
            }
        }

        /// <summary>
        /// Like element removal, the position is taken from ExternalLinks when this runs, so the
        /// link must still be in the list.
        /// </summary>
        private long OnExternalLinksRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksRemoving"))
            {
                long nDetailsOid = -1;

                using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ProxyBiz.ExternalLink)args.Item));
                    }
                    transactionScope.Commit();

                    return nDetailsOid;
                }
            }
        }

        /// <summary>
        /// One server call clears all external links of this object.
        /// </summary>
        private long OnExternalLinksClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksClearing"))
            {
                long nDetailsOid = -1;

                using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksClear_Long(OID_Long);
                    }
                    transactionScope.Commit();

                    return nDetailsOid;
                }
            }
        }

        /// <summary>
        /// The two values from args are forwarded unchanged to ExternalLinksSwap_Long.
        /// </summary>
        private long OnExternalLinksSwapping(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksSwapping"))
            {
                long nDetailsOid = -1;

                using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
                    }
                    transactionScope.Commit();

                    return nDetailsOid;
                }
            }
        }

        /// <summary>
        /// The two values from args are forwarded unchanged to ExternalLinksMove_Long.
        /// </summary>
        private long OnExternalLinksMoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksMoving"))
            {
                long nDetailsOid = -1;

                using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
                    }
                    transactionScope.Commit();

                    return nDetailsOid;
                }
            }
        }
		#endregion

		#endregion

		#region Properties

		/// <summary>
		/// Line, for which this Production Schedule is set up.
		/// </summary>
		[Architecture.Attributes.Documentation(@"Line, for which this Production Schedule has been set up")]
		[Architecture.Attributes.Model(true)]
        [Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Coupler)]
        [DefaultValue(null)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ProxyBiz.Line Line
        {
            // Lazy resolution: the first read after LoadData or deserialization turns the stored
            // OID into a Line proxy with GetOrCreateServerFromCoupler and caches it. While the
            // coupler holds no loaded OID, the getter returns null without a lookup.
            get
            {
                using (new Log4NetRuntimeContextScope("get_ProxyBiz.Line Line"))
                {
                    try
                    {
                        if (_fieldLine == null && _fieldLineId.IsLoaded)
                        {
                            _fieldLine = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.Line>(SessionInstance, _fieldLineId);
                        }

                        return _fieldLine;
                    }
                    catch (Exception ex)
                    {
                        // Errors while resolving are logged under the property name and rethrown
                        // unchanged.
                        Logger.DoLog("ProductionSchedule:ProxyBiz.Line Line: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Returns early when the cached Line equals value, or when no line is set and null is
            // assigned. Otherwise the server is updated first, and only after that call returns
            // are the old value recorded and the coupler and cache updated, so a failed call
            // leaves local state as it was for the next attempt.
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBiz.Line Line"))
                {
                    // If _fieldLine has not been resolved yet, the first test cannot match, so
                    // assigning the current line again still reaches the server.
                    if ((_fieldLine != null && _fieldLine.Equals(value)) || (!_fieldLineId.IsLoaded && value == null))
                    {
                        return;
                    }

                    // The session check runs before the transaction opens and is also made for
                    // null.
                    ValidateObjectSessionInstances(value);
                    using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        var nAttempt = 0;
                        lock (LockObject)
                        {
                            while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                    }
                                    else
                                    {
                                        if (value != null)
                                        {
                                            GetChannel().set_LineRef_Long(OID_Long, value.OID_Long);
                                             // Line is read through the getter while _fieldLine
                                             // still holds the old value, so the recorded undo
                                             // value is the current line even if it had not been
                                             // resolved before.
                                             RollbackManager.Set(Line, Proxy.Types.PropertyId.ProductionSchedule_LineRef, this);
                                            _fieldLineId.SetOID(value.OID_Long, SessionInstance);
                                            _fieldLine = value;
                                            
                                        }
                                        else
                                        {
                                            // Clearing goes through a different call,
                                            // set_Line_Long with null, and the coupler is set to
                                            // OID 0, the same value Undo uses when restoring no
                                            // line.
                                            GetChannel().set_Line_Long(OID_Long, null);
                                            RollbackManager.Set(Line, Proxy.Types.PropertyId.ProductionSchedule_LineRef, this);
                                            _fieldLineId.SetOID(0, SessionInstance);
                                            _fieldLine = null;
                                            
                                        }
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ce)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException se)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, se, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ProductionSchedule:ProxyBiz.Line Line: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
               }
            }
        }

		/// <summary>
		/// Collection of Production Schedule Elements
		/// </summary>
		[Architecture.Attributes.Documentation(@"Collection of Production Schedule Elements")]
		[Architecture.Attributes.CollectionType("ProductionScheduleElement", Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Proxy.Types.ObjectStereotype.Object, Proxy.Types.PropertyId.ProductionScheduleElementCollection_Token1)]
		[Architecture.Attributes.Model(true)]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Collection)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Architecture.Collections.ListProxy<ProxyBiz.ProductionScheduleElement> ProductionScheduleElements
        {
            // Returns the live ListProxy; for server objects, changes made through it reach the
            // server through the handlers hooked in LoadData. Null before the first LoadData.
            get
            {
                return _fieldProductionScheduleElements;
            }
        }

		/// <summary>
		/// Comments
		/// </summary>
		[Architecture.Attributes.Documentation(@"Comments")]
		[Architecture.Attributes.CollectionType("int", Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Proxy.Types.ObjectStereotype.Int, Proxy.Types.PropertyId.CommentCollection_Token1)]
		[Architecture.Attributes.CollectionType("string", Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Proxy.Types.ObjectStereotype.String, Proxy.Types.PropertyId.CommentCollection_Token2)]
		[Architecture.Attributes.Model(true)]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Collection)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Architecture.Collections.DictionaryProxy<int, string> Comments
        {
            // Returns the live DictionaryProxy; adds, removes and clears on it are forwarded by
            // the Comments handlers for server objects only.
            get
            {
                return _fieldComments;
            }
        }

		/// <summary>
		/// Bit wise coded download settings (DownloadSetting) which is used in line control.
		/// </summary>
		[Architecture.Attributes.Documentation(@"Bit wise coded download settings (DownloadSetting) which is used in line control.")]
		[Architecture.Attributes.Model(true)]
        [DefaultValue(0)]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public int LineControlDownloadSettings
        {
            get
            {
                // Returns the local copy; no server read happens here.
                return _fieldLineControlDownloadSettings;
            }
            // Equal values return early without a transaction. The server is written first, then
            // RollbackManager records the old field value, then the field changes; swapping the
            // last two steps would record the new value as the undo target.
            set
            {
                using (new Log4NetRuntimeContextScope("set_int LineControlDownloadSettings"))
                {
                    if (_fieldLineControlDownloadSettings.Equals(value))
                    {
                        return;
                    }

                    using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        var nAttempt = 0;
                        lock (LockObject)
                        {
                            while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                    }
                                    else
                                    {
                                        GetChannel().set_LineControlDownloadSettings_Long(OID_Long, value);

                                         RollbackManager.Set(_fieldLineControlDownloadSettings, Proxy.Types.PropertyId.ProductionSchedule_LineControlDownloadSettings, this);
                                        _fieldLineControlDownloadSettings = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ce)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException se)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, se, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ProductionSchedule:int LineControlDownloadSettings: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
               }
            }
        }

		/// <summary>
		/// Determine the mode of the random setup functionality
		/// </summary>
		[Architecture.Attributes.Documentation(@"Determine the mode of the random setup functionality")]
		[Architecture.Attributes.Model(true)]
        [DefaultValue(ProxyBizTypes.RandomFeederSetupMode.Disabled)]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public ProxyBizTypes.RandomFeederSetupMode RandomFeederSetupMode
        {
            get
            {
                // Returns the local copy, last set by LoadData, the setter, an update notification
                // or Undo.
                return _fieldRandomFeederSetupMode;
            }
            // Same order as the LineControlDownloadSettings setter: server write, then record the
            // old value, then assign.
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.RandomFeederSetupMode RandomFeederSetupMode"))
                {
                    if (_fieldRandomFeederSetupMode.Equals(value))
                    {
                        return;
                    }

                    using (var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        var nAttempt = 0;
                        lock (LockObject)
                        {
                            while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                    }
                                    else
                                    {
                                        // The (Int32) cast sends the enum's numeric value, the
                                        // counterpart of the RandomFeederSetupMode_Int value that
                                        // LoadData reads.
                                        GetChannel().set_RandomFeederSetupMode_Int_Long(OID_Long, (Int32)value);

                                         RollbackManager.Set(_fieldRandomFeederSetupMode, Proxy.Types.PropertyId.ProductionSchedule_RandomFeederSetupMode, this);
                                        _fieldRandomFeederSetupMode = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ce)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException se)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, se, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ProductionSchedule:ProxyBizTypes.RandomFeederSetupMode RandomFeederSetupMode: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
               }
            }
        }

		/// <summary>
		/// Collection which contains references to external documents.
		/// </summary>
		[Architecture.Attributes.Documentation(@"Collection which contains references to external documents.")]
		[Architecture.Attributes.CollectionType("ExternalLink", Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Proxy.Types.ObjectStereotype.Object, Proxy.Types.PropertyId.ExternalLinkCollection_Token1)]
		[Architecture.Attributes.Model(true)]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Collection)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Architecture.Collections.ListProxy<ProxyBiz.ExternalLink> ExternalLinks
        {
            get
            {
                // Returns the live ExternalLinks proxy; null before the first LoadData.
                return _fieldExternalLinks;
            }
        }
        #endregion

        #region GetChannel

        /// <summary>
        /// This currently selected channel to SiplacePro Server core will be returned.
        /// </summary>
        /// <returns>Channel interface to the server proxy.</returns>
        private Contracts.Service.Business.Objects.IProductionSchedule GetChannel()
        {
            // Looked up from SessionManager on every call by contract name and this object's
            // session, so no channel reference is kept in the object.
            return ProxyArch.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.IProductionSchedule>("IProductionSchedule", SessionInstance);
        }
		#endregion

		#region Explicit Interface Implementations

		#region IProxy

		/// <summary>
		/// Returns the proxy object which is internally used by this object to do it's remote procedure calls (RPCs).
		/// </summary>
		/// <returns>A proxy instance that is used for rpc (remote procedure calls). This will be null on the server.</returns>
		object Architecture.Interfaces.IProxy.GetProxy()
        {
            // Hands out the same channel GetChannel supplies, typed as object.
            return GetChannel();
        }

        /// <summary>
        /// Processes notifications about new ServerObjects/ResourceObjects which were created by adding them to
        /// an existing ServerObjects/ResourceObjects m_SubObjectLists or by adding them to an existing m_NamedSubObjectDictionary.
        /// </summary>
        /// <param name="notificationCreate">Notification about new ServerObjects/ResourceObjects.</param>
        internal override sealed void ProcessCreateNotification(ContractsArch.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // Routes a server create notification by its association id to the matching
            // collection, which processes it itself; unknown ids go to
            // OnCustomProcessCreateNotification. All three collections must already exist from
            // LoadData.
            switch ((Proxy.Types.AssociationId)notificationCreate.AID_Int)
            {
                #region m_ProductionScheduleElements
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ProductionSchedule_m_spProductionScheduleElements:
                    _fieldProductionScheduleElements.ProcessCreateNotification(notificationCreate);
                    break;
                #endregion
                #region m_Comments
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ProductionSchedule_m_spComments:
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    break;
                #endregion
                #region m_ExternalLinks
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ProductionSchedule_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;
                #endregion
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Removes the ServerObject/ResourceObject from a collection m_SubObjectLists or from a dictionary m_NamedSubObjectDictionary.
        /// If it is not directly a child down in the hierarchy then it will be passed to all childs of the type ServerObjectBase or ResourceObjectBase.
        /// This is called when a delete happens to a ServerObject/NamedObject subobject.
        /// </summary>
        /// <param name="nDeleteSubObjectOid">Oid of the object which needs to be removed.</param>
        internal override sealed bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
        {
            //searching in Subobjects?
            if (_fieldProductionScheduleElements.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            // Collections are asked in the order elements, comments, external links; the first one
            // that reports the OID as its own ends the search, and the custom hook is asked only
            // when none did. All three collections must already exist.
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }

            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Processes notifications about updates (changes in values for properties, etc.) to this object.
        /// </summary>
        /// <param name="notificationUpdate">Notification about the updated object properties.</param>
        internal override sealed void ProcessUpdateNotification(ContractsArch.Notifications.NotificationUpdate notificationUpdate)
        {
            // Applies the packets one by one; each packet's version is passed along with its new
            // value to SetVersionAndUpdate or SetVersionAndUpdateReference. Unknown property ids
            // go to OnCustomProcessUpdateNotification.
            foreach (ContractsArch.Notifications.NotificationUpdatePacket loopPacket in notificationUpdate.Packets)
            {
                int nVersion = loopPacket.Version;
                switch ((Proxy.Types.PropertyId)loopPacket.PropertyId_Int)
                {
                    #region m_LineRef
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProductionSchedule_LineRef:
                        // NewValue is unboxed to long as the line's OID; both the cached Line and
                        // the coupler are passed, so they can change together.
                        SetVersionAndUpdateReference(Proxy.Types.PropertyId.ProductionSchedule_LineRef, nVersion, ref _fieldLine, _fieldLineId, (long)loopPacket.NewValue);
                        break;
                    #endregion
                    #region m_LineControlDownloadSettings
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProductionSchedule_LineControlDownloadSettings:
                        // NewValue is unboxed to int; a boxed value of another type throws
                        // InvalidCastException and ends the loop over packets.
                        SetVersionAndUpdate(Proxy.Types.PropertyId.ProductionSchedule_LineControlDownloadSettings, nVersion, ref _fieldLineControlDownloadSettings, (int)loopPacket.NewValue);
                        break;
                    #endregion
                    #region m_RandomFeederSetupMode
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProductionSchedule_RandomFeederSetupMode:
                        // Unboxing to the enum succeeds for a boxed value of the enum or of its
                        // underlying integer type.
                        SetVersionAndUpdate(Proxy.Types.PropertyId.ProductionSchedule_RandomFeederSetupMode, nVersion, ref _fieldRandomFeederSetupMode, (ProxyBizTypes.RandomFeederSetupMode)loopPacket.NewValue);
                        break;
                    #endregion

                    default:
                        OnCustomProcessUpdateNotification(loopPacket);
                        break;
                }
            }
        }

        /// <summary>
        /// Searches the object tree and finds the object with the specified Oid. The search starts with this object and then iterates down
        /// through the object tree downloaded to the client.
        /// </summary>
        /// <param name="nOid">Unique Identifier of the Object which has to be found.</param>
        /// <returns>Returns the Object with the unique Id and null if the object could not be found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindObject(Int32 nOid)
        {
            // Widens the Int32 OID to long and forwards; every Int32 overload in this class works
            // the same way.
            return FindObject((long)nOid);
        }
        /// <summary>
        /// Wrapper around InternalFindObject that adds logging: a start line only when debug is
        /// enabled, and a result line in finally that is written even when the search throws.
        /// Exceptions are logged and rethrown.
        /// </summary>
        public override Architecture.Interfaces.IObject FindObject(Int64 nOid)
        {
            Architecture.Interfaces.IObject WantedObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            }
            try
            {
                WantedObject = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProductionSchedule.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (WantedObject != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, WantedObject.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
                }
            }
            return WantedObject;
        }

        /// <summary>
        /// Searches the object tree and finds the object with the specified Oid. the search starts with this object and then iterates down
        /// through the object tree downloaded to the client. Even all subobjects are searched. Because of that it could happen that the performance gets low.
        /// </summary>
        /// <param name="nOid">Unique Identifier of the Object which has to be found.</param>
        /// <returns>Returns the Object with the unique Id and null if the object could not be found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindObjectDeep(Int32 nOid)
        {
            return FindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Same wrapper shape as FindObject around InternalFindObjectDeep, additionally inside a
        /// logging context scope.
        /// </summary>
        public override Architecture.Interfaces.IObject FindObjectDeep(Int64 nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                Architecture.Interfaces.IObject WantedObject = null;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
                }
                try
                {
                    WantedObject = InternalFindObjectDeep(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ProductionSchedule.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    if (WantedObject != null)
                    {
                        Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, WantedObject.GetType().Name, ToString());
                    }
                    else
                    {
                        Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                    }
                }
                return WantedObject;
            }
        }

        /// <summary>
        /// Adds to the dictionary passed all ServerObjects which are children of this object, eventually dependent on the flag given.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Flag which defines if only loaded objects have to be included or if also not loaded objects have to be reloaded.</param>
        /// <param name="nHierarchyLevel">The level until how many the method shall hit the server objects in the hierarchy</param>
        /// <param name="dictServerObjects">Dictionary to which all found ServerObjects have to be added.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, Int32> dictServerObjects)
        {
            // Checks the target dictionary before delegating, so null fails with
            // ArgumentNullException before any logging. The closing log line in finally reports
            // the dictionary's total size, including entries the caller added earlier.
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }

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
                    Logger.DoLog("ProductionSchedule.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Adds to the list passed all sub objects which are children of this object, recursing through all children.
        /// </summary>
        /// <param name="childObjects">List to which all child objects have to be added.</param>
        public override void GetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
        {
            // Checks the target list for null before delegating to InternalGetChildSubObjects;
            // exceptions from the walk are logged and rethrown.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProductionSchedule.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Searches through the hierarchy for the given server object defined by it's object id and returns it if it has been found.
        /// </summary>
        /// <param name="nServerObjectId">Unique Id of the server object to find.</param>
        /// <returns>Object with the given Id else if its not there null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindServerObject(Int32 nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Wrapper around InternalFindServerObject with the same debug start line and result
        /// logging in finally as FindObject.
        /// </summary>
        public override Architecture.Interfaces.IObject FindServerObject(Int64 nServerObjectId)
        {
            Architecture.Interfaces.IObject WantedObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            }
            try
            {
                WantedObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProductionSchedule.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (WantedObject != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, WantedObject.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
                }
            }
            return WantedObject;
        }

        /// <summary>
        /// Returns if the object with the given OID is referenced by an (nested) associated object
        /// </summary>
        /// <param name="nOid">Unique Identifier of the object to search.</param>
        /// <returns>True if the object is referenced by an (nested) associated object</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(Int32 nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Wrapper around InternalIsReferencedInHierarchy; the log line in finally shows false when
        /// the inner call threw, because bRet is still at its initial value.
        /// </summary>
        public override bool IsReferencedInHierarchy(Int64 nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool bRet = false;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
                }
                try
                {
                    bRet = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ProductionSchedule.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bRet, ToString());
                }
                return bRet;
            }
        }

		#endregion

		#region IUndo

		/// <summary>
		/// This method is used to undo operations made by the anonymous undo delegate in the lamda expression
		/// used by the set statement of each property. Please note that if you change internals of this class
		/// that this routine might also have to be changed.
		///
		/// Also note that this routine is called by the internals of the transaction and undo framework.
		/// </summary>
		/// <param name="operation">Undo operation whose first property holds the property id and the value to restore; it receives the replaced value.</param>
		void Architecture.Interfaces.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
        {
            // Swaps rather than overwrites: the stored value becomes the field, and the field's
            // previous value is written back into the operation, so applying the same operation
            // again redoes the change. Example: with LineControlDownloadSettings at 6 and a stored
            // value of 2, the field becomes 2 and the operation then holds 6. Only operation[0] is
            // read, and no server call is made.
            ProxyArch.Rollback.UndoProperty prop = operation[0];
            Proxy.Types.PropertyId propertyId = prop.Id;
            object objValue = prop.Value;
            
            switch (propertyId)
            {
                #region m_LineControlDownloadSettings
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProductionSchedule_LineControlDownloadSettings:
                    // The log line shows the field before the swap next to the stored value it is
                    // about to take.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId + "] Value ] [" + _fieldLineControlDownloadSettings + "] Orig Value = [" + objValue + "].", "Undo");
                    int varLineControlDownloadSettings = (int)_fieldLineControlDownloadSettings;
                    _fieldLineControlDownloadSettings = (int)objValue;
                    objValue = varLineControlDownloadSettings;
                    break;
                #endregion
                #region m_RandomFeederSetupMode
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProductionSchedule_RandomFeederSetupMode:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId + "] Value ] [" + _fieldRandomFeederSetupMode + "] Orig Value = [" + objValue + "].", "Undo");
                    ProxyBizTypes.RandomFeederSetupMode varRandomFeederSetupMode = (ProxyBizTypes.RandomFeederSetupMode)_fieldRandomFeederSetupMode;
                    _fieldRandomFeederSetupMode = (ProxyBizTypes.RandomFeederSetupMode)objValue;
                    objValue = varRandomFeederSetupMode;
                    break;
                #endregion

                // For the line, the coupler is reset to the restored Line's OID, or 0 for none, so
                // it agrees with _fieldLine after the swap.
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProductionSchedule_LineRef:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId + "] Value ] [" + _fieldLine + "] Orig Value = [" + objValue + "].", "Undo");
                        ProxyBiz.Line oldValue = _fieldLine;
                        _fieldLine = (ProxyBiz.Line)objValue;

                        if (_fieldLine != null)
                        {
                            _fieldLineId.SetOID(_fieldLine.OID_Long, SessionInstance);
                        }
                        else
                        {
                            _fieldLineId.SetOID(0, SessionInstance);
                        }
                        objValue = oldValue;
                        break;
                    }

                default:
                    // Other property ids are swapped by OnCustomUndo, whose return value is
                    // written back as the replaced value.
                    objValue = OnCustomUndo(propertyId, objValue);
                    break;
            }
            // Writing objValue back completes the swap: every branch leaves the replaced value in
            // it.
            prop.Value = objValue;
        }

		#endregion

		#region Custom Interface Implementation

		#region Internal Methods

		/// <summary>
		/// Searches the object tree and finds the object with the specified Oid. The search starts with this object and then iterates down
		/// through the object tree downloaded to the client.
		/// </summary>
		/// <param name="nOid">Unique Identifier of the Object which has to be found.</param>
		/// <returns>Returns the Object with the unique Id and null if the object could not be found.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Architecture.Interfaces.IObject InternalFindObject(Int32 nOid)
        {
            return InternalFindObject((long)nOid);
        }
        /// <summary>
        /// Shallow search: this object's own OID first, then InternalFindSubObject; the Line is not
        /// searched here.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindObject(Int64 nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }
                return InternalFindSubObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProductionSchedule.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Searches the object tree and finds the object with the specified Oid. The search starts with this object and then iterates down
        /// through the object tree downloaded to the client. Even all subobjects are searched. Because of that it could happen that the performance gets low.
        /// </summary>
        /// <param name="nOid">Unique Identifier of the Object which has to be found.</param>
        /// <returns>Returns the Object with the unique Id and null if the object could not be found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(Int32 nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Depth-first search in a fixed order: this object, the Line, each collection's own OID
        /// and then its contents, and finally the custom hook. The first match wins, so an OID
        /// reachable through two branches is reported from the earlier one.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(Int64 nOid)
        {
            try
            {
                Architecture.Interfaces.IObject WantedObject = null;

                if (OID_Long == nOid)
                {
                    return this;
                }

                // The Line is resolved from its coupler before searching it, so a deep search can
                // create the Line proxy even if Line is never read afterwards.
                if (_fieldLine == null && _fieldLineId.IsLoaded)
                {
                    _fieldLine = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.Line>(SessionInstance, _fieldLineId);
                }
                if (_fieldLine != null)
                {
                    if (_fieldLine.OID_Long == nOid)
                    {
                        return _fieldLine;
                    }
                    // Enters the Line's search through InternalIObject, so its public logging
                    // wrapper is not run.
                    WantedObject = ((Architecture.Interfaces.InternalIObject)_fieldLine).InternalFindObjectDeep(nOid);
                    if (WantedObject != null)
                    {
                        return WantedObject;
                    }
                }

                if (_fieldProductionScheduleElements != null)
                {
                    // A collection has its own OID and can itself be the object found.
                    if (_fieldProductionScheduleElements.OID_Long == nOid)
                    {
                        return _fieldProductionScheduleElements;
                    }
                    WantedObject = ((Architecture.Interfaces.InternalIObject)_fieldProductionScheduleElements).InternalFindObjectDeep(nOid);
                    if (WantedObject != null)
                    {
                        return WantedObject;
                    }
                }

                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return _fieldComments;
                    }
                    WantedObject = ((Architecture.Interfaces.InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    if (WantedObject != null)
                    {
                        return WantedObject;
                    }
                }

                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return _fieldExternalLinks;
                    }
                    WantedObject = ((Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (WantedObject != null)
                    {
                        return WantedObject;
                    }
                }

                WantedObject = OnInternalFindObjectDeep(nOid);
                return WantedObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProductionSchedule.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Searches through the hierarchy for the given server object defined by it's object id and returns it if it has been found.
        /// </summary>
        /// <param name="nServerObjectId">Unique Id of the server object to find.</param>
        /// <returns>Object with the given Id else if its not there null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Compares the coupler's OID directly, so the Line proxy is created only when it is the
        /// object asked for. Unlike the deep search it does not descend into the Line. Collections
        /// are then searched in the same order, followed by the custom hook.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
                Architecture.Interfaces.IObject WantedObject = null;
                if (OID_Long == nServerObjectId)
                {
                    return this;
                }

                if (_fieldLineId.IsLoaded && _fieldLineId.OID == nServerObjectId)
                {
                    if (_fieldLine == null)
                    {
                        _fieldLine = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.Line>(SessionInstance, _fieldLineId);
                    }
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldLine.ObjectType);

                    return _fieldLine;
                }

                if (_fieldProductionScheduleElements != null)
                {
                    WantedObject = ((Architecture.Interfaces.InternalIObject)_fieldProductionScheduleElements).InternalFindServerObject(nServerObjectId);
                    if (WantedObject != null)
                    {
                        return WantedObject;
                    }
                }

                if (_fieldComments != null)
                {
                    WantedObject = ((Architecture.Interfaces.InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                    if (WantedObject != null)
                    {
                        return WantedObject;
                    }
                }

                if (_fieldExternalLinks != null)
                {
                    WantedObject = ((Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (WantedObject != null)
                    {
                        return WantedObject;
                    }
                }

                WantedObject = OnInternalFindServerObject(nServerObjectId);
                return WantedObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProductionSchedule.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Adds to the dictionary passed all ServerObjects which are children of this object, eventually dependent on the flag given.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Flag which defines if only loaded objects have to be included or if also not loaded objects have to be reloaded.</param>
        /// <param name="nHierarchyLevel">The minimum level until how many the method shall hit the server objects in the hierarchy</param>
        /// <param name="dictServerObjects">Dictionary to which all found ServerObjects have to be added.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // Each call raises nHierarchyLevel by one before recording, so a call with 0 stores
            // the Line with level 1 and passes 1 on to the collections. With bOnlyIncludeLoaded
            // false an unresolved Line is resolved first; with true it is skipped unless already
            // cached. Resource collections are not walked.
            try
            {
                nHierarchyLevel++;

                if (!bOnlyIncludeLoaded && _fieldLine == null && _fieldLineId.IsLoaded)
                {
                    _fieldLine = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.Line>(SessionInstance, _fieldLineId);
                }

                // Only a Line that is a server object is recorded and descended into.
                if (_fieldLine != null && _fieldLine.IsServerObject)
                {
                    // A Line reached twice keeps the level from its first recording, yet the
                    // recursion below runs each time.
                    if (!dictServerObjects.ContainsKey(_fieldLine))
                    {
                        dictServerObjects.Add(_fieldLine, nHierarchyLevel);
                    }
                    ((Architecture.Interfaces.InternalIObject)_fieldLine).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldProductionScheduleElements != null && !_fieldProductionScheduleElements.IsResourceObject)
                {
                    ((Architecture.Interfaces.InternalIObject)_fieldProductionScheduleElements).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldComments != null && !_fieldComments.IsResourceObject)
                {
                    ((Architecture.Interfaces.InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
                {
                    ((Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProductionSchedule.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Adds to the list passed all sub objects which are children of this object, recursing through all children.
        /// </summary>
        /// <param name="childObjects">List to which all child objects have to be added.</param>
        public override void InternalGetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
        {
            // Walks only collections that are neither resource nor named objects, then the custom
            // hook; the Line is not visited.
            try
            {
                if (_fieldProductionScheduleElements != null && !_fieldProductionScheduleElements.IsResourceObject && !_fieldProductionScheduleElements.IsNamedObject)
                {
                    ((Architecture.Interfaces.InternalIObject)_fieldProductionScheduleElements).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
                {
                    ((Architecture.Interfaces.InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
                {
                    ((Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                }

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProductionSchedule.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Returns if the object with the given OID is referenced by an (nested) associated object
        /// </summary>
        /// <param name="nOid">Unique Identifier of the object to search.</param>
        /// <returns>True if the object is referenced by an (nested) associated object</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(Int32 nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Checks this OID, then the Line, each collection's own OID and contents, then the custom
        /// hook. Unlike InternalFindObjectDeep it does not resolve the Line from its coupler, so
        /// while the line has not been resolved, its OID alone does not make this return true.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
                if (OID_Long == nOid) return true;

                if (_fieldLine != null)
                {
                    if (_fieldLine.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((Architecture.Interfaces.InternalIObject)_fieldLine).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                if (_fieldProductionScheduleElements != null)
                {
                    if (_fieldProductionScheduleElements.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((Architecture.Interfaces.InternalIObject)_fieldProductionScheduleElements).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((Architecture.Interfaces.InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProductionSchedule.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

		#endregion

		#endregion

		#endregion

	}
}

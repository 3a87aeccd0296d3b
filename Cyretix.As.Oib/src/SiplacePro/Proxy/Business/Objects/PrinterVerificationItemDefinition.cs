/*
 * Keeps a local copy of one server-held object and sends every change to the server through a
 * channel tied to this object's session. Construction and loading fetch a contract data object
 * from that channel and pass it to LoadData, which fills the four scalar fields and builds or
 * merges the Comments dictionary and ExternalLinks list. Those collections call the OnComments and
 * OnExternalLinks handlers, which turn local edits into channel calls. Scalar setters write to the
 * server, record the old value with RollbackManager, then change the field, while IUndo.Undo swaps
 * a recorded value back in locally. Most channel-calling methods share one pattern: hold
 * LockObject, retry while the attempt counter stays under the session limit, and rethrow anything
 * that is not a communication or socket error.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using ContractBase = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using ContractData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using System.Collections.Generic;
    using System;
    using System.ComponentModel;
    using System.Net.Sockets;
    using System.Reflection;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    
    
    /// <summary>
    /// The type is serializable and implements IDeserializationCallback, so after the whole object
    /// graph has been rebuilt it gets one callback to re-attach itself to a session. It also
    /// implements IUndo, which the Undo method below uses to reverse scalar property changes
    /// recorded by the setters.
    /// </summary>
    [Serializable()]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed class PrinterVerificationItemDefinition : ServerObjectBase, IDeserializationCallback, IProxy, IUndo {
        /// <summary>
        /// Both string fields start as empty strings, so the setters' Equals comparison has a
        /// non-null receiver before the first LoadData runs. After that, LoadData overwrites them
        /// with whatever the contract snapshot holds.
        /// </summary>
        private string _fieldLastUpdateInDoraVersion = "";
        private string _fieldItemId = "";
        /// <summary>
        /// The two enum fields hold the enum's zero value until LoadData casts the contract's
        /// integer codes into them. The cast does not check the code, so a number with no named
        /// member is stored as that raw number.
        /// </summary>
        private VerificationItemIdV9 _fieldItemIdV9;
        private VerificationItemType _fieldItemType;
        /// <summary>
        /// The collection fields stay null until the first LoadData creates them. Later loads merge
        /// into the same instances rather than replacing them. The public Comments and
        /// ExternalLinks getters return these fields directly, so both return null before the first
        /// load.
        /// </summary>
        private DictionaryProxy<int,string> _fieldComments;
        private ListProxy<ExternalLink> _fieldExternalLinks;
        
        /// <summary>
        /// This runs after deserialization has restored the fields, at a point where no session is
        /// attached yet. The deserialization session is set first because the next line reads
        /// _session. Resource objects are then registered in that session's static object cache
        /// under their long OID. If _session is still null, the cache step is skipped and only the
        /// parent wiring runs.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender) {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            if (_session != null && IsResourceObject) {
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }
            // has to be done to set the parents after deserialization
            SetParentsAfterDeserialization();
        }
        
        /// <summary>
        /// This constructor only works when connecting to one SPI adapter. Please use PrinterVerificationItemDefinition(ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterVerificationItemDefinition(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterVerificationItemDefinition() : 
                base() {
            // The runtime-context scope and the transaction scope are both disposed when their
            // using blocks exit, whether by return or by exception. The return at the end is
            // reached only after the transaction block has finished.
            using (new Log4NetRuntimeContextScope("PrinterVerificationItemDefinition()")) {
                // Commit is reached only when the retry loop exits without an exception. A
                // rethrown error therefore disposes the transaction scope without Commit having
                // been called.
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    // nCounter is never incremented in the loop body. It can only change through
                    // the ref parameter of the two ReliableChannelHelper calls. The loop ends in
                    // one of three ways: by break after a successful load, by a rethrown
                    // exception, or when those helpers have driven the counter up to
                    // MaxNumberOfRetryAttempts.
                    int nCounter = 0;
                    // LockObject is held across every attempt, so no other thread can run a locked
                    // channel call on this object in the middle of creation. Monitor locks are
                    // re-entrant, so the nested lock taken inside LoadData by the same thread does
                    // not block.
                    lock (LockObject) {
                        while (nCounter < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                // When the session already knows the service is down, and is not
                                // still initialising, the service is probed before any real call.
                                // The continue goes straight back to the loop test, which re-reads
                                // nCounter after the helper may have changed it.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
                                    continue;
                                }
                                // get the OID of the appropriate temporary folder
                                long nTempFolderOid = SessionInstance.GetTempFolder(ObjectServerType.PrinterVerificationItemDefinition).OID_Long;
                                // create a temporary server object
                                ContractData.PrinterVerificationItemDefinition data = GetChannel().CreateFromFolder_Long(nTempFolderOid);
                                // load it locally
                                LoadData(data);
                                // The alive flag is set only after LoadData has returned. A
                                // failure while copying the snapshot leaves the flag as it was and
                                // goes to the catch blocks like a failed channel call.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ex) {
                                // Communication and socket failures are not rethrown. The helper
                                // receives nCounter by reference, and through it decides whether
                                // the while test allows another attempt.
                                ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                            }
                            catch (SocketException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                            }
                            catch (Exception ex) {
                                // Every other exception is logged and rethrown unchanged. This
                                // includes a NullReferenceException from a missing session or
                                // folder, or one raised inside LoadData. The rethrow ends the
                                // loop, skips Commit and leaves this instance without loaded data.
                                Logger.DoLog("PrinterVerificationItemDefinition(): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit also runs when the loop ended because the counter reached the limit
                    // without any successful break. In that case LoadData was never called for
                    // this instance.
                    transactionScope.Commit();
                }
                return;
            }
        }
        
        /// <summary>
        /// This constructor only works when connecting to one SPI adapter. Please use PrinterVerificationItemDefinitionProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterVerificationItemDefinitionProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterVerificationItemDefinition(ProxyBiz.Folder folder) : 
                base() {
            // Uses the same retry pattern as the parameterless constructor, but the object is
            // created directly in the given folder. A null folder throws when its OID is read
            // inside the try block. It lands in the general catch, so it is logged and rethrown
            // rather than retried.
            using (new Log4NetRuntimeContextScope("PrinterVerificationItemDefinition(ProxyBiz.Folder folder)")) {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    int nCounter = 0;
                    lock (LockObject) {
                        while (nCounter < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
                                    continue;
                                }
                                // create a temporary server object
                                ContractData.PrinterVerificationItemDefinition data = GetChannel().CreateFromFolder_Long(folder.OID_Long);
                                // load it locally
                                LoadData(data);
                                // As in the other constructors, the session is marked alive only
                                // after both the creation call and the local load have succeeded.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                            }
                            catch (SocketException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                            }
                            catch (Exception ex) {
                                Logger.DoLog("PrinterVerificationItemDefinition(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
                return;
            }
        }
        
        /// <summary>
        /// This constructor only works when connecting to one SPI adapter. Please use PrinterVerificationItemDefinition(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterVerificationItemDefinition(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterVerificationItemDefinition(string strName, string strUserText) : 
                base() {
            // Creates the object in the temporary folder and passes name and user text in the same
            // creation call, so the snapshot given to LoadData already carries them. No separate
            // property write follows.
            using (new Log4NetRuntimeContextScope("PrinterVerificationItemDefinition(string strName,string strUserText)")) {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    int nCounter = 0;
                    lock (LockObject) {
                        while (nCounter < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
                                    continue;
                                }
                                // get the OID of the appropriate temporary folder
                                long nTempFolderOid = SessionInstance.GetTempFolder(ObjectServerType.PrinterVerificationItemDefinition).OID_Long;
                                // create a temporary server object
                                ContractData.PrinterVerificationItemDefinition data = GetChannel().CreateFromFolderWithNameUserText_Long(nTempFolderOid, strName, strUserText);
                                // load it locally
                                LoadData(data);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                            }
                            catch (SocketException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                            }
                            catch (Exception ex) {
                                Logger.DoLog("PrinterVerificationItemDefinition(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
                return;
            }
        }
        
        /// <summary>
        /// This constructor only works when connecting to one SPI adapter. Please use PrinterVerificationItemDefinition(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterVerificationItemDefinition(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterVerificationItemDefinition(ProxyBiz.Folder folder, string strName, string strUserText) : 
                base() {
            // Combines an explicit folder with name and user text in a single creation call. The
            // folder OID is read on every attempt, so a null folder fails on the first attempt
            // through the general catch.
            using (new Log4NetRuntimeContextScope("PrinterVerificationItemDefinition(ProxyBiz.Folder folder,string strName,string strUserText)")) {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    int nCounter = 0;
                    lock (LockObject) {
                        while (nCounter < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
                                    continue;
                                }
                                // create a temporary server object
                                ContractData.PrinterVerificationItemDefinition data = GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText);
                                // load it locally
                                LoadData(data);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                            }
                            catch (SocketException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                            }
                            catch (Exception ex) {
                                Logger.DoLog("PrinterVerificationItemDefinition(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
                return;
            }
        }
        
        /// <summary>
        /// This constructor only works when connecting to one SPI adapter. Please use PrinterVerificationItemDefinition(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterVerificationItemDefinition(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterVerificationItemDefinition(ProxyBiz.Folder folder, string strName) : 
                base() {
            // Takes an explicit folder and a name only. The creation call used here has no
            // user-text argument, so LoadData copies whatever the server supplies for the rest.
            using (new Log4NetRuntimeContextScope("PrinterVerificationItemDefinition(ProxyBiz.Folder folder,string strName)")) {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    int nCounter = 0;
                    lock (LockObject) {
                        while (nCounter < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
                                    continue;
                                }
                                // create a temporary server object
                                ContractData.PrinterVerificationItemDefinition data = GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName);
                                // load it locally
                                LoadData(data);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                            }
                            catch (SocketException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                            }
                            catch (Exception ex) {
                                Logger.DoLog("PrinterVerificationItemDefinition(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
                return;
            }
        }
        
        /// <summary>
        /// Instantiates a PrinterVerificationItemDefinition Object
        /// </summary>
        /// <param name="session">The session to which the new object shall belong.</param>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterVerificationItemDefinition.PrinterVerificationItemDefinition(ProxyBiz.Folder folder, Session session)"/>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterVerificationItemDefinition.PrinterVerificationItemDefinition(string strName,string strUserText, Session session)"/>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterVerificationItemDefinition.PrinterVerificationItemDefinition(ProxyBiz.Folder folder,string strName,string strUserText, Session session)"/>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterVerificationItemDefinition.PrinterVerificationItemDefinition(ProxyBiz.Folder folder,string strName, Session session)"/>
        /// <remarks>Creates a PrinterVerificationItemDefinition in the default folder.</remarks>
        public PrinterVerificationItemDefinition(Session session) : 
                base(session) {
            // This is the session-aware counterpart of the parameterless constructor.
            // base(session) sets SessionInstance before the body runs, so the temporary-folder
            // lookup, the channel and the retry limits all come from the given session.
            using (new Log4NetRuntimeContextScope("PrinterVerificationItemDefinition(ProxyArch.Session session)")) {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    int nCounter = 0;
                    lock (LockObject) {
                        while (nCounter < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
                                    continue;
                                }
                                // get the OID of the appropriate temporary folder
                                long nTempFolderOid = SessionInstance.GetTempFolder(ObjectServerType.PrinterVerificationItemDefinition).OID_Long;
                                // create a temporary server object
                                ContractData.PrinterVerificationItemDefinition data = GetChannel().CreateFromFolder_Long(nTempFolderOid);
                                // load it locally
                                LoadData(data);
                                // Only this successful path sets IsServiceAlive. Failed attempts
                                // leave the flag to the helper calls in the catch blocks.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                            }
                            catch (SocketException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                            }
                            catch (Exception ex) {
                                Logger.DoLog("PrinterVerificationItemDefinition(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
                return;
            }
        }
        
        /// <summary>
        /// Instantiates a PrinterVerificationItemDefinition Object
        /// </summary>
        /// <param name="folder">Parent object under which an object of type PrinterVerificationItemDefinition is created</param>
        /// <param name="session">The session to which the new object shall belong.</param>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterVerificationItemDefinition.PrinterVerificationItemDefinition(Session session)"/>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterVerificationItemDefinition.PrinterVerificationItemDefinition(string strName,string strUserText, Session session)"/>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterVerificationItemDefinition.PrinterVerificationItemDefinition(ProxyBiz.Folder folder,string strName,string strUserText, Session session)"/>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterVerificationItemDefinition.PrinterVerificationItemDefinition(ProxyBiz.Folder folder,string strName, Session session)"/>
        public PrinterVerificationItemDefinition(ProxyBiz.Folder folder, Session session) : 
                base(session) {
            // This is the session-aware counterpart of the folder constructor. The object is
            // created in the given folder through the channel of the given session, with the same
            // null-folder behaviour.
            using (new Log4NetRuntimeContextScope("PrinterVerificationItemDefinition(ProxyBiz.Folder folder, ProxyArch.Session session)")) {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    int nCounter = 0;
                    lock (LockObject) {
                        while (nCounter < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
                                    continue;
                                }
                                // create a temporary server object
                                ContractData.PrinterVerificationItemDefinition data = GetChannel().CreateFromFolder_Long(folder.OID_Long);
                                // load it locally
                                LoadData(data);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                            }
                            catch (SocketException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                            }
                            catch (Exception ex) {
                                Logger.DoLog("PrinterVerificationItemDefinition(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
                return;
            }
        }
        
        /// <summary>
        /// Instantiates a PrinterVerificationItemDefinition Object
        /// </summary>
        /// <param name="strName">Indexing attribute</param>
        /// <param name="strUserText">User description of object</param>
        /// <param name="session">The session to which the new object shall belong.</param>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterVerificationItemDefinition.PrinterVerificationItemDefinition(Session session)"/>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterVerificationItemDefinition.PrinterVerificationItemDefinition(ProxyBiz.Folder folder, Session session)"/>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterVerificationItemDefinition.PrinterVerificationItemDefinition(ProxyBiz.Folder folder,string strName,string strUserText, Session session)"/>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterVerificationItemDefinition.PrinterVerificationItemDefinition(ProxyBiz.Folder folder,string strName, Session session)"/>
        /// <remarks>Creates a PrinterVerificationItemDefinition in the default folder with the strName and strUserText attributes set.</remarks>
        public PrinterVerificationItemDefinition(string strName, string strUserText, Session session) : 
                base(session) {
            // This is the session-aware form of the name-and-user-text constructor. Creation goes
            // into the given session's temporary folder for this type, and name and text are sent
            // in the same call.
            using (new Log4NetRuntimeContextScope("PrinterVerificationItemDefinition(string strName,string strUserText, ProxyArch.Session session)")) {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    int nCounter = 0;
                    lock (LockObject) {
                        while (nCounter < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
                                    continue;
                                }
                                // get the OID of the appropriate temporary folder
                                long nTempFolderOid = SessionInstance.GetTempFolder(ObjectServerType.PrinterVerificationItemDefinition).OID_Long;
                                // create a temporary server object
                                ContractData.PrinterVerificationItemDefinition data = GetChannel().CreateFromFolderWithNameUserText_Long(nTempFolderOid, strName, strUserText);
                                // load it locally
                                LoadData(data);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                            }
                            catch (SocketException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                            }
                            catch (Exception ex) {
                                Logger.DoLog("PrinterVerificationItemDefinition(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
                return;
            }
        }
        
        /// <summary>
        /// Instantiates a PrinterVerificationItemDefinition Object
        /// </summary>
        /// <param name="folder">Parent object under which an object of type PrinterVerificationItemDefinition is created</param>
        /// <param name="strName">Indexing attribute</param>
        /// <param name="strUserText">User description of object</param>
        /// <param name="session">The session to which the new object shall belong.</param>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterVerificationItemDefinition.PrinterVerificationItemDefinition(Session session)"/>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterVerificationItemDefinition.PrinterVerificationItemDefinition(ProxyBiz.Folder folder, Session session)"/>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterVerificationItemDefinition.PrinterVerificationItemDefinition(string strName,string strUserText, Session session)"/>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterVerificationItemDefinition.PrinterVerificationItemDefinition(ProxyBiz.Folder folder,string strName, Session session)"/>
        public PrinterVerificationItemDefinition(ProxyBiz.Folder folder, string strName, string strUserText, Session session) : 
                base(session) {
            // This is the session-aware form taking folder, name and user text. All three are sent
            // in one creation call, and the returned snapshot is loaded under the object lock.
            using (new Log4NetRuntimeContextScope("PrinterVerificationItemDefinition(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)")) {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    int nCounter = 0;
                    lock (LockObject) {
                        while (nCounter < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
                                    continue;
                                }
                                // create a temporary server object
                                ContractData.PrinterVerificationItemDefinition data = GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText);
                                // load it locally
                                LoadData(data);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                            }
                            catch (SocketException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                            }
                            catch (Exception ex) {
                                Logger.DoLog("PrinterVerificationItemDefinition(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
                return;
            }
        }
        
        /// <summary>
        /// Instantiates a PrinterVerificationItemDefinition Object
        /// </summary>
        /// <param name="folder">Parent object under which an object of type PrinterVerificationItemDefinition is created</param>
        /// <param name="strName">Indexing attribute</param>
        /// <param name="session">The session to which the new object shall belong.</param>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterVerificationItemDefinition.PrinterVerificationItemDefinition(Session session)"/>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterVerificationItemDefinition.PrinterVerificationItemDefinition(ProxyBiz.Folder folder, Session session)"/>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterVerificationItemDefinition.PrinterVerificationItemDefinition(string strName,string strUserText, Session session)"/>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterVerificationItemDefinition.PrinterVerificationItemDefinition(ProxyBiz.Folder folder,string strName,string strUserText, Session session)"/>
        public PrinterVerificationItemDefinition(ProxyBiz.Folder folder, string strName, Session session) : 
                base(session) {
            // This is the session-aware form taking folder and name. As with its obsolete
            // counterpart, no user text is sent.
            using (new Log4NetRuntimeContextScope("PrinterVerificationItemDefinition(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)")) {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    int nCounter = 0;
                    lock (LockObject) {
                        while (nCounter < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
                                    continue;
                                }
                                // create a temporary server object
                                ContractData.PrinterVerificationItemDefinition data = GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName);
                                // load it locally
                                LoadData(data);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                            }
                            catch (SocketException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                            }
                            catch (Exception ex) {
                                Logger.DoLog("PrinterVerificationItemDefinition(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
                return;
            }
        }
        
        /// <summary>
        /// Loads an existing object by OID through the retrying Load. Unlike the public
        /// constructors there is no transaction scope here, since nothing is created on the server.
        /// </summary>
        internal PrinterVerificationItemDefinition(long nOid, Session session) : 
                base(session) {
            Load(nOid);
        }
        
        /// <summary>
        /// Loads an existing object by path through the retrying Load, and likewise has no
        /// transaction scope.
        /// </summary>
        internal PrinterVerificationItemDefinition(string strPath, Session session) : 
                base(session) {
            Load(strPath);
        }
        
        /// <summary>
        /// Wraps contract data the caller has already fetched; LoadObjects uses it this way. This
        /// constructor itself makes no channel call before LoadData runs.
        /// </summary>
        internal PrinterVerificationItemDefinition(ContractData.PrinterVerificationItemDefinition data, Session session) : 
                base(session) {
            LoadData(data);
        }
        
        internal PrinterVerificationItemDefinition(ContractBase.NamedObjectBase data, Session session) : 
                base(session) {
            // The explicit cast throws InvalidCastException for data of another contract type.
            // LoadDataFromBase uses as instead and silently ignores such a mismatch.
            LoadData(((ContractData.PrinterVerificationItemDefinition)(data)));
        }
        
        /// <summary>
        /// Returns proxies for the requested OIDs. Cached ones are taken from the session's object
        /// cache and the rest are fetched in one LoadMultiple call. The caller's idsOfObjects list
        /// is modified: cached OIDs are removed, so afterwards it holds only the OIDs that were
        /// sent to the server. Example: ids [1,2,3] with 2 cached gives {2} from the cache, the
        /// list becomes [1,3], and those two are loaded together.
        /// </summary>
        internal static Dictionary<long,NamedObjectBase> LoadObjects(List<long> idsOfObjects, Session session) {
            // Sizing the dictionary to the requested count avoids regrowth when every OID
            // resolves.
            Dictionary<long,NamedObjectBase> listOfObjects = new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);
            Dictionary<long,ContractData.PrinterVerificationItemDefinition> listOfContractObjects = null;
            int nCounter = 0;
            // If the same cached OID appears twice in the input, Dictionary.Add throws
            // ArgumentException on its second occurrence.
            foreach (long objectOid in idsOfObjects) {
                PrinterVerificationItemDefinition _obj = session.ObjectCache.GetServerObject(objectOid) as PrinterVerificationItemDefinition;
                // The as-cast also rejects a cache entry of another type under the same OID. Such
                // an OID is treated as not cached and is requested from the server.
                if ( (_obj != null) ) {
                    listOfObjects.Add(objectOid, _obj);
                }
            }
            
            // Removal happens after the scan because a List cannot be modified while it is being
            // enumerated. List.Remove drops only the first matching OID each time.
            foreach (KeyValuePair<long,NamedObjectBase> kvp in listOfObjects) {
                idsOfObjects.Remove(kvp.Key);
            }
            // When everything came from the cache, the method returns without touching the
            // channel, so no alive check or retry happens.
            if ((idsOfObjects.Count == 0)) {
                return listOfObjects;
            }
            // The method is static, so there is no LockObject and no transaction scope. The retry
            // loop reads and updates the passed session's counters and flags instead of
            // SessionInstance.
            while (nCounter < session.MaxNumberOfRetryAttempts) {
                try {
                    if (!session.IsServiceAlive && !session.IsInitializing) {
                        ReliableChannelHelper.ForceCheckAlive(session, ref nCounter);
                        continue;
                    }
                    // With no instance available, the channel is resolved directly through the
                    // session manager, using the same interface name that GetChannel uses.
                    listOfContractObjects = SessionManager.GetChannel<IPrinterVerificationItemDefinition>("IPrinterVerificationItemDefinition", session).LoadMultiple(idsOfObjects);
                    session.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException ex) {
                    ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, session);
                }
                catch (SocketException ex) {
                    ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, session);
                }
                catch (Exception ex) {
                    Logger.DoLog("PrinterVerificationItemDefinition.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            // listOfContractObjects stays null when the retry limit is reached without success. In
            // that case only the cached objects are returned, and no exception tells the caller
            // that the others are missing.
            if ((listOfContractObjects != null)) {
                foreach (KeyValuePair<long,ContractData.PrinterVerificationItemDefinition> kvp in listOfContractObjects) {
                    // Null entries from the server are skipped, so an OID the server did not
                    // return is simply absent from the result rather than mapped to null.
                    if ((kvp.Value != null)) {
                        // The data constructor runs LoadData, which registers the new proxy in the
                        // session's object cache, so a later LoadObjects call can find it there.
                        PrinterVerificationItemDefinition _obj = new PrinterVerificationItemDefinition(kvp.Value, session);
                        listOfObjects.Add(kvp.Key, _obj);
                    }
                }
            }
            return listOfObjects;
        }
        
        /// <summary>
        /// This method loads the PrinterVerificationItemDefinition via OID.
        /// </summary>
        /// <param name="nOid">OID of the Record</param>
        private void Load(long nOid) {
            // Same retry loop as the constructors, but without a transaction scope. It is reached
            // only from the OID constructor, before any other member of the new instance has run.
            int nCounter = 0;
            lock (LockObject) {
                while (nCounter < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
                            continue;
                        }
                        // The snapshot is fetched by long OID and passed straight to LoadData.
                        // LoadData reads its OID immediately, so a null result throws, ends up in
                        // the general catch and is rethrown.
                        ContractData.PrinterVerificationItemDefinition data = GetChannel().LoadNi_Long(nOid);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                    }
                    catch (SocketException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                    }
                    catch (Exception ex) {
                        Logger.DoLog("PrinterVerificationItemDefinition.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        
        /// <summary>
        /// This method loads the PrinterVerificationItemDefinition via path.
        /// </summary>
        /// <param name="strPath">Path of the Record</param>
        private void Load(string strPath) {
            // Same as the OID overload, except that the server resolves the object from a path
            // string.
            int nCounter = 0;
            lock (LockObject) {
                while (nCounter < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
                            continue;
                        }
                        // The path is passed to the server unchanged. Any resolution, and any
                        // failure to resolve it, happens in the channel call inside the retry
                        // loop.
                        ContractData.PrinterVerificationItemDefinition data = GetChannel().LoadNi(strPath);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                    }
                    catch (SocketException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                    }
                    catch (Exception ex) {
                        Logger.DoLog("PrinterVerificationItemDefinition.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        
        /// <summary>
        /// Generic entry point for snapshots typed as ObjectBase. Data of any other contract type
        /// is ignored without an error, which leaves the current state untouched.
        /// </summary>
        internal override void LoadDataFromBase(ContractBase.ObjectBase data) {
            ContractData.PrinterVerificationItemDefinition contractData = (data as ContractData.PrinterVerificationItemDefinition);
            if ( (contractData != null) ) {
                LoadData(contractData);
            }
        }
        
        /// <summary>
        /// Copies a contract snapshot into this proxy while holding LockObject. IsLoaded stays
        /// false for the whole copy and becomes true only as the very last step, so an exception
        /// partway through leaves it false. A resource object that is already loaded ignores later
        /// snapshots entirely.
        /// </summary>
        internal void LoadData(ContractData.PrinterVerificationItemDefinition data) {
            lock (LockObject) {
		        // The OID is logged before the resource check, so every call is logged, including
		        // those that return early.
		        Logger.DoLog("Loading PrinterVerificationItemDefinition with OID: {0}", data.OID_Long);
                // Because of this early return, Reload on an already loaded resource object
                // fetches a snapshot from the server but changes nothing locally.
                if (IsLoaded && IsResourceObject) {
                    return;
                }
                IsLoaded = false;
                // A negative OID that the session has a mapping for is replaced before SetOid, so
                // the proxy, the cache and the snapshot all use the mapped value. Example:
                // data.OID_Long -7 with MapOids[-7] = 5120 stores 5120. A negative OID without a
                // mapping is kept as it is.
                if ((data.OID_Long < 0) && SessionInstance.MapOids.ContainsKey(data.OID_Long)) {
                    // Server Object was saved so one can assume its oid is < 0
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                
                // SetOid comes before base.LoadData and before the cache registration, so both see
                // the final, possibly remapped OID.
                SetOid(data.OID_Long);
                base.LoadData(data);
                // Registration under the final OID happens before the fields and collections are
                // copied, so this instance is already in the cache while the rest of the load
                // runs.
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);
                _fieldLastUpdateInDoraVersion = data.LastUpdateInDoraVersion;
                _fieldItemId = data.ItemId;
                // Both enum fields are cast from integer codes without validation. These are the
                // same codes the setters send back through the channel.
                _fieldItemIdV9 = ((ProxyBizTypes.VerificationItemIdV9)(data.ItemIdV9_Int));
                _fieldItemType = ((ProxyBizTypes.VerificationItemType)(data.ItemType_Int));
                // The first load builds the dictionary. Later loads keep the same instance and
                // merge into it, so references handed out through Comments stay attached to this
                // object.
                if (_fieldComments == null) {
                    List<bool> order = new List<bool>();
                    order.Add(false);
                    // Resource objects get a dictionary without an association id and without
                    // change handlers, so their edits never reach the OnComments handlers. Other
                    // objects wire adding, removing and clearing to handlers that call the server.
                    if (IsResourceObject) {
                        _fieldComments = new DictionaryProxy<int,string>(SessionInstance, this, false, order);
                    }
                    else {
                        _fieldComments = new DictionaryProxy<int,string>(SessionInstance, this, AssociationId.PrinterVerificationItemDefinition_m_spComments, false, order);
                        _fieldComments.DictionaryAdding += new DictionaryChangeEvent(OnCommentsAdding);
                        _fieldComments.DictionaryRemoving += new DictionaryChangeEvent(OnCommentsRemoving);
                        _fieldComments.DictionaryClearing += new DictionaryChangeEvent(OnCommentsClearing);
                    }
                    // Each incoming entry maps a comment key to a pair of record OID (pair key)
                    // and text (pair value). All three are passed to AddInternal, so the record
                    // OID is kept with each entry.
                    if ((data.Comments_CR_Long != null)) {
                        foreach (KeyValuePair<int,KeyValuePair<long,string>> kvp in data.Comments_CR_Long) {
                            int nKey = kvp.Key;
                            string value = kvp.Value.Value;
                            long oidOfRecord = kvp.Value.Key;
                            string name = value;
                            _fieldComments.AddInternal(nKey, name, oidOfRecord);
                        }
                    }
                }
                else if ((data.Comments_CR_Long != null)) {
                    // On reload the dictionary is merged rather than rebuilt. The helper supplies
                    // candidate keys to remove. Each incoming entry whose key and record OID are
                    // not already present replaces any existing entry for that key. Remaining
                    // candidates are removed last.
                    List<int> itemsToBeRemoved = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR_Long);
                    foreach (KeyValuePair<int,KeyValuePair<long,string>> kvp in data.Comments_CR_Long) {
                        int nKey = kvp.Key;
                        string value = kvp.Value.Value;
                        long oidOfRecord = kvp.Value.Key;
                        string name = value;
                        // Example: local {1:(oid 10), 2:(oid 11)} and incoming {1:(oid 10), 2:(oid
                        // 14)}. Key 1 matches and is left alone. Key 2 has a new record OID, so
                        // its old entry is removed, taken off the removal list so that the final
                        // loop does not remove the new entry, and re-added with OID 14.
                        if ((_fieldComments.ContainsCollectionRecord(nKey, oidOfRecord) == false)) {
                            if ((_fieldComments.ContainsKey(nKey) == true)) {
                                _fieldComments.RemoveInternal(nKey);
                                itemsToBeRemoved.Remove(nKey);
                            }
                            _fieldComments.AddInternal(nKey, name, oidOfRecord);
                        }
                    }
                    // Keys the helper listed and that no incoming entry replaced are removed here.
                    foreach (int item in itemsToBeRemoved) {
                        _fieldComments.RemoveInternal(item);
                    }
                }
                else {
                    // A snapshot with no comment collection empties the dictionary on reload. On
                    // the first load the dictionary simply stays empty.
                    _fieldComments.ClearInternal();
                }
                // As with Comments, resource objects get an unwired list. Other objects route add,
                // remove, clear, swap and move to handlers that make the matching server call.
                if (_fieldExternalLinks == null) {
                    if (IsResourceObject) {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
                    }
                    else {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.PrinterVerificationItemDefinition_m_spExternalLinks, false, false);
                        _fieldExternalLinks.ListAdding += new ListChangeEvent(OnExternalLinksAdding);
                        _fieldExternalLinks.ListRemoving += new ListChangeEvent(OnExternalLinksRemoving);
                        _fieldExternalLinks.ListClearing += new ListChangeEvent(OnExternalLinksClearing);
                        _fieldExternalLinks.ListSwapping += new ListChangeEvent(OnExternalLinksSwapping);
                        _fieldExternalLinks.ListMoving += new ListChangeEvent(OnExternalLinksMoving);
                    }
                    if ((data.ExternalLinks != null)) {
                        foreach (ContractData.ExternalLink contractObject in data.ExternalLinks) {
                            // Each contract link is resolved through GetOrCreateNonserver under
                            // this list's association id and added with index -1, one by one in
                            // snapshot order.
                            ExternalLink _item = ObjectInstanceHelper.GetOrCreateNonserver<ContractData.ExternalLink, ExternalLink>(SessionInstance, contractObject, _fieldExternalLinks, AssociationId.PrinterVerificationItemDefinition_m_spExternalLinks, false);
                            _fieldExternalLinks.AddInternal(_item, -1);
                        }
                    }
                }
                else if ((data.ExternalLinks != null)) {
                    // On reload, the helper returns existing links keyed by their position in the
                    // incoming snapshot. Those links are reused and refreshed with LoadData, and
                    // the others are resolved through GetOrCreateNonserver. Example: for three
                    // incoming links where the helper returns positions 0 and 2, those two objects
                    // are reused and position 1 is resolved anew.
                    Dictionary<long,ExternalLink> newChildObjects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);
                    List<ExternalLink> tempObjects = new List<ExternalLink>(data.ExternalLinks.Count);
                    // i is the position in the snapshot. It widens implicitly to long when used as
                    // a key of newChildObjects.
                    int i=0;
                    foreach (ContractData.ExternalLink contractObject in data.ExternalLinks) {
                        ExternalLink _item = null;
                        if (newChildObjects.ContainsKey(i)) {
                            _item = newChildObjects[i];
                            _item.LoadData(contractObject);
                        }
                        else {
                            _item = ObjectInstanceHelper.GetOrCreateNonserver<ContractData.ExternalLink, ExternalLink>(SessionInstance, contractObject, _fieldExternalLinks, AssociationId.PrinterVerificationItemDefinition_m_spExternalLinks, false);
                        }
                        tempObjects.Add(_item);
                        i++;
                    }
                    // tempObjects holds exactly one entry per incoming link, in snapshot order,
                    // and is handed to the list in one call instead of being applied item by item.
                    _fieldExternalLinks.SyncInternal(tempObjects);
                }
                else {
                    // A snapshot with no link collection clears the existing list on reload.
                    _fieldExternalLinks.ClearInternal();
                }
                // The object type is set and the completion hook runs while the lock is still held
                // and before IsLoaded becomes true, so code in the hook still sees IsLoaded as
                // false.
                UpdateObjectType(ObjectType.PrinterVerificationItemDefinition);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        
        /// <summary>
        /// Makes a single attempt: there is no alive check and no retry loop. Any exception,
        /// including a communication or socket error, is logged and rethrown to the caller.
        /// </summary>
        internal override void ReloadInitialize() {
            try {
                lock (LockObject) {
                    // Unlike Reload, this path never sets IsServiceAlive on failure paths and has
                    // no counter, so one failed call is final.
                    ContractData.PrinterVerificationItemDefinition data = GetChannel().LoadNi_Long(OID_Long);
                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;
                }
            }
            catch (Exception ex) {
                Logger.DoLog("PrinterVerificationItemDefinition.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Reload the data of the Object for the specified OID
        /// </summary>
        public override void Reload() {
            // Refreshes from the server using this object's own OID, with the usual retry loop
            // under LockObject. The method name is looked up by reflection on each call for the
            // context scope.
            using (new Log4NetRuntimeContextScope(MethodInfo.GetCurrentMethod().Name)) {
                int nCounter = 0;
                lock (LockObject) {
                    while (nCounter < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
                                continue;
                            }
                            // The snapshot goes through the same LoadData as the first load, so
                            // collections are merged rather than recreated, and resource objects
                            // that are already loaded stay unchanged.
                            ContractData.PrinterVerificationItemDefinition data = GetChannel().LoadNi_Long(OID_Long);
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                        }
                        catch (SocketException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                        }
                        catch (Exception ex) {
                            Logger.DoLog("PrinterVerificationItemDefinition.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Called by the Comments dictionary on an add. It sends key and text to the server and
        /// returns the server's long result to the dictionary. None of these handlers has a retry
        /// loop, so a communication error propagates to the code that edited the collection.
        /// </summary>
        private long OnCommentsAdding(object sender, DictionaryChangeArgs args) {
            using (new Log4NetRuntimeContextScope(MethodInfo.GetCurrentMethod().Name)) {
                long retValue = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    lock (LockObject) {
                        // args.Key and args.Value are object-typed and cast directly. A key that
                        // is not a boxed int, or a non-null value that is not a string, throws
                        // InvalidCastException before anything is sent.
                        retValue = GetChannel().CommentsAdd2_Long(OID_Long, ((int)(args.Key)), ((string)(args.Value)));
                    }
                    transactionScope.Commit();
                }
                return retValue;
            }
        }
        
        /// <summary>
        /// Only the key is sent, so the server removes by key. The returned -1 carries no
        /// information.
        /// </summary>
        private long OnCommentsRemoving(object sender, DictionaryChangeArgs args) {
            using (new Log4NetRuntimeContextScope(MethodInfo.GetCurrentMethod().Name)) {
                long retValue = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    lock (LockObject) {
                        GetChannel().CommentsRemove_Long(OID_Long, ((int)(args.Key)));
                    }
                    transactionScope.Commit();
                }
                return retValue;
            }
        }
        
        /// <summary>
        /// Clearing is a single server call that does not depend on the number of comments. The
        /// local dictionary is not touched here.
        /// </summary>
        private long OnCommentsClearing(object sender, DictionaryChangeArgs args) {
            using (new Log4NetRuntimeContextScope(MethodInfo.GetCurrentMethod().Name)) {
                long retValue = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    lock (LockObject) {
                        GetChannel().CommentsClear_Long(OID_Long);
                    }
                    transactionScope.Commit();
                }
                return retValue;
            }
        }
        
        /// <summary>
        /// ValidateObjectSessionInstances runs before the lock and the server call. If it throws,
        /// nothing is sent and Commit is skipped. The server receives the link's own OID, not a
        /// position.
        /// </summary>
        private long OnExternalLinksAdding(object sender, ListChangeArgs args) {
            using (new Log4NetRuntimeContextScope(MethodInfo.GetCurrentMethod().Name)) {
                long retValue = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    ValidateObjectSessionInstances(args.Item);
                    lock (LockObject) {
                        GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)(args.Item)).OID_Long);
                    }
                    transactionScope.Commit();
                }
                return retValue;
            }
        }
        
        /// <summary>
        /// The server call takes a position, so the index is looked up in ExternalLinks, which
        /// returns the same list as _fieldExternalLinks, at the moment the handler runs. The index
        /// sent therefore depends on the list contents at that moment.
        /// </summary>
        private long OnExternalLinksRemoving(object sender, ListChangeArgs args) {
            using (new Log4NetRuntimeContextScope(MethodInfo.GetCurrentMethod().Name)) {
                long retValue = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    lock (LockObject) {
                        GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf(((ExternalLink)(args.Item))));
                    }
                    transactionScope.Commit();
                }
                return retValue;
            }
        }
        
        /// <summary>
        /// Clearing sends only this object's OID. As with the other handlers, a failure propagates
        /// out of the collection operation without any retry.
        /// </summary>
        private long OnExternalLinksClearing(object sender, ListChangeArgs args) {
            using (new Log4NetRuntimeContextScope(MethodInfo.GetCurrentMethod().Name)) {
                long retValue = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    lock (LockObject) {
                        GetChannel().ExternalLinksClear_Long(OID_Long);
                    }
                    transactionScope.Commit();
                }
                return retValue;
            }
        }
        
        /// <summary>
        /// Value1 and Value2 from the event arguments are passed to the server unchanged as the two
        /// positions of the swap.
        /// </summary>
        private long OnExternalLinksSwapping(object sender, ListChangeArgs args) {
            using (new Log4NetRuntimeContextScope(MethodInfo.GetCurrentMethod().Name)) {
                long retValue = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    lock (LockObject) {
                        GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
                    }
                    transactionScope.Commit();
                }
                return retValue;
            }
        }
        
        /// <summary>
        /// Same as swapping: both positions from the event arguments go to the server unchanged,
        /// inside its own transaction scope.
        /// </summary>
        private long OnExternalLinksMoving(object sender, ListChangeArgs args) {
            using (new Log4NetRuntimeContextScope(MethodInfo.GetCurrentMethod().Name)) {
                long retValue = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    lock (LockObject) {
                        GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
                    }
                    transactionScope.Commit();
                }
                return retValue;
            }
        }
        
        /// <summary>
        /// Get the last update in Dora version.
        /// </summary>
        /// <value>The LastUpdateInDoraVersion value</value>
        /// <seealso cref="LastUpdateInDoraVersion"/>
        /// <remarks>Returns a string representing the last update in Dora version.</remarks>
        [RangeValue(255)]
        [DefaultValue("")]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string LastUpdateInDoraVersion {
            get {
                // Returns the cached local value without contacting the server. It changes only
                // through the setter, LoadData, update notifications or Undo.
                return _fieldLastUpdateInDoraVersion;
            }
            set {
                using (new Log4NetRuntimeContextScope("set_string LastUpdateInDoraVersion")) {
                    // A value equal to the current one returns before any transaction or server
                    // call, so repeated assignments add no rollback entry. A null value compares
                    // unequal and is sent.
                    if (_fieldLastUpdateInDoraVersion.Equals(value)) {
                        return;
                    }
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                        int nCounter = 0;
                        lock (LockObject) {
                            while (nCounter < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                         ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
                                        continue;
                                    }
                                    // The order matters. The server is updated first, the old
                                    // value is recorded with RollbackManager only after that call
                                    // succeeds, and the field changes last. If the server call
                                    // throws, neither the rollback record nor the field changes.
                                    GetChannel().set_LastUpdateInDoraVersion_Long(OID_Long, value);
                                    RollbackManager.Set(_fieldLastUpdateInDoraVersion, PropertyId.PrinterVerificationItemDefinition_LastUpdateInDoraVersion, this);
                                    _fieldLastUpdateInDoraVersion = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex) {
                                    ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                                }
                                catch (SocketException ex) {
                                    ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                                }
                                catch (Exception ex) {
                                    Logger.DoLog("PrinterVerificationItemDefinition:string LastUpdateInDoraVersion: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // As in the constructors, Commit also runs when the retry limit ends the
                        // loop without a successful write. The field then keeps its old value.
                        transactionScope.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Get the verification item id.
        /// </summary>
        /// <value>The ItemId value</value>
        /// <seealso cref="ItemId"/>
        /// <remarks>Returns a string representing the verification item id.</remarks>
        [RangeValue(255)]
        [DefaultValue("")]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string ItemId {
            get {
                return _fieldItemId;
            }
            set {
                using (new Log4NetRuntimeContextScope("set_string ItemId")) {
                    // Same skip-if-equal rule as LastUpdateInDoraVersion, so assigning the current
                    // ItemId costs no server round trip.
                    if (_fieldItemId.Equals(value)) {
                        return;
                    }
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                        int nCounter = 0;
                        lock (LockObject) {
                            while (nCounter < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                         ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
                                        continue;
                                    }
                                    // Same write order as the other setters: server, then the
                                    // rollback record holding the previous ItemId, then the local
                                    // field.
                                    GetChannel().set_ItemId_Long(OID_Long, value);
                                    RollbackManager.Set(_fieldItemId, PropertyId.PrinterVerificationItemDefinition_ItemId, this);
                                    _fieldItemId = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex) {
                                    ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                                }
                                catch (SocketException ex) {
                                    ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                                }
                                catch (Exception ex) {
                                    Logger.DoLog("PrinterVerificationItemDefinition:string ItemId: Got exception!", Logger.LogLevel.Error, ex);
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
        /// Get the verification item id.
        /// </summary>
        /// <value>The ItemIdV9 value</value>
        /// <seealso cref="ItemIdV9"/>
        /// <remarks>Returns a ProxyBizTypes.VerificationItemIdV9 representing the verification item id.</remarks>
        [DefaultValue(VerificationItemIdV9.None)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public ProxyBizTypes.VerificationItemIdV9 ItemIdV9 {
            get {
                return _fieldItemIdV9;
            }
            set {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.VerificationItemIdV9 ItemIdV9")) {
                    // Equals on an enum compares the underlying values, so re-assigning the same
                    // member does nothing.
                    if (_fieldItemIdV9.Equals(value)) {
                        return;
                    }
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                        int nCounter = 0;
                        lock (LockObject) {
                            while (nCounter < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                         ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
                                        continue;
                                    }
                                    // The enum crosses the channel as its integer code, the same
                                    // kind of int that LoadData reads back through ItemIdV9_Int.
                                    GetChannel().set_ItemIdV9_Int_Long(OID_Long, ((int)(value)));
                                    RollbackManager.Set(_fieldItemIdV9, PropertyId.PrinterVerificationItemDefinition_ItemIdV9, this);
                                    _fieldItemIdV9 = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex) {
                                    ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                                }
                                catch (SocketException ex) {
                                    ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                                }
                                catch (Exception ex) {
                                    Logger.DoLog("PrinterVerificationItemDefinition:ProxyBizTypes.VerificationItemIdV9 ItemIdV9: Got exception!", Logger.LogLevel.Error, ex);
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
        /// Retrieve the VerificationItemType type of the verification item.
        /// </summary>
        /// <value>The ItemType value</value>
        /// <seealso cref="ItemType"/>
        /// <remarks>Returns a ProxyBizTypes.VerificationItemType that represents the verification item type.</remarks>
        [DefaultValue(VerificationItemType.Material)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public ProxyBizTypes.VerificationItemType ItemType {
            get {
                return _fieldItemType;
            }
            set {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.VerificationItemType ItemType")) {
                    // Same no-op rule for ItemType: an unchanged value returns before the
                    // transaction scope is created.
                    if (_fieldItemType.Equals(value)) {
                        return;
                    }
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                        int nCounter = 0;
                        lock (LockObject) {
                            while (nCounter < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                         ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCounter);
                                        continue;
                                    }
                                    // The integer code is sent first. RollbackManager receives the
                                    // previous enum value only after the server has accepted the
                                    // new one.
                                    GetChannel().set_ItemType_Int_Long(OID_Long, ((int)(value)));
                                    RollbackManager.Set(_fieldItemType, PropertyId.PrinterVerificationItemDefinition_ItemType, this);
                                    _fieldItemType = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex) {
                                    ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                                }
                                catch (SocketException ex) {
                                    ReliableChannelHelper.HandleCommunicationError(ref nCounter, ex, SessionInstance);
                                }
                                catch (Exception ex) {
                                    Logger.DoLog("PrinterVerificationItemDefinition:ProxyBizTypes.VerificationItemType ItemType: Got exception!", Logger.LogLevel.Error, ex);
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
        /// Map of comments which provide additional information for the verification item.
        /// </summary>
        /// <value>The Comments value</value>
        /// <seealso cref="Comments"/>
        /// <remarks>Returns a DictionaryProxy&#60;int,string&#62; representing the map of comments used to provide additional information for the verification item.</remarks>
        [Documentation("Comments")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<int,string> Comments {
            get {
                // Returns the live dictionary, not a copy. On a non-resource object, edits through
                // it trigger the handlers wired in LoadData. The reference stays the same across
                // reloads, but it is null before the first load.
                return _fieldComments;
            }
        }
        
        /// <summary>
        /// Containment collection of links to external documents like MS Visio diagrams.
        /// </summary>
        /// <value>The ExternalLinks value</value>
        /// <seealso cref="ExternalLinks"/>
        /// <remarks>Returns a ListProxy&#60;ExternalLink&#62; representing containment collection of links to external documents like MS Visio diagrams.</remarks>
        [Documentation("Collection which contains references to external documents.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<ExternalLink> ExternalLinks {
            get {
                // Returns the live list, subject to the same rules as Comments: handler-wired
                // unless this is a resource object, kept across reloads, and null before the first
                // load.
                return _fieldExternalLinks;
            }
        }
        
        private IPrinterVerificationItemDefinition GetChannel() {
            // Resolves the channel from the session manager on every call, using the interface
            // name and SessionInstance. Each call therefore follows whatever session the object
            // holds at that moment.
            return SessionManager.GetChannel<IPrinterVerificationItemDefinition>("IPrinterVerificationItemDefinition", SessionInstance);
        }
        
        object IProxy.GetProxy() {
            // Exposes the same channel, typed as object, to callers that work through IProxy.
            return GetChannel();
        }
        
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate) {
            // Create notifications carry an association id. The two ids registered by LoadData are
            // passed to the matching collection, and any other id goes to the custom hook. Both
            // collection branches require LoadData to have created the collections.
            switch (((AssociationId)(notificationCreate.AID_Int))) {
                case AssociationId.PrinterVerificationItemDefinition_m_spComments:
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.PrinterVerificationItemDefinition_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }
        
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid) {
            // Comments is asked first, then ExternalLinks, then the hook. The first one that
            // reports true ends the search, and the return value tells the caller whether any part
            // owned the deleted sub-object.
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) {
                return true;
            }
            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) {
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate) {
            // Each packet is applied on its own. Its Version and the field, passed by reference,
            // go to SetVersionAndUpdate, which does the assignment. Unlike the setters, this makes
            // no channel call and no RollbackManager entry.
            foreach (NotificationUpdatePacket notificationPacket in notificationUpdate.Packets) {
                int Version = notificationPacket.Version;
                switch (((PropertyId)(notificationPacket.PropertyId_Int))) {
                    case PropertyId.PrinterVerificationItemDefinition_LastUpdateInDoraVersion:
                        // NewValue is object-typed and cast directly, so a packet must carry a
                        // value of the field's type, or a cast failure aborts the remaining
                        // packets.
                        SetVersionAndUpdate(PropertyId.PrinterVerificationItemDefinition_LastUpdateInDoraVersion, Version, ref _fieldLastUpdateInDoraVersion, ((string)(notificationPacket.NewValue)));
                        break;
                    case PropertyId.PrinterVerificationItemDefinition_ItemId:
                        SetVersionAndUpdate(PropertyId.PrinterVerificationItemDefinition_ItemId, Version, ref _fieldItemId, ((string)(notificationPacket.NewValue)));
                        break;
                    case PropertyId.PrinterVerificationItemDefinition_ItemIdV9:
                        SetVersionAndUpdate(PropertyId.PrinterVerificationItemDefinition_ItemIdV9, Version, ref _fieldItemIdV9, ((ProxyBizTypes.VerificationItemIdV9)(notificationPacket.NewValue)));
                        break;
                    case PropertyId.PrinterVerificationItemDefinition_ItemType:
                        SetVersionAndUpdate(PropertyId.PrinterVerificationItemDefinition_ItemType, Version, ref _fieldItemType, ((ProxyBizTypes.VerificationItemType)(notificationPacket.NewValue)));
                        break;
                    default:
                        OnCustomProcessUpdateNotification(notificationPacket);
                        break;
                }
            }
        }
        
        /// <summary>
        /// Search for Object based on OID
        /// </summary>
        /// <param name="nOid">OID of Object</param>
        /// <returns>The Object found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid) {
            // The int OID widens to long without loss and goes to the long overload, so both
            // overloads share one code path.
            return this.FindObject(((long)(nOid)));
        }
        
        /// <summary>
        /// Adds logging around InternalFindObject. The finally block runs on success and on
        /// failure, so a search that throws is also logged as not found before the exception
        /// continues.
        /// </summary>
        public override IObject FindObject(long nOid) {
            IObject IObjectResult = null;
            // The start message is built only when debug logging is on. The result messages in
            // finally are written regardless.
            if (Logger.IsDebugEnabled) {
		        Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
			}
            try {
                IObjectResult = (InternalFindObject(nOid));
                return IObjectResult;
            }
            catch (Exception ex) {
                Logger.DoLog("PrinterVerificationItemDefinition.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                if (IObjectResult != null) {
		            Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, IObjectResult.GetType().Name, ToString());
				} else {
					Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
				}
            }
        }
        
        /// <summary>
        /// Search for Object deeply in memory based on OID
        /// </summary>
        /// <param name="nOid">OID of Object</param>
        /// <returns>The Object found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid) {
            return this.FindObjectDeep(((long)(nOid)));
        }
        
        /// <summary>
        /// Same wrapper shape as FindObject, but around the deep search, and inside a
        /// runtime-context scope named after this method through reflection.
        /// </summary>
        public override IObject FindObjectDeep(long nOid) {
            using (new Log4NetRuntimeContextScope(MethodInfo.GetCurrentMethod().Name)) {
                IObject IObjectResult = null;
                if (Logger.IsDebugEnabled) {
		            Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
				}
                try {
                    IObjectResult = (InternalFindObjectDeep(nOid));
                    return IObjectResult;
                }
                catch (Exception ex) {
                    Logger.DoLog("PrinterVerificationItemDefinition.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally {
                    if (IObjectResult != null) {
		                Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, IObjectResult.GetType().Name, ToString());
					} else {
						Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
					}
                }
            }
        }
        
        /// <summary>
        /// The dictionary is checked for null before the try block, so the finally block can always
        /// read its Count. The caller's dictionary is passed through and is the one that gets
        /// filled.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase,int> dictServerObjects) {
            using (new Log4NetRuntimeContextScope(MethodInfo.GetCurrentMethod().Name)) {
                if ((dictServerObjects == null)) {
                    throw new ArgumentNullException("dictServerObjects");
                }
                if (Logger.IsDebugEnabled) {
		            Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
				}
                try {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    return;
                }
                catch (Exception ex) {
                    Logger.DoLog("PrinterVerificationItemDefinition.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally {
		            // The logged count is the dictionary's total size, which includes any entries
		            // the caller put in before the call.
		            Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
                }
            }
        }
        
        /// <summary>
        /// The list is checked for null up front. Only the error path is logged, and the caller's
        /// list is the one that gets filled.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects) {
            if ((childObjects == null)) {
                throw new ArgumentNullException("childObjects");
            }
            try {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex) {
                Logger.DoLog("PrinterVerificationItemDefinition.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId) {
            return this.FindServerObject(((long)(nServerObjectId)));
        }
        
        /// <summary>
        /// Same logging wrapper as FindObject, around InternalFindServerObject.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId) {
            IObject IObjectResult = null;
            if (Logger.IsDebugEnabled) {
		        Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
			}
            try {
                IObjectResult = (InternalFindServerObject(nServerObjectId));
                return IObjectResult;
            }
            catch (Exception ex) {
                Logger.DoLog("PrinterVerificationItemDefinition.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                if (IObjectResult != null) {
		            Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, IObjectResult.GetType().Name, ToString());
				} else {
					Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
				}
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid) {
            return this.IsReferencedInHierarchy(((long)(nOid)));
        }
        
        /// <summary>
        /// boolResult stays false when the search throws, so the finally log reports false even
        /// though the exception still propagates.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid) {
            using (new Log4NetRuntimeContextScope(MethodInfo.GetCurrentMethod().Name)) {
                bool boolResult = false;
                if (Logger.IsDebugEnabled) {
		            Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
				}
                try {
                    boolResult = (InternalIsReferencedInHierarchy(nOid));
                    return boolResult;
                }
                catch (Exception ex) {
                    Logger.DoLog("PrinterVerificationItemDefinition.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally {
		            Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, boolResult, ToString());
                }
            }
        }
        
        /// <summary>
        /// Only the first recorded property of the operation is used, and it is swapped with the
        /// field: the stored value goes into the field and the field's previous value is written
        /// back into the record. Example: ItemId is "B" and the record holds "A"; after Undo,
        /// ItemId is "A" and the record holds "B". No channel call is made, so only the local field
        /// changes.
        /// </summary>
        void IUndo.Undo(UndoOperation operation) {
            UndoProperty item = operation[0];
            PropertyId propertyId = item.Id;
            object value = item.Value;
            switch (propertyId) {
                case PropertyId.PrinterVerificationItemDefinition_LastUpdateInDoraVersion:
                    // Logs the current field value and the value about to be restored, before the
                    // swap.
                    Logger.DoLog(("Object [" 
                                    + (ObjectTypeName 
                                    + ("] OID [" 
                                    + (OID_Long.ToString() 
                                    + ("] PropertyId [" 
                                    + (propertyId.ToString() 
                                    + ("] Value ] [" 
                                    + (_fieldLastUpdateInDoraVersion 
                                    + ("] Orig Value = [" 
                                    + (value + "].")))))))))), "Undo");
                    // The current value is kept in a local first, because the field is overwritten
                    // on the next line and the old value must still go into the record.
                    string _loc_lastupdateindoraversion = _fieldLastUpdateInDoraVersion;
                    _fieldLastUpdateInDoraVersion = ((string)(value));
                    value = _loc_lastupdateindoraversion;
                    break;
                case PropertyId.PrinterVerificationItemDefinition_ItemId:
                    Logger.DoLog(("Object [" 
                                    + (ObjectTypeName 
                                    + ("] OID [" 
                                    + (OID_Long.ToString() 
                                    + ("] PropertyId [" 
                                    + (propertyId.ToString() 
                                    + ("] Value ] [" 
                                    + (_fieldItemId 
                                    + ("] Orig Value = [" 
                                    + (value + "].")))))))))), "Undo");
                    string _loc_itemid = _fieldItemId;
                    _fieldItemId = ((string)(value));
                    value = _loc_itemid;
                    break;
                case PropertyId.PrinterVerificationItemDefinition_ItemIdV9:
                    Logger.DoLog(("Object [" 
                                    + (ObjectTypeName 
                                    + ("] OID [" 
                                    + (OID_Long.ToString() 
                                    + ("] PropertyId [" 
                                    + (propertyId.ToString() 
                                    + ("] Value ] [" 
                                    + (_fieldItemIdV9.ToString() 
                                    + ("] Orig Value = [" 
                                    + (value + "].")))))))))), "Undo");
                    // The enum is boxed into an object before the field is replaced, so it can be
                    // stored back in the record.
                    object fieldItemIdV9 = _fieldItemIdV9;
                    _fieldItemIdV9 = ((ProxyBizTypes.VerificationItemIdV9)(value));
                    value = fieldItemIdV9;
                    break;
                case PropertyId.PrinterVerificationItemDefinition_ItemType:
                    Logger.DoLog(("Object [" 
                                    + (ObjectTypeName 
                                    + ("] OID [" 
                                    + (OID_Long.ToString() 
                                    + ("] PropertyId [" 
                                    + (propertyId.ToString() 
                                    + ("] Value ] [" 
                                    + (_fieldItemType.ToString() 
                                    + ("] Orig Value = [" 
                                    + (value + "].")))))))))), "Undo");
                    object _loc_itemtype = _fieldItemType;
                    _fieldItemType = ((ProxyBizTypes.VerificationItemType)(value));
                    value = _loc_itemtype;
                    break;
                default:
                    // Properties not handled here go to the custom hook, and its return value
                    // becomes the new recorded value.
                    value = OnCustomUndo(propertyId, value);
                    break;
            }
            // Writing the swapped value back means that applying the same operation again swaps
            // the two values back.
            item.Value = value;
        }
        
        /// <summary>
        /// Searches for a child object with a given OID within the object tree.
        /// </summary>
        /// <param name="nOid">The OID to find.</param>
        /// <returns>The object found or null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid) {
            // Widens to long and delegates, like the other int overloads.
            return this.InternalFindObject(((long)(nOid)));
        }
        
        /// <summary>
        /// Matches only this object's own OID here. Anything else goes to InternalFindSubObject,
        /// whereas the deep search walks the two collections explicitly.
        /// </summary>
        public override IObject InternalFindObject(long nOid) {
            try {
                if ((OID_Long == nOid)) {
                    return this;
                }
                return InternalFindSubObject(nOid);
            }
            catch (Exception ex) {
                Logger.DoLog("PrinterVerificationItemDefinition.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Searches for a child object with a given OID within the complete object tree.
        /// </summary>
        /// <param name="nOid">The OID to find.</param>
        /// <returns>The object found or null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid) {
            return this.InternalFindObjectDeep(((long)(nOid)));
        }
        
        /// <summary>
        /// Checks this object first, then each collection's own OID and then its contents, Comments
        /// before ExternalLinks, and finally the hook. The first hit wins, so a duplicated OID
        /// resolves to the earliest place in that order.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid) {
            try {
                IObject internalObject = null;
                if ((OID_Long == nOid)) {
                    return this;
                }
                if ((_fieldComments != null)) {
                    if ((_fieldComments.OID_Long == nOid)) {
                        return _fieldComments;
                    }
                    internalObject = ((InternalIObject)(_fieldComments)).InternalFindObjectDeep(nOid);
                    if ((internalObject != null)) {
                        return internalObject;
                    }
                }
                if ((_fieldExternalLinks != null)) {
                    if ((_fieldExternalLinks.OID_Long == nOid)) {
                        return _fieldExternalLinks;
                    }
                    internalObject = ((InternalIObject)(_fieldExternalLinks)).InternalFindObjectDeep(nOid);
                    if ((internalObject != null)) {
                        return internalObject;
                    }
                }
                internalObject = OnInternalFindObjectDeep(nOid);
                return internalObject;
            }
            catch (Exception ex) {
                Logger.DoLog("PrinterVerificationItemDefinition.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Searches for a child server object with a given OID within the in-memory object tree.
        /// </summary>
        /// <param name="nServerObjectId">The OID of the server object to find.</param>
        /// <returns>The object found or null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId) {
            return this.InternalFindServerObject(((long)(nServerObjectId)));
        }
        
        /// <summary>
        /// Unlike the deep search, the collections' own OIDs are not compared here. Each collection
        /// is only asked to search within itself before the hook is tried.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId) {
            try {
                IObject internalObject = null;
                if ((OID_Long == nServerObjectId)) {
                    return this;
                }
                if ((_fieldComments != null)) {
                    internalObject = ((InternalIObject)(_fieldComments)).InternalFindServerObject(nServerObjectId);
                    if ((internalObject != null)) {
                        return internalObject;
                    }
                }
                if ((_fieldExternalLinks != null)) {
                    internalObject = ((InternalIObject)(_fieldExternalLinks)).InternalFindServerObject(nServerObjectId);
                    if ((internalObject != null)) {
                        return internalObject;
                    }
                }
                internalObject = OnInternalFindServerObject(nServerObjectId);
                return internalObject;
            }
            catch (Exception ex) {
                Logger.DoLog("PrinterVerificationItemDefinition.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase,int> dictServerObjects) {
            try {
                // nHierarchyLevel is incremented once before both collections are visited, so both
                // collections and the hook receive the same level. Example: called with 2, all
                // three get 3. Resource collections are skipped.
                nHierarchyLevel++;
                if (((_fieldComments != null) && (_fieldComments.IsResourceObject == false))) {
                    ((InternalIObject)(_fieldComments)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((_fieldExternalLinks != null) && (_fieldExternalLinks.IsResourceObject == false))) {
                    ((InternalIObject)(_fieldExternalLinks)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex) {
                Logger.DoLog("PrinterVerificationItemDefinition.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        public override void InternalGetChildSubObjects(List<IObject> childObjects) {
            try {
                // Only collections that are neither resource nor named objects contribute
                // sub-objects. The hook runs whatever the collections' state.
                if (((_fieldComments != null) && ((_fieldComments.IsResourceObject == false) && (_fieldComments.IsNamedObject == false)))) {
                    ((InternalIObject)(_fieldComments)).InternalGetChildSubObjects(childObjects);
                }
                if (((_fieldExternalLinks != null) && ((_fieldExternalLinks.IsResourceObject == false) && (_fieldExternalLinks.IsNamedObject == false)))) {
                    ((InternalIObject)(_fieldExternalLinks)).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex) {
                Logger.DoLog("PrinterVerificationItemDefinition.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            return this.InternalIsReferencedInHierarchy(((long)(nOid)));
        }
        
        /// <summary>
        /// Follows the same order as InternalFindObjectDeep but answers yes or no. It returns true
        /// as soon as this object, a collection or anything inside a collection matches, and
        /// otherwise defers to the hook.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid) {
            try {
                if ((OID_Long == nOid)) {
                    return true;
                }
                if ((_fieldComments != null)) {
                    if ((_fieldComments.OID_Long == nOid)) {
                        return true;
                    }
                    if (((InternalIObject)(_fieldComments)).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                if ((_fieldExternalLinks != null)) {
                    if ((_fieldExternalLinks.OID_Long == nOid)) {
                        return true;
                    }
                    if (((InternalIObject)(_fieldExternalLinks)).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex) {
                Logger.DoLog("PrinterVerificationItemDefinition.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }
}

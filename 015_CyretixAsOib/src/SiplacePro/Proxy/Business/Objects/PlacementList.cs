/*
 * Client-side proxy for a placement list stored on a remote server. Every constructor, loader and
 * property setter calls the IPlacementList channel under a lock and inside a retry loop. LoadData
 * then copies the returned data contract into local fields. Five collection proxies (component
 * placements, comments, precedences, external links and placement pairs) are built on the first
 * load. For non-resource objects they are wired to handlers that push each local add, remove,
 * clear, swap or move to the server. Later loads, reloads and server notifications reconcile those
 * collections in place instead of rebuilding them, and a coupler holds the VariantInformation
 * blob's OID so the blob itself is resolved only on demand.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using System.ComponentModel;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Placement objects which are used on boards. Placement combines machine configuration  with assembly specific component placement.
    /// </summary>
    [Serializable]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed class PlacementList : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Dictionary keyed by string. It is created once in LoadData and afterwards reconciled
        /// entry by entry, so the same DictionaryProxy instance stays in use across reloads. For
        /// resource objects it carries no change handlers.
        /// </summary>
        private DictionaryProxy<string, ComponentPlacement> _fieldComponentPlacements;
        /// <summary>
        /// Maps an int key to comment text. LoadData also stores with each entry the collection
        /// record id delivered in data.Comments_CR_Long, and compares that id on later loads to
        /// decide whether an entry must be replaced.
        /// </summary>
        private DictionaryProxy<int, string> _fieldComments;
        /// <summary>
        /// Ordered list. On later loads LoadData builds the target order from the data contract,
        /// reusing existing Precedence instances at matching indices, and hands the whole list to
        /// SyncInternal.
        /// </summary>
        private ListProxy<Precedence> _fieldPrecedences;
        /// <summary>
        /// Cached Blob for VariantInformation; null means either no blob or not resolved yet.
        /// LoadData resets it to null, so the next read resolves it again from
        /// _fieldVariantInformationId.
        /// </summary>
        private Blob _fieldVariantInformation;
        /// <summary>
        /// Ordered list of ExternalLink objects, created and reconciled by LoadData exactly like
        /// _fieldPrecedences.
        /// </summary>
        private ListProxy<ExternalLink> _fieldExternalLinks;
        /// <summary>
        /// Ordered list of ComponentPlacementPair objects, created and reconciled by LoadData
        /// exactly like _fieldPrecedences.
        /// </summary>
        private ListProxy<ComponentPlacementPair> _fieldComponentPlacementPairs;
        
        public string Comment
        {
            get
            {
              // The null-conditional access yields null when Identity is null instead of throwing.
              return Identity?.UserText;
            }
            set
            {
                // The setter has no such guard and writes straight through Identity, so Identity
                // must be set before a comment is assigned.
                Identity.UserText = value;
            }
        }
        
        /// <summary>
        /// Runs after the whole object graph has been deserialized. The session is attached first,
        /// because the cache registration below reads _session and the parent fix-up comes last.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Only resource objects are registered, as static cache entries under OID_Long. When
            // no initializing session was available, _session is null and the registration is
            // skipped.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }

            // Parent links are restored after the session and the cache entry are in place.
            SetParentsAfterDeserialization();
        }
        
        /// <summary>
        /// Holds only the OID of the VariantInformation blob. LoadData, the VariantInformation
        /// setter, Undo and update notifications write it. The getter and the find and traversal
        /// methods turn it into a Blob on demand through GetOrCreateServerFromCoupler, gated by its
        /// IsLoaded flag.
        /// </summary>
        readonly Coupler _fieldVariantInformationId = new Coupler();
        
        /// <summary>
        /// Default constructor.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PlacementList(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PlacementList()
        {          
            // Creates a new placement list on the server in the session's temporary folder for
            // this object type, then fills this proxy from the returned data. SessionInstance here
            // is whatever the parameterless base constructor supplies, unlike the overloads that
            // pass a session to base(session).
            using(new Log4NetRuntimeContextScope("PlacementList()"))
            {
                // Creation and loading run inside one TransactionScope. Commit is reached only
                // after the retry loop ends, so an exception rethrown from inside the loop leaves
                // the using block without calling Commit.
                using(TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    // Retry counter shared with ReliableChannelHelper. It is passed by ref to
                    // ForceCheckAlive and HandleCommunicationError. The loop ends through break,
                    // through a rethrown exception, or when the counter reaches
                    // SessionInstance.MaxNumberOfRetryAttempts.
                    int nRetries = 0;
                    // LockObject serializes this proxy's channel calls. LoadData takes the same
                    // lock again, which is allowed because a C# lock is re-entrant for the thread
                    // that already holds it.
                    lock(LockObject)
                    {
                        while(nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // When the service is marked dead and the session is not
                                // initializing, a liveness check runs instead of the call.
                                // continue then re-tests the loop condition, so the counter the
                                // helper may have changed is honoured before another attempt.
                                // During initialization the call is tried regardless of the alive
                                // flag.
                                if(!SessionInstance.IsServiceAlive && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                    continue;
                                }

                                // The temporary folder is looked up on every attempt, by object
                                // type. Its OID is the folder in which the server creates the new
                                // object.
                                long nFolderOid = SessionInstance.GetTempFolder(ObjectServerType.PlacementList).OID_Long;
								 // The channel returns the new object's data contract. LoadData
								 // assigns the OID, registers this proxy in the cache and builds
								 // all collections from it.
								 LoadData(GetChannel().CreateFromFolder_Long(nFolderOid));
                                // A successful round trip marks the service alive again, so later
                                // calls skip the liveness check.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch(System.ServiceModel.CommunicationException ex)
                            {
                                // Communication and socket errors are treated as retryable. In
                                // WCF, FaultException derives from CommunicationException, so
                                // faults returned by the service also take this path instead of
                                // the general catch.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                            }
                            catch(System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                            }
                            catch(Exception ex)
                            {
                                // Any other exception is logged and rethrown at once, with no
                                // further attempt.
                                Logger.DoLog("PlacementList(): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Reached after the successful break and also when the counter reaches the
                    // limit without a successful call; in both cases the scope is committed.
                    scope.Commit();
                }
            }
        }

        
        /// <summary>
        /// Constructor that takes a folder, server will put the object in the executor queue's buffer and server will process it.
        /// </summary>
        /// <param name="folder">The folder the new object should be created in.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PlacementListProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PlacementList(Folder folder)
        {          
            // Same create-and-load sequence as the parameterless constructor, but the new object
            // goes into the given folder instead of the temporary one.
            using(new Log4NetRuntimeContextScope("PlacementList(ProxyBiz.Folder folder)"))
            {
                using(TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int nRetries = 0;
                    lock(LockObject)
                    {
                        while(nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if(!SessionInstance.IsServiceAlive && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                    continue;
                                }

								 // folder is dereferenced inside the try. A null folder raises
								 // NullReferenceException, which the general catch logs and
								 // rethrows, so it is not retried.
								 LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch(System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                            }
                            catch(System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                            }
                            catch(Exception ex)
                            {
                                Logger.DoLog("PlacementList(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }

        
        /// <summary>
        /// Constructor that takes a strName and a strUserText, server will put the object in the executor queue's buffer and server will process it.
        /// </summary>
        /// <param name="strName">The name of the new object to be used in the server.</param>
        /// <param name="strUserText">The user text of the new object.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PlacementList(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PlacementList(string strName, string strUserText)
        {          
            // Creates the object in the temporary folder and sends a server name and user text
            // along with the creation request.
            using(new Log4NetRuntimeContextScope("PlacementList(string strName,string strUserText)"))
            {
                using(TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int nRetries = 0;
                    lock(LockObject)
                    {
                        while(nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if(!SessionInstance.IsServiceAlive && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                    continue;
                                }

                                long nFolderOid = SessionInstance.GetTempFolder(ObjectServerType.PlacementList).OID_Long;
                                // CreateFromFolderWithNameUserText_Long receives the folder OID,
                                // the name and the user text in one request; the returned data is
                                // loaded as in the other constructors.
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(nFolderOid, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch(System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                            }
                            catch(System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                            }
                            catch(Exception ex)
                            {
                                Logger.DoLog("PlacementList(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }

        
        /// <summary>
        /// Constructor that takes a folder, a strName and a strUserText, server will put the object in the executor queue's buffer and server will process it.
        /// </summary>
        /// <param name="folder">The folder the new object should be created in.</param>
        /// <param name="strName">The name of the new object to be used in the server.</param>
        /// <param name="strUserText">The user text of the new object.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PlacementList(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PlacementList(Folder folder, string strName, string strUserText)
        {          
            // Combines an explicit folder with a name and user text in one server call. As in the
            // folder-only overload, a null folder ends in the general catch and is rethrown.
            using(new Log4NetRuntimeContextScope("PlacementList(ProxyBiz.Folder folder,string strName,string strUserText)"))
            {
                using(TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int nRetries = 0;
                    lock(LockObject)
                    {
                        while(nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if(!SessionInstance.IsServiceAlive && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                    continue;
                                }

                                // The folder OID is read on every attempt, so the folder proxy
                                // must stay valid for the whole loop.
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch(System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                            }
                            catch(System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                            }
                            catch(Exception ex)
                            {
                                Logger.DoLog("PlacementList(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }

        
        /// <summary>
        /// Constructor that takes a folder and a strName, server will put the object in the executor queue's buffer and server will process it.
        /// </summary>
        /// <param name="folder">The folder the new object should be created in.</param>
        /// <param name="strName">The name of the new object to be used in the server.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PlacementList(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PlacementList(Folder folder, string strName)
        {          
            // Creates in the given folder with a name only; no user text is sent, so the server
            // decides it.
            using(new Log4NetRuntimeContextScope("PlacementList(ProxyBiz.Folder folder,string strName)"))
            {
                using(TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int nRetries = 0;
                    lock(LockObject)
                    {
                        while(nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if(!SessionInstance.IsServiceAlive && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                    continue;
                                }

                                // CreateFromFolderWithName_Long takes the folder OID and the name;
                                // the returned contract goes through LoadData like every other
                                // constructor.
                                LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch(System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                            }
                            catch(System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                            }
                            catch(Exception ex)
                            {
                                Logger.DoLog("PlacementList(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }

        
        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="session">The session the new object will live in.</param>
        public PlacementList(Session session)
            : base(session)
        {          
            // Session-aware counterpart of the parameterless constructor. base(session) binds
            // SessionInstance before this body runs, so the temporary folder, channel, object
            // cache and retry limit all come from the given session.
            using(new Log4NetRuntimeContextScope("PlacementList(ProxyArch.Session session)"))
            {
                using(TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int nRetries = 0;
                    lock(LockObject)
                    {
                        while(nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if(!SessionInstance.IsServiceAlive && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                    continue;
                                }

                                // The temporary folder is taken from the given session, not from a
                                // default one.
                                long nFolderOid = SessionInstance.GetTempFolder(ObjectServerType.PlacementList).OID_Long;
								 LoadData(GetChannel().CreateFromFolder_Long(nFolderOid));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch(System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                            }
                            catch(System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                            }
                            catch(Exception ex)
                            {
                                Logger.DoLog("PlacementList(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }
        
        
        /// <summary>
        /// Constructor that takes a folder, server will put the object in the executor queue's buffer and server will process it.
        /// </summary>
        /// <param name="folder">The folder the new object should be created in.</param>
        /// <param name="session">The session the new objwct will live in.</param>
        public PlacementList(Folder folder, Session session)
            : base(session)
        {          
            // Session-aware counterpart of the folder-only constructor. The folder is used as
            // given and is not checked against the session.
            using(new Log4NetRuntimeContextScope("PlacementList(ProxyBiz.Folder folder, ProxyArch.Session session)"))
            {
                using(TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int nRetries = 0;
                    lock(LockObject)
                    {
                        while(nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if(!SessionInstance.IsServiceAlive && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                    continue;
                                }

								 // A null folder fails here with NullReferenceException and is
								 // logged and rethrown by the general catch.
								 LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch(System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                            }
                            catch(System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                            }
                            catch(Exception ex)
                            {
                                Logger.DoLog("PlacementList(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Constructor that takes a strName and a strUserText, server will put the object in the executor queue's buffer and server will process it.
        /// </summary>
        /// <param name="strName">The name of the new object to be used in the server.</param>
        /// <param name="strUserText">The user text of the new object.</param>
        /// <param name="session">The session the new object will live in.</param>
        public PlacementList(string strName, string strUserText, Session session)
            : base(session)
        {          
            // Session-aware counterpart of the name and user text constructor, creating in the
            // session's temporary folder.
            using(new Log4NetRuntimeContextScope("PlacementList(string strName,string strUserText, ProxyArch.Session session)"))
            {
                using(TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int nRetries = 0;
                    lock(LockObject)
                    {
                        while(nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if(!SessionInstance.IsServiceAlive && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                    continue;
                                }

                                // Looked up per attempt, so a retry asks the session for the
                                // temporary folder again.
                                long nFolderOid = SessionInstance.GetTempFolder(ObjectServerType.PlacementList).OID_Long;
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(nFolderOid, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch(System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                            }
                            catch(System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                            }
                            catch(Exception ex)
                            {
                                Logger.DoLog("PlacementList(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Constructor that takes a folder, a strName and a strUserText, server will put the object in the executor queue's buffer and server will process it.
        /// </summary>
        /// <param name="folder">The folder the new object should be created in.</param>
        /// <param name="strName">The name of the new object to be used in the server.</param>
        /// <param name="strUserText">The user text of the new object.</param>
        /// <param name="session">The session the new object will live in.</param>
        public PlacementList(Folder folder, string strName, string strUserText, Session session)
            : base(session)
        {          
            // Session-aware counterpart of the folder, name and user text constructor.
            using(new Log4NetRuntimeContextScope("PlacementList(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)"))
            {
                using(TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int nRetries = 0;
                    lock(LockObject)
                    {
                        while(nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if(!SessionInstance.IsServiceAlive && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                    continue;
                                }

								 // One request carries folder OID, name and user text; the
								 // response fills this proxy through LoadData.
								 LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch(System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                            }
                            catch(System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                            }
                            catch(Exception ex)
                            {
                                Logger.DoLog("PlacementList(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Constructor that takes a folder and a strName, server will put the object in the executor queue's buffer and server will process it.
        /// </summary>
        /// <param name="folder">The folder the new object should be created in.</param>
        /// <param name="strName">The name of the new object to be used in the server.</param>
        /// <param name="session">The session the new object will live in.</param>
        public PlacementList(Folder folder, string strName, Session session)
            : base(session)
        {          
            // Session-aware counterpart of the folder and name constructor.
            using(new Log4NetRuntimeContextScope("PlacementList(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)"))
            {
                using(TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int nRetries = 0;
                    lock(LockObject)
                    {
                        while(nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if(!SessionInstance.IsServiceAlive && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                    continue;
                                }

								 // No user text is sent; the rest matches the other creation
								 // paths.
								 LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch(System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                            }
                            catch(System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                            }
                            catch(Exception ex)
                            {
                                Logger.DoLog("PlacementList(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Internal constructor to create the instance and fill it with data retrieved by OID.
        /// </summary>
        /// <param name="nOid">The OID of the PlacementList in the database.</param>
        /// <param name="session">The session the new object should be created in.</param>
        internal PlacementList(long nOid, Session session)
            : base(session)
        {
            // Loads an existing object by OID through Load(long). Unlike the public constructors
            // there is no TransactionScope and no logging scope here.
            Load(nOid);
        }
        
        /// <summary>
        /// Internal constructor to create the instance and fill it with data retrieved by a string path.
        /// </summary>
        /// <param name="strPath">The path to the PlacementList in the database.</param>
        /// <param name="session">The session the new object should be created in.</param>
        internal PlacementList(string strPath, Session session)
            : base(session)
        {
            // Loads an existing object by path through Load(string), with the same retry behaviour
            // as the OID variant.
            Load(strPath);
        }

        /// <summary>
        /// Internal constructor to create the instance and fill it with specified data.
        /// </summary>
        /// <param name="data">The data to be used to set the instance's properties with.</param>
        /// <param name="session">The session the new object should be created in.</param>
        internal PlacementList(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList data, Session session)
            : base(session)
        {
            // Fills the proxy from a data contract that has already been fetched, with no server
            // round trip. LoadObjects uses this for each result of its batch call.
            LoadData(data);
        }
        
        /// <summary>
        /// Internal constructor to create the instance and fill it with specified data.
        /// </summary>
        /// <param name="data">The data to be used to set the instance's properties with.</param>
        /// <param name="session">The session the new object should be created in.</param>
        internal PlacementList(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session) : base(session)
        {
            // A direct cast: data of any other contract type throws InvalidCastException here,
            // whereas LoadDataFromBase ignores a mismatching type.
            LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList)data);
        }

        /// <summary>
        /// Batch loader. It returns a proxy for each requested OID, taking cached PlacementList
        /// instances first and fetching the rest with one LoadMultiple call. It is static, takes no
        /// lock and works on the given session. The caller's idsOfObjects list is modified: cached
        /// OIDs are removed from it.
        /// </summary>
        internal static Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase> LoadObjects(List<long> idsOfObjects, Session session)
        {
            // Despite its name this dictionary collects both cached and freshly loaded proxies and
            // is the return value; its capacity is sized for the full request.
            Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase> objectsAlreadyInCache = new Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase>(idsOfObjects.Count);

            Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList> dictData = null;
            int nRetries = 0;

            foreach (long oid in idsOfObjects)
            {
                // as yields null both for an OID that is not cached and for a cached object of
                // another type, so in both cases the OID is fetched from the server.
                var cachedObject = session.ObjectCache.GetServerObject(oid) as PlacementList;
                if (cachedObject != null)
                {
                    // Dictionary.Add throws on a repeated key, so the list must not contain the
                    // same cached OID twice.
                    objectsAlreadyInCache.Add(oid, cachedObject);
                }
            }

            foreach (KeyValuePair<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase> cachedObjectPair in objectsAlreadyInCache)
            {
                // Removal happens in a separate loop because removing from idsOfObjects while the
                // first loop enumerates it would throw. List.Remove drops only the first
                // occurrence of an OID.
                idsOfObjects.Remove(cachedObjectPair.Key);
            }

            // The server is skipped when everything was cached; dictData then stays null. Example:
            // requesting [10, 20, 30] with 20 cached sends [10, 30] to LoadMultiple.
            if (idsOfObjects.Count > 0)
            {
                while (nRetries < session.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!session.IsServiceAlive && (!session.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(session, ref nRetries);
                            continue;
                        }

                        // One call returns data for all remaining OIDs, keyed by OID.
                        dictData = SessionManager.GetChannel<IPlacementList>("IPlacementList", session).LoadMultiple(idsOfObjects);
                        session.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, session);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, session);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("PlacementList.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }

            // dictData is null when nothing had to be fetched or when the retry limit ended the
            // loop without a successful call; then only the cached proxies are returned.
            if (dictData != null)
            {
                foreach (KeyValuePair<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList> pair in dictData)
                {
                    // OIDs the server answered with null are left out of the result, so callers
                    // cannot expect one entry per requested OID. Continuing the example, if 30
                    // comes back null the result holds only 10 and 20.
                    if (pair.Value != null)
                    {
                        // The data constructor runs LoadData, which also registers the new proxy
                        // in the session's ObjectCache, so a later batch finds it cached.
                        PlacementList obj = new PlacementList(pair.Value, session);
                        objectsAlreadyInCache.Add(pair.Key, obj);
                    }
                }
            }

            return objectsAlreadyInCache;
        }

        
        /// <summary>
        /// Fetches the data by OID through LoadNi_Long and passes it to LoadData, with the same
        /// lock and retry loop as the constructors but without a TransactionScope.
        /// </summary>
        private void Load(long nOid)
        {
            int nRetries = 0;
            lock(LockObject)
            {
                while(nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if(!SessionInstance.IsServiceAlive && (!SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                            continue;
                        }

                        // The fetched contract goes straight into LoadData; the OID it carries may
                        // still be remapped there.
                        LoadData(GetChannel().LoadNi_Long(nOid));
                        SessionInstance.IsServiceAlive = true;

                        break;
                    }
                    catch(System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                    }
                    catch(System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                    }
                    catch(Exception ex)
                    {
                        Logger.DoLog("PlacementList.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        
        /// <summary>
        /// Path-based twin of Load(long); the server resolves the path through LoadNi and the
        /// returned data is loaded the same way.
        /// </summary>
        private void Load(string strPath)
        {
            int nRetries = 0;
            lock(LockObject)
            {
                while(nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if(!SessionInstance.IsServiceAlive && (!SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                            continue;
                        }

                        // A path that cannot be resolved surfaces as whatever the channel throws;
                        // only communication and socket errors are retried.
                        LoadData(GetChannel().LoadNi(strPath));
                        SessionInstance.IsServiceAlive = true;

                        break;
                    }
                    catch(System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                    }
                    catch(System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                    }
                    catch(Exception ex)
                    {
                        Logger.DoLog("PlacementList.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        
        /// <summary>
        /// Entry point for base-class code that holds a generic data contract. Data of another
        /// type, or null, is ignored without raising anything.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList realData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList;
            if(realData != null)
            {
                LoadData(realData);
            }
        }

        
        /// <summary>
        /// Copies a data contract into this proxy. On the first call it creates the five collection
        /// proxies; on later calls, such as from Reload, it reconciles them, so the collection
        /// objects and existing child instances survive. All of it runs under LockObject; IsLoaded
        /// is false during the work and set to true only at the end.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList data)
        {
            lock(LockObject)
            {
                // data is dereferenced here, so a null contract fails before any state has
                // changed.
                Logger.DoLog("Loading PlacementList with OID: {0}", data.OID_Long);

                // A resource object is loaded only once. Any later call, including from Reload,
                // returns here, so its collections are never reconciled.
                if(IsLoaded && IsResourceObject)
                {
                    return;
                }

                // Cleared before the work starts, so an exception part way through leaves the
                // object marked as not loaded.
                IsLoaded = false;

                // A negative OID that the session has mapped is replaced by its mapped value
                // before use. Example: data.OID_Long = -7 with MapOids[-7] = 4521 makes this proxy
                // take 4521. A negative OID without a mapping is kept as it is. The contract
                // object itself is modified.
                if(data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // The OID is set before base.LoadData and before the cache registration, which
                // keys on OID_Long.
                SetOid(data.OID_Long);

                base.LoadData(data);

                // Registered as a named object under the final OID, so later lookups by that OID
                // return this instance.
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

                // A null field means this is the first load and the collection is built here;
                // later loads take the else branch and reconcile the existing dictionary.
                if(_fieldComponentPlacements == null)
                {
                    List<bool> orderingByIndex = new List<bool>();
                    orderingByIndex.Add(false);
                    // Resource objects get a collection without an association id and without
                    // handlers, so this class forwards none of their local edits to the server.
                    // Other objects are bound to PlacementList_m_spComponentPlacements and forward
                    // every add, remove and clear.
                    if(IsResourceObject)
                    {
                        _fieldComponentPlacements = new DictionaryProxy<string,ComponentPlacement>(SessionInstance, this, false, orderingByIndex);
                    }
                    else
                    {
                        _fieldComponentPlacements = new DictionaryProxy<string,ComponentPlacement>(SessionInstance, this, AssociationId.PlacementList_m_spComponentPlacements, false, orderingByIndex);
                        _fieldComponentPlacements.DictionaryAdding += OnComponentPlacementsAdding;
                        _fieldComponentPlacements.DictionaryRemoving += OnComponentPlacementsRemoving;
                        _fieldComponentPlacements.DictionaryClearing += OnComponentPlacementsClearing;
                    }

                    if(data.ComponentPlacements != null)
                    {
                        foreach(KeyValuePair<string, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement> entry in data.ComponentPlacements)
                        {
                            string key = entry.Key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement valueData = entry.Value;
                            // Each child proxy comes from GetOrCreateNonserver with this
                            // collection as its parent. -1 is passed in the slot where the
                            // comments dictionary receives a collection record id.
                            ComponentPlacement obj = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement, ComponentPlacement>(SessionInstance, valueData, _fieldComponentPlacements, AssociationId.PlacementList_m_spComponentPlacements, false);
                            _fieldComponentPlacements.AddInternal(key, obj, -1);
                        }
                    }
                }
                else
                {
                    if(data.ComponentPlacements != null)
                    {
                        // The helper yields two sets used below: the existing entries to drop
                        // after the loop, and, through the out parameter, the keys whose current
                        // entry must be swapped for a new instance.
                        Dictionary<string,ComponentPlacement> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType<string, ComponentPlacement, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement>(_fieldComponentPlacements, data.ComponentPlacements, out Dictionary<string, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement> newIndexesAndObjects);

                        foreach(KeyValuePair<string, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement> entry in data.ComponentPlacements)
                        {
                            string key = entry.Key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement valueData = entry.Value;
                            // A proxy is obtained for every incoming entry, but it is stored only
                            // when its key is new or listed for replacement.
                            ComponentPlacement obj = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement, ComponentPlacement>(SessionInstance, valueData, _fieldComponentPlacements, AssociationId.PlacementList_m_spComponentPlacements, false);
                            //add it if it doesn't exist
                            if(!_fieldComponentPlacements.ContainsKey(key))
                            {
                                // A key the local dictionary does not hold yet is simply added.
                                _fieldComponentPlacements.AddInternal(key, obj, -1);
                            }
                            else
                            {
                                //remove old object if there is one
                                if(newIndexesAndObjects.ContainsKey(key))
                                {
                                    // For an existing key listed in newIndexesAndObjects the old
                                    // entry is removed and the new proxy added under the same key.
                                    // An existing key that is not listed keeps its current
                                    // instance.
                                    _fieldComponentPlacements.RemoveInternal(key);
                                    _fieldComponentPlacements.AddInternal(key, obj, -1);
                                }
                            }
                        }

                        // Stale keys are removed only after all incoming entries have been
                        // processed.
                        foreach(KeyValuePair<string, ComponentPlacement> pair in itemsToBeRemoved)
                        {
                            _fieldComponentPlacements.RemoveInternal(pair.Key);
                        }

                        // Each removed child that is not null is then given the collection as
                        // parent again and added to the sub-object cache, in that order.
                        foreach(KeyValuePair<string,ComponentPlacement> pair in itemsToBeRemoved)
                        {
                            if(pair.Value != null)
                            {
                                pair.Value.SetParent(_fieldComponentPlacements, false, true);
                                pair.Value.AddToServerObjectSubObjectCache(_fieldComponentPlacements);
                            }
                        }
                    }
                    else
                    {
                        // A null ComponentPlacements in the data empties the local dictionary.
                        _fieldComponentPlacements.ClearInternal();
                    }
                }

                // Built with the same rules as the component placement dictionary, bound to
                // PlacementList_m_spComments and with comment-specific handlers.
                if(_fieldComments == null)
                {
                    List<bool> orderingByIndex = new List<bool>();
                    orderingByIndex.Add(false);
                    if(IsResourceObject)
                    {
                        _fieldComments = new DictionaryProxy<int,string>(SessionInstance, this, false, orderingByIndex);
                    }
                    else
                    {
                        _fieldComments = new DictionaryProxy<int,string>(SessionInstance, this, AssociationId.PlacementList_m_spComments, false, orderingByIndex);
                        _fieldComments.DictionaryAdding += OnCommentsAdding;
                        _fieldComments.DictionaryRemoving += OnCommentsRemoving;
                        _fieldComments.DictionaryClearing += OnCommentsClearing;
                    }

                    if(data.Comments_CR_Long != null)
                    {
                        // Comments_CR_Long maps each key to a pair of collection record id and
                        // text. The record id is stored with the entry so that later loads can
                        // compare it.
                        foreach(KeyValuePair<int, KeyValuePair<long, string>> collectionDataEntry in data.Comments_CR_Long)
                        {
                            int key = collectionDataEntry.Key;
                            long collectionRecordId = collectionDataEntry.Value.Key;
                            string valueData = collectionDataEntry.Value.Value;
                            _fieldComments.AddInternal(key, valueData, collectionRecordId);
                        }
                    }
                }
                else
                {
                    if(data.Comments_CR_Long != null)
                    {
                        // The field is passed by ref to the helper. The returned keys are the
                        // entries to remove once the loop has finished.
                        List<int> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR_Long);
                        foreach(KeyValuePair<int, KeyValuePair<long, string>> collectionDataEntry in data.Comments_CR_Long)
                        {
                            int key = collectionDataEntry.Key;
                            long collectionRecordId = collectionDataEntry.Value.Key;
                            string valueData = collectionDataEntry.Value.Value;
                            // ContainsCollectionRecord decides whether the local entry already has
                            // this key and this record id. When it has, the entry is left
                            // untouched, text included.
                            if(!_fieldComments.ContainsCollectionRecord(key, collectionRecordId))
                            {
                                //Check to see if the old entry has to be removed. 
                                if(_fieldComments.ContainsKey(key)) 
                                {
                                    // When the key exists with another record id, the old entry is
                                    // removed and the key is taken off itemsToBeRemoved. Otherwise
                                    // the final loop would delete the entry just added. Example:
                                    // local key 3 with record 10 and data key 3 with record 11, so
                                    // key 3 is removed, struck from the list and added again with
                                    // record 11.
                                    _fieldComments.RemoveInternal(key);
                                    itemsToBeRemoved.Remove(key);
                                }
                                
                                _fieldComments. AddInternal(key, valueData, collectionRecordId);
                            }
                        }

                        // The remaining keys were present locally but are absent from the data.
                        foreach(int key in itemsToBeRemoved)
                        {
                            _fieldComments.RemoveInternal(key);
                        }
                    }
                    else
                    {
                        // A null Comments_CR_Long in the data empties the local dictionary.
                        _fieldComments.ClearInternal();
                    }
                }

                // First load: a ListProxy with two false flags. Resource objects again get no
                // association id and no handlers; non-resource lists forward add, remove, clear,
                // swap and move.
                if(_fieldPrecedences == null)
                {
                    if(IsResourceObject)
                    {
                        _fieldPrecedences = new ListProxy<Precedence>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldPrecedences = new ListProxy<Precedence>(SessionInstance, this, AssociationId.PlacementList_m_spPrecedences, false, false);
                        _fieldPrecedences.ListAdding += OnPrecedencesAdding;
                        _fieldPrecedences.ListRemoving += OnPrecedencesRemoving;
                        _fieldPrecedences.ListClearing += OnPrecedencesClearing;
                        _fieldPrecedences.ListSwapping += OnPrecedencesSwapping;
                        _fieldPrecedences.ListMoving += OnPrecedencesMoving;
                    }
                    if(data.Precedences != null)
                    {
                        foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Precedence precedencesItem in data.Precedences)
                        {
                            Precedence obj = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Precedence, Precedence>(SessionInstance, precedencesItem, _fieldPrecedences, AssociationId.PlacementList_m_spPrecedences, false);
                            // Items are appended in the order of the data contract.
                            _fieldPrecedences.AddInternal(obj, -1);
                        }
                    }
                }
                else if(data.Precedences != null)
                {
                    // Maps list positions to existing Precedence instances that may be reused
                    // there. The keys are long; the int nIndex converts to long implicitly in
                    // ContainsKey.
                    Dictionary<long, Precedence> newIndexesAndObjects = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Precedence, Precedence>(_fieldPrecedences, data.Precedences);
                    List<Precedence> sortedObjectsList = new List<Precedence>(data.Precedences.Count);
                    int nIndex = 0;
                    // Builds the complete target order. A reused instance is refreshed with
                    // LoadData; any other position gets a proxy from GetOrCreateNonserver.
                    // Example: three incoming items where the helper maps positions 0 and 2 give
                    // [reused 0, new 1, reused 2].
                    foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Precedence precedencesItem in data.Precedences)
                    {
                        Precedence obj = null;
                        if(newIndexesAndObjects.ContainsKey(nIndex))
                        {
                            obj = newIndexesAndObjects[nIndex];
                            obj.LoadData(precedencesItem);
                        }
                        else
                        {
                            obj = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Precedence, Precedence>(SessionInstance, precedencesItem, _fieldPrecedences, AssociationId.PlacementList_m_spPrecedences, false);
                        }
                        sortedObjectsList.Add(obj);
                        ++nIndex;
                    }
                    // SyncInternal receives the whole ordered list at once and makes the local
                    // list match it.
                    _fieldPrecedences.SyncInternal(sortedObjectsList);
                }
                else
                {
                    // A null Precedences in the data empties the list.
                    _fieldPrecedences.ClearInternal();
                }
                // Only the blob's OID is stored. The cached Blob is dropped, so the next read of
                // VariantInformation resolves it against the new OID.
                _fieldVariantInformationId.SetOID( data.VariantInformation_Long, SessionInstance );
                _fieldVariantInformation = null;

                // Created and reconciled the same way as the precedence list, bound to
                // PlacementList_m_spExternalLinks.
                if(_fieldExternalLinks == null)
                {
                    if(IsResourceObject)
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.PlacementList_m_spExternalLinks, false, false);
                        _fieldExternalLinks.ListAdding += OnExternalLinksAdding;
                        _fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
                        _fieldExternalLinks.ListClearing += OnExternalLinksClearing;
                        _fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
                        _fieldExternalLinks.ListMoving += OnExternalLinksMoving;
                    }
                    if(data.ExternalLinks != null)
                    {
                        foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink externalLinksItem in data.ExternalLinks)
                        {
                            ExternalLink obj = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, externalLinksItem, _fieldExternalLinks, AssociationId.PlacementList_m_spExternalLinks, false);
                            _fieldExternalLinks.AddInternal(obj, -1);
                        }
                    }
                }
                else if(data.ExternalLinks != null)
                {
                    // Positions whose existing ExternalLink can be reused. They are refreshed in
                    // place; all other positions get proxies from GetOrCreateNonserver.
                    Dictionary<long, ExternalLink> newIndexesAndObjects = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(_fieldExternalLinks, data.ExternalLinks);
                    List<ExternalLink> sortedObjectsList = new List<ExternalLink>(data.ExternalLinks.Count);
                    int nIndex = 0;
                    foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink externalLinksItem in data.ExternalLinks)
                    {
                        ExternalLink obj = null;
                        if(newIndexesAndObjects.ContainsKey(nIndex))
                        {
                            obj = newIndexesAndObjects[nIndex];
                            obj.LoadData(externalLinksItem);
                        }
                        else
                        {
                            obj = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, externalLinksItem, _fieldExternalLinks, AssociationId.PlacementList_m_spExternalLinks, false);
                        }
                        sortedObjectsList.Add(obj);
                        ++nIndex;
                    }
                    // The ordered result replaces the list contents in one SyncInternal call.
                    _fieldExternalLinks.SyncInternal(sortedObjectsList);
                }
                else
                {
                    _fieldExternalLinks.ClearInternal();
                }

                // Created and reconciled the same way as the precedence list, bound to
                // PlacementList_m_spComponentPlacementPairs.
                if(_fieldComponentPlacementPairs == null)
                {
                    if(IsResourceObject)
                    {
                        _fieldComponentPlacementPairs = new ListProxy<ComponentPlacementPair>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldComponentPlacementPairs = new ListProxy<ComponentPlacementPair>(SessionInstance, this, AssociationId.PlacementList_m_spComponentPlacementPairs, false, false);
                        _fieldComponentPlacementPairs.ListAdding += OnComponentPlacementPairsAdding;
                        _fieldComponentPlacementPairs.ListRemoving += OnComponentPlacementPairsRemoving;
                        _fieldComponentPlacementPairs.ListClearing += OnComponentPlacementPairsClearing;
                        _fieldComponentPlacementPairs.ListSwapping += OnComponentPlacementPairsSwapping;
                        _fieldComponentPlacementPairs.ListMoving += OnComponentPlacementPairsMoving;
                    }
                    if(data.ComponentPlacementPairs != null)
                    {
                        foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacementPair componentPlacementPairsItem in data.ComponentPlacementPairs)
                        {
                            ComponentPlacementPair obj = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacementPair, ComponentPlacementPair>(SessionInstance, componentPlacementPairsItem, _fieldComponentPlacementPairs, AssociationId.PlacementList_m_spComponentPlacementPairs, false);
                            _fieldComponentPlacementPairs.AddInternal(obj, -1);
                        }
                    }
                }
                else if(data.ComponentPlacementPairs != null)
                {
                    // Positions whose existing ComponentPlacementPair can be reused and refreshed
                    // with the incoming data.
                    Dictionary<long, ComponentPlacementPair> newIndexesAndObjects = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacementPair, ComponentPlacementPair>(_fieldComponentPlacementPairs, data.ComponentPlacementPairs);
                    List<ComponentPlacementPair> sortedObjectsList = new List<ComponentPlacementPair>(data.ComponentPlacementPairs.Count);
                    int nIndex = 0;
                    foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacementPair componentPlacementPairsItem in data.ComponentPlacementPairs)
                    {
                        ComponentPlacementPair obj = null;
                        if(newIndexesAndObjects.ContainsKey(nIndex))
                        {
                            obj = newIndexesAndObjects[nIndex];
                            obj.LoadData(componentPlacementPairsItem);
                        }
                        else
                        {
                            obj = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacementPair, ComponentPlacementPair>(SessionInstance, componentPlacementPairsItem, _fieldComponentPlacementPairs, AssociationId.PlacementList_m_spComponentPlacementPairs, false);
                        }
                        sortedObjectsList.Add(obj);
                        ++nIndex;
                    }
                    // The ordered result replaces the list contents in one SyncInternal call.
                    _fieldComponentPlacementPairs.SyncInternal(sortedObjectsList);
                }
                else
                {
                    _fieldComponentPlacementPairs.ClearInternal();
                }
                // The closing steps run in this order: the object type is set, the
                // OnLoadDataComplete hook receives the data, and only then is IsLoaded set.
                UpdateObjectType(ObjectType.PlacementList);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Reload without the liveness check and without the retry loop: one LoadNi_Long call under
        /// the lock. Any exception, communication errors included, is logged and rethrown.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                lock (LockObject)
                {
                    // Uses the current OID_Long, so the object must already have been loaded once.
                    var data = GetChannel().LoadNi_Long(OID_Long);
                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacementList.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Reloads the object from the Framework server. Unsaved changes will be lost.
        /// </summary>
        public override void Reload()
        {
            // Fetches the data again by OID_Long with the usual retry loop and overwrites local
            // state through LoadData. For a resource object LoadData returns early, so a reload
            // changes nothing.
            using(new Log4NetRuntimeContextScope("Reload"))
            {
                int nRetries = 0;
                lock(LockObject)
                {
                    while(nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if(!SessionInstance.IsServiceAlive && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                continue;
                            }

                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList data = GetChannel().LoadNi_Long(OID_Long);
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch(System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                        }
                        catch(System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                        }
                        catch(Exception ex)
                        {
                            Logger.DoLog("PlacementList.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Runs when the non-resource component placement dictionary reports an add.
        /// ValidateObjectSessionInstances is run on the value first; then the key and the child's
        /// OID are sent inside a TransactionScope. There is no retry loop in these handlers. The
        /// returned -1 goes back to the DictionaryProxy that raised the event.
        /// </summary>
        private long OnComponentPlacementsAdding(object sender,DictionaryChangeArgs args)
        {
            using(new Log4NetRuntimeContextScope("OnComponentPlacementsAdding"))
            {
                long nRetVal = -1;
                using(TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    ValidateObjectSessionInstances(args.Value);
                    lock(LockObject)
                    {
                        // The casts require args.Key to be a string and args.Value a
                        // ComponentPlacement; any other type throws InvalidCastException before
                        // the server is called.
                        GetChannel().ComponentPlacementsAdd_Long(this.OID_Long, (string)args.Key, ((ComponentPlacement)args.Value).OID_Long);
                    }
                    // A server exception skips Commit and propagates to the collection that raised
                    // the event.
                    scope.Commit();
                }
                return nRetVal;
            }
        }
        
        /// <summary>
        /// Only the key is sent; the server removes by key.
        /// </summary>
        private long OnComponentPlacementsRemoving(object sender,DictionaryChangeArgs args)
        {
            using(new Log4NetRuntimeContextScope("OnComponentPlacementsRemoving"))
            {
                long nRetVal = -1;
                using(TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    lock(LockObject)
                    {
                        GetChannel().ComponentPlacementsRemove_Long(this.OID_Long, (string)args.Key);
                    }
                    scope.Commit();
                }
                return nRetVal;
            }
        }
        
        /// <summary>
        /// One call clears the whole collection on the server for this object's OID.
        /// </summary>
        private long OnComponentPlacementsClearing(object sender, DictionaryChangeArgs args)
        {
            using(new Log4NetRuntimeContextScope("OnComponentPlacementsClearing"))
            {
                long nRetVal = -1;
                using(TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    lock(LockObject)
                    {
                        GetChannel().ComponentPlacementsClear_Long(this.OID_Long);
                    }
                    scope.Commit();
                }
                return nRetVal;
            }
        }

        /// <summary>
        /// Unlike the other handlers, this one returns the long from CommentsAdd2_Long instead of
        /// -1 to the dictionary proxy that raised the event.
        /// </summary>
        private long OnCommentsAdding(object sender,DictionaryChangeArgs args)
        {
            using(new Log4NetRuntimeContextScope("OnCommentsAdding"))
            {
                long nRetVal = -1;
                using(TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    lock(LockObject)
                    {
                        // No ValidateObjectSessionInstances call here, since key and value are an
                        // int and a string rather than proxies.
                        nRetVal = GetChannel().CommentsAdd2_Long(this.OID_Long, (int)args.Key, (string)args.Value);
                    }
                    scope.Commit();
                }
                return nRetVal;
            }
        }
        
        /// <summary>
        /// Only the int key is sent; the server removes by key.
        /// </summary>
        private long OnCommentsRemoving(object sender,DictionaryChangeArgs args)
        {
            using(new Log4NetRuntimeContextScope("OnCommentsRemoving"))
            {
                long nRetVal = -1;
                using(TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    lock(LockObject)
                    {
                        GetChannel().CommentsRemove_Long(this.OID_Long, (int)args.Key);
                    }
                    scope.Commit();
                }
                return nRetVal;
            }
        }
        
        /// <summary>
        /// One call clears all comments of this object on the server.
        /// </summary>
        private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
        {
            using(new Log4NetRuntimeContextScope("OnCommentsClearing"))
            {
                long nRetVal = -1;
                using(TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    lock(LockObject)
                    {
                        GetChannel().CommentsClear_Long(this.OID_Long);
                    }
                    scope.Commit();
                }
                return nRetVal;
            }
        }

        /// <summary>
        /// Validates the item's session, then sends only the precedence's OID; no position is sent
        /// with the add.
        /// </summary>
        private long OnPrecedencesAdding(object sender,ListChangeArgs args)
        {
            using(new Log4NetRuntimeContextScope("OnPrecedencesAdding"))
            {
                long nRetVal = -1;
                using(TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    ValidateObjectSessionInstances(args.Item);
                    lock(LockObject)
                    {
                        GetChannel().PrecedencesAdd_Long(this.OID_Long, ((Precedence)args.Item).OID_Long);
                    }
                    scope.Commit();
                }
                return nRetVal;
            }
        }
        
        private long OnPrecedencesRemoving(object sender,ListChangeArgs args)
        {
            using(new Log4NetRuntimeContextScope("OnPrecedencesRemoving"))
            {
                long nRetVal = -1;
                using(TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    lock(LockObject)
                    {
                        // Removal on the server is by position. The index is read from Precedences
                        // as it stands when the handler runs, not from the item's OID.
                        GetChannel().PrecedencesRemove_Long(this.OID_Long, Precedences.IndexOf((Precedence)args.Item));
                    }
                    scope.Commit();
                }
                return nRetVal;
            }
        }
        
        private long OnPrecedencesClearing(object sender, ListChangeArgs args)
        {
            using(new Log4NetRuntimeContextScope("OnPrecedencesClearing"))
            {
                long nRetVal = -1;
                using(TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    lock(LockObject)
                    {
                        GetChannel().PrecedencesClear_Long(this.OID_Long);
                    }
                    scope.Commit();
                }
                return nRetVal;
            }
        }
        
        /// <summary>
        /// args.Value1 and args.Value2 are passed to the server unchanged.
        /// </summary>
        private long OnPrecedencesSwapping(object sender,ListChangeArgs args)
        {
            using(new Log4NetRuntimeContextScope("OnPrecedencesSwapping"))
            {
                long nRetVal = -1;
                using(TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    lock(LockObject)
                    {
                        GetChannel().PrecedencesSwap_Long(this.OID_Long, args.Value1, args.Value2);
                    }
                    scope.Commit();
                }
                return nRetVal;
            }
        }
        
        /// <summary>
        /// As for swapping, both values from the event are forwarded unchanged.
        /// </summary>
        private long OnPrecedencesMoving(object sender,ListChangeArgs args)
        {
            using(new Log4NetRuntimeContextScope("OnPrecedencesMoving"))
            {
                long nRetVal = -1;
                using(TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    lock(LockObject)
                    {
                        GetChannel().PrecedencesMove_Long(this.OID_Long, args.Value1, args.Value2);
                    }
                    scope.Commit();
                }
                return nRetVal;
            }
        }

        /// <summary>
        /// Same flow as adding a precedence: validate the item's session, then send its OID.
        /// </summary>
        private long OnExternalLinksAdding(object sender,ListChangeArgs args)
        {
            using(new Log4NetRuntimeContextScope("OnExternalLinksAdding"))
            {
                long nRetVal = -1;
                using(TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    ValidateObjectSessionInstances(args.Item);
                    lock(LockObject)
                    {
                        GetChannel().ExternalLinksAdd_Long(this.OID_Long, ((ExternalLink)args.Item).OID_Long);
                    }
                    scope.Commit();
                }
                return nRetVal;
            }
        }
        
        private long OnExternalLinksRemoving(object sender,ListChangeArgs args)
        {
            using(new Log4NetRuntimeContextScope("OnExternalLinksRemoving"))
            {
                long nRetVal = -1;
                using(TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    lock(LockObject)
                    {
                        // Removal on the server is by position, read from ExternalLinks when the
                        // handler runs.
                        GetChannel().ExternalLinksRemove_Long(this.OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
                    }
                    scope.Commit();
                }
                return nRetVal;
            }
        }
        
        private long OnExternalLinksClearing(object sender, ListChangeArgs args)
        {
            using(new Log4NetRuntimeContextScope("OnExternalLinksClearing"))
            {
                long nRetVal = -1;
                using(TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    lock(LockObject)
                    {
                        GetChannel().ExternalLinksClear_Long(this.OID_Long);
                    }
                    scope.Commit();
                }
                return nRetVal;
            }
        }
        
        /// <summary>
        /// args.Value1 and args.Value2 go to the server unchanged.
        /// </summary>
        private long OnExternalLinksSwapping(object sender,ListChangeArgs args)
        {
            using(new Log4NetRuntimeContextScope("OnExternalLinksSwapping"))
            {
                long nRetVal = -1;
                using(TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    lock(LockObject)
                    {
                        GetChannel().ExternalLinksSwap_Long(this.OID_Long, args.Value1, args.Value2);
                    }
                    scope.Commit();
                }
                return nRetVal;
            }
        }
        
        /// <summary>
        /// Forwards both event values unchanged to ExternalLinksMove_Long.
        /// </summary>
        private long OnExternalLinksMoving(object sender,ListChangeArgs args)
        {
            using(new Log4NetRuntimeContextScope("OnExternalLinksMoving"))
            {
                long nRetVal = -1;
                using(TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    lock(LockObject)
                    {
                        GetChannel().ExternalLinksMove_Long(this.OID_Long, args.Value1, args.Value2);
                    }
                    scope.Commit();
                }
                return nRetVal;
            }
        }

        /// <summary>
        /// Same flow as adding a precedence: validate the item's session, then send its OID.
        /// </summary>
        private long OnComponentPlacementPairsAdding(object sender,ListChangeArgs args)
        {
            using(new Log4NetRuntimeContextScope("OnComponentPlacementPairsAdding"))
            {
                long nRetVal = -1;
                using(TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    ValidateObjectSessionInstances(args.Item);
                    lock(LockObject)
                    {
                        GetChannel().ComponentPlacementPairsAdd_Long(this.OID_Long, ((ComponentPlacementPair)args.Item).OID_Long);
                    }
                    scope.Commit();
                }
                return nRetVal;
            }
        }
        
        private long OnComponentPlacementPairsRemoving(object sender,ListChangeArgs args)
        {
            using(new Log4NetRuntimeContextScope("OnComponentPlacementPairsRemoving"))
            {
                long nRetVal = -1;
                using(TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    lock(LockObject)
                    {
                        // Removal on the server is by position, read from ComponentPlacementPairs
                        // when the handler runs.
                        GetChannel().ComponentPlacementPairsRemove_Long(this.OID_Long, ComponentPlacementPairs.IndexOf((ComponentPlacementPair)args.Item));
                    }
                    scope.Commit();
                }
                return nRetVal;
            }
        }
        
        private long OnComponentPlacementPairsClearing(object sender, ListChangeArgs args)
        {
            using(new Log4NetRuntimeContextScope("OnComponentPlacementPairsClearing"))
            {
                long nRetVal = -1;
                using(TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    lock(LockObject)
                    {
                        GetChannel().ComponentPlacementPairsClear_Long(this.OID_Long);
                    }
                    scope.Commit();
                }
                return nRetVal;
            }
        }
        
        /// <summary>
        /// args.Value1 and args.Value2 go to the server unchanged.
        /// </summary>
        private long OnComponentPlacementPairsSwapping(object sender,ListChangeArgs args)
        {
            using(new Log4NetRuntimeContextScope("OnComponentPlacementPairsSwapping"))
            {
                long nRetVal = -1;
                using(TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    lock(LockObject)
                    {
                        GetChannel().ComponentPlacementPairsSwap_Long(this.OID_Long, args.Value1, args.Value2);
                    }
                    scope.Commit();
                }
                return nRetVal;
            }
        }
        
        /// <summary>
        /// Forwards both event values unchanged to ComponentPlacementPairsMove_Long.
        /// </summary>
        private long OnComponentPlacementPairsMoving(object sender,ListChangeArgs args)
        {
            using(new Log4NetRuntimeContextScope("OnComponentPlacementPairsMoving"))
            {
                long nRetVal = -1;
                using(TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    lock(LockObject)
                    {
                        GetChannel().ComponentPlacementPairsMove_Long(this.OID_Long, args.Value1, args.Value2);
                    }
                    scope.Commit();
                }
                return nRetVal;
            }
        }
        
        /// <summary>
        /// Link to a collection that lists existing ComponentPlacement objects in a PlacementList.
        /// </summary>
        [Documentation("Link to a collection that lists existing ComponentPlacement objects in a PlacementList.")]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.ComponentPlacementCollection_Token1)]
        [CollectionType("ComponentPlacement", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ComponentPlacementCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<string, ComponentPlacement> ComponentPlacements
        {
            get
            {
                // Returns the live collection proxy, not a copy. It is null until LoadData has
                // run, and for non-resource objects edits on it reach the server through the
                // handlers above.
                return _fieldComponentPlacements;
            }
        }
        
        /// <summary>
        /// Comments
        /// </summary>
        [Documentation("Comments")]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<int, string> Comments
        {
            get
            {
                // The live comments dictionary; edits on a non-resource object reach the server
                // through the comment handlers.
                return _fieldComments;
            }
        }
        
        /// <summary>
        /// Link to a collection
        /// </summary>
        [Documentation("Link to a collection")]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("Precedence", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.PrecedencesCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<Precedence> Precedences
        {
            get
            {
                // The live precedence list; it is replaced in content but not in identity by later
                // loads.
                return _fieldPrecedences;
            }
        }
        
        /// <summary>
        /// Variant Information
        /// </summary>
        [Documentation("Variant Information")]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue(null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Coupler)]
        public Blob VariantInformation
        {
            get
            {
                using(new Log4NetRuntimeContextScope("get_ProxyBiz.Blob VariantInformation"))
                {
                    try
                    {
                        // The blob is resolved only when nothing is cached and the coupler holds
                        // an OID. Without an OID the getter returns null and nothing is resolved.
                        if(_fieldVariantInformation == null && _fieldVariantInformationId.IsLoaded)
                        {
                            _fieldVariantInformation = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Blob>(SessionInstance, _fieldVariantInformationId);
                        }
                        return _fieldVariantInformation;
                    }
                    catch(Exception ex)
                    {
                        Logger.DoLog("PlacementList:ProxyBiz.Blob VariantInformation: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }    
            set
            {
                using(new Log4NetRuntimeContextScope("set_ProxyBiz.Blob VariantInformation"))
                {
                    // The server is skipped when value equals the cached blob, or when no blob OID
                    // is held and null is assigned. The cached field can still be null while the
                    // coupler holds an OID; then even the same blob goes through the server call.
                    if((_fieldVariantInformation != null && _fieldVariantInformation.Equals(value)) || (!_fieldVariantInformationId.IsLoaded && value == null))
                    {
                        return;
                    }
                    // Runs before the TransactionScope is opened, so a rejected value never
                    // reaches the server.
                    ValidateObjectSessionInstances(value);

                    using(TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int nRetries = 0;
                        lock(LockObject)
                        {
                            while(nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if(!SessionInstance.IsServiceAlive && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                        continue;
                                    }
                                    if(value != null)
                                    {
                                        // Order matters here: server first, then the coupler, then
                                        // the rollback record, then the cache. If the server call
                                        // throws, no local state has changed yet.
                                        GetChannel().set_VariantInformationRef_Long(OID_Long, value.OID_Long);
                                        _fieldVariantInformationId.SetOID(value.OID_Long, SessionInstance);

                                        // RollbackManager receives the previous blob, which may be
                                        // null if it had never been resolved, before the field is
                                        // overwritten. IUndo.Undo later swaps it back.
                                        RollbackManager.Set(_fieldVariantInformation, PropertyId.PlacementList_VariantInformationRef, this);
                                        _fieldVariantInformation = value;
                                    }
                                    else
                                    {
                                        // Clearing uses a different channel method with a null
                                        // argument, and the coupler is reset to 0.
                                        GetChannel().set_VariantInformation_Long(OID_Long, null);
                                        _fieldVariantInformationId.SetOID(0L, SessionInstance);
                                        RollbackManager.Set(_fieldVariantInformation, PropertyId.PlacementList_VariantInformationRef, this);
                                        _fieldVariantInformation = null;
                                    }
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch(System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                                }
                                catch(System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                                }
                                catch(Exception ex)
                                {
                                    Logger.DoLog("PlacementList:ProxyBiz.Blob VariantInformation: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        scope.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Collection which contains references to external documents.
        /// </summary>
        [Documentation("Collection which contains references to external documents.")]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<ExternalLink> ExternalLinks
        {
            get
            {
                // The live external link list; edits reach the server through the external link
                // handlers for non-resource objects.
                return _fieldExternalLinks;
            }
        }
        
        /// <summary>
        /// List of component placement pairs which are related.
        /// </summary>
        [Documentation("List of component placement pairs which are related.")]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("ComponentPlacementPair", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ComponentPlacementPairCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<ComponentPlacementPair> ComponentPlacementPairs
        {
            get
            {
                // The live placement pair list; edits reach the server through the placement pair
                // handlers for non-resource objects.
                return _fieldComponentPlacementPairs;
            }
        }

        /// <summary>
        /// Number of placements, which are used
        /// </summary>
        [Model(false)]
        public int NumberOfPlacements
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_int NumberOfPlacements"))
                {
                    // Asked from the server on every read and never cached. With no
                    // SessionInstance the getter returns 0 without any call, and 0 is also
                    // returned if the loop ends without a successful call.
                    int nRetVal = 0;
                    int nRetries = 0;
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                        continue;
                                    }
                                    nRetVal = GetChannel().get_NumberOfPlacements_Long(OID_Long);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("PlacementList:int NumberOfPlacements: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }
                    return nRetVal;
                }
            }
        }

        /// <summary>
        /// Temporary BoardSide
        /// </summary>
        [Model(false)]
        public BoardSide CurrentBoardSideTemp
        {
            get
            {
                using(new Log4NetRuntimeContextScope("get_ProxyBiz.BoardSide CurrentBoardSideTemp"))
                {
                    // Always a server round trip. The result is wrapped in a non-server BoardSide
                    // proxy with this object as parent, or stays null when the server returns no
                    // data.
                    BoardSide objRet = null;
                    int nRetries = 0;
                    lock(LockObject)
                    {
                        while(nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if(!SessionInstance.IsServiceAlive && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                    continue;
                                }
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardSide data = GetChannel().get_CurrentBoardSideTempNi_Long(OID_Long);
                                if(data != null)
                                {
                                    objRet = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardSide, BoardSide>(SessionInstance, data, this, true);
                                }
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch(System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                            }
                            catch(System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                            }
                            catch(Exception ex)
                            {
                                Logger.DoLog("PlacementList:ProxyBiz.BoardSide CurrentBoardSideTemp: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    return objRet;
                }
            }
            set
            {
                using(new Log4NetRuntimeContextScope("set_ProxyBiz.BoardSide CurrentBoardSideTemp"))
                {
                    // The setter first reads the current value through the getter, which costs its
                    // own round trip with its own retries, before deciding whether to write.
                    BoardSide objCurrent = CurrentBoardSideTemp;
                    if((objCurrent != null && objCurrent.Equals(value)) || (objCurrent == null && value == null))
                    {
                        return;
                    }
                    ValidateObjectSessionInstances(value);

                    using(TransactionScope scope = new TransactionScope(SessionInstance))
                    { 
                        int nRetries = 0;
                        lock(LockObject)
                        {
                            while(nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if(!SessionInstance.IsServiceAlive && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                        continue;
                                    }
                                    // Unlike VariantInformation, nothing is kept locally and no
                                    // rollback entry is recorded; the next read fetches the value
                                    // from the server again.
                                    if(value != null)
                                    {
                                        GetChannel().set_CurrentBoardSideTempRef_Long(OID_Long, value.OID_Long);
                                    }
                                    else
                                    {
                                        GetChannel().set_CurrentBoardSideTemp_Long(OID_Long, null);
                                    }
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch(System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                                }
                                catch(System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                                }
                                catch(Exception ex)
                                {
                                    Logger.DoLog("PlacementList:ProxyBiz.BoardSide CurrentBoardSideTemp: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        scope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Returns flag if placement group has any exclusive placement.
        /// </summary>
        /// <returns> True - placement group has exclusive placement
        ///           False - placement group does not have exclusive placement </returns>
        public bool IsAnyPlacementExclusive()
        {
            using(new Log4NetRuntimeContextScope("IsAnyPlacementExclusive_Long"))
            {
                // false is also returned when the loop ends without a successful call.
                bool bRetVal = false;
                // Non-communication exceptions are not caught inside the loop; they reach this
                // outer try, whose catch logs and rethrows them.
                try
                {
                    int nRetries = 0;
                    lock(LockObject)
                    {
                        while(nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if(!SessionInstance.IsServiceAlive && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                    continue;
                                }

                                bRetVal = GetChannel().IsAnyPlacementExclusive_Long(OID_Long);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch(System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                            }
                            catch(System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                            }
                        }
                    }
                    return bRetVal;
                }
                catch(Exception ex)
                {
                    Logger.DoLog("PlacementList.IsAnyPlacementExclusive(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Fill number of exclusive placements
        /// </summary>
        /// <param name="nPanelCount">Number of panels</param>
        /// <param name="nCount">Pair objects</param>
        public void FillExclusivePlacementCountFromPlacementList(int nPanelCount, ref int nCount)
        {
            using(new Log4NetRuntimeContextScope("FillExclusivePlacementCountFromPlacementList_Long"))
            {
                try
                {
                    // The work is done on copies. The caller's nCount is written only after the
                    // loop ends normally, so an exception leaves it as passed in. Example: nCount
                    // enters as 5 and the server sets the ref argument to 8, so nCount becomes 8.
                    int nPanelCountTemp = nPanelCount;
                    int nCountTemp = nCount;
                    int nRetries = 0;
                    lock(LockObject)
                    {
                        while(nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if(!SessionInstance.IsServiceAlive && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                    continue;
                                }

                                GetChannel().FillExclusivePlacementCountFromPlacementList_Long(OID_Long, nPanelCountTemp, ref nCountTemp);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch(System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                            }
                            catch(System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                            }
                        }
                    }
                    nCount = nCountTemp;
                    return;
                }
                catch(Exception ex)
                {
                    Logger.DoLog("PlacementList.FillExclusivePlacementCountFromPlacementList(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        
        private IPlacementList GetChannel()
        {
            // The channel is looked up on every call from SessionManager by contract name and the
            // current SessionInstance; this class caches nothing.
            return SessionManager.GetChannel<IPlacementList>("IPlacementList", SessionInstance);
        }
        
        object IProxy.GetProxy()
        {
            // Exposes the same channel through IProxy.
            return GetChannel();
        }

        
        /// <summary>
        /// Routes a sub-object creation notification to the collection whose association id matches
        /// AID_Int; unknown ids go to OnCustomProcessCreateNotification. All five collections must
        /// already exist, which LoadData ensures.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            switch((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.PlacementList_m_spComponentPlacements:
                    _fieldComponentPlacements.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.PlacementList_m_spComments:
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.PlacementList_m_spPrecedences:
                    _fieldPrecedences.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.PlacementList_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.PlacementList_m_spComponentPlacementPairs:
                    _fieldComponentPlacementPairs.ProcessCreateNotification(notificationCreate);
                    break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }
        
        /// <summary>
        /// Asks each collection, in a fixed order, whether it owns the deleted sub-object. The
        /// first one returning true ends the search; only when none does is the custom hook asked.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if(_fieldComponentPlacements.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if(_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if(_fieldPrecedences.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if(_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if(_fieldComponentPlacementPairs.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        
        /// <summary>
        /// Each packet carries its own version. VariantInformationRef updates both the cached Blob
        /// field and the coupler through SetVersionAndUpdateReference; every other property goes to
        /// the custom hook.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach(NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
            {
                int nVersion = updatePacket.Version;
                switch(updatePacket.PropertyId_Int)
                {
                        case (int)PropertyId.PlacementList_VariantInformationRef:
                            // NewValue is unboxed with (long), so it must hold a boxed long; a
                            // boxed int would throw InvalidCastException.
                            SetVersionAndUpdateReference(PropertyId.PlacementList_VariantInformationRef, nVersion, ref _fieldVariantInformation, _fieldVariantInformationId, (long)updatePacket.NewValue);
                            break;
                    default:
                        OnCustomProcessUpdateNotification(updatePacket);
                        break;
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int overload widens the OID to long and delegates.
            return FindObject((long)nOid);
        }
        public override IObject FindObject(long nOid)
        {
            IObject objRet = null;

            // The start line is logged only at debug level, while the outcome in finally is logged
            // on every call.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            }

            try
            {
                objRet = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacementList.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // finally also runs when InternalFindObject throws. objRet is then null, so the
                // not-found line is written before the exception propagates.
                if (objRet != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, objRet.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
                }
            }
            return objRet;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }
        public override IObject FindObjectDeep(long nOid)
        {
            // Same logging pattern as FindObject, with the recursive search done by
            // InternalFindObjectDeep.
            using(new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject objRet = null;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
                }

                try
                {
                    objRet = InternalFindObjectDeep(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("PlacementList.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    if (objRet != null)
                    {
                        Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, objRet.GetType().Name, ToString());
                    }
                    else
                    {
                        Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                    }
                }
                return objRet;
            }
        }

        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // Checked before the try, so a null argument throws ArgumentNullException without
                // being logged as an error.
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
                    Logger.DoLog("PlacementList.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    // Logs the dictionary size after the traversal, which includes any entries
                    // that were already there before the call.
                    Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
                }
            }
        }

        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // No logging scope here; a null list throws before the try.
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
                Logger.DoLog("PlacementList.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject objRet = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            }

            try
            {
                // Delegates to InternalFindServerObject, which searches only server objects; the
                // surrounding logging matches FindObject.
                objRet = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacementList.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objRet != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, objRet.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
                }
            }
            return objRet;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool bRetVal = false;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
                }

                try
                {
                    // The result is logged in finally, also when the search throws, in which case
                    // false is logged.
                    bRetVal = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("PlacementList.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bRetVal, ToString());
                }

                return bRetVal;
            }
        }


        /// <summary>
        /// Handles only the first property of the operation. For VariantInformationRef it exchanges
        /// the stored value with the current one and writes the previous current value back into
        /// the operation, so applying the same operation again restores the later state. Example:
        /// current blob B and stored A, so after Undo the field holds A and the operation holds B.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty undoProperty = operation[0];
            PropertyId nPropertyId = undoProperty.Id;
            object undoValue = undoProperty.Value;
            if (nPropertyId == PropertyId.PlacementList_VariantInformationRef)
            {
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldVariantInformation?.ToString() + "] Orig Value = [" + undoValue?.ToString() + "].", "Undo");
                Blob oldValue = _fieldVariantInformation;
                _fieldVariantInformation = (Blob)undoValue;
                if( _fieldVariantInformation != null )
                {
                    // The coupler follows the restored blob's OID, or 0 for none, without any
                    // server call.
                    _fieldVariantInformationId.SetOID( _fieldVariantInformation.OID_Long, SessionInstance );
                }
                else
                {
                    _fieldVariantInformationId.SetOID( 0, SessionInstance );
                }
                undoValue = oldValue;
            }
            else
            {
                // Other property ids go to OnCustomUndo, whose return value becomes the stored
                // value.
                undoValue = OnCustomUndo(nPropertyId, undoValue);
            }
            undoProperty.Value = undoValue;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // Matches this object's own OID first, then delegates to InternalFindSubObject.
                if (OID_Long == nOid)
                {
                    return this;
                }

                return InternalFindSubObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacementList.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Searches in a fixed order: this object, then each collection (its own OID, then its
        /// members recursively), then the VariantInformation blob, then the custom hook. The first
        /// match wins.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject objRet = null;

                if (OID_Long == nOid)
                {
                    return this;
                }
                
                if(_fieldComponentPlacements != null)
                {
                    if(_fieldComponentPlacements.OID_Long == nOid)
                    {
                        return _fieldComponentPlacements;
                    }

                    objRet = _fieldComponentPlacements.InternalFindObjectDeep(nOid);
                    if(objRet != null)
                    {
                        return objRet;
                    }
                }
                if(_fieldComments != null)
                {
                    if(_fieldComments.OID_Long == nOid)
                    {
                        return _fieldComments;
                    }

                    objRet = _fieldComments.InternalFindObjectDeep(nOid);
                    if(objRet != null)
                    {
                        return objRet;
                    }
                }
                if(_fieldPrecedences != null)
                {
                    if(_fieldPrecedences.OID_Long == nOid)
                    {
                        return _fieldPrecedences;
                    }

                    objRet = _fieldPrecedences.InternalFindObjectDeep(nOid);
                    if(objRet != null)
                    {
                        return objRet;
                    }
                }
                // The search may resolve the blob from the coupler as a side effect and keep it in
                // _fieldVariantInformation.
                if(_fieldVariantInformation == null && _fieldVariantInformationId.IsLoaded )
                {
                    _fieldVariantInformation = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Blob>(SessionInstance, _fieldVariantInformationId);
                }
                if(_fieldVariantInformation != null)
                {
                    if(_fieldVariantInformation.OID_Long == nOid)
                    {
                        return _fieldVariantInformation;
                    }

                    objRet = _fieldVariantInformation.InternalFindObjectDeep(nOid);
                    if(objRet != null)
                    {
                        return objRet;
                    }
                }
                if(_fieldExternalLinks != null)
                {
                    if(_fieldExternalLinks.OID_Long == nOid)
                    {
                        return _fieldExternalLinks;
                    }

                    objRet = _fieldExternalLinks.InternalFindObjectDeep(nOid);
                    if(objRet != null)
                    {
                        return objRet;
                    }
                }
                if(_fieldComponentPlacementPairs != null)
                {
                    if(_fieldComponentPlacementPairs.OID_Long == nOid)
                    {
                        return _fieldComponentPlacementPairs;
                    }

                    objRet = _fieldComponentPlacementPairs.InternalFindObjectDeep(nOid);
                    if(objRet != null)
                    {
                        return objRet;
                    }
                }

                objRet = OnInternalFindObjectDeep(nOid);

                return objRet;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacementList.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Unlike the deep search, collections are not matched by their own OID here, only through
        /// their InternalFindServerObject.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject objRet = null;

                if (OID_Long == nServerObjectId)
                {
                    return this;
                }
                
                if(_fieldComponentPlacements != null)
                {
                    objRet = _fieldComponentPlacements.InternalFindServerObject(nServerObjectId);
                    if(objRet != null)
                    {
                        return objRet;
                    }
                }
                if(_fieldComments != null)
                {
                    objRet = _fieldComments.InternalFindServerObject(nServerObjectId);
                    if(objRet != null)
                    {
                        return objRet;
                    }
                }
                if(_fieldPrecedences != null)
                {
                    objRet = _fieldPrecedences.InternalFindServerObject(nServerObjectId);
                    if(objRet != null)
                    {
                        return objRet;
                    }
                }
                // The blob is matched by the coupler's OID, so it is resolved only when it is the
                // object asked for.
                if(_fieldVariantInformationId.IsLoaded && _fieldVariantInformationId.OID == nServerObjectId)
                {
                    if(_fieldVariantInformation == null)
                    {
                        _fieldVariantInformation = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Blob>(SessionInstance, _fieldVariantInformationId);
                    }
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldVariantInformation.ObjectType);
                    return _fieldVariantInformation;
                }
                if(_fieldExternalLinks != null)
                {
                    objRet = _fieldExternalLinks.InternalFindServerObject(nServerObjectId);
                    if(objRet != null)
                    {
                        return objRet;
                    }
                }
                if(_fieldComponentPlacementPairs != null)
                {
                    objRet = _fieldComponentPlacementPairs.InternalFindServerObject(nServerObjectId);
                    if(objRet != null)
                    {
                        return objRet;
                    }
                }

                objRet = OnInternalFindServerObject(nServerObjectId);

                return objRet;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacementList.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Collects server objects below this one into dictServerObjects together with their depth.
        /// The level is raised once here, so all direct children share it: called with 0, the blob
        /// is recorded at 1 and the collections pass 1 on to their members. Resource collections
        /// are skipped.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                ++nHierarchyLevel;
                if(_fieldComponentPlacements != null && !_fieldComponentPlacements.IsResourceObject)
                {
                    _fieldComponentPlacements.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if(_fieldComments != null && !_fieldComments.IsResourceObject)
                {
                    _fieldComments.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if(_fieldPrecedences != null && !_fieldPrecedences.IsResourceObject)
                {
                    _fieldPrecedences.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // With bOnlyIncludeLoaded false the blob is resolved from the coupler if needed;
                // with true only an already resolved blob is considered.
                if(!bOnlyIncludeLoaded && _fieldVariantInformation == null && _fieldVariantInformationId.IsLoaded )
                {
                    _fieldVariantInformation = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Blob>(SessionInstance, _fieldVariantInformationId);
                }
                if(_fieldVariantInformation != null && _fieldVariantInformation.IsServerObject)
                {
                    // The blob is added only when absent, keeping its first recorded level, but
                    // its own children are still visited on every call.
                    if(!dictServerObjects.ContainsKey(_fieldVariantInformation))
                    {
                        dictServerObjects.Add(_fieldVariantInformation, nHierarchyLevel);
                    }
                    _fieldVariantInformation.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if(_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
                {
                    _fieldExternalLinks.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if(_fieldComponentPlacementPairs != null && !_fieldComponentPlacementPairs.IsResourceObject)
                {
                    _fieldComponentPlacementPairs.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacementList.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gathers sub-objects from collections that are neither resource objects nor named
        /// objects, then lets the custom hook add more.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                if(_fieldComponentPlacements != null && !_fieldComponentPlacements.IsResourceObject && !_fieldComponentPlacements.IsNamedObject)
                {
                    _fieldComponentPlacements.InternalGetChildSubObjects(childObjects);
                }
                if(_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
                {
                    _fieldComments.InternalGetChildSubObjects(childObjects);
                }
                if(_fieldPrecedences != null && !_fieldPrecedences.IsResourceObject && !_fieldPrecedences.IsNamedObject)
                {
                    _fieldPrecedences.InternalGetChildSubObjects(childObjects);
                }
                if(_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
                {
                    _fieldExternalLinks.InternalGetChildSubObjects(childObjects);
                }
                if(_fieldComponentPlacementPairs != null && !_fieldComponentPlacementPairs.IsResourceObject && !_fieldComponentPlacementPairs.IsNamedObject)
                {
                    _fieldComponentPlacementPairs.InternalGetChildSubObjects(childObjects);
                }

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacementList.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Same order as the deep search, but the blob is checked only if it is already resolved.
        /// An unresolved coupler OID is never matched here, unlike in InternalFindObjectDeep.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if(OID_Long == nOid)
                {
                    return true;
                }

                
                if(_fieldComponentPlacements != null)
                {
                    if(_fieldComponentPlacements.OID_Long == nOid)
                    {
                        return true;
                    }
                    if(_fieldComponentPlacements.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if(_fieldComments != null)
                {
                    if(_fieldComments.OID_Long == nOid)
                    {
                        return true;
                    }
                    if(_fieldComments.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if(_fieldPrecedences != null)
                {
                    if(_fieldPrecedences.OID_Long == nOid)
                    {
                        return true;
                    }
                    if(_fieldPrecedences.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if(_fieldVariantInformation != null)
                {
                    if(_fieldVariantInformation.OID_Long == nOid)
                    {
                        return true;
                    }
                    if(_fieldVariantInformation.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if(_fieldExternalLinks != null)
                {
                    if(_fieldExternalLinks.OID_Long == nOid)
                    {
                        return true;
                    }
                    if(_fieldExternalLinks.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if(_fieldComponentPlacementPairs != null)
                {
                    if(_fieldComponentPlacementPairs.OID_Long == nOid)
                    {
                        return true;
                    }
                    if(_fieldComponentPlacementPairs.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }                

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacementList.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }
}

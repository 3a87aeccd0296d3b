using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.ServiceModel;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

using Cyretix.As.Oib.SiplacePro.Contracts;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Common;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Messages;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Component;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

using ExternalLinkData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink;
using ObjectBaseData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Proxy Class for server object "ExternalLink" - an external link
    /// </summary>
    [Serializable]
    public sealed class ExternalLink : NonServerObjectBase, IDisposable, IDeserializationCallback, IProxy, IUndo
    {
        string _fieldDescription = ""; 
        string _fieldExternalReference = ""; 

        #region constructors

        /// <summary>
        /// Constructor (PROXYALL_VERSION >= V.2.13.0)
        /// This constructor only works when connecting to one SPI adapter.
        /// Please use ExternalLink(ProxyArch.Session session) if you are connecting to more than one adapter.
        /// Creates a new ExternalLink object in the database. 
        /// </summary>
        /// <param name="strDescription">Sets the initial value of the _fieldDescription property. The argument can not be null.</param>
        /// <param name="strExternalReference">Sets the initial value of the _fieldExternalReference property. The argument can not be null.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ExternalLink(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ExternalLink(string strDescription, string strExternalReference)
        {
            // Every constructor and remote operation in this class follows the same pattern. A log
            // context scope wraps the work, and then a bounded retry loop runs under LockObject.
            // Each pass either forces a liveness check on the session or makes the remote call. A
            // CommunicationException or SocketException is handed to ReliableChannelHelper, which
            // receives the retry counter by reference. Any other exception is logged and rethrown
            // unchanged.
            using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("ExternalLink"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ExternalLink(strDescription,strExternalReference)");
                }
                // The creation runs inside a session transaction. Commit is reached only when the
                // retry loop ends without an exception escaping. If an exception escapes, the
                // scope is disposed without Commit.
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    // The counter is passed by reference to ReliableChannelHelper. The loop
                    // therefore ends either on a successful break, or when the helper has moved
                    // the counter up to MaxNumberOfRetryAttempts.
                    int nRetryCount = 0;
                    // Holding LockObject across the whole retry loop stops a concurrent LoadData
                    // or property setter on the same proxy from interleaving with creation.
                    lock (LockObject) {
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try {
                        // A remote call is attempted only when the service is believed alive, or
                        // while the session is still initializing. Otherwise this pass only forces
                        // a liveness check, and the call is retried on the next pass.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                        }
                        else 
                        {
                            // Arguments that are null are not copied, so the contract's own
                            // default stays in that field. The call does not fail on null.
                            ExternalLinkData objectData = new ExternalLinkData();
                            if (strDescription != null)
                            {
                                objectData.Description = strDescription;
                            }
                            if (strExternalReference != null)
                            {
                                objectData.ExternalReference = strExternalReference;
                            }
                            // The server returns the created record, and LoadData takes its OID
                            // and field values from it. Local fields are therefore never set from
                            // the arguments directly.
                            LoadData(GetChannel().CreateWithInitialData(objectData));

                            // A completed call proves the channel works, so the alive flag is
                            // restored before leaving the loop.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        }
                        catch (CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Errors other than communication errors are not retried. They are
                            // logged and rethrown as they are, so the caller sees the original
                            // exception.
                            Logger.DoLog("ExternalLink(string strDescription,string strExternalReference): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    }
                    // If every attempt is used up without success, the loop simply ends. Commit is
                    // still reached here and no exception is thrown by this method.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Constructor (PROXYALL_VERSION >= V.2.13.0)
        /// Creates a new ExternalLink object in the database.
        /// Can be used when you are connected to more than one SPI adapter.
        /// </summary>
        /// <param name="session">The SessionInstance object created for a connection to an SPI adapter.</param>    
        /// <param name="strDescription">Sets the initial value of the _fieldDescription property. The argument can not be null.</param>
        /// <param name="strExternalReference">Sets the initial value of the _fieldExternalReference property. The argument can not be null.</param>
        public ExternalLink(string strDescription, string strExternalReference, Session session)
            : base(session)
        {
            // Same creation path as the session-less overload, but bound to the given session.
            // This makes it usable with more than one adapter.
            using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("ExternalLink"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ExternalLink(strDescription,strExternalReference)");
                }
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int nRetryCount = 0;
                    lock (LockObject) {
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try {
                        // Liveness is checked against the session passed in, not a shared default.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                        }
                        else 
                        {
                            ExternalLinkData objectData = new ExternalLinkData();
                            if (strDescription != null)
                            {
                                objectData.Description = strDescription;
                            }
                            if (strExternalReference != null)
                            {
                                objectData.ExternalReference = strExternalReference;
                            }
                            // LoadData takes the OID and field values from the server's returned
                            // record.
                            LoadData(GetChannel().CreateWithInitialData(objectData));

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        }
                        catch (CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ExternalLink(string strDescription,string strExternalReference, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    }
                    // As above, Commit runs once the loop exits without an escaping exception,
                    // including when the attempts were used up.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Deserialization does not run a constructor. The session must therefore be reattached
        /// here before the object cache, which is reached through the session, can be used.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // This method is called by Deserialization (in the client only).
            // It is used to link the proxy object with the SessionInstance object that has been deserialized separately.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Object cache maintenance
            if (_session != null && IsResourceObject)
            {
                // Resource objects are registered as static entries so later lookups by OID
                // resolve to this deserialized instance.
                _session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
            }

            // Client specific code
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Constructor (PROXYALL_VERSION >= V.2.13.0)
        /// This constructor only works when connecting to one SPI adapter.
        /// Please use ExternalLink(ProxyArch.Session session) if you are connecting to more than one adapter.
        /// Creates a new ExternalLink.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ExternalLink(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ExternalLink()
        {
            // Creates an empty record on the server. Unlike the constructors that take initial
            // data, it uses no transaction scope.
            using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("ExternalLink()"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ExternalLink()");
                }
                int nRetryCount = 0;
                lock (LockObject) {
                while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                    }
                    else 
                    {
                        // The returned record supplies the OID and the server-side default field
                        // values.
                        LoadData(GetChannel().Create());

                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    }
                    catch (CommunicationException communicationException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, communicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ExternalLink(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                }
            }
        }
        
        /// <summary>
        /// Constructor (PROXYALL_VERSION >= V.2.13.0)
        /// Creates a new ExternalLink.
        /// Can be used when you are connected to more than one SPI adapter.
        /// </summary>
        /// <param name="session">The SessionInstance object created for a connection to an SPI adapter.</param>    
        public ExternalLink(Session session)
            : base(session)
        {
            // Session-bound variant of the parameterless creation. It also runs without a
            // transaction scope.
            using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("ExternalLink(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ExternalLink()");
                }
                int nRetryCount = 0;
                lock (LockObject) {
                while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                    }
                    else 
                    {
                        // The returned record supplies the OID and the server-side default field
                        // values.
                        LoadData(GetChannel().Create());

                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    }
                    catch (CommunicationException communicationException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, communicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ExternalLink(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                }
            }
        }

        #endregion constructors

        #region subobject constructors

        /// <summary>
        /// Sub-object built from data already delivered with its parent. The parent is set before
        /// LoadData so that the cache registration below can find the owning server object.
        /// </summary>
        internal ExternalLink(ExternalLinkData data, IObject parent, Session session)
            : base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);
            // Registration comes after LoadData because the OID is only known once the data is
            // loaded.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as above, but the association id is kept. OnUpdatedAssociation later reports this
        /// id to the server.
        /// </summary>
        internal ExternalLink(ExternalLinkData data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Built from a create notification. The fields start at their initializers, and an update
        /// packet overwrites them only if the notification carries one.
        /// </summary>
        internal ExternalLink(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.ExternalLink);
            // A create notification may arrive without an update part. In that case both fields
            // keep their empty-string defaults.
            if (notificationCreate.NotificationUpdate != null)
            {
            ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // The object counts as loaded without any server round trip, because the notification
            // is the source of its state.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Placeholder sub-object with no data. It is marked loaded so nothing tries to fetch it,
        /// and both fields stay empty strings.
        /// </summary>
        internal ExternalLink(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.ExternalLink);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion subobject constructors

        #region base methods

        /// <summary>
        /// Data of any other contract type is silently ignored, so a mismatched record leaves this
        /// proxy unchanged.
        /// </summary>
        internal override void LoadDataFromBase(ObjectBaseData data)
        {
            ExternalLinkData data2 = data as ExternalLinkData;
            if (data2 != null)
            {
                LoadData(data2);
            }
        }

        /// <summary>
        /// Loads server data into this proxy. Resource objects are loaded only once; later calls
        /// return early, so Reload does not refresh them locally.
        /// </summary>
        internal void LoadData(ExternalLinkData data)
        {
            lock (LockObject) {
            if (IsLoaded && IsResourceObject)
            {
                return;
            }

            Logger.DoLog("Loading ExternalLink with OID: {0}", data.OID_Long);

            // IsLoaded is kept false for the whole load. If a step throws, the object stays marked
            // as not loaded.
            IsLoaded = false;

            // A negative OID is a client-side temporary id. If the session has already learned the
            // server id for it, that id replaces it. For example, an entry -5 → 1200 turns data
            // OID -5 into 1200. The data object itself is modified.
            if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
            {
                data.OID_Long = SessionInstance.MapOids[data.OID_Long];
            }
                        
            // The OID must be set before base.LoadData and the cache calls below, because both use
            // OID_Long.
            SetOid(data.OID_Long);


            base.LoadData(data);



            // Registration happens before the fields are copied, while LockObject is still held.
            // Other threads cannot read the half-filled fields through this lock.
            SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

            // The values are taken from the data as they are. A null from the server is stored as
            // null, replacing the empty-string default.
            _fieldDescription = data.Description;
            _fieldExternalReference = data.ExternalReference;

            if (IsResourceObject)
            {
                SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            UpdateObjectType(ObjectType.ExternalLink);
            // This is called after all fields are set, so that extensions see complete state.
            OnLoadDataComplete(data);

            // Set last, so that the object is marked loaded only after every step above has
            // succeeded.
            IsLoaded = true;
            }
        }

        /// <summary>
        /// Forces to reload the Object from the SPI object model.
        /// </summary> 
        public override void Reload()
        {
            // Reload fetches by OID, parent id and server object id. Resource objects that are
            // already loaded ignore the returned data, because of the early return in LoadData.
            using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ExternalLink.Reload()");
                }
                int nRetryCount = 0;
                lock (LockObject) {
                while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                    }
                    else 
                    {
                        // The parent id and server object id identify where this sub-object sits
                        // on the server. They must be current before reloading.
                        ExternalLinkData data = GetChannel().Reload_Long(OID_Long,ParentId_Long,ServerObjectId);
                        LoadData(data);

                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    }
                    catch (CommunicationException communicationException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, communicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ExternalLink.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                }
            }
        }

        #endregion base methods

        #region object methods
        #region public methods
        #endregion public methods

        #region Properties

        /// <summary>
        /// A short description of the link.
        /// </summary>
        /// <remarks>Private Stereotype</remarks> 
        [RangeValue(128)]
        [Documentation("Description of the link")]
        [DefaultValue("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)] 
        public string Description 
        { 
            // Returns the cached value. It does not contact the server.
            get
            {
                return _fieldDescription;
            }
            set
            {
                // The server call comes first, then the undo record, then the local field. A
                // failure in the server call leaves both the field and the undo history untouched.
                using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("set_string Description"))
                {
                    // Setting the current value again makes no server call, records no undo entry,
                    // and opens no transaction.
                    if (string.Equals(_fieldDescription, value))
                    {
                        return;
                    }

                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int nRetryCount = 0;
                        lock (LockObject) {
                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            }
                            else 
                            {
                                // The server must accept the new value before anything changes
                                // locally. RangeValue declares a 128-character limit, but this
                                // setter does not check it.
                                GetChannel().set_Description_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                // The old value is recorded before it is overwritten, so that undo
                                // can restore it.
                                RollbackManager.Set(_fieldDescription, PropertyId.ExternalLink_Description, this);

                                _fieldDescription = value;

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ExternalLink:string Description: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                        }
                        // Commit is reached only when no exception escaped the loop. If the
                        // attempts ran out, the field keeps its old value and nothing is thrown.
                        transactionScope.Commit();
                    }
                }
            }
        } 
        /// <summary>
        /// The external reference.
        /// </summary>
        /// <remarks>Private Stereotype</remarks> 
        [RangeValue(1024)]
        [Documentation("The external reference.")]
        [DefaultValue("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)] 
        public string ExternalReference 
        { 
            // Returns the cached value without a server call.
            get
            {
                return _fieldExternalReference;
            }
            set
            {
                // Same order as Description: server first, then the undo record, then the local
                // field.
                using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("set_string ExternalReference"))
                {
                    // An unchanged value returns at once, without a server call or an undo entry.
                    if (string.Equals(_fieldExternalReference, value))
                    {
                        return;
                    }

                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int nRetryCount = 0;
                        lock (LockObject) {
                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            }
                            else 
                            {
                                // RangeValue declares a 1024-character limit. Nothing here
                                // enforces it before the call.
                                GetChannel().set_ExternalReference_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                // The undo entry must hold the value from before this assignment.
                                RollbackManager.Set(_fieldExternalReference, PropertyId.ExternalLink_ExternalReference, this);

                                _fieldExternalReference = value;

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ExternalLink:string ExternalReference: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                        }
                        // Commit follows only a loop that ended without an escaping exception.
                        transactionScope.Commit();
                    }
                }
            }
        } 
        #endregion Properties

        /// <summary>
        /// Tells the server that the association id has changed, passing _aid as an int and reusing
        /// the same retry pattern.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ExternalLink.OnUpdatedAssociation()");
                }
                int nRetryCount = 0;
                lock (LockObject) {
                while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                    }
                    else 
                    {
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId,ParentId_Long,ServerObjectId,(int)_aid);

                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    }
                    catch (CommunicationException communicationException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, communicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ExternalLink.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                }
            }
        }

        /// <summary>
        /// A channel is looked up through the session manager on each call instead of being cached.
        /// It therefore follows the session's current channel.
        /// </summary>
        IExternalLink GetChannel()
        {
            return SessionManager.GetChannel<IExternalLink>("IExternalLink", SessionInstance);
        }

        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// Applies a create notification addressed to this object. All handling is delegated to the
        /// extension hook.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            int aid = notificationCreate.AID_Int;
            OnCustomProcessCreateNotification(notificationCreate);
            return; 
        }

        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Packets are applied in the order they arrive. SetVersionAndUpdate receives each packet's
        /// version together with the new value.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int nVersion = packet.Version;
                switch ((PropertyId)packet.PropertyId_Int)
                { 
                    case PropertyId.ExternalLink_Description: 
                        // The field is passed by reference, so the helper can write the notified
                        // value straight into the backing field. This bypasses the setter, and so
                        // makes no server call and records no undo entry.
                        this.SetVersionAndUpdate<string>(PropertyId.ExternalLink_Description, nVersion, ref _fieldDescription, (string)packet.NewValue); 
                        break; 
                    case PropertyId.ExternalLink_ExternalReference: 
                        this.SetVersionAndUpdate<string>(PropertyId.ExternalLink_ExternalReference, nVersion, ref _fieldExternalReference, (string)packet.NewValue); 
                        break; 
                    // Property ids not handled here go to the extension hook rather than being
                    // dropped.
                    default: 
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        /// <summary>
        /// Finds a first level child object by its OID.
        /// </summary>
        /// <param name="nOid">The oid of the object to be found.</param>
        /// <returns>The specified child object or null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // Widening int to long never loses a value, so this overload only forwards.
            return FindObject((long)nOid);
        }
        
        /// <summary>
        /// Finds a first level child object by its OID.
        /// </summary>
        /// <param name="nOid">The oid of the object to be found.</param>
        /// <returns>The specified child object or null.</returns>
        public override IObject FindObject(long nOid)
        {
            // Because retval starts as null, the finally block also logs "did not find" when the
            // lookup threw.
            IObject retval = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ExternalLink[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                retval = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ExternalLink.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (retval != null)
                {
                    Logger.DoLog("ExternalLink[{2}].FindObject({0}) found object type: {1}", nOid, retval.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ExternalLink[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
            return retval;
        }        

        /// <summary>
        /// Finds all object by its OID in the whole subtree.
        /// </summary>
        /// <param name="nOid">The oid of the object to be found.</param>
        /// <returns>The specified child object or null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            // Lossless widening to the long overload.
            return FindObjectDeep((long)nOid);
        }
        
        /// <summary>
        /// Finds an object by its OID in the whole subtree.
        /// </summary>
        /// <param name="nOid">The oid of the object to be found.</param>
        /// <returns>The specified child object or null.</returns>
        public override IObject FindObjectDeep(long nOid)
        {
            using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject retval = null;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ExternalLink[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }
                try
                {
                    // This is a public wrapper around the internal search. It adds logging and
                    // passes exceptions through unchanged.
                    retval = InternalFindObjectDeep(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ExternalLink.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    if (retval != null)
                    {
                        Logger.DoLog("ExternalLink[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retval.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("ExternalLink[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }
                return retval;
            }
        }

        /// <summary>
        /// Gets all child objects
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If it is false all child objects are loaded from the database.
        ///                                 If it is true, only already loaded child objects are returned.</param>
        /// <param name="nHierarchyLevel">1 if it is called from outside. 
        ///                                 It is automatically incremented by each level down in the recursion
        ///                                 allows to generate nice tracing output...</param>
        /// <param name="dictServerObjects">The resulttable with key as the childobject and value
        ///                                 with the hirarchy level of this child.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // The null check runs before any logging or search, so a null dictionary never
                // reaches the recursion.
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ExternalLink[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }
                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ExternalLink.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    // This runs even after an exception, and logs however many entries the
                    // dictionary holds by then.
                    Logger.DoLog("ExternalLink[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Gets all child objects
        /// </summary>
        /// <param name="childObjects">A list where all child sub objects must be added to.</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Checked up front because the internal method adds to the list without a null check.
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
                Logger.DoLog("ExternalLink.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Finds a root server object from the cache.
        /// </summary>
        /// <param name="nServerObjectId">The oid of the server object to find.</param>
        /// <returns>The specified child object or null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Lossless widening to the long overload.
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Finds a root server object from the cache.
        /// </summary>
        /// <param name="nServerObjectId">The oid of the server object to find.</param>
        /// <returns>The specified child object or null.</returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            // As in FindObject, a thrown lookup is also logged as "did not find".
            IObject retval = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ExternalLink[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                retval = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ExternalLink.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (retval != null)
                {
                    Logger.DoLog("ExternalLink[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retval.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ExternalLink[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
            return retval;
        }

        /// <summary>
        /// Determines whether an object with the oid is referenced underneath in the hierarchy.
        /// In other words it checks if the oid is the oid of the object or any sub-object underneath.
        /// </summary>
        /// <param name="nOid">The Oid of the object to be verified.</param>
        /// <returns>True if the specified oid is the oid of a child object of the element.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Lossless widening to the long overload.
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Determines whether an object with the oid is referenced underneath in the hierarchy.
        /// In other words it checks if the oid is the oid of the object or any sub-object underneath.
        /// </summary>
        /// <param name="nOid">The Oid of the object to be verified.</param>
        /// <returns>True if the specified oid is the oid of a child object of the element.</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool retVal = false;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ExternalLink[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }
                try
                {
                    retVal = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ExternalLink.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally 
                {
                    // Logged in finally, so a thrown check is reported as false.
                    Logger.DoLog("ExternalLink[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, OID_Long);
                }
                return retVal;
            }
        }

        /// <summary>
        /// Undo only swaps the local field with the recorded value; the server is not contacted.
        /// Only the first property of the operation is read.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty undoProperty = operation[0];
            PropertyId propertyId = undoProperty.Id;
            object obj = undoProperty.Value;
            switch (propertyId) 
            { 
                case PropertyId.ExternalLink_Description: 
                    // The recorded value may be null, so it is logged as null instead of calling
                    // ToString on it.
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldDescription + "] Orig Value = [" + (obj != null ? obj.ToString() : null) + "].", "Undo"); 
                    string strFieldDescription = _fieldDescription;
                    // After the swap, obj holds the value that was current before undo.
                    _fieldDescription = (string)obj;
                    obj = strFieldDescription;
                    break; 
                case PropertyId.ExternalLink_ExternalReference: 
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldExternalReference + "] Orig Value = [" + (obj != null ? obj.ToString() : null) + "].", "Undo"); 
                    string strFieldExternalReference = _fieldExternalReference;
                    _fieldExternalReference = (string)obj;
                    obj = strFieldExternalReference;
                    break; 
                default: 
                    // Properties not defined here are handed to the extension hook, which returns
                    // the value that was replaced.
                    obj = OnCustomUndo(propertyId, obj);
                    break;
            }
        }
        #endregion object methods

        #region collection methods
        #endregion collection methods

        #region internal standard methods
        ///<summary>
        /// Finds a first level child object by its OID.
        /// </summary>
        /// <param name="nOid">The oid of the object to be found.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // Lossless widening to the long overload.
            return InternalFindObject((long)nOid);
        }

        ///<summary>
        /// Finds a first level child object by its OID.
        /// </summary>
        /// <param name="nOid">The oid of the object to be found.</param>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // The object matches itself first. Only then are the extension hooks searched.
                if (OID_Long == nOid)
                {
                    return this;
                }
                return OnInternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ExternalLink.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Finds all object by its OID in the whole subtree.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            // Lossless widening to the long overload.
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Finds all object by its OID in the whole subtree.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                // The object matches itself first, before its subtree is searched.
                if (OID_Long == nOid)
                {
                    return this;
                }

                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ExternalLink.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Finds a root server object from the cache.
        /// </summary>
        /// <param name="nServerObjectId">The oid of the server object to find.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            // Lossless widening to the long overload.
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Finds a root server object from the cache.
        /// </summary>
        /// <param name="nServerObjectId">The oid of the server object to find.</param>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {


                // This object is not itself a server object, so the search goes straight to the
                // hook.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ExternalLink.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Adds all child objects to the dictionary
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If it is false all child objects are loaded from the database.
        ///                                 If it is true, only already loaded child objects are added.</param>
        /// <param name="nHierarchyLevel">1 if it is called from outside. 
        ///                                 It is automatically incremented by each level down in the recursion
        ///                                 allows to generate nice tracing output...</param>
        /// <param name="dictServerObjects">The resulttable with key as the childobject and value
        ///                                 with the hirarchy level of this child.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level counts depth below the caller. A call with level 1 passes 2 to the
                // children.
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                return;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ExternalLink.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets all child objects
        /// </summary>
        /// <param name="childObjects">A list where all child sub objects must be added to.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                
                // The object adds itself before its children, so the list holds parents ahead of
                // their sub-objects.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ExternalLink.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Determines whether an object with the oid is referenced underneath in the hierarchy.
        /// In other words it checks if the oid is the oid of the object or any sub-object underneath.
        /// </summary>
        /// <param name="nOid">The Oid of the object to be verified.</param>
        /// <returns>True if the specified oid is the oid of a child object of the element.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Lossless widening to the long overload.
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Determines whether an object with the oid is referenced underneath in the hierarchy.
        /// In other words it checks if the oid is the oid of the object or any sub-object underneath.
        /// </summary>
        /// <param name="nOid">The Oid of the object to be verified.</param>
        /// <returns>True if the specified oid is the oid of a child object of the element.</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // The object's own OID counts as referenced in the hierarchy.
                if (OID_Long == nOid)
                {
                    return true;
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ExternalLink.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion internal standard methods
        #region Non standard methods
        #endregion Non standard methods
    }
}

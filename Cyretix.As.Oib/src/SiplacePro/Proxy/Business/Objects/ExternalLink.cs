/*
 * Proxy for a server-held external-link object that carries two strings, a description and an
 * external reference, and keeps local copies of them in step with a remote service channel. Every
 * method that calls the server runs the same loop under LockObject. If the session is neither
 * alive nor initializing, it forces a liveness check and tries again; otherwise it makes the call,
 * marks the service alive and stops. Communication and socket errors go to the retry helper, and
 * any other exception is logged and rethrown. Data from creation, Reload and the data-taking
 * constructors passes through LoadData, which maps the OID and registers the object in the session
 * caches. Setters write to the server first and then record the old value for IUndo.Undo, while
 * server update notifications overwrite the fields through versioned updates.
 */
using System;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Session = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Serializable with IDeserializationCallback: after deserialization the instance rebinds to a
    /// session and its caches in OnDeserialization, since no constructor runs then.
    /// </summary>
    [Serializable]
    public sealed class ExternalLink : NonServerObjectBase, IDisposable, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Local copy of the description, empty until data arrives. LoadData, the setter after a
        /// successful server call, update notifications and Undo write it.
        /// </summary>
        private string _fieldDescription = "";
        /// <summary>
        /// Local copy of the external reference, kept in the same way as the description field.
        /// </summary>
        private string _fieldExternalReference = "";

        /// <summary>
        /// Creates a new object on the server with initial values, using whatever SessionInstance
        /// the parameterless base constructor leaves in place. The whole retry loop runs inside a
        /// TransactionScope that is committed after the loop.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ExternalLink(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ExternalLink(string strDescription, string strExternalReference)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ExternalLink(strDescription,strExternalReference)");
            }
            // An exception rethrown from the catch-all leaves the using block before Commit, so
            // the scope is disposed without being committed.
            using (var ts = new TransactionScope(SessionInstance))
            {

                // Attempt counter shared by ref with ReliableChannelHelper. The loop stops when a
                // call succeeds or when the counter reaches the session's
                // MaxNumberOfRetryAttempts.
                var nAttempt = 0;
                // LockObject is the same lock that LoadData, Reload, the setters and
                // OnUpdatedAssociation take, so server calls and field updates on this instance do
                // not interleave.
                lock (LockObject)
                {
                    while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the session is known to be down and is not still starting up,
                            // no call is made. The helper probes the service and may advance
                            // nAttempt through the ref, then the loop checks again from the top.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                continue;
                            }
                            // Null arguments are skipped, so the contract object's own defaults
                            // stand for those fields rather than being overwritten with null.
                            var data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink();
                            if (strDescription != null)
                            {
                                data.Description = strDescription;
                            }
                            if (strExternalReference != null)
                            {
                                data.ExternalReference = strExternalReference;
                            }

                            // The server returns the created object's data, which LoadData copies
                            // into the fields and registers in the caches.
                            LoadData(GetChannel().CreateWithInitialData(data));
                            // IsServiceAlive is set only after a call has succeeded, so the next
                            // operation skips the liveness probe at the top of its loop.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }

                        catch (System.ServiceModel.CommunicationException comex)
                        {
                            // Communication and socket failures count as retryable. The helper
                            // handles the error with the shared counter, and control goes back to
                            // the loop condition.
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, comex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, socketex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other exception is not retried: it is logged at error level and
                            // rethrown with its original stack.
                            Logger.DoLog("ExternalLink(string strDescription,string strExternalReference): Got exception!",
                                         Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                ts.Commit();
            }
        }

        /// <summary>
        /// Same as the overload above, but it binds to the given session through the base
        /// constructor, so channel lookup, caches and the retry limit all come from that session.
        /// </summary>
        public ExternalLink(string strDescription, string strExternalReference, Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ExternalLink(strDescription,strExternalReference)");
            }
            using (var ts = new TransactionScope(SessionInstance))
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
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                continue;
                            }
                            var data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink();
                            if (strDescription != null)
                            {
                                data.Description = strDescription;
                            }
                            if (strExternalReference != null)
                            {
                                data.ExternalReference = strExternalReference;
                            }

                            LoadData(GetChannel().CreateWithInitialData(data));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }

                        catch (System.ServiceModel.CommunicationException comex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, comex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, socketex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ExternalLink(string strDescription,string strExternalReference, ProxyArch.Session session): Got exception!",
                                         Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                ts.Commit();
            }
        }

        /// <summary>
        /// Runs after the object graph is deserialized. It attaches the instance to the dedicated
        /// deserialization session, puts resource objects back into that session's static
        /// non-server cache under their OID, and restores parent links last.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            // Non-resource objects, and any instance left with no session, are not re-cached here.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Creates an object with no initial values through Create() and loads the result. Unlike
        /// the initial-data constructors, it runs without a TransactionScope.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ExternalLink(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ExternalLink()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ExternalLink()");
            }
            var nAttempt = 0;
            lock (LockObject)
            {
                while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                            continue;
                        }
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        // Nothing follows the loop here, so success leaves with return instead of
                        // break.
                        return;
                    }

                    catch (System.ServiceModel.CommunicationException comex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempt, comex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempt, socketex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ExternalLink(): Got exception!",
                                     Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Session-bound form of the parameterless constructor. The session passed in supplies the
        /// channel, the caches and the retry limit.
        /// </summary>
        public ExternalLink(Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ExternalLink()");
            }
            var nAttempt = 0;
            lock (LockObject)
            {
                while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                            continue;
                        }
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }

                    catch (System.ServiceModel.CommunicationException comex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempt, comex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempt, socketex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ExternalLink(ProxyArch.Session session): Got exception!",
                                     Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Wraps data that was already fetched along with a parent, so no server call is made. The
        /// parent is set first, then the fields are loaded, then the object is added to the
        /// parent's server-object sub-object cache.
        /// </summary>
        internal ExternalLink(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink data, IObject parent, Session session)
            : base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Like the constructor above, but SetParent gets false as its first flag. The association
        /// id is stored in _aid after loading, and OnUpdatedAssociation later sends it to the
        /// server.
        /// </summary>
        internal ExternalLink(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Builds the object from a create notification without a server call. The base consumes
        /// the notification, the type is fixed to ExternalLink, and any embedded update packets are
        /// applied to the fields. Only then is the object marked loaded and cached under the
        /// parent.
        /// </summary>
        internal ExternalLink(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.ExternalLink);
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Holds only the parent and association id. It is marked loaded even though no data has
        /// arrived, so the fields stay empty until update notifications or a later load fill them.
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
        #region loaddata
        /// <summary>
        /// Entry point for base-typed data. Data of any other contract type fails the as-cast and
        /// is ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            var contractData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink;
            if (contractData != null)
            {
                LoadData(contractData);
            }
        }

        /// <summary>
        /// Central loader shared by the creating constructors, the data constructors,
        /// LoadDataFromBase and Reload.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink data)
        {
            lock (LockObject)
            {
                // A resource object that is already loaded keeps its current state. Any further
                // load, Reload included, returns here without touching the fields.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
                Logger.DoLog("Loading ExternalLink with OID: {0}", data.OID_Long);
                // IsLoaded stays false while the fields are being replaced and turns true only at
                // the end. An exception part way through leaves it false.
                IsLoaded = false;
                //Mapping Oids
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // A negative OID that has an entry in the session's MapOids is replaced on the
                    // data object itself. For example, data carrying -5 with MapOids[-5] = 1234 is
                    // loaded as 1234. Unmapped negatives and ids of zero or above are kept as they
                    // are.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // The OID is fixed before base.LoadData and before caching, so both caches key
                // this object by the mapped id.
                SetOid(data.OID_Long);
                base.LoadData(data);
                // Every load records the object in the session's newly-created non-server cache,
                // whether or not it is a resource object.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                _fieldDescription = data.Description;
                _fieldExternalReference = data.ExternalReference;

                if (IsResourceObject)
                {
                    // Resource objects also go into the static non-server cache, which is the same
                    // cache OnDeserialization refills after deserialization.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                // The object type is set on every load, because the data-taking constructors do
                // not set it themselves.
                UpdateObjectType(ObjectType.ExternalLink);

                #region LoadData PostConditions
                // OnLoadDataComplete runs while the lock is still held and IsLoaded is still
                // false.
                this.OnLoadDataComplete(data);
                #endregion
                #region LoadData State Setting
                IsLoaded = true;
                #endregion
            }
        }
        #endregion loaddata

        #region operations
        /// <summary>
        /// Fetches this object's current data from the server by OID, parent id and server object
        /// id, then applies it through LoadData. It uses the same retry loop as the constructors
        /// but no TransactionScope.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ExternalLink.Reload()");
            }
            var nAttempt = 0;
            lock (LockObject)
            {
                while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                            continue;
                        }

                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink r = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        LoadData(r);
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }

                    catch (System.ServiceModel.CommunicationException comex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempt, comex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempt, socketex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ExternalLink.Reload(): Got exception!",
                                     Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        #endregion operations

        #region properties
        /// <summary>
        /// RangeValue(128) is metadata only here; the setter itself does not check the length.
        /// </summary>
        [RangeValue(128)]
        [DefaultValue("")]
        [Documentation("Description of the link")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string Description
        {
            get
            {
                return _fieldDescription;
            }
            // The value goes to the server before anything changes locally. The old value is
            // recorded and the field replaced only after that call returns, so a failed call
            // leaves both the field and the rollback record untouched. string.Equals compares
            // ordinally, so a change of case alone, such as "abc" to "ABC", still goes to the
            // server.
            set
            {

                // Setting the value it already holds returns at once, with no server call, no
                // rollback entry and no transaction.
                if (string.Equals(_fieldDescription, value))
                {
                    return;
                }
                using (var ts = new TransactionScope(SessionInstance))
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
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                    continue;
                                }
                                GetChannel().set_Description_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // The value recorded is the one held before the change, which
                                // IUndo.Undo later restores for
                                // PropertyId.ExternalLink_Description.
                                RollbackManager.Set(_fieldDescription, PropertyId.ExternalLink_Description, this);
                                _fieldDescription = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }

                            catch (System.ServiceModel.CommunicationException comex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttempt, comex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttempt, socketex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ExternalLink:string Description: Got exception!",
                                             Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Carries the same metadata as Description, with 1024 instead of 128; the setter does no
        /// length check.
        /// </summary>
        [RangeValue(1024)]
        [DefaultValue("")]
        [Documentation("The external reference.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string ExternalReference
        {
            get
            {
                return _fieldExternalReference;
            }
            // Follows the Description setter step for step: server call first, then the rollback
            // record with the old value, then the field. All of it sits in one TransactionScope
            // that is committed after the loop.
            set
            {

                // Same short-circuit as Description. An unchanged value costs no round trip.
                if (string.Equals(_fieldExternalReference, value))
                {
                    return;
                }
                using (var ts = new TransactionScope(SessionInstance))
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
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                    continue;
                                }
                                GetChannel().set_ExternalReference_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // The rollback record is keyed by
                                // PropertyId.ExternalLink_ExternalReference, which is the id Undo
                                // switches on to restore this field.
                                RollbackManager.Set(_fieldExternalReference, PropertyId.ExternalLink_ExternalReference, this);
                                _fieldExternalReference = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }

                            catch (System.ServiceModel.CommunicationException comex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttempt, comex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttempt, socketex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ExternalLink:string ExternalReference: Got exception!",
                                             Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
        }
        #endregion properties

        #region DerivedFromIObject
        /// <summary>
        /// Reports an association change to the server, sending the stored association id _aid as
        /// an int together with the parent id. It uses the shared retry loop but no
        /// TransactionScope.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ExternalLink.OnUpdatedAssociation()");
            }
            var nAttempt = 0;
            lock (LockObject)
            {
                while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                            continue;
                        }
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, this.ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }

                    catch (System.ServiceModel.CommunicationException comex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempt, comex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempt, socketex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ExternalLink.OnUpdatedAssociation(): Got exception!",
                                     Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Resolves this type's service channel from SessionManager by contract name and this
        /// object's session. Each loop iteration calls it again, so every retry asks for the
        /// channel anew.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IExternalLink GetChannel()
        {
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IExternalLink>("IExternalLink", SessionInstance);
        }

        /// <summary>
        /// Gives callers that hold the object as IProxy the same channel that GetChannel returns.
        /// </summary>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// Create notifications for sub-objects are only passed on to
        /// OnCustomProcessCreateNotification.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            int nAid = notificationCreate.AID_Int;
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// The result of a delete notification comes entirely from
        /// OnCustomProcessDeleteSubObjectNotification.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        
        /// <summary>
        /// Applies server-side changes one packet at a time, in order. The fields are passed by ref
        /// to SetVersionAndUpdate along with the packet version, and that method decides whether
        /// each field changes. These updates bypass the setters, so they make no server call and
        /// add no rollback record.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int version = packet.Version;
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    //Description
                    case PropertyId.ExternalLink_Description:
                    {
                        // NewValue is cast to string. A null value passes the cast; a value of any
                        // other type throws InvalidCastException and stops the remaining packets.
                        SetVersionAndUpdate(PropertyId.ExternalLink_Description, version, ref _fieldDescription, (string)packet.NewValue);
                        break;
                    }
                    //ExternalReference
                    case PropertyId.ExternalLink_ExternalReference:
                    {
                        SetVersionAndUpdate(PropertyId.ExternalLink_ExternalReference, version, ref _fieldExternalReference, (string)packet.NewValue);
                        break;
                    }
                    // Property ids that this class does not handle go to
                    // OnCustomProcessUpdateNotification, packet by packet.
                    default:
                    {
                        OnCustomProcessUpdateNotification(packet);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The int overloads widen to long without loss and forward to the long version; the other
        /// Obsolete int overloads below work the same way.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Logs and delegates to InternalFindObject. The finally block logs the outcome even when
        /// an exception is rethrown, and in that case it reports that nothing was found.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject oFoundObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ExternalLink[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                oFoundObject = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ExternalLink.FindObject(): Got exception!",
                             Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (oFoundObject != null)
                {
                    Logger.DoLog("ExternalLink[{2}].FindObject({0}) found object type: {1}", nOid,
                                 oFoundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ExternalLink[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
            return oFoundObject;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Deep form of FindObject with the same logging pattern, delegating to
        /// InternalFindObjectDeep.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject oFoundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ExternalLink[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            try
            {
                oFoundObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ExternalLink.FindObjectDeep(): Got exception!",
                             Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (oFoundObject != null)
                {
                    Logger.DoLog("ExternalLink[{2}].FindObjectDeep({0}) found object type: {1}", nOid,
                                 oFoundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ExternalLink[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
            return oFoundObject;
        }

        /// <summary>
        /// A null dictionary is rejected before any logging or traversal. The final log shows the
        /// dictionary's Count, which includes entries the caller added before the call and not only
        /// those added here.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ExternalLink[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded,
                             nHierarchyLevel, OID_Long);
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ExternalLink.GetChildServerObjects(): Got exception!",
                             Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("ExternalLink[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded,
                             nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Rejects a null list, then fills it through InternalGetChildSubObjects. Unlike the other
        /// public wrappers, it logs only on failure.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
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
                Logger.DoLog("ExternalLink.GetChildSubObjects(): Got exception!",
                             Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Same wrapper pattern as FindObject, delegating to InternalFindServerObject and logging
        /// the outcome in finally.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject oFoundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ExternalLink[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                oFoundObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ExternalLink.FindServerObject(): Got exception!",
                             Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (oFoundObject != null)
                {
                    Logger.DoLog("ExternalLink[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId,
                                 oFoundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ExternalLink[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
            return oFoundObject;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// If the inner check throws, the finally log still runs and reports false before the
        /// exception propagates.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool bReferencedInHierarchy = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ExternalLink[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            try
            {
                bReferencedInHierarchy = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ExternalLink.IsReferencedInHierarchy(): Got exception!",
                             Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("ExternalLink[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReferencedInHierarchy,
                             OID_Long);
            }
            return bReferencedInHierarchy;
        }
        #endregion #DerivedFromIObject
        /// <summary>
        /// Reads only the first entry of the operation and writes the recorded value straight into
        /// the matching field. It makes no server call, opens no transaction and adds no rollback
        /// record.
        /// </summary>
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(UndoOperation operation)
        {
            var prop = operation[0];
            PropertyId nPropertyId = prop.Id;
            object objValue = prop.Value;
            switch (nPropertyId)
            {
                //Description
                case PropertyId.ExternalLink_Description:
                {
                    {
                        // Logs the current field value and the value about to be restored before
                        // swapping them.
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID ["+OID_Long.ToString()+"] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldDescription + "] Orig Value = [" + (objValue == null ? null : objValue.ToString()) + "].", "Undo");
                        string tmp = _fieldDescription;
                        // The recorded value is cast back to string; a recorded null restores
                        // null.
                        _fieldDescription = (string)objValue;
                        objValue = tmp;
                        break;
                    }
                }
                //ExternalReference
                case PropertyId.ExternalLink_ExternalReference:
                {
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID ["+OID_Long.ToString()+"] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldExternalReference + "] Orig Value = [" + (objValue == null ? null : objValue.ToString()) + "].", "Undo");
                        string tmp = _fieldExternalReference;
                        _fieldExternalReference = (string)objValue;
                        objValue = tmp;
                        break;
                    }
                }
                // Property ids that this class does not handle are handed to OnCustomUndo.
                default:
                {
                    objValue = OnCustomUndo(nPropertyId, objValue);
                    break;
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Matches this object's own OID first, so a search for this object never reaches
        /// OnInternalFindObject.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }
                return OnInternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ExternalLink.InternalFindObject(): Got exception!",
                             Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same self-check as InternalFindObject; every other id goes to OnInternalFindObjectDeep.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }
                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ExternalLink.InternalFindObjectDeep(): Got exception!",
                             Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Unlike the other internal searches, this one compares no id of its own and always
        /// delegates to OnInternalFindServerObject.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ExternalLink.InternalFindServerObject(): Got exception!",
                             Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Increments the level before passing it on. For example, a call with 2 asks
        /// OnInternalGetChildServerObjects for level 3. The increment is local, since the int is
        /// passed by value.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
                                                           Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ExternalLink.InternalGetChildServerObjects(): Got exception!",
                             Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added ahead of everything OnInternalGetChildSubObjects adds, so
                // the list holds the starting object before its descendants.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ExternalLink.InternalGetChildSubObjects(): Got exception!",
                             Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long) nOid);
        }

        /// <summary>
        /// Returns true at once for this object's own OID; any other id is checked by
        /// OnInternalIsReferencedInHierarchy.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ExternalLink.InternalIsReferencedInHierarchy(): Got exception!",
                             Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }
}

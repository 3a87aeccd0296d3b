/*
 * Keeps a client-side copy of a nozzle whose real state lives on a remote service, reached through
 * an INozzle channel that is fetched from the session for each call. The public constructors
 * create the nozzle on the service. The internal constructors build the proxy from data that was
 * already loaded, or from a create notification. LoadData is where loaded data enters the object:
 * it maps the OID, fills base state, registers caches and resets the type reference. The one
 * property, Type, is stored as a coupler id plus a lazily resolved NozzleType. Its setter and Undo
 * keep that pair in step, and RollbackManager records the old value. Every remote call follows the
 * same pattern: lock LockObject, retry up to the session's MaxNumberOfRetryAttempts, check
 * liveness first, and pass communication failures to ReliableChannelHelper.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    /// <summary>
    /// Represents a nozzle.
    /// </summary>
    [Obsolete("This class was never referenced anywhere")]
    public sealed class Nozzle : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Private Fields



        /// <summary>
        /// Resolved type object. Null means either that there is no type or that the coupler id has
        /// not been resolved yet. LoadData resets it to null so that the next access resolves it
        /// again from the new id.
        /// </summary>
        private NozzleType _fieldType;

        /// <summary>
        /// Holds the OID of the referenced NozzleType. Every lazy resolution in this class runs
        /// only when its IsLoaded is true. The setter and Undo store 0 here when the type is
        /// cleared.
        /// </summary>
        private readonly Coupler _fieldTypeId = new Coupler();





        #endregion Private Fields

        #region Public Properties

        /// <summary>
        ///     Returns the type of the current object.
        /// </summary>
        /// <remarks>
        ///     <para>
        ///         Use TypeRef object property to maintain a connection to a live 'type' object (e.g.,
        ///         INozzleType for Station).
        ///     </para>
        /// </remarks>
        [Documentation("Use TypeRef object property to maintain a connection to a live 'type' object (e.g., INozzleType for Station).")]
        [TypeConverter(typeof (ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue(null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Coupler)]
        public NozzleType Type
        {
            // Resolves the type lazily. The first read after a load or a notification turns the
            // coupler id into a NozzleType through ObjectInstanceHelper and caches it in
            // _fieldType.
            get
            {
                try
                {
                    // Resolution runs only when nothing is cached and the coupler holds an id.
                    // Otherwise the cached value is returned, which is null when no type is set.
                    if (_fieldType == null && _fieldTypeId.IsLoaded)
                    {// Coupler logic           
                        _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleType>(SessionInstance, _fieldTypeId);
                    }
                    return _fieldType;
                }
                catch (Exception e)
                {
                    // The failure is logged and then rethrown unchanged, so callers see the
                    // original exception.
                    Common.Proxy.Logging.Logger.DoLog("Nozzle:ProxyBiz.NozzleType Type: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                    throw;
                }
            }


            // Writes the new reference to the service first. Only after the remote call returns
            // are the coupler, the rollback record and the cache updated, so a failed call leaves
            // local state untouched.
            set
            {
                // Skips the remote call when the value equals the cached type, or when clearing a
                // reference the coupler does not hold. The comparison uses the cached field, not
                // the getter, so an id that is still unresolved does not trigger this early
                // return.
                if ((_fieldType != null && _fieldType.Equals(value)) || (!_fieldTypeId.IsLoaded && value == null))
                {
                    return;
                }

                ValidateObjectSessionInstances(value);

                // The transaction is committed only if the retry loop exits without an exception
                // escaping. Disposing it without Commit leaves the commit undone.
                using (var ts = new TransactionScope(SessionInstance))
                {
                    // The attempt counter is passed by reference to the ReliableChannelHelper
                    // calls, so the helpers and the loop bound share one count per call.
                    int nTryCount = 0;
                    // Serializes this write with the other code that locks the same LockObject:
                    // constructors, LoadData, Reload and OnUpdatedAssociation.
                    lock (LockObject)
                    {
                        while (nTryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // When the session marks the service as down and is not
                                // initializing, a liveness check runs instead of the remote call.
                                // The continue then re-tests the loop bound against the counter
                                // the helper received.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
                                    continue;
                                }
                                if (value != null)
                                {
                                    // A non-null type is sent by its OID. The coupler then takes
                                    // the same OID, so later lazy resolution and
                                    // InternalFindServerObject see the new id.
                                    GetChannel().set_TypeRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                    _fieldTypeId.SetOID(value.OID_Long, SessionInstance);
                                    // Runs before _fieldType is overwritten, so the rollback
                                    // record holds the previous type. That record is what
                                    // IUndo.Undo later gets back as origValue.
                                    RollbackManager.Set(_fieldType, PropertyId.Nozzle_TypeRef, this);
                                    _fieldType = value;
                                }
                                else
                                {
                                    // The clearing path sends null to the service and stores OID 0
                                    // in the coupler.
                                    GetChannel().set_Type_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                    _fieldTypeId.SetOID(0, SessionInstance);
                                    RollbackManager.Set(_fieldType, PropertyId.Nozzle_TypeRef, this);
                                    _fieldType = null;
                                }
                                // Reaching this line means the remote call succeeded. The service
                                // is marked alive and the break ends the retries.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException communicateException)
                            {
                                // Communication and socket failures do not leave the loop. They go
                                // to the helper together with the counter, and the loop tries
                                // again while the counter is under the limit.
                                ReliableChannelHelper.HandleCommunicationError(ref nTryCount, communicateException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nTryCount, socketException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                // Any other exception ends the loop at once. It propagates out of
                                // the transaction scope, so Commit is skipped.
                                Common.Proxy.Logging.Logger.DoLog("Nozzle:ProxyBiz.NozzleType Type: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    // Reached only after a successful break or after the attempt limit is used up.
                    ts.Commit();
                }
            }
        }

        #endregion Public Properties

        #region Public Methods
        /// <summary>
        /// Creates a nozzle on the service with an optional initial type. No session is passed, so
        /// SessionInstance is whatever the parameterless base constructor supplies.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Nozzle(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Nozzle(NozzleType objType)
        {
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                // The message is a literal string, so the type's OID is not actually written to
                // the log.
                Common.Proxy.Logging.Logger.DoLog("Starting Nozzle(objType==null?0:objType.OID)");
            }
            using (var ts = new TransactionScope(SessionInstance))
            {
                int nTryCount = 0;
                lock (LockObject)
                {
                    while (nTryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
                                continue;
                            }
                            // Builds the initial contract data. When objType is null, Type_Long
                            // keeps the default of the contract type and the nozzle is created
                            // without a type.
                            var data = new Contracts.Data.Business.Objects.Nozzle();
                            if (objType != null)
                            {
                                data.Type_Long = objType.OID_Long;
                            }
                            // The service returns the data of the created nozzle, including its
                            // OID. LoadData copies it into this proxy and sets the type coupler
                            // from Type_Long.
                            LoadData(GetChannel().CreateWithInitialData(data));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException communicateException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nTryCount, communicateException, SessionInstance);
                        }
                        catch (SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nTryCount, socketException, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Common.Proxy.Logging.Logger.DoLog("Nozzle(ProxyBiz.NozzleType objType): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
                ts.Commit();
            }
        }

        /// <summary>
        /// Same creation as the constructor above, but tied to the given session through the base
        /// constructor. Use this one when more than one session is in play.
        /// </summary>
        public Nozzle(NozzleType objType, Session session) : base(session)
        {
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting Nozzle(objType==null?0:objType.OID)");
            }
            // The transaction scope and the retry loop both run against the session given here,
            // because SessionInstance is already set by base(session).
            using (var ts = new TransactionScope(SessionInstance))
            {
                int nTryCount = 0;
                lock (LockObject)
                {
                    while (nTryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
                                continue;
                            }
                            var data = new Contracts.Data.Business.Objects.Nozzle();
                            if (objType != null)
                            {
                                data.Type_Long = objType.OID_Long;
                            }
                            LoadData(GetChannel().CreateWithInitialData(data));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException communicateException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nTryCount, communicateException, SessionInstance);
                        }
                        catch (SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nTryCount, socketException, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Common.Proxy.Logging.Logger.DoLog("Nozzle(ProxyBiz.NozzleType objType, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
                ts.Commit();
            }
        }

        /// <summary>
        /// After the runtime deserializes this object, it is bound to the session marked for
        /// deserialization. Resource objects are registered again in the static non-server cache,
        /// and parent links are restored.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // Same logic as in LoadData. Any changes here should be applied there as well.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // ObjectCache logic           
            if (_session != null)
            {
                // Only resource objects go into the static cache here, which matches the
                // IsResourceObject branch in LoadData.
                if (IsResourceObject)
                {
                    _session.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
            }

            // Runs last, after the session is set, because restoring parents may use the session
            // just assigned.
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Creates a new NOzzle on server.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Nozzle(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Nozzle()
        {
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting Nozzle()");
            }
            // Creates an empty nozzle on the service through Create(), using the session from the
            // parameterless base constructor. The retry pattern is the same as in the setter.
            int nTryCount = 0;
            lock (LockObject)
            {
                while (nTryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
                            continue;
                        }
                        // The created nozzle's data comes back from the service and is loaded
                        // here, which gives this proxy its OID and coupler state.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException communicateException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTryCount, communicateException, SessionInstance);
                    }
                    catch (SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTryCount, socketException, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Common.Proxy.Logging.Logger.DoLog("Nozzle(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        ///     Creates a new NOzzle on server.
        /// </summary>
        /// <param name="session"> The session used for accessing this object. Should be an object instance of Sessions class. </param>
        public Nozzle(Session session) : base(session)
        {
            // Creates an empty nozzle on the service in the given session. Apart from the session
            // source, it behaves the same as the parameterless constructor.
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting Nozzle()");
            }
            int nTryCount = 0;
            lock (LockObject)
            {
                while (nTryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
                            continue;
                        }
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException communicateException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTryCount, communicateException, SessionInstance);
                    }
                    catch (SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTryCount, socketException, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Common.Proxy.Logging.Logger.DoLog("Nozzle(ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }





        #endregion Public Methods

        /// <summary>
        /// (Internal) CTOR, used when loading an item with a parent which is serves as central objects, i.e. a server object.
        /// </summary>
        /// <param name="data"> </param>
        /// <param name="parent"> </param>
        /// <param name="session">The SPI session context.</param>
        internal Nozzle(Contracts.Data.Business.Objects.Nozzle data, IObject parent, Session session)
            : base(session)
        {
            // The parent is set first and the data loaded next. Registration in the parent's
            // sub-object cache runs last, after LoadData has given this object its OID.
            SetParent(parent);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// (Internal) CTOR, used when loading an item with a parent which is serves as a component subobject, i.e. not a server object.
        /// </summary>
        /// <param name="data"> </param>
        /// <param name="parent"> </param>
        /// <param name="aid">The association id the subObject have to its parent.</param>
        /// <param name="session">The SPI session context.</param>
        internal Nozzle(Contracts.Data.Business.Objects.Nozzle data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent);
            LoadData(data);
            // The association id is kept so that OnUpdatedAssociation can report it to the service
            // later.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// (internal) CTOR, used when creating an object based on notification from server.
        /// </summary>
        /// <param name="parent"> </param>
        /// <param name="notificationCreate"> </param>
        /// <param name="session">The SPI session context.</param>
        internal Nozzle(IObject parent, NotificationCreateSubObject notificationCreate, Session session) :
            base(session, notificationCreate)
        {
            SetParent(parent);
            // No contract data is loaded on this path, so the object type is set here directly
            // instead of through LoadData.
            UpdateObjectType(ObjectType.Nozzle);

            // A create notification may carry initial property values. These pass through the same
            // packet handling that live updates use, including the type coupler.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // The object counts as loaded without any remote call, because its state came from the
            // notification.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// (internal) CTOR, used when creating an object based on the load process, where the parent forms a direct route back to the server object.
        /// e.g. in the load process of a machine we may want to load a head, this head should have the machine 
        /// as an indirect parent to access it on the server side without passing it explicitly.
        /// </summary>
        /// <param name="parent"> </param>
        /// <param name="aid">Associateion ID</param>
        /// <param name="session">The SPI session context.</param>
        internal Nozzle(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            // Builds a proxy that has only a parent and an association id, with no contract data.
            // The type coupler stays at its initial state, so Type resolves to null until an
            // update arrives.
            SetParent(parent);
            UpdateObjectType(ObjectType.Nozzle);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        ///     Loads domain values in the object while serializing
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // The as cast returns null for any other contract type. In that case nothing is loaded
            // and no error is raised.
            var castedData = data as Contracts.Data.Business.Objects.Nozzle;
            if (castedData != null)
            {
                LoadData(castedData);
            }
        }

        /// <summary>
        /// Copies contract data into this proxy under the lock. Constructors, Reload and
        /// LoadDataFromBase all call it.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.Nozzle data)
        {
            lock (LockObject)
            {
                // A resource object that is already loaded is never overwritten. As a result,
                // Reload on such an object fetches data from the service but keeps the existing
                // state.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
                Common.Proxy.Logging.Logger.DoLog("Loading Nozzle with OID: {0}", data.OID_Long);
                // IsLoaded stays false while loading and becomes true only at the end. If any step
                // throws, the object is left marked as not loaded.
                IsLoaded = false;

                // Map OID created on client with actual OID generated by spi
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // Replaces a client-side temporary OID with the OID the service assigned. For
                    // example, an OID of -5 with MapOids[-5] = 1200 is loaded as 1200. Negative
                    // OIDs that are not in the map are kept.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // The OID is set before base.LoadData and before the cache registrations below,
                // which use OID_Long.
                SetOid(data.OID_Long);
                base.LoadData(data);

                // Currently we run all new components in NonServerObject cache until ObjectCacheCleanup		
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // Coupler Logic         
                _fieldTypeId.SetOID(data.Type_Long, SessionInstance);
                // Drops the previously resolved type, so the next access resolves the id just
                // stored in the coupler.
                _fieldType = null;
                if (IsResourceObject)
                {
                    // ObjectCache logic
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                // Loading always finishes with the nozzle object type, whatever the data carried.
                UpdateObjectType(ObjectType.Nozzle);

                // The completion hook runs while IsLoaded is still false and the lock is still
                // held.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }

        }

        #region Private Methods

        /// <summary>
        ///     Reloads the object from server
        /// </summary>
        public override void Reload()
        {
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting Nozzle.Reload()");
            }
            int nTryCount = 0;
            lock (LockObject)
            {
                while (nTryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
                            continue;
                        }
                        // Fetches fresh data by OID, parent id and server object id, then loads
                        // it. See the early return in LoadData for resource objects.
                        Contracts.Data.Business.Objects.Nozzle data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException communicateException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTryCount, communicateException, SessionInstance);
                    }
                    catch (SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTryCount, socketException, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Common.Proxy.Logging.Logger.DoLog("Nozzle.Reload(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }




        /// <summary>
        /// Notifies the service that the Association has been changed. So far, this is during the insert of Subobject (e.g. when a head gets inserted in gantry).
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting Nozzle.OnUpdatedAssociation()");
            }
            int nTryCount = 0;
            lock (LockObject)
            {
                while (nTryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
                            continue;
                        }
                        // Sends the stored association id, cast to int, to the service. It uses
                        // the same retry and liveness handling as the other remote calls.
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException communicateException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTryCount, communicateException, SessionInstance);
                    }
                    catch (SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTryCount, socketException, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Common.Proxy.Logging.Logger.DoLog("Nozzle.OnUpdatedAssociation(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// No channel is cached in this object. Each call asks SessionManager for the INozzle
        /// channel of the current session.
        /// </summary>
        private INozzle GetChannel()
        {
            return SessionManager.GetChannel<INozzle>("INozzle", SessionInstance);
        }

        #endregion Private Methods

        #region IProxy Members

        /// <summary>
        /// Returns the proxy used in the specified session instance for Object
        /// </summary>
        object IProxy.GetProxy()
        {
            // Exposes the same per-call channel that the remote methods use.
            return GetChannel();
        }

        #endregion

        #region Internal methods

        /// <summary>
        ///     Process update notification from server.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // The nozzle has no create handling of its own, so create notifications go straight to
            // the custom hook.
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        ///     Handles server side deletion of one of the subObjects in this object.
        ///     Searches for the object with the OID and handles the deletion at lower levels or in this object.
        /// </summary>
        /// <param name="nDeleteSubObjectOid"> </param>
        /// <returns> The object has been found and deleted. </returns>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // The nozzle holds no sub-objects of its own to search, so the deletion is handled
            // entirely by the custom hook. Its result is returned as is.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        ///     Process update notification from server.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Packets are applied in order, and each one carries its own version to the setter
            // helper.
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int notificationVersion = packet.Version;

                switch (packet.PropertyId_Int)
                {
                    // Packets with this id update the type reference through its coupler, together
                    // with the cached field. NewValue must be a boxed long, because unboxing to
                    // long fails for any other boxed type.
                    case 593:
                        SetVersionAndUpdateReference(PropertyId.Nozzle_TypeRef, notificationVersion, ref _fieldType, _fieldTypeId, (long)packet.NewValue);
                        break;

                    default:
                        // Any other property id is left to the custom hook.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        /// <summary>
        ///     Searches for the object with the OID and returns the object reference.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid) => FindObject((long)nOid);
        /// <summary>
        /// A logging wrapper around InternalFindObject. The result is returned unchanged.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject foundObject = null;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting Nozzle[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                foundObject = InternalFindObject(nOid);
                return foundObject;
            }
            catch (Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("Nozzle.FindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // The finally block logs on every exit. After an exception foundObject is still
                // null, so a failure is logged as "did not find" after the error entry.
                if(foundObject != null)
                {
                    Common.Proxy.Logging.Logger.DoLog("Nozzle[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("Nozzle[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        /// <summary>
        /// Searches for the object with the OID and returns the highest object in the entire hierarchy.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid) => FindObjectDeep((long)nOid);
        /// <summary>
        /// A logging wrapper around InternalFindObjectDeep. Unlike FindObject, this search can
        /// resolve and follow the type reference.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject foundObject = null;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting Nozzle[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            try
            {
                foundObject = InternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("Nozzle.FindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if(foundObject != null)
                {
                    Common.Proxy.Logging.Logger.DoLog("Nozzle[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("Nozzle[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        /// <summary>
        ///     Returns all child server objects of this object.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Checked before logging because the finally block reads dictServerObjects.Count.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting Nozzle[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("Nozzle.GetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // The count covers the whole dictionary, including any entries the caller passed
                // in.
                Common.Proxy.Logging.Logger.DoLog("Nozzle[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Returns all child sub-objects of this object.
        /// </summary>
        /// <param name="childObjects">The list where the subobjects needs to be added.</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Rejects null before InternalGetChildSubObjects adds this object to the list.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("Nozzle.GetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Searches for an object with the server Object OID and returns the object reference.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId) => FindServerObject((long)nServerObjectId);
        /// <summary>
        /// A logging wrapper around InternalFindServerObject. That method may resolve the type
        /// coupler when its id matches.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject foundObject = null;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting Nozzle[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                foundObject = InternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("Nozzle.FindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if(foundObject != null)
                {
                    Common.Proxy.Logging.Logger.DoLog("Nozzle[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("Nozzle[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }


        /// <summary>
        /// Returns true if the OID is referenced (aggregated or composited) in the object hierarchy below this object.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid) => IsReferencedInHierarchy((long)nOid);
        /// <summary>
        /// A logging wrapper around InternalIsReferencedInHierarchy. That method looks only at the
        /// cached type and never resolves the coupler.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool bFound = false;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting Nozzle[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            try
            {
                bFound = InternalIsReferencedInHierarchy(nOid);
                return bFound;
            }
            catch (Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("Nozzle.IsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Logs the result in every case. When an exception was thrown, the logged value is
                // false.
                Common.Proxy.Logging.Logger.DoLog("Nozzle[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bFound, OID_Long);
            }
        }

        #endregion Internal methods

        #region IUndo implementation

        /// <summary>
        /// Undoes a set of property changes.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first UndoProperty of the operation is read; any further entries are not
            // used here.
            UndoProperty undoObject = operation[0];

            PropertyId propertyId = undoObject.Id;
            object origValue = undoObject.Value;

            switch (propertyId)
            {
                case PropertyId.Nozzle_TypeRef:
                
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldType + "] Orig Value = [" + origValue + "].", "Undo"); 

                    // Swaps the current and original values. The coupler follows the restored
                    // type: its OID, or 0 when the type is null.
                    NozzleType tempTypeOld = _fieldType;
                    // The cast needs origValue to be a NozzleType or null. The setter recorded it
                    // that way through RollbackManager.
                    _fieldType = (NozzleType)origValue;
                    if (_fieldType != null)
                    {
                        _fieldTypeId.SetOID(_fieldType.OID_Long, SessionInstance);
                    }
                    else
                    {
                        _fieldTypeId.SetOID(0, SessionInstance);
                    }
                    // After the swap, origValue holds the value that was just replaced.
                    origValue = tempTypeOld;

                
                    break;
                default:
                    // Undo for every other property is left to the custom hook.
                    origValue = OnCustomUndo(propertyId, origValue);
                
                    break;
            }
        }
        #endregion

        #region Proxy local methods

        /// <summary>
        /// Searches for the object with the OID only in the local cache.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid) => InternalFindObject((long)nOid);
        /// <summary>
        /// A shallow search: this object first, then the hook. Unlike the deep search, the type
        /// reference is not examined.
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
            catch (Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("Nozzle.InternalFindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Searches for the object with the OID ONLY in the local structure from the highest object.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid) => InternalFindObjectDeep((long)nOid);
        /// <summary>
        /// Searches this object, then the referenced type and its own hierarchy, then the hook. The
        /// first match wins.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                // Stays null unless the type search or the hook finds something.
                IObject foundObject = null; ;
                if (OID_Long == nOid)
                {
                    return this;
                }
 
                // Coupler Logic                
                if (_fieldType == null && _fieldTypeId.IsLoaded)
                {
                    // Resolving here may create the type proxy, so a deep search can load objects
                    // that were not in memory.
                    _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleType>(SessionInstance, _fieldTypeId);
                }

                if (_fieldType != null)
                {
                    if (_fieldType.OID_Long == nOid)
                    {
                        return _fieldType;
                    }
                    // Recurses into the type. A null result lets the search fall through to the
                    // hook.
                    foundObject = _fieldType.InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                // The hook's result, possibly null, is the final answer.
                foundObject = OnInternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("Nozzle.InternalFindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Searches for an object with the server Object OID in local cache and returns the object reference.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId) => InternalFindServerObject((long)nServerObjectId);
        /// <summary>
        /// Compares against the coupler's stored id, so a match is found even before the type has
        /// been resolved. Resolution happens only on a match.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                if (_fieldTypeId.IsLoaded && _fieldTypeId.OID == nServerObjectId)
                {
                    // A match on the id with nothing cached means the type is resolved now. The
                    // logging that follows reads _fieldType, which expects this resolution to
                    // return an object.
                    if (_fieldType == null)
                    {
                        _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleType>(SessionInstance, _fieldTypeId);
                    }
                    Common.Proxy.Logging.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldType.ObjectType);
                    return _fieldType;
                }
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("Nozzle.InternalFindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Returns all the child objects in the local cache (this can also return a list of all objects in the entire hierarchy).
        /// </summary>
        /// 
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // Children of this object sit one level deeper. For example, a call with level 0
                // records the type at level 1, and that level is also passed to the type and to
                // the hook.
                nHierarchyLevel++;

                // When bOnlyIncludeLoaded is false, the type is resolved from the coupler. When it
                // is true, only a type that is already cached is considered.
                if (!bOnlyIncludeLoaded && _fieldType == null && _fieldTypeId.IsLoaded)
                {
                    _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleType>(SessionInstance, _fieldTypeId);
                }

                // The type is added only when it reports being a server object. Otherwise nothing
                // is recorded for it.
                if (_fieldType != null && _fieldType.IsServerObject)
                {
                    // A type that is already present keeps its first recorded level, so duplicates
                    // do not throw. The recursion below still runs for it.
                    if (!dictServerObjects.ContainsKey(_fieldType))
                    {
                        dictServerObjects.Add(_fieldType, nHierarchyLevel);
                    }
                    _fieldType.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }


                // The hook receives the incremented level as well.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("Nozzle.InternalGetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }



        /// <summary>
        /// Collects sub-objects. This object adds itself before the hook adds anything else.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // Adds itself even if the caller's list already contains it. No duplicate check is
                // made.
                childObjects.Add(this);

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("Nozzle.InternalGetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }


        /// <summary>
        /// Returns true if the OID exists in the local hierarchy below this object.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid) => InternalIsReferencedInHierarchy((long)nOid);
        /// <summary>
        /// Checks this object, then the cached type and that type's hierarchy, then the hook. An
        /// unresolved coupler id is not resolved here, so it does not count as a reference.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // The object's own OID counts as referenced, so the answer is true even when
                // nothing lies below it.
                if (OID_Long == nOid)
                {
                    return true;
                }

                if (_fieldType != null)
                {
                    if (_fieldType.OID_Long == nOid)
                    {
                        return true;
                    }

                    // Recurses into the type's own hierarchy, so references reached only through
                    // the type are found too.
                    if (_fieldType.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                // If neither this object nor its type matches, the hook decides the result.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("Nozzle.InternalIsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion Proxy local methods
    }
}

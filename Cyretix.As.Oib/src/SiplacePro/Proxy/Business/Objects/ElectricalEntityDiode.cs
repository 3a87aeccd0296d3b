/*
 * Keeps a client-side proxy of a diode entity whose state is three composite
 * ScaledValueWithTolerances children: forward voltage upper limit, lower limit and nominal value.
 * Data reaches it in two ways. Service calls (create, reload) go through GetChannel in a shared
 * retry loop under LockObject, and change notifications from the session patch single fields.
 * LoadData is the one place that merges a full data object into the three fields and registers the
 * instance in the session's object cache. The lookup and traversal methods all walk this object
 * first, then the upper, lower and nominal children in that fixed order, then a custom hook.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
#pragma warning disable 1591

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.EventArguments;
    using Data = Cyretix.As.Oib.SiplacePro.Contracts.Data;
    using Service = Cyretix.As.Oib.SiplacePro.Contracts.Service;
    using Cyretix.As.Oib.Common.Proxy.Logging;

    [Serializable]
    public sealed partial class ElectricalEntityDiode : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
    #region Deserialization

        /// <summary>
        /// Child proxies for the three composite properties. Each is null when the loaded data
        /// carries no value. LoadData replaces or reloads them, create and update notifications set
        /// them, and a delete notification clears them.
        /// </summary>
        private ScaledValueWithTolerances _fieldForwardVoltageUpperLimit;
        private ScaledValueWithTolerances _fieldForwardVoltageLowerLimit;
        private ScaledValueWithTolerances _fieldForwardVoltageNominalValue;

        /// <summary>
        /// Runs after serializer deserialization to reattach the object to a live session, since
        /// the session itself is not restored from the stream.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session has to be set first, because the cache check below reads _session.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            if ((_session != null) && (IsResourceObject))
            {
                // Only resource objects are put back into the static non-server cache under their
                // OID; other objects are not registered here.
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // Parent links are rebuilt last, once the session and cache entry are in place.
            SetParentsAfterDeserialization();
        }
        
    #endregion

    #region Constructor

        /// <summary>
        /// Asks the service for a brand-new diode on the default session and loads the returned
        /// data, retrying on connection failures.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ElectricalEntityDiode(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ElectricalEntityDiode()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalEntityDiode()");
            }
            // retryCount is passed by ref to the helper calls, which may change it. The loop ends
            // either at the break after a successful create or once retryCount reaches the
            // session's MaxNumberOfRetryAttempts.
            int retryCount = 0;
            lock (LockObject)
            {
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // When the service is marked dead and the session is not initializing, a
                        // liveness check runs instead of the call. The continue then re-tests the
                        // loop limit with the possibly updated count.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            continue;
                        }

                        // The Create result is merged through LoadData, which also registers the
                        // new object in the session cache.
                        LoadData(GetChannel().Create());
                        
                        // The service is marked alive again only after the whole create-and-load
                        // step succeeded.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        // Communication and socket errors are handed to the helper, which updates
                        // the retry count so the loop can try again. Any other exception is logged
                        // and rethrown at once, with no retry.
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ElectricalEntityDiode(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
    
        /// <summary>
        /// Same create-with-retry sequence as the parameterless constructor, but bound to the given
        /// session through the base constructor.
        /// </summary>
        public ElectricalEntityDiode(Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalEntityDiode(ProxyArch.Session session)");
            }
            // The retry budget is per call: it starts at zero and is capped by this session's
            // MaxNumberOfRetryAttempts.
            int retryCount = 0;
            lock (LockObject)
            {
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Skips the remote call while the service is known to be down, letting
                        // ForceCheckAlive probe it and adjust retryCount.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            continue;
                        }
                            
                        // Create returns the data for the new object, which is merged into this
                        // instance before the service is flagged alive.
                        LoadData(GetChannel().Create());
                        
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        // Connection-level failures consume retries through the helper rather than
                        // escaping to the caller.
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Unexpected exceptions are logged with the session-constructor name and
                        // rethrown without retrying.
                        Logger.DoLog("ElectricalEntityDiode(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the proxy from data already fetched as part of the parent, so no service call is
        /// made.
        /// </summary>
        internal ElectricalEntityDiode(Data.Business.Objects.ElectricalEntityDiode data, IObject parent, Session session) 
            : base(session)
        {
            // The parent is set before LoadData, so the object already has its parent when its
            // child proxies are created with this as owner.
            SetParent(parent, false, true);
            LoadData(data);

            // Registered with the parent's server-object subobject cache only after loading, so
            // the entry reflects the loaded OID.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the data-based constructor, but the association id is forced to the given value.
        /// </summary>
        internal ElectricalEntityDiode(Data.Business.Objects.ElectricalEntityDiode data, IObject parent, AssociationId aid, Session session) 
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);

            // Assigned after LoadData, so any association id left by loading is replaced.
            _aid = aid; // Set the correct AssociationId
            AddToServerObjectSubObjectCache(parent);
        }

        // To call when the parent already exists
        internal ElectricalEntityDiode(IObject parent, Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            // No data object arrives with a create notification, so the parent and object type are
            // set directly instead of through LoadData.
            SetParent(parent, false, true);
            // The type is set explicitly because LoadData, which normally sets it, is not called
            // on this path.
            UpdateObjectType(ObjectType.ElectricalEntityDiode);
    
            // A create notification may carry initial property values; when present they are
            // applied through the normal update path.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // Marked loaded without any service call, since the notification is the source of
            // state.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty, already-loaded diode for a given association. All three child fields
        /// stay null until notifications or a load fill them.
        /// </summary>
        internal ElectricalEntityDiode(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.ElectricalEntityDiode);
            _aid = aid; // Set the correct AssociationId
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

    #endregion

    #region LoadData Methods

        /// <summary>
        /// Entry point from base-class code. Data of any other type fails the cast and is ignored
        /// without error.
        /// </summary>
        internal override void LoadDataFromBase(Data.Architecture.BaseClasses.ObjectBase data)
        {
            Data.Business.Objects.ElectricalEntityDiode loadData = data as Data.Business.Objects.ElectricalEntityDiode;
            if (loadData != null)
            {
                LoadData(loadData);
            }
        }
    
        // To call when loading data from service
        internal void LoadData(Data.Business.Objects.ElectricalEntityDiode data)
        {
            // Holds LockObject for the whole merge so that service calls and notifications on this
            // instance cannot interleave with it.
            lock (LockObject)
            {
                // data is dereferenced here for logging, so a null argument throws before any
                // state changes.
                Logger.DoLog("Loading ElectricalEntityDiode with OID: {0}", data.OID_Long);

                // A resource object that is already loaded is never reloaded; the call returns
                // without touching its fields.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                // IsLoaded stays false while merging and is set true only at the very end. If an
                // exception escapes midway, it remains false.
                IsLoaded = false;

                // Must be able to find object for new created non server -> which has negativ OID
                if ((data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long)))
                {
                    // Example: data arrives with OID -5 and MapOids maps -5 to 1234. The data
                    // object itself is rewritten to 1234, so the caller's instance is changed too.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                SetOid(data.OID_Long); // Must be set before LoadData (may need to register to session cache as resource if SubType = Resource)
                base.LoadData(data);
                // Registered as newly created under the final, mapped OID.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

    
                // load data of standard fields
                // load properties: ElectricalEntityDiode.ForwardVoltageUpperLimit
                if (data.ForwardVoltageUpperLimit != null)
                {
                    // An existing child is reused when both OID and object type match, and is
                    // reloaded in place so outside references to it stay valid. Example: the field
                    // holds OID 7 and data brings OID 7 of the same type, so the same instance
                    // reloads. If data brings OID 8, a cached or new instance from
                    // GetOrCreateNonserver replaces the field.
                    if (_fieldForwardVoltageUpperLimit != null &&
                        _fieldForwardVoltageUpperLimit.OID_Long == data.ForwardVoltageUpperLimit.OID_Long &&
                        (int)_fieldForwardVoltageUpperLimit.ObjectType == data.ForwardVoltageUpperLimit.ObjectType_Int)
                    {
                        _fieldForwardVoltageUpperLimit.LoadData(data.ForwardVoltageUpperLimit);
                    }
                    else
                    {
                        // The association id tells the new or cached child which property slot of
                        // this parent it belongs to.
                        _fieldForwardVoltageUpperLimit = ObjectInstanceHelper.GetOrCreateNonserver<Data.Business.Objects.ScaledValueWithTolerances, ScaledValueWithTolerances>(SessionInstance, data.ForwardVoltageUpperLimit, this, AssociationId.ElectricalEntityDiode_m_spForwardVoltageUpperLimit, false);
                    }
                }
                else
                {
                    // A missing value in the data clears the field. After a load, the fields
                    // mirror the data exactly, with no stale children left over.
                    _fieldForwardVoltageUpperLimit = null;
                }

                // load properties: ElectricalEntityDiode.ForwardVoltageLowerLimit
                if (data.ForwardVoltageLowerLimit != null)
                {
                    // Same reuse-or-replace rule as the upper limit, keyed by the lower-limit
                    // association.
                    if (_fieldForwardVoltageLowerLimit != null &&
                        _fieldForwardVoltageLowerLimit.OID_Long == data.ForwardVoltageLowerLimit.OID_Long &&
                        (int)_fieldForwardVoltageLowerLimit.ObjectType == data.ForwardVoltageLowerLimit.ObjectType_Int)
                    {
                        _fieldForwardVoltageLowerLimit.LoadData(data.ForwardVoltageLowerLimit);
                    }
                    else
                    {
                        // Gets or creates the lower-limit child, bound to this parent under the
                        // lower-limit association.
                        _fieldForwardVoltageLowerLimit = ObjectInstanceHelper.GetOrCreateNonserver<Data.Business.Objects.ScaledValueWithTolerances, ScaledValueWithTolerances>(SessionInstance, data.ForwardVoltageLowerLimit, this, AssociationId.ElectricalEntityDiode_m_spForwardVoltageLowerLimit, false);
                    }
                }
                else
                {
                    // A null lower limit in the data clears the field.
                    _fieldForwardVoltageLowerLimit = null;
                }

                // load properties: ElectricalEntityDiode.ForwardVoltageNominalValue
                if (data.ForwardVoltageNominalValue != null)
                {
                    // Same reuse-or-replace rule, for the nominal value.
                    if (_fieldForwardVoltageNominalValue != null &&
                        _fieldForwardVoltageNominalValue.OID_Long == data.ForwardVoltageNominalValue.OID_Long &&
                        (int)_fieldForwardVoltageNominalValue.ObjectType == data.ForwardVoltageNominalValue.ObjectType_Int)
                    {
                        _fieldForwardVoltageNominalValue.LoadData(data.ForwardVoltageNominalValue);
                    }
                    else
                    {
                        // Gets or creates the nominal-value child, bound to this parent under the
                        // nominal-value association.
                        _fieldForwardVoltageNominalValue = ObjectInstanceHelper.GetOrCreateNonserver<Data.Business.Objects.ScaledValueWithTolerances, ScaledValueWithTolerances>(SessionInstance, data.ForwardVoltageNominalValue, this, AssociationId.ElectricalEntityDiode_m_spForwardVoltageNominalValue, false);
                    }
                }
                else
                {
                    // A null nominal value in the data clears the field.
                    _fieldForwardVoltageNominalValue = null;
                }

                // Resource objects go into the static cache after their children are loaded, so
                // lookups through the cache see complete state.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                // The type is set and OnLoadDataComplete runs while IsLoaded is still false, so
                // the hook sees the object as not yet loaded.
                UpdateObjectType(ObjectType.ElectricalEntityDiode);
                OnLoadDataComplete(data); 
                IsLoaded = true;
            } // lock
        }

        /// <summary>
        /// Fetches fresh data for this object by its OID, parent id and server object id, then
        /// merges it through LoadData. For a loaded resource object, LoadData returns early, so the
        /// fetched data is discarded.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalEntityDiode.Reload()");
            }
            int retryCount = 0;
            lock (LockObject)
            {
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try 
                    {
                        // Same dead-service guard as the constructors: probe instead of calling
                        // while the service is down and the session is not initializing.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            continue;
                        }
                            
                        // All three identifiers are needed by the service to locate this object,
                        // which has no server identity of its own.
                        Data.Business.Objects.ElectricalEntityDiode data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        LoadData(data);

                        // Flagged alive only after the reload and merge both completed.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        // Connection-level errors go through the shared helper, which updates
                        // retryCount before the loop re-checks its limit.
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Other exceptions are logged and rethrown at once, with no retry.
                        Logger.DoLog("ElectricalEntityDiode.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

    #endregion
    
    #region Name Properties (NamedObject)

    #endregion

    #region Standard Properties

        /// <summary>
        /// Forward voltage upper limit
        /// Property type: ScaledValueWithTolerances (Composite)
        /// </summary>
        [Model(true)]
        [TypeConverter(typeof(ExpandableObjectConverter)), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        [Documentation("Forward voltage upper limit.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0.6, 1)]
        public ScaledValueWithTolerances ForwardVoltageUpperLimit
        {
            // Returns the cached child directly. There is no lazy load, no setter and no range
            // check here; the value changes only through LoadData and notifications.
            get
            {
                return _fieldForwardVoltageUpperLimit;
            }
        }
    
        /// <summary>
        /// Forward voltage lower limit
        /// Property type: ScaledValueWithTolerances (Composite)
        /// </summary>
        [Model(true)]
        [TypeConverter(typeof(ExpandableObjectConverter)), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        [Documentation("Forward voltage lower limit")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0.6, 1)]
        public ScaledValueWithTolerances ForwardVoltageLowerLimit
        {
            // Returns the cached lower-limit child as is, or null when none was loaded or it was
            // deleted.
            get
            {
                return _fieldForwardVoltageLowerLimit;
            }
        }
    
        /// <summary>
        /// Nominal value of the Forward Voltage
        /// Property type: ScaledValueWithTolerances (Composite)
        /// </summary>
        [Model(true)]
        [TypeConverter(typeof(ExpandableObjectConverter)), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        [Documentation("Nominal value of the Forward Voltage")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0.6, 1)]
        public ScaledValueWithTolerances ForwardVoltageNominalValue
        {
            // Returns the cached nominal-value child as is, or null when none was loaded or it was
            // deleted.
            get
            {
                return _fieldForwardVoltageNominalValue;
            }
        }

    #endregion

    #region Standard Links
    #endregion

    #region Standard Containments
    #endregion

    #region Standard Stereotype Specific

    #endregion

    #region Overridden Methods

        /// <summary>
        /// Tells the service that this object's association changed, sending the server object id,
        /// the parent id and the current _aid as an int, with the same retry loop as the other
        /// remote calls.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalEntityDiode.OnUpdatedAssociation()");
            }
            int retryCount = 0;
            // Holds the instance lock so the association change is not sent while a load is
            // modifying this object.
            lock (LockObject)
            {
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try 
                    {
                        // While the service is flagged dead and the session is not initializing,
                        // the remote call is skipped and only a liveness check runs.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            continue;
                        }
                            
                        // ServerObjectId is passed in both the first and third argument positions.
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);

                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        // Communication failures consume retries through the helper instead of
                        // surfacing to the caller.
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Non-communication exceptions are logged and rethrown without retry.
                        Logger.DoLog("ElectricalEntityDiode.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        // Retrieve the service interface
        private Service.Business.Objects.IElectricalEntityDiode GetChannel()
        {
            // Looked up from SessionManager by interface name and session on every call, so each
            // remote operation uses whatever channel the session currently holds.
            return SessionManager.GetChannel<Service.Business.Objects.IElectricalEntityDiode>("IElectricalEntityDiode", this.SessionInstance);
        }

        /// <summary>
        /// Exposes the same service channel that this proxy uses for its own remote calls.
        /// </summary>
        object IProxy.GetProxy()
        {
            return this.GetChannel();
        }


    #endregion

    #region Change Notifications

        // Process a create notification
        internal override void ProcessCreateNotification(Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate) 
        {
            // Routes a create notification to the child slot named by its association id. Unknown
            // association ids go to the custom hook.
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.ElectricalEntityDiode_m_spForwardVoltageUpperLimit:
                    // A slot is filled only when it is empty or holds a child with OID 0. A child
                    // that already has a real OID is kept, and the notification is ignored for
                    // that slot.
                    if (_fieldForwardVoltageUpperLimit == null || _fieldForwardVoltageUpperLimit.OID_Long == 0)
                    {
                        _fieldForwardVoltageUpperLimit = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ScaledValueWithTolerances>(SessionInstance, notificationCreate, this);
                    }
                    break;
                case AssociationId.ElectricalEntityDiode_m_spForwardVoltageLowerLimit:
                    // Same fill-only-if-empty-or-zero-OID rule, for the lower-limit slot.
                    if (_fieldForwardVoltageLowerLimit == null || _fieldForwardVoltageLowerLimit.OID_Long == 0)
                    {
                        _fieldForwardVoltageLowerLimit = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ScaledValueWithTolerances>(SessionInstance, notificationCreate, this);
                    }
                    break;
                case AssociationId.ElectricalEntityDiode_m_spForwardVoltageNominalValue:
                    // Same rule, for the nominal-value slot.
                    if (_fieldForwardVoltageNominalValue == null || _fieldForwardVoltageNominalValue.OID_Long == 0)
                    {
                        _fieldForwardVoltageNominalValue = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ScaledValueWithTolerances>(SessionInstance, notificationCreate, this);
                    }
                    break;
                default:
                    // Association ids not owned by this class are passed to the custom create
                    // hook.
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        // Process a delete subobject notification
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // check on subobjects -----------------------------------
            if ((_fieldForwardVoltageUpperLimit != null) && (_fieldForwardVoltageUpperLimit.OID_Long == nDeleteSubObjectOid))
            {
                // The child is also removed from the named server parent, when there is one,
                // before the field is cleared.
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldForwardVoltageUpperLimit);
                }
                _fieldForwardVoltageUpperLimit = null;
                // Returns on the first match, so at most one field is cleared per call, and true
                // tells the caller that the deletion was handled here.
                return true;
            }

            // Same removal-then-clear sequence for the lower-limit child.
            if ((_fieldForwardVoltageLowerLimit != null) && (_fieldForwardVoltageLowerLimit.OID_Long == nDeleteSubObjectOid))
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldForwardVoltageLowerLimit);
                }
                _fieldForwardVoltageLowerLimit = null;
                return true;
            }

            // Same removal-then-clear sequence for the nominal-value child.
            if ((_fieldForwardVoltageNominalValue != null) && (_fieldForwardVoltageNominalValue.OID_Long == nDeleteSubObjectOid))
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldForwardVoltageNominalValue);
                }
                _fieldForwardVoltageNominalValue = null;
                return true;
            }

            // When no child matches the OID, the custom hook decides whether the deletion was
            // handled.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        // Process an update notification
        internal override void ProcessUpdateNotification(Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Applies each packet in order. A later packet for the same property overwrites an
            // earlier one, subject to whatever version handling SetVersionAndUpdate applies.
            foreach (Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // Each packet's version is passed along with its value, so the update helper can
                // take it into account for that property.
                int nVersion = packet.Version;
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.ElectricalEntityDiode_ForwardVoltageUpperLimit:
                        // The cast throws InvalidCastException if NewValue is a different type; a
                        // null value passes the cast and is handed on as null.
                        SetVersionAndUpdate(PropertyId.ElectricalEntityDiode_ForwardVoltageUpperLimit, nVersion, ref _fieldForwardVoltageUpperLimit, (ScaledValueWithTolerances) packet.NewValue);
                        break;
    
                    case PropertyId.ElectricalEntityDiode_ForwardVoltageLowerLimit:
                        SetVersionAndUpdate(PropertyId.ElectricalEntityDiode_ForwardVoltageLowerLimit, nVersion, ref _fieldForwardVoltageLowerLimit, (ScaledValueWithTolerances) packet.NewValue);
                        break;
    
                    case PropertyId.ElectricalEntityDiode_ForwardVoltageNominalValue:
                        SetVersionAndUpdate(PropertyId.ElectricalEntityDiode_ForwardVoltageNominalValue, nVersion, ref _fieldForwardVoltageNominalValue, (ScaledValueWithTolerances) packet.NewValue);
                        break;
    
                    default:
                        // Property ids not owned by this class are passed to the custom update
                        // hook.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

    #endregion

    #region Internal Selection Methods

        /// <summary>
        /// The int overload only widens the OID to long and delegates.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }
        
        /// <summary>
        /// Logging wrapper around InternalFindObject. The finally block logs the result even when
        /// debug logging is off. On an exception objFound is still null, so "did not find" is
        /// logged before the rethrow.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject objFound = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalEntityDiode[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try
            {
                objFound = InternalFindObject(nOid);
                return objFound;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ElectricalEntityDiode.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objFound != null)
                {
                    Logger.DoLog("ElectricalEntityDiode[{2}].FindObject({0}) found object type: {1}", nOid, objFound.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ElectricalEntityDiode[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }
        
        /// <summary>
        /// Logging wrapper around InternalFindObjectDeep, with the same always-on result logging in
        /// finally.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject objFound = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalEntityDiode[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }

            try
            {
                objFound = InternalFindObjectDeep(nOid);
                return objFound;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ElectricalEntityDiode.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objFound != null)
                {
                    Logger.DoLog("ElectricalEntityDiode[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objFound.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ElectricalEntityDiode[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
        }
            
        /// <summary>
        /// The null check comes before any logging, because the finally block reads
        /// dictServerObjects.Count.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) 
        {
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalEntityDiode[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);     
            }
            catch (Exception ex)
            {
                Logger.DoLog("ElectricalEntityDiode.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Logs the total dictionary size after the walk, which includes entries the caller
                // had already put in.
                Logger.DoLog("ElectricalEntityDiode[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }

        }

        /// <summary>
        /// Thin wrapper that validates the list and logs any exception from the traversal before
        /// rethrowing.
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
                Logger.DoLog("ElectricalEntityDiode.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        
        /// <summary>
        /// Logging wrapper around InternalFindServerObject. The outcome is logged in finally
        /// regardless of the debug level.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject objFound = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalEntityDiode[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                objFound = InternalFindServerObject(nServerObjectId);
                return objFound;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ElectricalEntityDiode.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objFound != null)
                {
                    Logger.DoLog("ElectricalEntityDiode[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objFound.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ElectricalEntityDiode[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }
        
        /// <summary>
        /// Logging wrapper around InternalIsReferencedInHierarchy. bFound stays false if an
        /// exception occurs, so false is logged before the rethrow.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool bFound = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalEntityDiode[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }

            try
            {
                bFound = InternalIsReferencedInHierarchy(nOid);
                return bFound;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ElectricalEntityDiode.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally 
            {
                Logger.DoLog("ElectricalEntityDiode[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bFound, OID_Long);
            }
        }

    #endregion

    #region Undo Methods

        /// <summary>
        /// Only the first property of the operation is used. Its value is passed through
        /// OnCustomUndo and the result is written back into that entry; no field of this class is
        /// assigned here.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty prop = operation[0];
            PropertyId id = (PropertyId)prop.Id;
            object value = prop.Value;

            value = OnCustomUndo(id, value);

            prop.Value = value;
        }

    #endregion

    #region Additional CheckIn Methods
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }
        
        /// <summary>
        /// Search order: this object, then each child in upper, lower, nominal order, checking the
        /// child's own OID before its subtree, then the custom hook. The first hit wins. Example:
        /// if OID 9 lies somewhere in the upper limit's subtree, that match is returned before the
        /// lower limit is checked.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            IObject objFound;
            try
            {
                if (nOid == OID_Long)
                {
                    objFound = this;
                    return objFound;
                }

                IObject objFoundInternal = null;

                if (_fieldForwardVoltageUpperLimit != null)
                {
                    if (_fieldForwardVoltageUpperLimit.OID_Long == nOid)
                    {
                        objFound = _fieldForwardVoltageUpperLimit;
                        return objFound;
                    }
                    // The cast to InternalIObject throws InvalidCastException if a child does not
                    // implement it.
                    objFoundInternal = ((InternalIObject)_fieldForwardVoltageUpperLimit).InternalFindObject(nOid);
                    if (objFoundInternal != null)
                    {
                        objFound = objFoundInternal;
                        return objFound;
                    }
                }

                if (_fieldForwardVoltageLowerLimit != null)
                {
                    if (_fieldForwardVoltageLowerLimit.OID_Long == nOid)
                    {
                        objFound = _fieldForwardVoltageLowerLimit;
                        return objFound;
                    }
                    objFoundInternal = ((InternalIObject)_fieldForwardVoltageLowerLimit).InternalFindObject(nOid);
                    if (objFoundInternal != null)
                    {
                        objFound = objFoundInternal;
                        return objFound;
                    }
                }

                if (_fieldForwardVoltageNominalValue != null)
                {
                    if (_fieldForwardVoltageNominalValue.OID_Long == nOid)
                    {
                        objFound = _fieldForwardVoltageNominalValue;
                        return objFound;
                    }
                    objFoundInternal = ((InternalIObject)_fieldForwardVoltageNominalValue).InternalFindObject(nOid);
                    if (objFoundInternal != null)
                    {
                        objFound = objFoundInternal;
                        return objFound;
                    }
                }

                // Returns whatever the hook returns, or null when no child matched.
                objFound = OnInternalFindObject(nOid);
                return objFound;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ElectricalEntityDiode.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }
        
        /// <summary>
        /// Same order and first-hit rule as InternalFindObject, but it recurses through each
        /// child's deep search instead of the shallow one.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject objFoundInternal = null;
                if (nOid == OID_Long)
                {
                    return this;
                }

                if (_fieldForwardVoltageUpperLimit != null)
                {
                    if (_fieldForwardVoltageUpperLimit.OID_Long == nOid)
                    {
                        return _fieldForwardVoltageUpperLimit;
                    }
                    objFoundInternal = ((InternalIObject)_fieldForwardVoltageUpperLimit).InternalFindObjectDeep(nOid);
                    if (objFoundInternal != null)
                    {
                        return objFoundInternal;
                    }
                }
                if (_fieldForwardVoltageLowerLimit != null)
                {
                    if (_fieldForwardVoltageLowerLimit.OID_Long == nOid)
                    {
                        return _fieldForwardVoltageLowerLimit;
                    }
                    objFoundInternal = ((InternalIObject)_fieldForwardVoltageLowerLimit).InternalFindObjectDeep(nOid);
                    if (objFoundInternal != null)
                    {
                        return objFoundInternal;
                    }
                }
                if (_fieldForwardVoltageNominalValue != null)
                {
                    if (_fieldForwardVoltageNominalValue.OID_Long == nOid)
                    {
                        return _fieldForwardVoltageNominalValue;
                    }
                    objFoundInternal = ((InternalIObject)_fieldForwardVoltageNominalValue).InternalFindObjectDeep(nOid);
                    if (objFoundInternal != null)
                    {
                        return objFoundInternal;
                    }
                }

                // After all three children miss, the custom deep-search hook has the final say.
                objFoundInternal = OnInternalFindObjectDeep(nOid);
                return objFoundInternal;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ElectricalEntityDiode.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }
        
        /// <summary>
        /// This object's own OID is not compared here. Only the children's subtrees and then the
        /// hook are searched for the server object id.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject objFoundInternal = null;
                
                if (_fieldForwardVoltageUpperLimit != null)
                {
                    objFoundInternal = ((InternalIObject)_fieldForwardVoltageUpperLimit).InternalFindServerObject(nServerObjectId);
                    if (objFoundInternal != null)
                    {
                        return objFoundInternal;
                    }
                }
                if (_fieldForwardVoltageLowerLimit != null)
                {
                    objFoundInternal = ((InternalIObject)_fieldForwardVoltageLowerLimit).InternalFindServerObject(nServerObjectId);
                    if (objFoundInternal != null)
                    {
                        return objFoundInternal;
                    }
                }
                if (_fieldForwardVoltageNominalValue != null)
                {
                    objFoundInternal = ((InternalIObject)_fieldForwardVoltageNominalValue).InternalFindServerObject(nServerObjectId);
                    if (objFoundInternal != null)
                    {
                        return objFoundInternal;
                    }
                }

                // Returns null when neither the children nor the hook find the id.
                objFoundInternal = OnInternalFindServerObject(nServerObjectId);
                return objFoundInternal;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ElectricalEntityDiode.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Collects server objects below this object into dictServerObjects. This object adds no
        /// entry of its own; only the children and the hook do.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) 
        {
            try
            {
                // The level is raised once before visiting children, so a call made with level 0
                // passes level 1 to every child and to the hook.
                nHierarchyLevel++;
                // Resource children are skipped, so shared resource objects are not walked as part
                // of this hierarchy.
                if ((_fieldForwardVoltageUpperLimit != null) && (!_fieldForwardVoltageUpperLimit.IsResourceObject))
                {
                    ((InternalIObject)_fieldForwardVoltageUpperLimit).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);         
                }
                if ((_fieldForwardVoltageLowerLimit != null) && (!_fieldForwardVoltageLowerLimit.IsResourceObject))
                {
                    ((InternalIObject)_fieldForwardVoltageLowerLimit).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);         
                }
                if ((_fieldForwardVoltageNominalValue != null) && (!_fieldForwardVoltageNominalValue.IsResourceObject))
                {
                    ((InternalIObject)_fieldForwardVoltageNominalValue).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);         
                }


                // The hook receives the already incremented level.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ElectricalEntityDiode.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
 
        /// <summary>
        /// Appends this object first, then the subtrees of the non-resource, non-named children in
        /// upper, lower, nominal order, then whatever the hook adds. A null list throws on the
        /// first Add.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is always listed, even when it has no children.
                childObjects.Add(this);

                // Standard properties
                if ((_fieldForwardVoltageUpperLimit != null) && (!_fieldForwardVoltageUpperLimit.IsResourceObject) && (!_fieldForwardVoltageUpperLimit.IsNamedObject))
                {
                    ((InternalIObject)_fieldForwardVoltageUpperLimit).InternalGetChildSubObjects(childObjects);         
                }
                // Named and resource children are not walked, so they and their subobjects are not
                // added to the list here.
                if ((_fieldForwardVoltageLowerLimit != null) && (!_fieldForwardVoltageLowerLimit.IsResourceObject) && (!_fieldForwardVoltageLowerLimit.IsNamedObject))
                {
                    ((InternalIObject)_fieldForwardVoltageLowerLimit).InternalGetChildSubObjects(childObjects);         
                }
                if ((_fieldForwardVoltageNominalValue != null) && (!_fieldForwardVoltageNominalValue.IsResourceObject) && (!_fieldForwardVoltageNominalValue.IsNamedObject))
                {
                    ((InternalIObject)_fieldForwardVoltageNominalValue).InternalGetChildSubObjects(childObjects);         
                }

                // Custom subobjects are appended after the standard children.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ElectricalEntityDiode.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long) nOid);
        }
        
        /// <summary>
        /// Returns true on the first match, checking this object, then each child and its subtree
        /// in upper, lower, nominal order. When nothing matches, the custom hook gives the answer.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (nOid == OID_Long)
                {
                    return true;
                }

                if (_fieldForwardVoltageUpperLimit != null)
                {
                    if (_fieldForwardVoltageUpperLimit.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldForwardVoltageUpperLimit).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldForwardVoltageLowerLimit != null)
                {
                    if (_fieldForwardVoltageLowerLimit.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldForwardVoltageLowerLimit).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldForwardVoltageNominalValue != null)
                {
                    if (_fieldForwardVoltageNominalValue.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldForwardVoltageNominalValue).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                // Reached only when none of the three children or their subtrees reference the
                // OID.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ElectricalEntityDiode.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        
    #endregion

    }

#pragma warning restore 1591

}

/*
 * Keeps a client-side copy of a round lead or pin feature (brightness contrast, diameter, diameter
 * tolerance and colour) and keeps it in step with a remote service reached through the
 * ILeadPinRound channel. Public constructors and property setters call the service first, inside a
 * lock and a retry loop that checks whether the service is alive. Only after the call succeeds do
 * they record the old value with the rollback manager and update the local field. Inbound data
 * reaches the object through LoadData, versioned update notifications and the IUndo swap. Lookups
 * across the object tree are delegated to base-class hooks after checking this object's own OID.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Net.Sockets;
using System.ComponentModel;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using System.Windows.Forms;
using Cyretix.As.Oib.Common.Proxy.Logging;using System.Text;
using System.Drawing;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Serializable, so the fields travel with the object and are re-linked to a session in
    /// OnDeserialization. Every remote operation here takes LockObject for its whole retry loop, so
    /// concurrent setters or reloads on one instance run one after another, network time included.
    /// </summary>
    [Serializable]
    public sealed class LeadPinRound : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Private Fields
        /// <summary>
        /// Starts as default(Color), which is Color.Empty, until LoadData or a Color notification
        /// assigns it. The Color property's DefaultValue(null) does not set this field.
        /// </summary>
        private Color _fieldColor;
        /// <summary>
        /// These initial values match the DefaultValue attributes on the public properties (true,
        /// 0.15, 0.15). Objects built from a notification or an association id keep them until an
        /// update packet replaces them, because those constructors never call LoadData.
        /// </summary>
        private bool _fieldFeatureIsBright = true;
        private double _fieldDiameter = 0.15;
        private double _fieldDiameterTol = 0.15;
        #endregion

        #region Public Methods

        /// <summary>
        /// Without a session argument, SessionInstance comes from whatever the base class's
        /// parameterless constructor supplies. Nullable parameters let the caller send only some
        /// properties in the creation request.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadPinRound(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LeadPinRound(bool? bFeatureIsBright,double? dDiameter,double? dDiameterTol,Color? objColor)
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting LeadPinRound(bFeatureIsBright,dDiameter,dDiameterTol,objColor)");
            
            // The transaction scope wraps the lock and the retry loop, so Commit runs only after
            // the loop has ended without an exception escaping. If an exception is rethrown, the
            // using block disposes the scope without reaching Commit.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                // The counter is passed by ref to the ReliableChannelHelper calls, so whether the
                // loop ends depends on how they change it. The loop itself exits only through
                // break, a rethrow, or the counter reaching MaxNumberOfRetryAttempts.
                int nRetries = 0;
            
                lock (LockObject)
                {
                    while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the session is marked not alive, and is not initializing, no
                            // service call is attempted. The helper checks liveness, and continue
                            // re-tests the loop condition and this check before trying again.
                            // During initialization the call goes ahead even if the session is not
                            // marked alive.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                continue;
                            }
        
                            // A null argument leaves the matching property of the contract object
                            // untouched, so the value already on that object is sent. For example,
                            // passing only dDiameter = 0.2 sends Diameter 0.2, with the other
                            // three properties unchanged on data.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRound data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRound();
                            if (bFeatureIsBright != null) data.FeatureIsBright = (bool)bFeatureIsBright;
                            if (dDiameter != null) data.Diameter = (double)dDiameter;
                            if (dDiameterTol != null) data.DiameterTol = (double)dDiameterTol;
                            if (objColor != null) data.Color = (Color)objColor;
                            // The object returned by the service is what gets loaded, not the
                            // local data instance. OID and any values the service changes
                            // therefore come from the service's reply.
                            LoadData(GetChannel().CreateWithInitialData(data));
                            // Reaching this line means the call succeeded, so the session is
                            // marked alive again. Without it, later operations would keep taking
                            // the ForceCheckAlive path.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            // Communication and socket failures go to the shared handler and the
                            // loop tries again. Any other exception type is logged and rethrown at
                            // once, with no retry.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("LeadPinRound(bool? bFeatureIsBright,double? dDiameter,double? dDiameterTol,System.Drawing.Color? objColor): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }
        
        /// <summary>
        /// Same creation path as the obsolete overload, but bound to an explicit session. Use this
        /// one when more than one adapter session exists.
        /// </summary>
        public LeadPinRound(bool? bFeatureIsBright,double? dDiameter,double? dDiameterTol,Color? objColor,Session session) : base(session)
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting LeadPinRound(bFeatureIsBright,dDiameter,dDiameterTol,objColor)");
            
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int nRetries = 0;
            
                lock (LockObject)
                {
                    while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                continue;
                            }
        
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRound data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRound();
                            if (bFeatureIsBright != null) data.FeatureIsBright = (bool)bFeatureIsBright;
                            if (dDiameter != null) data.Diameter = (double)dDiameter;
                            if (dDiameterTol != null) data.DiameterTol = (double)dDiameterTol;
                            if (objColor != null) data.Color = (Color)objColor;
                            LoadData(GetChannel().CreateWithInitialData(data));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("LeadPinRound(bool? bFeatureIsBright,double? dDiameter,double? dDiameterTol,System.Drawing.Color? objColor, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Runs after the runtime has rebuilt the fields. It attaches the object to the session
        /// that is currently initializing for deserialization, before the object is used.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session must be set before the cache step, because the null check and the cache
            // registration below read _session.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            if (_session != null)
            {
                // Only resource objects are registered in the static non-server cache, keyed by
                // OID_Long. If no initializing session is set, registration is skipped, but parent
                // links are still restored.
                if (IsResourceObject)
                    _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Creates an object with the service's own initial values through Create(). Unlike the
        /// data-carrying constructors, neither parameterless form wraps the call in a
        /// TransactionScope.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadPinRound(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LeadPinRound()
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting LeadPinRound()");

            int nRetries = 0;

            lock (LockObject)
            {
                while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                            continue;
                        }

                        // The service creates the object and returns its data. LoadData then fills
                        // the OID and all four fields from that reply.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("LeadPinRound(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }


        /// <summary>
        /// Session-bound form of the parameterless constructor. The retry and liveness handling is
        /// the same as above.
        /// </summary>
        public LeadPinRound(Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting LeadPinRound()");

            int nRetries = 0;

            lock (LockObject)
            {
                while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                            continue;
                        }

                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("LeadPinRound(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Wraps data already received from the service as a sub-object of parent. There is no
        /// service call. It must run inside a session so that LoadData can register the object in
        /// the session caches.
        /// </summary>
        internal LeadPinRound(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRound data, IObject parent, Session session)
            : base(session)
        {
            SetParent(parent);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the data constructor, but also records the association id. OnUpdatedAssociation
        /// later sends this id, cast to int.
        /// </summary>
        internal LeadPinRound(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRound data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the object from a create notification instead of from loaded data. Fields start
        /// at their initializers, and IsLoaded is set directly because LoadData is never called.
        /// </summary>
        internal LeadPinRound(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false);
            UpdateObjectType(ObjectType.LeadPinRound);
            // A create notification may carry an update with it. Applying it here fills in
            // property values that differ from the field initializers.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // IsLoaded is set only after the embedded update has been applied, so readers that
            // check it see the final values.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Placeholder tied to an association id. It has no data and no service call; the fields
        /// keep their initializer values.
        /// </summary>
        internal LeadPinRound(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false);
            UpdateObjectType(ObjectType.LeadPinRound);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }



        /// <summary>
        /// Entry point used through the common base type. Data that is not a LeadPinRound contract
        /// object fails the as-cast and is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRound objData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRound;
            if (objData != null)
            {
                LoadData(objData);
            }
        }

        /// <summary>
        /// Copies a contract object into this proxy and registers the proxy in the session caches.
        /// Constructors and Reload call it, and LoadDataFromBase reaches it through the base type.
        /// The lock makes the copy atomic with respect to setters on the same instance.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRound data)
        {
            lock (LockObject)
            {
                // A resource object that is already loaded is never overwritten. Reload on such an
                // object fetches data from the service, but this line drops it.
                if (IsLoaded && IsResourceObject) return;
                
                Logger.DoLog("Loading LeadPinRound with OID: {0}", data.OID_Long);

                // IsLoaded stays false while fields are being replaced, and becomes true only at
                // the end. If any step throws, the object is left marked not loaded.
                IsLoaded = false;
                // A negative OID that has an entry in MapOids is replaced by the mapped id before
                // use. For example, -5 mapped to 1200 makes both data.OID_Long and this object's
                // OID 1200. The data object itself is changed here. Negative ids without a mapping
                // are used as they are.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                SetOid(data.OID_Long);
                base.LoadData(data);
                // The object is added to the newly-created cache before its own four fields are
                // copied, so it is findable under its OID from this point on.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                    _fieldFeatureIsBright = data.FeatureIsBright;
                    _fieldDiameter = data.Diameter;
                    _fieldDiameterTol = data.DiameterTol;
                    _fieldColor = data.Color;
                
                // Resource objects are also placed in the static cache, the same cache
                // OnDeserialization adds them to.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                UpdateObjectType(ObjectType.LeadPinRound);
                
                // The completion hook runs after all fields, caches and the object type are set,
                // and before IsLoaded turns true.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Pulls the current state from the service, identified by OID, parent id and server object
        /// id, and loads it. The same liveness check and retry rules as the constructors apply, but
        /// there is no transaction scope.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting LeadPinRound.Reload()");

            int nRetries = 0;

            lock (LockObject)
            {
                while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                            continue;
                        }

                        // All three identifiers must already be set. An object that has never been
                        // loaded still has default ids when it sends this request.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRound data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("LeadPinRound.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Setter pattern shared by all four properties: skip if unchanged, send the change to the
        /// service, record the old value for rollback, then update the field. The getter only reads
        /// the local copy and never calls the service.
        /// </summary>
        [DefaultValue(true), Documentation("Specifies if lead is brighter than background (contrast)"), Model(true), PropertyStereoType(PropertyType.Primitive)]
        public bool FeatureIsBright
        {
            get
            {
                return _fieldFeatureIsBright;
            }
            set
            {
                // Writing the value the field already holds costs nothing: there is no service
                // call, no rollback entry and no transaction scope.
                if (_fieldFeatureIsBright == value)
                    return;

                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int nRetries = 0;

                    lock (LockObject)
                    {
                        while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                    continue;
                                }

                                // The service call comes first. If it throws, the field and the
                                // rollback manager are both left as they were.
                                GetChannel().set_FeatureIsBright_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // The old value is captured before the field is overwritten. This
                                // lets the rollback manager restore it through IUndo.Undo later.
                                RollbackManager.Set(_fieldFeatureIsBright, PropertyId.LeadPinRound_FeatureIsBright, this);
                                _fieldFeatureIsBright = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("LeadPinRound:bool FeatureIsBright: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // The scope commits after the loop, provided no exception was rethrown.
                    scope.Commit();
                }
            }
        }
        
        /// <summary>
        /// RangeValue(0, 1000) is declared as attribute metadata. The setter below does not itself
        /// compare the value against those bounds.
        /// </summary>
        [DefaultValue(0.15), Documentation("Diameter of the lead."), RangeValue(0, 1000), Model(true), PropertyStereoType(PropertyType.Primitive)]
        public double Diameter
        {
            get
            {
                return _fieldDiameter;
            }
            set
            {
                // double.Equals is used rather than ==. With Equals, NaN counts as equal to NaN,
                // so setting NaN over NaN returns early instead of calling the service.
                if (_fieldDiameter.Equals(value))
                    return;

                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int nRetries = 0;

                    lock (LockObject)
                    {
                        while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                    continue;
                                }

                                GetChannel().set_Diameter_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(_fieldDiameter, PropertyId.LeadPinRound_Diameter, this);
                                _fieldDiameter = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("LeadPinRound:double Diameter: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }
        
        /// <summary>
        /// The declared range is 0 to 100 and the default is 0.15, the same as Diameter's default.
        /// </summary>
        [DefaultValue(0.15), Documentation("Permissible width tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing."), RangeValue(0, 100), Model(true), PropertyStereoType(PropertyType.Primitive)]
        public double DiameterTol
        {
            get
            {
                return _fieldDiameterTol;
            }
            set
            {
                // Same Equals-based early return as Diameter, so a NaN written over a NaN does not
                // reach the service.
                if (_fieldDiameterTol.Equals(value))
                    return;

                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int nRetries = 0;

                    lock (LockObject)
                    {
                        while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                    continue;
                                }

                                GetChannel().set_DiameterTol_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(_fieldDiameterTol, PropertyId.LeadPinRound_DiameterTol, this);
                                _fieldDiameterTol = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("LeadPinRound:double DiameterTol: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Color is a struct, so DefaultValue(null) does not match the field's actual starting
        /// value, Color.Empty.
        /// </summary>
        [DefaultValue(null), Documentation("Color of the lead."), Model(true), PropertyStereoType(PropertyType.Primitive)]
        public Color Color
        {
            get
            {
                return _fieldColor;
            }
            set
            {
                // Color equality compares more than the ARGB channels. For example, Color.Red and
                // Color.FromArgb(255, 0, 0) are not ==, so swapping one for the other still
                // triggers a service call.
                if (_fieldColor == value)
                    return;

                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int nRetries = 0;

                    lock (LockObject)
                    {
                        while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                    continue;
                                }

                                GetChannel().set_Color_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(_fieldColor, PropertyId.LeadPinRound_Color, this);
                                _fieldColor = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("LeadPinRound:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }
        #endregion


        #region Private Methods
        /// <summary>
        /// Tells the service that this object's association has changed, using the same liveness
        /// and retry loop as the other remote calls. The association id is read from _aid.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting LeadPinRound.OnUpdatedAssociation()");

            int nRetries = 0;

            lock (LockObject)
            {
                while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                            continue;
                        }

                        // Sends the server object id, the parent id and the association id as an
                        // int. _aid is cast at call time, so it must hold the value that should be
                        // sent.
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("LeadPinRound.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// A channel is requested by contract name and session on every call; this class does not
        /// store it. Every remote operation above goes through here.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILeadPinRound GetChannel()
        {
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILeadPinRound>("ILeadPinRound", SessionInstance);
        }

        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Delete notifications for sub-objects are left entirely to the custom hook, which also
        /// supplies the return value.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {

            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies each packet in the order received. The three numeric and boolean properties go
        /// through SetVersionAndUpdate together with the packet version, and the new value is
        /// unboxed to the field's type. A packet whose NewValue has a different type throws
        /// InvalidCastException.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket notificationPacket in notificationUpdate.Packets)
            {
                int version = notificationPacket.Version;
                // Property ids that do not belong to this class fall to the default branch and are
                // passed to the custom update hook.
                switch ((PropertyId)notificationPacket.PropertyId_Int)
                {
                    case PropertyId.LeadPinRound_FeatureIsBright:
                        SetVersionAndUpdate<bool>(PropertyId.LeadPinRound_FeatureIsBright, version, ref _fieldFeatureIsBright, (bool)notificationPacket.NewValue);
                        break;
                    case PropertyId.LeadPinRound_Diameter:
                        SetVersionAndUpdate<double>(PropertyId.LeadPinRound_Diameter, version, ref _fieldDiameter, (double)notificationPacket.NewValue);
                        break;
                    case PropertyId.LeadPinRound_DiameterTol:
                        SetVersionAndUpdate<double>(PropertyId.LeadPinRound_DiameterTol, version, ref _fieldDiameterTol, (double)notificationPacket.NewValue);
                        break;
                    // Colour is taken from the packet's ColorValue rather than NewValue, and is
                    // written straight to the field with no version value passed.
                    case PropertyId.LeadPinRound_Color:
                        _fieldColor = notificationPacket.ColorValue;
                        break;
                    default:
                        OnCustomProcessUpdateNotification(notificationPacket);
                        break;
                }
            }
        }

        /// <summary>
        /// The int overloads widen the id to long and call the long version. Every int value
        /// converts to long without loss.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Logging wrapper around InternalFindObject. The finally block always logs found or
        /// not-found at its default level, whatever the debug setting. After an exception,
        /// foundObject is still null, so a not-found line is written alongside the error.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject foundObject = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting LeadPinRound[{1}]:FindObject({0})", nOid, this.OID_Long);

            try
            {
                foundObject = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadPinRound.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The type name logged is the runtime type of the found object, which may be a
                // descendant rather than this LeadPinRound.
                if (foundObject != null)
                    Logger.DoLog("LeadPinRound[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.OID_Long);
                else
                    Logger.DoLog("LeadPinRound[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
            }
            return foundObject;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        public override IObject FindObjectDeep(long nOid)
        {
            IObject foundObject = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting LeadPinRound[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);

            try
            {
                foundObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadPinRound.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                    Logger.DoLog("LeadPinRound[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.OID_Long);
                else
                    Logger.DoLog("LeadPinRound[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
            }
            return foundObject;
        }

        /// <summary>
        /// Gathers server objects below this one into the caller's dictionary, keyed by object,
        /// with the hierarchy level as the value. The dictionary is filled in place, and its final
        /// count is logged.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The null check sits before the try, so the finally block, which reads
            // dictServerObjects.Count, never runs with a null dictionary.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting LeadPinRound[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadPinRound.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("LeadPinRound[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Fills the caller's list with this object and its sub-objects. Any exception is logged
        /// and rethrown. Unlike the find methods, nothing is logged on success.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
                throw new System.ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadPinRound.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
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
            IObject foundObject = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting LeadPinRound[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);

            try
            {
                foundObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadPinRound.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                    Logger.DoLog("LeadPinRound[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, this.OID_Long);
                else
                    Logger.DoLog("LeadPinRound[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
            }
            return foundObject;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool bFound = false;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting LeadPinRound[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);

            try
            {
                bFound = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadPinRound.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("LeadPinRound[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bFound, this.OID_Long);
            }
            return bFound;
        }

        /// <summary>
        /// Restores the value stored for the first property in the operation; any other entries in
        /// it are not read. The stored value is cast to the field's type, so a stored value of the
        /// wrong type throws InvalidCastException. The field is written directly, with no service
        /// call and no new rollback entry.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Indexing entry 0 requires the operation to hold at least one property.
            UndoProperty undoProperty = operation[0];
            PropertyId property = undoProperty.Id;
            object origValue = undoProperty.Value;

            switch (property)
            {
                case PropertyId.LeadPinRound_FeatureIsBright:
                    // Logs the value being replaced and the value being restored, under the "Undo"
                    // category, before the field changes.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + property.ToString() + "] Value ] [" + _fieldFeatureIsBright.ToString() + "] Orig Value = [" + origValue + "].", ("Undo"));
                    object tempFeatureIsBright = _fieldFeatureIsBright;
                    _fieldFeatureIsBright = (bool)origValue;
                    origValue = tempFeatureIsBright;
                    break;
                case PropertyId.LeadPinRound_Diameter:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + property.ToString() + "] Value ] [" + _fieldDiameter.ToString() + "] Orig Value = [" + origValue + "].", ("Undo"));
                    object tempDiameter = _fieldDiameter;
                    _fieldDiameter = (double)origValue;
                    origValue = tempDiameter;
                    break;
                case PropertyId.LeadPinRound_DiameterTol:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + property.ToString() + "] Value ] [" + _fieldDiameterTol.ToString() + "] Orig Value = [" + origValue + "].", ("Undo"));
                    object tempDiameterTol = _fieldDiameterTol;
                    _fieldDiameterTol = (double)origValue;
                    origValue = tempDiameterTol;
                    break;
                case PropertyId.LeadPinRound_Color:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + property.ToString() + "] Value ] [" + _fieldColor.ToString() + "] Orig Value = [" + origValue + "].", ("Undo"));
                    object tempColor = _fieldColor;
                    _fieldColor = (Color)origValue;
                    origValue = tempColor;
                    break;
                default:
                    // Property ids not handled above go to the custom undo hook.
                    origValue = OnCustomUndo(property, origValue); 
                    break;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Checks whether this object's own OID matches; if not, the search continues through the
        /// base hook.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // A match on this object's OID returns at once without searching children.
                // Example: nOid equal to OID_Long returns this, and any other id goes to
                // OnInternalFindObject.
                if (OID_Long == nOid)
                    return this;

                return OnInternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadPinRound.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                    return this;

                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadPinRound.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// No own-id check happens here: this class is a non-server object, so matching a server
        /// object id is left entirely to the hook.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadPinRound.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Passes the level on to the hook one deeper. nHierarchyLevel is a value parameter, so the
        /// caller's copy is unchanged; called with 0, the hook receives 1.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                nHierarchyLevel += 1;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadPinRound.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Adds this object first and then its descendants, so the list is in pre-order and always
        /// includes the object the call started from.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadPinRound.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Returns true as soon as the id is this object's own OID. Otherwise the base hook decides
        /// whether the id is referenced further down the hierarchy.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                    return true;

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LeadPinRound.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// Gives callers direct access to the service channel this object uses, through the
        /// explicit IProxy interface only.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion
    }
}

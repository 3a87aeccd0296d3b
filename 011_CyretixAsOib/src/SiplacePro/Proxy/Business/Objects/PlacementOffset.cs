namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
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
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    
    /// <summary>
    /// 
    /// <para>Class: PlacementOffset</para>
    /// <para>Contains placement offset information.</para>
    /// 
    /// </summary>
    [Serializable]
    public sealed class PlacementOffset : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        //----------------------------------------------------------------------------------------------
        // Property Members
        //----------------------------------------------------------------------------------------------
        /// <summary>
        /// Stores the value of property placement offset y.
        /// </summary>
        private double _fieldOffsetY = default(double);
        
        /// <summary>
        /// Stores the value of property placement offset x.
        /// </summary>
        private double _fieldOffsetX = default(double);
        
        /// <summary>
        /// Stores the value of property placement offset angle.
        /// </summary>
        private double _fieldAngle = default(double);
        
        /// <summary>
        /// Constructor for new object creation that sets all properties on creation.
        /// </summary>
        /// <param name="dOffsetY">Y offset. (double, optional)are optional.</param>
        /// <param name="dOffsetX">X offset. (double, optional)are optional.</param>
        /// <param name="dAngle">Angle offset. (double, optional)are optional.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PlacementOffset(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PlacementOffset(double? dOffsetY, double? dOffsetX, double? dAngle)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PlacementOffset(dOffsetY,dOffsetX,dAngle)");
            }

            // One transaction scope spans every attempt of the retry loop.
            using (var transaction = new TransactionScope(SessionInstance))
            {
                // Apply connection and call retry logic whenever connection is restored.
                for (int retries = 0; retries < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    // The for header never advances retries; only ForceCheckAlive and
                    // HandleCommunicationError move it, through the ref argument, so those calls
                    // alone decide when this loop stops.
                    try
                    {                            
                        // See if connection to adapter has timedout since last call.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // Force a check alive call. If alive then service will be marked as online otherwise an SocketException or CommunicationException will be thrown.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            // Goes back to the top so that IsServiceAlive is tested again. If the
                            // check-alive call marked the service online, the next pass makes the
                            // real create call.
                            continue;
                        }

                        // Initialize new object with OID = 0
                        Contracts.Data.Business.Objects.PlacementOffset data = new Contracts.Data.Business.Objects.PlacementOffset();

                        // Update all the properties to the changed values.
                        if (dOffsetY != null)
                        {
                            // Only supplied values are copied. A parameter left null keeps
                            // whatever the new data contract already holds.
                            data.OffsetY = dOffsetY.Value;
                        }
                        if (dOffsetX != null)
                        {
                            data.OffsetX = dOffsetX.Value;
                        }
                        if (dAngle != null)
                        {
                            data.Angle = dAngle.Value;
                        }

                        // Create/initialize proxy with the in process or remote connection.
                        LoadData(GetChannel().CreateWithInitialData(data));
                        
                        // Remote connection is still alive so remember setting.
                        SessionInstance.IsServiceAlive = true;

                        // The loop is left only after LoadData has filled the proxy from the
                        // object the adapter returned.
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        // SocketException does not derive from CommunicationException, so each
                        // needs its own catch. Both feed the same retry counter.
                        ReliableChannelHelper.HandleCommunicationError(ref retries, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Any other failure is not retried. It is logged and rethrown with its
                        // stack intact, and the using block disposes the transaction without
                        // Commit.
                        Logger.DoLog("PlacementOffset(double? dOffsetY,double? dOffsetX,double? dAngle): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }         
                }
                // Currently proxy can run without commit.
                transaction.Commit();
            }
        }
        
        /// <summary>
        /// Constructor for new object creation that sets all properties on creation.
        /// </summary>
        /// <param name="dOffsetY">Y offset. (double, optional)are optional.</param>
        /// <param name="dOffsetX">X offset. (double, optional)are optional.</param>
        /// <param name="dAngle">Angle offset. (double, optional)are optional.</param>
        /// <param name="session">Session.</param>
        public PlacementOffset(double? dOffsetY, double? dOffsetX, double? dAngle, Session session)
        : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PlacementOffset(dOffsetY,dOffsetX,dAngle)");
            }

            using (var transaction = new TransactionScope(SessionInstance))
            {
                // Apply connection and call retry logic whenever connection is restored.
                for (int retries = 0; retries < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    // Same retry rules as the obsolete constructor above: only the helper calls
                    // advance retries, and only communication and socket errors are retried.
                    try
                    {                            
                        // See if connection to adapter has timedout since last call.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // Force a check alive call. If alive then service will be marked as online otherwise an SocketException or CommunicationException will be thrown.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            continue;
                        }

                        // Initialize new object with OID = 0
                        Contracts.Data.Business.Objects.PlacementOffset data = new Contracts.Data.Business.Objects.PlacementOffset();

                        // Update all the properties to the changed values.
                        if (dOffsetY != null)
                        {
                            data.OffsetY = dOffsetY.Value;
                        }
                        if (dOffsetX != null)
                        {
                            data.OffsetX = dOffsetX.Value;
                        }
                        if (dAngle != null)
                        {
                            data.Angle = dAngle.Value;
                        }

                        // Create/initialize proxy with the in process or remote connection.
                        LoadData(GetChannel().CreateWithInitialData(data));
                        
                        // Remote connection is still alive so remember setting.
                        SessionInstance.IsServiceAlive = true;

                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("PlacementOffset(double? dOffsetY,double? dOffsetX,double? dAngle, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }         
                }
                // Currently proxy can run without commit.
                transaction.Commit();
            }
        }
        
        /// <summary>
        /// Implementation of the IDeserializationCallback interface.
        /// See http://msdn2.microsoft.com/en-us/library/system.runtime.serialization.ideserializationcallback.aspx for more information.
        /// </summary>
        /// <param name="sender"></param>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session is restored first, because _session is tested on the next line. Only
            // resource objects are put back into the static non-server cache under their
            // deserialized OID, and parents are restored last.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            SetParentsAfterDeserialization();
        }
        
        /// <summary>
        /// Constructor for new object creation that sets all properties on creation.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PlacementOffset(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PlacementOffset()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PlacementOffset()");
            }
            
            // Apply connection and call retry logic whenever connection is restored.
            for (int retries = 0; retries < SessionInstance.MaxNumberOfRetryAttempts;)
            {
                // Same retry loop, but with no TransactionScope around it. Success returns from
                // the constructor directly instead of breaking out of the loop.
                try
                {
                    // See if connection to adapter has timedout since last call.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        // Force a check alive call. If alive then service will be marked as online otherwise an SocketException or CommunicationException will be thrown.
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                        continue;
                    }

                    // Load sets all properties into gui.
                    // Create/initialize proxy with the in process or remote connection.
                    LoadData(GetChannel().Create());
                    
                    // Remote connection is still alive so remember setting.
                    SessionInstance.IsServiceAlive = true;

                    return;
                }
                catch (System.ServiceModel.CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retries, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retries, se, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("PlacementOffset(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }    
        
        /// <summary>
        /// Constructor for new object creation that sets all properties on creation.
        /// </summary>
        /// <param name="session">Session.</param>
        public PlacementOffset(Session session)
        : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PlacementOffset()");
            }

            // Apply connection and call retry logic whenever connection is restored.
            for (int retries = 0; retries < SessionInstance.MaxNumberOfRetryAttempts;)
            {
                // Same retry loop as the parameterless constructor, run against the session passed
                // in.
                try
                {
                    // See if connection to adapter has timedout since last call.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        // Force a check alive call. If alive then service will be marked as online otherwise an SocketException or CommunicationException will be thrown.
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                        continue;
                    }

                    // Load sets all properties into gui.
                    // Create/initialize proxy with the in process or remote connection.
                    LoadData(GetChannel().Create());
                    
                    // Remote connection is still alive so remember setting.
                    SessionInstance.IsServiceAlive = true;

                    return;
                }
                catch (System.ServiceModel.CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retries, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retries, se, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("PlacementOffset(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }    
        
        //----------------------------------------------------------------------------------------------
        // Constructors
        //----------------------------------------------------------------------------------------------
        /// <summary>
        /// Constructor that initializes object based on w c f data contract.
        /// </summary>
        /// <param name="data">Data contract.</param>
        /// <param name="parent">Parent of this object.</param>
        /// <param name="session">Session.</param>
        internal PlacementOffset(Contracts.Data.Business.Objects.PlacementOffset data, IObject parent, Session session)
        : base(session)
        {
            // The parent is set before LoadData, and the sub-object cache entry is added last,
            // after LoadData has set OID and the fields.
            SetParent(parent, true, true);
            
            // Load sets all properties into gui.
            LoadData(data);

            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Constructor that initializes object based on w c f data contract.
        /// </summary>
        /// <param name="data">Data contract.</param>
        /// <param name="parent">Parent of this object.</param>
        /// <param name="aid">Aid.</param>
        /// <param name="session">Session.</param>
        internal PlacementOffset(Contracts.Data.Business.Objects.PlacementOffset data, IObject parent, AssociationId aid, Session session)
        : base(session)
        {
            SetParent(parent, false, true);
            
            // Load sets all properties into gui.
            LoadData(data);
            // The association id is assigned after LoadData, so it is not yet set while LoadData
            // and OnLoadDataComplete run.
            _aid = aid;

            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Constructor that is called for create notifications.
        /// </summary>
        /// <param name="parent">Parent.</param>
        /// <param name="notificationCreate">Notification create.</param>
        /// <param name="session">Session.</param>
        internal PlacementOffset(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
        : base(session, notificationCreate)
        {
            SetParent(parent, false, true);

            // The type is set here because this path does not go through LoadData, where the other
            // constructors set it.
            UpdateObjectType(ObjectType.PlacementOffset);

            // A create notification may carry no update. In that case the offsets keep 0.0 and the
            // object is still marked loaded below.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="parent">Parent.</param>
        /// <param name="aid">Aid.</param>
        /// <param name="session">Session.</param>
        internal PlacementOffset(IObject parent, AssociationId aid, Session session)
        : base(session)
        {
            SetParent(parent, false, true);
            
            UpdateObjectType(ObjectType.PlacementOffset);

            _aid = aid;
            // No contract data arrives on this path, so the offsets stay at 0.0. IsLoaded is still
            // set, so a later LoadData returns early for a resource object.
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Loads data from base class.
        /// </summary>
        /// <param name="data">Contract data to be loaded into this proxy</param>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Any other contract type, or null, is ignored without error.
            Contracts.Data.Business.Objects.PlacementOffset selectedData = data as Contracts.Data.Business.Objects.PlacementOffset;
            if (selectedData != null)
            {
                LoadData(selectedData);
            }
        }
        
        //----------------------------------------------------------------------------------------------
        // Framework Members
        //----------------------------------------------------------------------------------------------
        
        /// <summary>
        /// Load contract data into object
        /// </summary>
        /// <param name="data">Contract data to be loaded into this proxy</param>
        internal void LoadData(Contracts.Data.Business.Objects.PlacementOffset data)
        {
            // Held for the whole load, so two LoadData calls cannot interleave their field writes.
            // The early return below is also taken under the lock.
            lock (LockObject)
            {
                // Only need to load the object once if its server side attribute IsResourceObject is true!
                if (IsLoaded && IsResourceObject)
                {
                    // A resource object that is already loaded keeps its current values. Later
                    // Reload or LoadDataFromBase calls change nothing on it.
                    return;
                }

                Logger.DoLog("Loading PlacementOffset with OID: {0}", data.OID);
                // Cleared before any other step, so an exception part-way through leaves IsLoaded
                // false. It is set true again only as the last step.
                IsLoaded = false;
                
                // Find mapped client OIDs like RESTART
                if (data.OID < 0)
                {
                    // A negative OID is replaced only when the session's map has an entry for it;
                    // otherwise the negative value is kept. For example, a map entry of -1 to 42
                    // makes data.OID 42. The caller's contract object is changed in place.
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                
                // Reinit object if adapter was restarted.
                SetOid(data.OID);

                // Load base class.
                base.LoadData(data);

                // Add to non server cache if this is a new created object.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
            
                // The fields are assigned directly rather than through the property setters, so
                // loading sends nothing to the adapter and records no rollback entry.
                _fieldOffsetY = data.OffsetY;

                _fieldOffsetX = data.OffsetX;

                _fieldAngle = data.Angle;
                
                // Only add resource objects to this cache.
                if (IsResourceObject)
                {
                    // A resource object goes into this static cache in addition to the
                    // newly-created cache above.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }

                UpdateObjectType(ObjectType.PlacementOffset);

                // Runs while IsLoaded is still false.
                OnLoadDataComplete(data);
                
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Reload contract data from to the adapters objects.
        /// This is typically done in the gui when pressing a read button to fetch the current values of the adapter objects.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PlacementOffset.Reload()");
            }

            // Apply connection and call retry logic whenever connection is restored.
            for (int retries = 0; retries < SessionInstance.MaxNumberOfRetryAttempts;)
            {
                try
                {
                    // See if connection to adapter has timedout since last call.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        // Force a check alive call. If alive then service will be marked as online otherwise an SocketException or CommunicationException will be thrown.
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                        continue;
                    }

                    // Forward call to channel.
                    Contracts.Data.Business.Objects.PlacementOffset data = GetChannel().Reload(OID, ParentId, ServerObjectId);
                    
                    // LoadData sets all properties into gui.
                    LoadData(data);
                    
                    // Remote connection is still alive so remember setting.
                    SessionInstance.IsServiceAlive = true;

                    // By this point LoadData has run. For a resource object that was already
                    // loaded it returned early, so the values fetched from the adapter were not
                    // applied.
                    return;
                }
                catch (System.ServiceModel.CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retries, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retries, se, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("PlacementOffset.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        
        //----------------------------------------------------------------------------------------------
        // Methods and Properties
        //----------------------------------------------------------------------------------------------
        
        /// <summary>
        /// Defines additional y offset of the component placement. Values of 9999.999 or larger mean no offset is applied.
        /// </summary>
        [Model(true)]
        [Documentation("Addional Y offset to the position of the component placement.")]
        [PropertyStereoType(PropertyType.Primitive)]
        [RangeValue((double)-9999.999, (double)9999.999)]
        [DefaultValue(0)]
        public double OffsetY
        {
            get
            {
                return _fieldOffsetY;
            }
            // The setter does not test the RangeValue bounds; the value given is sent to the
            // adapter unchanged.
            set
            {
                // Dont do anything if no value has changed.
                if (_fieldOffsetY.Equals(value))
                {
                    return;
                }

                // Reached only for a changed value. double.Equals treats NaN as equal to NaN and
                // 0.0 as equal to -0.0, so assigning either when it is already held sends nothing
                // to the adapter and records no rollback entry.
                using (var transaction = new TransactionScope(SessionInstance))
                {
                    // Apply connection and call retry logic whenever connection is restored.
                    for (int retries = 0; retries < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            // See if connection to adapter has timedout since last call.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // Force a check alive call. If alive then service will be marked as online otherwise an SocketException or CommunicationException will be thrown.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                continue;
                            }

                            // The adapter is updated first. The local field changes only if this
                            // call returns.
                            GetChannel().set_OffsetY(OID, ParentId, ServerObjectId, (System.Double)value);

                            // The previous value is recorded before the field is overwritten, and
                            // only after set_OffsetY has returned. If the remote call throws,
                            // neither the rollback entry nor the local field changes, so the proxy
                            // keeps the value the adapter still holds.
                            RollbackManager.Set(_fieldOffsetY, PropertyId.PlacementOffset_OffsetY, this);
                                _fieldOffsetY = value;

                            // Remote connection is still alive so remember setting.
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PlacementOffset:double OffsetY: Got exception!", Logger.LogLevel.Error, ex);
                            // Failures other than communication errors are not retried. The
                            // rethrow leaves the using block, which disposes the transaction
                            // without Commit.
                            throw;
                        }         
                    }
                    // Currently proxy can run without commit.
                    transaction.Commit();                    
                }
            }
        }

        /// <summary>
        /// Defines additional x offset of the component placement. Values of 9999.999 or larger mean no offset is applied.
        /// </summary>
        [Model(true)]
        [Documentation("Addional X offset to the position of the component placement.")]
        [PropertyStereoType(PropertyType.Primitive)]
        [RangeValue((double)-9999.999, (double)9999.999)]
        [DefaultValue(0)]
        public double OffsetX
        {
            get
            {
                return _fieldOffsetX;
            }
            set
            {
                // Dont do anything if no value has changed.
                if (_fieldOffsetX.Equals(value))
                {
                    return;
                }

                using (var transaction = new TransactionScope(SessionInstance))
                {
                    // Apply connection and call retry logic whenever connection is restored.
                    for (int retries = 0; retries < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            // See if connection to adapter has timedout since last call.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // Force a check alive call. If alive then service will be marked as online otherwise an SocketException or CommunicationException will be thrown.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                continue;
                            }

                            GetChannel().set_OffsetX(OID, ParentId, ServerObjectId, (System.Double)value);

                            // Same order as OffsetY: the rollback entry takes the old X value
                            // first, then the field is overwritten. Nothing local changes if
                            // set_OffsetX throws.
                            RollbackManager.Set(_fieldOffsetX, PropertyId.PlacementOffset_OffsetX, this);
                                _fieldOffsetX = value;

                            // Remote connection is still alive so remember setting.
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PlacementOffset:double OffsetX: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }         
                    }
                    // Currently proxy can run without commit.
                    transaction.Commit();                    
                }
            }
        }

        /// <summary>
        /// Defines additional angle offset of the component placement. Values of 9999 or larger mean no offset is applied.
        /// </summary>
        [Model(true)]
        [Documentation("Addional angle offset to the position of the component placement.")]
        [PropertyStereoType(PropertyType.Primitive)]
        [RangeValue((double)-6.28318530717959, (double)6.28318530717959)]
        [DefaultValue(0)]
        public double Angle
        {
            get
            {
                return _fieldAngle;
            }
            // The RangeValue bounds of plus or minus 6.28318530717959 are plus or minus 2π, one
            // full turn in radians. The setter itself does not test them.
            set
            {
                // Dont do anything if no value has changed.
                if (_fieldAngle.Equals(value))
                {
                    return;
                }

                using (var transaction = new TransactionScope(SessionInstance))
                {
                    // Apply connection and call retry logic whenever connection is restored.
                    for (int retries = 0; retries < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            // See if connection to adapter has timedout since last call.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // Force a check alive call. If alive then service will be marked as online otherwise an SocketException or CommunicationException will be thrown.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                continue;
                            }

                            GetChannel().set_Angle(OID, ParentId, ServerObjectId, (System.Double)value);

                            // Same order as OffsetY: the old angle goes to the rollback manager
                            // before the field takes the new value, and only after set_Angle
                            // returned.
                            RollbackManager.Set(_fieldAngle, PropertyId.PlacementOffset_Angle, this);
                                _fieldAngle = value;

                            // Remote connection is still alive so remember setting.
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PlacementOffset:double Angle: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }         
                    }
                    // Currently proxy can run without commit.
                    transaction.Commit();                    
                }
            }
        }

        /// <summary>
        /// Attribute changed  
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PlacementOffset.OnUpdatedAssociation()");
            }
            // Apply connection and call retry logic whenever connection is restored.
            for (int retries = 0; retries < SessionInstance.MaxNumberOfRetryAttempts;)
            {
                try
                {
                    // See if connection to adapter has timedout since last call.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        // Force a check alive call. If alive then service will be marked as online otherwise an SocketException or CommunicationException will be thrown.
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                        continue;
                    }

                    // Forward call to channel.
                    GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                    
                    // Remote connection is still alive so remember setting.
                    SessionInstance.IsServiceAlive = true;

                    return;
                }
                catch (System.ServiceModel.CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retries, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retries, se, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("PlacementOffset.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Proxy Logic.
        /// </summary>
        private IPlacementOffset GetChannel()
        {
            // The channel is looked up from the session by interface name on every call rather
            // than kept in a field. Each pass of a retry loop therefore asks for it again.
            return SessionManager.GetChannel<IPlacementOffset>("IPlacementOffset", SessionInstance);
        }

        /// <summary>
        /// Access only to find the instance of IProxy interface
        /// </summary>
        object IProxy.GetProxy()
        {
            // Returns the same channel that the retry loops use.
            return GetChannel();
        }

        
        //----------------------------------------------------------------------------------------------
        // Server Notification Events
        //----------------------------------------------------------------------------------------------
        
        /// <summary>
        /// Inform the proxy that a create notification has been received.
        /// </summary>
        /// <param name="notificationCreate">Notification create.</param>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            AssociationId aid = (AssociationId)notificationCreate.AID_Int;
            
            OnCustomProcessCreateNotification(notificationCreate);
        }
        
        /// <summary>
        /// Inform the proxy that a delete subobject notification has been received.
        /// </summary>
        /// <param name="nDeleteSubObjectOid">Oid.</param>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            // Returns whatever the custom hook reports.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Informs the object that it has received an update notification from the adapter.
        /// </summary>
        /// <param name="notificationUpdate">Update notification data</param>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Packets are applied in the order received. Several packets for the same property
            // each go through SetVersionAndUpdate in turn.
            foreach (NotificationUpdatePacket p in notificationUpdate.Packets)
            {
                int version = p.Version;
                switch ((PropertyId)p.PropertyId_Int)
                {
                    case PropertyId.PlacementOffset_OffsetY:
                        // The (double) cast unboxes: it throws InvalidCastException unless
                        // NewValue holds exactly a double, so a boxed int or float fails here. The
                        // field is written through ref, so the setter is bypassed and nothing is
                        // sent back to the adapter or recorded for rollback.
                        this.SetVersionAndUpdate<double>(PropertyId.PlacementOffset_OffsetY, version, ref _fieldOffsetY, (double)p.NewValue);
                        break;
                    case PropertyId.PlacementOffset_OffsetX:
                        this.SetVersionAndUpdate<double>(PropertyId.PlacementOffset_OffsetX, version, ref _fieldOffsetX, (double)p.NewValue);
                        break;
                    case PropertyId.PlacementOffset_Angle:
                        this.SetVersionAndUpdate<double>(PropertyId.PlacementOffset_Angle, version, ref _fieldAngle, (double)p.NewValue);
                        break;
                    default:
                        // Property ids this class does not own go to the custom hook instead of
                        // being dropped.
                        OnCustomProcessUpdateNotification(p);
                        break;
                }
            }
        }
#region INTERNAL-FINDOBJECT

        /// <summary> 
        /// Find an object by its oid.
        /// </summary> 
        /// <param name="nOid">
        /// Oid
        /// </param> 
        /// <returns>
        /// Object found
        /// </returns> 
        public override IObject FindObject(int nOid)
        {
            IObject obj = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PlacementOffset[{1}]:FindObject({0})", nOid, OID);
            }

            try
            {
                obj = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacementOffset.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // This runs even when the search threw. obj is then still null, so the log says
                // the object was not found just before the exception propagates.
                if (obj != null)
                {
                    Logger.DoLog("PlacementOffset[{2}].FindObject({0}) found object type: {1}", nOid, obj.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("PlacementOffset[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }

            return obj;
        }

        /// <summary> 
        /// Find a proxy by its oid.
        /// This servers side method takes deep structures into consideration.
        /// </summary> 
        /// <param name="nOid">
        /// Oid
        /// </param> 
        /// <returns>
        /// Object found
        /// </returns> 
        public override IObject FindObjectDeep(int nOid)
        {
            IObject obj = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PlacementOffset[{1}]:FindObjectDeep({0})", nOid, OID);
            }

            try
            {
                obj = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacementOffset.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;	
            }
            finally
            {
                if (obj != null)
                {
                    Logger.DoLog("PlacementOffset[{2}].FindObjectDeep({0}) found object type: {1}", nOid, obj.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("PlacementOffset[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }

            return obj;
        }
#endregion
#region GETCHILDSERVEROBJECTS

        /// <summary> 
        /// Get the immediate children. The method also visists deep structures to get all the child subobjects contained in the hierachy.
        /// Only visit calls for dependent objects are done.
        /// </summary> 
        /// <param name="bOnlyIncludeLoaded">Only visit loaded objects</param> 
        /// <param name="nHierarchyLevel"></param> 
        /// <param name="dictServerObjects">Return</param>		
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Checked before the try so that the finally block, which reads
            // dictServerObjects.Count, never runs with a null dictionary.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PlacementOffset[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacementOffset.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("PlacementOffset[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }
#endregion
#region GETCHILDSUBOBJECTS

        /// <summary> 
        /// Get the immediate children including deeply contained objects.
        /// </summary> 
        /// <param name="childObjects">childObjects</param> 
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Checked outside the try, so a null list raises ArgumentNullException without an
            // error log entry.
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
                Logger.DoLog("PlacementOffset.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
#endregion
#region FINDSERVEROBJECT

        /// <summary> 
        /// Find an object by a server object id.
        /// </summary> 
        /// <param name="nServerObjectId">
        /// Server object id
        /// </param> 
        /// <returns>
        /// Object found
        /// </returns> 
        public override IObject FindServerObject(int nServerObjectId)
        {
            IObject obj = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PlacementOffset[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }

            try
            {
                obj = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacementOffset.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (obj != null)
                {
                    Logger.DoLog("PlacementOffset[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, obj.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("PlacementOffset[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }

            return obj;
        }
#endregion
#region ISREFERENCEDINHIERARCHY

        /// <summary>
        /// Checks the various lists to verify whether this object or one of its derivations has an association list or a subobject list containing an object
        /// with the specified oid. Returns false if the specified oid was not found. Returns true if specified oid is this object or if it is referenced by
        /// this object or one of its derivations.
        /// </summary>
        /// <param name="nOid">The oid</param>
        /// <returns>
        /// The result of type boolean
        /// </returns>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool bIsReferenced = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PlacementOffset[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }

            try
            {
                bIsReferenced = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacementOffset.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("PlacementOffset[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferenced, OID);
            }

            return bIsReferenced;
        }
        #endregion

#region UNDO
        /// <summary>
        /// Implementation of IUndo.Undo
        /// <para>When attributes are modified, the previous value is stored in a undo operation. In case an exception occurs during an operation all
        /// stored undo operations can be executed in order to undo all the attribute modifications up to this point. This method will be called with 
        /// the set of attributes to rollback</para>
        /// </summary>
        /// <param name="operation">The undo operation that knows which attribute needs to be rolled back on the proxy, and the original value to rollback to</param>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first UndoProperty of the operation is read. Any further entries in the
            // same operation are not applied here.
            UndoProperty undoProperty = operation[0];
            PropertyId PropertyIdId = undoProperty.Id;
            object prevValue = undoProperty.Value;

            switch (PropertyIdId)
            {
                
                    case PropertyId.PlacementOffset_OffsetY:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + PropertyIdId + "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + prevValue + "].", "Undo");
                    var oldValue = _fieldOffsetY;
                    // This restores the local field only and makes no call to the adapter. The
                    // cast throws InvalidCastException if the stored value is not a boxed double.
                    _fieldOffsetY = (double)prevValue;
                    prevValue = oldValue;
                }
                break;
                    case PropertyId.PlacementOffset_OffsetX:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + PropertyIdId + "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + prevValue + "].", "Undo");
                    var oldValue = _fieldOffsetX;
                    _fieldOffsetX = (double)prevValue;
                    prevValue = oldValue;
                }
                break;
                    case PropertyId.PlacementOffset_Angle:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + PropertyIdId + "] Value ] [" + _fieldAngle + "] Orig Value = [" + prevValue + "].", "Undo");
                    var oldValue = _fieldAngle;
                    _fieldAngle = (double)prevValue;
                    prevValue = oldValue;
                }
                break;
                default:
                    // Ids of other properties go to the custom hook, which returns the value to
                    // keep.
                    prevValue = OnCustomUndo(PropertyIdId, prevValue);
                    break;
            }
        }
#endregion

        //----------------------------------------------------------------------------------------------
        // Framework Dependant Object Handling
        //----------------------------------------------------------------------------------------------
        /// <summary> 
        /// Find an object by its oid.
        /// This method takes deep structures into consideration.
        /// <para><remarks> Note that the proxy object is a C# proxy only and will not call into the server!</remarks></para>
        /// </summary> 
        /// <param name="nOid"> The oid</param> 
        /// <returns> The object that was found. Null otherwise
        /// </returns> 
        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                // A match on this object's own OID is returned before any child is searched.
                if (OID == nOid)
                {
                    return this;
                }

                return OnInternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacementOffset.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary> 
        /// Find an object by its oid.
        /// This method takes deep structures into consideration.
        /// </summary> 
        /// <param name="nOid"> The oid</param> 
        /// <returns> The object that was found. Null otherwise
        /// </returns> 
        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject foundObject = null;

                if (OID == nOid)
                {
                    return this;
                }

                foundObject = OnInternalFindObjectDeep(nOid);
                
                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacementOffset.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary> 
        /// Find proxy by a server object id.
        /// </summary> 
        /// <param name="nServerObjectId"> The server object id</param> 
        /// <returns> The proxy object that was found. Null otherwise
        /// </returns> 
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                IObject foundObject = null;
                
                // Unlike the OID searches, this object's own id is not compared. The whole lookup
                // is left to the hook.
                foundObject = OnInternalFindServerObject(nServerObjectId);
                
                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacementOffset.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
#region INTERNAL-GETCHILDSERVEROBJECTS

        /// <summary> 
        /// Get the immediate children of this proxy.
        /// </summary> 
        /// <param name="bOnlyIncludeLoaded">
        /// Only visit loaded objects
        /// </param> 
        /// <param name="nHierarchyLevel">hierarchyLevel</param> 
        /// <param name="dictServerObjects">dictServerObjects</param>		
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // Only the local copy is incremented. A call with level 2 visits the children at
                // level 3, while the caller's value stays 2.
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacementOffset.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
#endregion
#region INTERNAL-GETCHILDSUBOBJECTS

        /// <summary> 
        /// Get the immediate children including deeply contained objects.
        /// </summary> 
        /// <param name="childObjects">Child objects are added to this list</param> 
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before its children, so the list comes out parent first. A
                // list that already holds this object gets it a second time.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacementOffset.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
#endregion
#region INTERNAL-ISREFERENCEDINHIERARCHY

        /// <summary>
        /// The method will check the implementation and evaluate all the references of an object. It will return "true"
        /// if another object has a pointer pointing to this object. Associations to the parent are NOT evaluated!
        /// </summary>
        /// <param name="nOid">The oid</param>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // Asking about this object's own OID counts as referenced.
                if (OID == nOid)
                {
                    return true;
                }
                else
                {
                    return OnInternalIsReferencedInHierarchy(nOid);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacementOffset.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

    }
}

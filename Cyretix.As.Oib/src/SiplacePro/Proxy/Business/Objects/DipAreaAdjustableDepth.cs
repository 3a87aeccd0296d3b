/*
 * Keeps a client-side copy of one dip area and its optional DipAreaRect sub-object in step with a
 * remote service. Construction, Reload and the thickness accessors all use the same loop: under
 * LockObject, check the session's liveness flags, call the per-call channel, and pass
 * communication failures to ReliableChannelHelper until the session's retry limit is reached.
 * LoadData is the one place where service data turns into local state: it settles the OID,
 * registers the object in the session's ObjectCache and reuses or replaces the rect child. Create,
 * update and delete notifications change that child without a round trip. The find and collect
 * methods search or gather this object, then the rect's subtree, then the On… hooks.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using System.ComponentModel;
    using System.Net.Sockets;
    using System.Collections.Generic;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using DataBClasses = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using DataObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using SVC = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    
    
    /// <summary>
    /// Describe in detail how the flux shape is used during the dipping process.
    /// </summary>
    [Serializable()]
    public sealed class DipAreaAdjustableDepth : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// The only locally held child. LoadData, the create, update and delete notification
        /// handlers, and deserialization change it. Every lookup and collection method reaches the
        /// rect's subtree through this field. It is null when the data carried no rect or after the
        /// rect's delete notification.
        /// </summary>
        private DipAreaRect _fieldDipAreaRect;

        /// <summary>
        /// Runs after the object graph is deserialized. It reattaches this instance to a session
        /// before anything below reads _session or the cache.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // Deserialization restores no live session, so one is assigned first. Without it, the
            // cache registration below would be skipped or would fail.
            this.SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Only resource objects are put back into the static non-server cache. Other objects
            // are reached through their parent.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
            }
            // Parents are restored last, once the session and cache entry exist.
            SetParentsAfterDeserialization();
        }
        
        /// <summary> 
        /// Initializes a new instance of the <code>DipAreaAdjustableDepth</code> class. 
        /// This constructor is used when the data context was initialized through 
        /// SiplaceClient.Initialize(), therefore it needs no ProxyArch.Session 
        /// as argument.
        /// </summary>
        /// <exception cref="NotSupportedException">Is thrown when this constructor is called without initializing data context through SiplaceClient.Initialize().</exception>
        /// <seealso cref="SiplaceClient.Initialize">Initializing data context</seealso>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipAreaAdjustableDepth(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public DipAreaAdjustableDepth() : 
            base()
        {
            // Debug logging is checked first, so the message is built only when it will be
            // written.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipAreaAdjustableDepth()");
            }
            // Try with a reasonable number of attempts
            Int32 nAttemptCounter = 0;
            // Holding LockObject for the whole retry loop keeps a concurrent reader or writer of
            // this instance from running while the create call is in progress.
            lock (this.LockObject)
            {
                // nAttemptCounter goes to the helper methods by reference, so they decide how fast
                // the loop reaches MaxNumberOfRetryAttempts. When the limit is hit without
                // success, the constructor returns without loading data and without throwing.
                while (nAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the session is known to be down and is not initializing, no create
                        // call is made. The helper only probes liveness and moves the counter on.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // A successful probe lets the next pass of the loop reach the create
                            // branch.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptCounter);
                        }
                        else
                        {
                            // Initialize with this as owner will force call to add object to map
                            this.LoadData(this.GetChannel().Create());
                            
                            // A successful create marks the service alive again, so later calls on
                            // any object of this session skip the probe.
                            SessionInstance.IsServiceAlive = true;
                            // Success!
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        // Communication and socket failures count as retryable and do not leave
                        // the loop. Any other exception is logged below and rethrown unchanged.
                        ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, se, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // The throw keeps the original stack trace. The object is left unloaded
                        // because LoadData never completed.
                        Logger.DoLog("DipAreaAdjustableDepth(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }
        
        /// <summary> 
        /// Initializes a new instance of the <code>DipAreaAdjustableDepth</code> class. 
        /// This constructor is used when explicitly working with sessions and multiple 
        /// Siplace machines. Within this constructor the corresponding session must be 
        /// set by the application.
        /// You need a ProxyArch.Session Object for instantiation. This can be done in 2 ways:
        /// 1) Through the ProxyArch.SessionManager 
        /// 2) By creating a new instance of the ProxyArch.Session class. But then you must call the ProxyArch.Session.Initialize() method.
        /// </summary>
        /// <param name="session">Session-Object for the connected machine.</param>
        public DipAreaAdjustableDepth(ProxyArch.Session session):
            base(session)
        {
            // The steps match the obsolete constructor. The only difference is that the session
            // comes from the argument passed to base(session), not from a process-wide context.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipAreaAdjustableDepth(ProxyArch.Session session)");
            }
            // Try with a reasonable number of attempts
            Int32 nAttemptCounter = 0;
            // The same create-and-load retry loop as the parameterless constructor, with the same
            // rules for counting attempts and rethrowing.
            lock (this.LockObject)
            {
                while (nAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptCounter);
                        }
                        else
                        {
                            // Initialize with this as owner will force call to add object to map
                            this.LoadData(this.GetChannel().Create());

                            SessionInstance.IsServiceAlive = true;
                            // Success!
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, se, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("DipAreaAdjustableDepth(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }
        
        /// <summary>
        /// Builds the proxy from data already fetched for a parent, with no service call. SetParent
        /// must come before LoadData, because loading registers this object and its rect under the
        /// parent's session.
        /// </summary>
        internal DipAreaAdjustableDepth(DataObjects.DipAreaAdjustableDepth data, IObject parent, ProxyArch.Session session):
            base(session)
        {
            SetParent(parent, false, true);
            this.LoadData(data);
            // Registration in the server object's sub-object cache happens last, once the OID from
            // LoadData is known.
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Same as the previous overload, but also records the association id that
        /// OnUpdatedAssociation later sends to the service.
        /// </summary>
        internal DipAreaAdjustableDepth(DataObjects.DipAreaAdjustableDepth data, IObject parent, AssociationId aid, ProxyArch.Session session):
            base(session)
        {
            SetParent(parent, false, true);
            this.LoadData(data);
            // The association id is set after LoadData, so a value cleared by the load cannot
            // overwrite it.
            this._aid = aid;
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary> Internal constructor useful when receiving notification objects. </summary>
        internal DipAreaAdjustableDepth(IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch.Session session):
            base(session, notificationCreate)
        {
            // Used for objects announced by a create notification. State comes from the
            // notification, not from a LoadData call.
            SetParent(parent, false, true);
            // The object type is set explicitly, because LoadData, which normally sets it, is not
            // called on this path.
            this.UpdateObjectType(ObjectType.DipAreaAdjustableDepth);
            if (notificationCreate.NotificationUpdate != null)
            {
                // A create notification can carry property updates. Applying them here fills the
                // rect field before the object is marked loaded.
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // IsLoaded is set only after any embedded update has been applied, so readers never
            // see a half-filled object marked as loaded.
            this.IsLoaded = true;//call this at the end after it's loaded, first ctor overload below this one does not call LoadData because of event management
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary> Internal constructor useful when creating objects through creation with AID. </summary>
        internal DipAreaAdjustableDepth(IObject parent, AssociationId aid, ProxyArch.Session session):
            base(session)
        {
            // For objects created locally under an association id. No data exists yet, so the
            // object is marked loaded empty, with a null rect.
            SetParent(parent, false, true);
            this.UpdateObjectType(ObjectType.DipAreaAdjustableDepth);
            this._aid = aid;
            this.IsLoaded = true;//call this at the end after it's loaded, first ctor overload below this one does not call LoadData because of event management
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Entry point used by shared base code that holds data of the common base type. Data of
        /// any other concrete type is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(DataBClasses.ObjectBase data)
        {
            DataObjects.DipAreaAdjustableDepth specificData = data as DataObjects.DipAreaAdjustableDepth;
            // The as-cast gives null for a mismatched type. That case falls through and leaves
            // this instance unchanged.
            if (specificData != null)
            {
                LoadData(specificData);
            }
        }

        /// <summary>
        /// Applies a data snapshot to this proxy. It is called by constructors, by Reload and
        /// through LoadDataFromBase, and always under LockObject so a concurrent load cannot
        /// interleave.
        /// </summary>
        internal void LoadData(DataObjects.DipAreaAdjustableDepth data)
        {
            lock (LockObject)
            {
                Logger.DoLog("Loading DipAreaAdjustableDepth with OID: {0}", data.OID_Long);
                // Resource objects are loaded once. Later snapshots, including Reload results, are
                // dropped for them.
                if (this.IsLoaded && this.IsResourceObject)
                {
                    return;
                }
                // IsLoaded stays false for the whole load, so code checking it sees the object as
                // in flux until the end.
                this.IsLoaded = false;

                // A negative OID with an entry in the session's MapOids is replaced by the mapped
                // value. For example, data with OID −5 and MapOids[−5] = 1234 is stored as 1234,
                // and the data object itself is changed too.
                if (data.OID_Long < 0 && this.SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
                }
                // The OID must be final before base.LoadData and the cache calls below, because
                // they key on OID_Long.
                this.SetOid(data.OID_Long);

                // Base fields are loaded before the rect child is built, because the child
                // receives this object as its parent.
                base.LoadData(data);

                // Registered as newly created under the final OID, so other objects in the session
                // can resolve it by OID.
                this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);

                // A null rect in the data clears the local child. A non-null rect either refreshes
                // the current child or replaces it.
                if (data.DipAreaRect != null)
                {
                    // When OID and object type both match, the existing instance is reloaded in
                    // place, so references to it held elsewhere stay valid. For example, the
                    // current rect has OID 7 and the data rect has OID 7 of the same type, so it
                    // is refreshed, not replaced.
                    if (this._fieldDipAreaRect != null && this._fieldDipAreaRect.OID_Long == data.DipAreaRect.OID_Long && (Int32)this._fieldDipAreaRect.ObjectType == data.DipAreaRect.ObjectType_Int)
                    {
                        this._fieldDipAreaRect.LoadData(data.DipAreaRect);
                    }
                    else
                    {
                        // The helper returns an existing instance for this data or creates one,
                        // tied to this object through the DipAreaRect association id.
                        this._fieldDipAreaRect = ObjectInstanceHelper.GetOrCreateNonserver<DataObjects.DipAreaRect, DipAreaRect>(this.SessionInstance, data.DipAreaRect, this, AssociationId.DipAreaAdjustableDepth_m_spDipAreaRect, false);
                    }
                }
                else
                {
                    // The data carries no rect, so the local child is dropped. Later lookups then
                    // skip straight to the On… hooks.
                    this._fieldDipAreaRect = null;
                }

                // Resource objects are also added to the static cache, which deserialization uses
                // again in OnDeserialization.
                if (this.IsResourceObject)
                {
                    this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }
                
                // Set on every load because data that arrives through LoadDataFromBase may not
                // have fixed the type yet.
                this.UpdateObjectType(ObjectType.DipAreaAdjustableDepth);
                
                // The completion hook runs before IsLoaded becomes true, so hook code still sees
                // the object as loading.
                this.OnLoadDataComplete(data);
                this.IsLoaded = true;
            }
        }
        
        /// <summary> Reloads the object from the SPI. </summary>
        public override void Reload()
        {
            // Debug logging is checked first, so the message is built only when it will be
            // written.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipAreaAdjustableDepth.Reload()");
            }
            // Try with a reasonable number of attempts
            Int32 nAttemptCounter = 0;
            // Fetches fresh data by OID, parent id and server object id inside the usual retry
            // loop. LoadData then applies it, which does nothing for an already loaded resource
            // object.
            lock (this.LockObject)
            {
                while (nAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptCounter);
                        }
                        else
                        {
                            // All three ids are needed to address this object, because it lives
                            // under a server object and is not a server object itself.
                            DataObjects.DipAreaAdjustableDepth data = this.GetChannel().Reload_Long(this.OID_Long, ParentId_Long, ServerObjectId);
                            LoadData(data);

                            // Reached only when both the fetch and the load succeeded.
                            SessionInstance.IsServiceAlive = true;
                            // Success!
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, se, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("DipAreaAdjustableDepth.Reload(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Defines a rectangle where a component is dipped in the flux. All other areas where components 
        /// are dipped are defined in the FluxShape.
        /// </summary>
        [Documentation("Describes the area where components are dipped.")]
#pragma warning disable 672
        [TypeConverter(typeof(ExpandableObjectConverter))]
#pragma warning restore 672
        [Model(true)]
        [PropertyStereoTypeAttribute(PropertyType.Composite)]
        public DipAreaRect DipAreaRect
        {
            // Returns the cached child without a service call. The value is only as current as the
            // last LoadData or notification.
            get
            {
                return this._fieldDipAreaRect;
            }
        } 

        /// <summary>
        /// Defines the minimum thickness (level) of the dip flux. This attribute uses the 
        /// optimizer to bind with the flux thickness, which is defined in the component shapes 
        /// dip handling info.
        /// Unit is [micro meter]
        /// </summary>
        [Documentation("Defines the minimum thickness (level) of the dip flux. This attribute uses the optimizer to bind with the flux thickness, which is defined in the component shapes dip handling info. Unit is [micro meter]")]
        [RangeValue(0, 400)]
        [DefaultValue(10)]
        [Model(false)]
        [PropertyStereoTypeAttribute(PropertyType.Primitive)]
        public Int32 MinFluxThickness
        {
            // Every read is a service round trip. Nothing is cached locally, unlike DipAreaRect.
            get
            {
                Int32 returnValue = default(Int32);
                // Try with a reasonable number of attempts
                Int32 nAttemptCounter = 0;
                // With no session the getter returns 0 and makes no call.
                if (this.SessionInstance != null)
                {
                    lock (this.LockObject)
                    {
                        // The same retry rules as the constructors. If the limit is reached
                        // without a successful call, the getter returns the initial 0.
                        while (nAttemptCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptCounter);
                                }
                                else
                                {
                                    // The value comes back in the unit stated in the property's
                                    // documentation and is returned unchanged.
                                    returnValue = this.GetChannel().get_MinFluxThickness_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                    this.SessionInstance.IsServiceAlive = true;
                                    // Success!
                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, e, this.SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, se, this.SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("DipAreaAdjustableDepth:int MinFluxThickness: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                }
                // 0 here means either the service value, no session, or retries used up. Callers
                // cannot tell these cases apart.
                return returnValue;
            }
            // Writes are wrapped in a TransactionScope on this session. Commit is reached only if
            // the retry loop ends without an exception.
            set
            {
                // A rethrown exception leaves the using block without Commit. Disposing the scope
                // then runs without the commit.
                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    // Try with a reasonable number of attempts
                    Int32 nAttemptCounter = 0;
                    lock (this.LockObject)
                    {
                        while (nAttemptCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptCounter);
                                }
                                else
                                {
                                    // The value is sent to the service unchanged. No range check
                                    // is made in this method.
                                    this.GetChannel().set_MinFluxThickness_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    this.SessionInstance.IsServiceAlive = true;
                                    // Success!
                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, e, this.SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, se, this.SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("DipAreaAdjustableDepth:int MinFluxThickness: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    // Reached after the loop has ended, so Commit runs even when the loop stopped
                    // because the retry limit was hit.
                    transactionScope.Commit();
                }
            }
        } 

        /// <summary>
        /// Defines the maximum thickness (level) of the dip flux. This attribute uses the 
        /// optimizer to bind with the flux thickness, which is defined in the component shapes 
        /// dip handling info.
        /// Unit is [micro meter]
        /// </summary>
        [Documentation("Defines the maximum thickness (level) of the dip flux. This attribute uses the optimizer to bind with the flux thickness, which is defined in the component shapes dip handling info. Unit is [micro meter]")]
        [RangeValue(0, 400)]
        [DefaultValue(250)]
        [Model(false)]
        [PropertyStereoTypeAttribute(PropertyType.Primitive)]
        public Int32 MaxFluxThickness
        {
            // Same read pattern as MinFluxThickness: a fresh service call on every access, and 0
            // without a session or after retries run out.
            get
            {
                Int32 returnValue = default(Int32);
                // Try with a reasonable number of attempts
                Int32 nAttemptCounter = 0;
                if (this.SessionInstance != null)
                {
                    lock (this.LockObject)
                    {
                        while (nAttemptCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptCounter);
                                }
                                else
                                {
                                    // The value comes back in the unit stated in the property's
                                    // documentation and is returned unchanged.
                                    returnValue = this.GetChannel().get_MaxFluxThickness_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                    this.SessionInstance.IsServiceAlive = true;
                                    // Success!
                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, e, this.SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, se, this.SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("DipAreaAdjustableDepth:int MaxFluxThickness: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                }
                return returnValue;
            }
            // Same transactional write pattern as MinFluxThickness. The scope commits only if no
            // exception escapes the retry loop.
            set
            {
                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    // Try with a reasonable number of attempts
                    Int32 nAttemptCounter = 0;
                    lock (this.LockObject)
                    {
                        while (nAttemptCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptCounter);
                                }
                                else
                                {
                                    // Sent to the service as-is. Each thickness property is
                                    // written in its own call, with no check between the two.
                                    this.GetChannel().set_MaxFluxThickness_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    this.SessionInstance.IsServiceAlive = true;
                                    // Success!
                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, e, this.SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, se, this.SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("DipAreaAdjustableDepth:int MaxFluxThickness: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        } 

        /// <summary>
        /// Tells the service that this object's association changed, using the stored _aid, inside
        /// the usual retry loop.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipAreaAdjustableDepth.OnUpdatedAssociation()");
            }
            // Try with a reasonable number of attempts
            Int32 nAttemptCounter = 0;
            lock (this.LockObject)
            {
                while (nAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptCounter);
                        }
                        else
                        {
                            // _aid is cast to its integer value for the call. When the object was
                            // built without an association id, the field's default value is sent.
                            this.GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, (Int32)this._aid);

                            SessionInstance.IsServiceAlive = true;
                            // Success!
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, se, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("DipAreaAdjustableDepth.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Resolves the service channel for this interface by name from SessionManager for the
        /// current session, on every call. Nothing is stored in the instance.
        /// </summary>
        private SVC.IDipAreaAdjustableDepth GetChannel()
        {
            return SessionManager.GetChannel<SVC.IDipAreaAdjustableDepth>("IDipAreaAdjustableDepth", SessionInstance);
        }
        
        /// <summary>
        /// Exposes the same channel through IProxy, so generic code can reach the service
        /// interface.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        
        /// <summary>
        /// Handles a sub-object create notification aimed at this object. Only notifications with
        /// this association id build the rect; all others go to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // The association id compared here is the one that identifies the DipAreaRect child.
            if (notificationCreate.AID_Int == 872)
            {
                // An existing rect with a non-zero OID is kept, so a repeated notification does
                // not replace a loaded child. A missing rect, or one with OID 0, is created from
                // the notification.
                if (this._fieldDipAreaRect == null || this._fieldDipAreaRect.OID_Long == 0)
                {
                    this._fieldDipAreaRect = ProxyArch.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<DipAreaRect>(this.SessionInstance, notificationCreate, this);
                }
            }
            else
            {
                OnCustomProcessCreateNotification(notificationCreate);
            }
        }
        
        /// <summary>
        /// Returns true when the deleted OID was this object's rect. Otherwise the custom hook
        /// decides.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
        {
            if (this._fieldDipAreaRect != null && this._fieldDipAreaRect.OID_Long == nDeleteSubObjectOid)
            {
                // The rect is also removed from the named server parent, when there is one, so
                // that parent's sub-object bookkeeping stays in step.
                if (this.ServerParentNamed != null)
                {
                    this.ServerParentNamed.RemoveSubObject(this._fieldDipAreaRect);
                }
                // Cleared after the parent removal, because RemoveSubObject needs the instance.
                this._fieldDipAreaRect = null;

                return true;
            }
            // Deletes of any other sub-object are left to the hook, whose result is passed back.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        
        /// <summary>
        /// Applies each packet in order. Only the rect property is handled here; every other
        /// property id goes to the custom hook.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
            {
                // The packet version is passed on, so SetVersionAndUpdate can relate this change
                // to earlier ones for the same property.
                Int32 version = notificationUpdatePacket.Version;

                // The numeric property id matched here is the one that maps to
                // PropertyId.DipAreaAdjustableDepth_DipAreaRect.
                if (notificationUpdatePacket.PropertyId_Int == 2649)
                {
                    SetVersionAndUpdate(PropertyId.DipAreaAdjustableDepth_DipAreaRect, version, ref this._fieldDipAreaRect, (DipAreaRect)notificationUpdatePacket.NewValue);
                }
                else
                {
                    // Unknown property ids are not dropped: partial code can handle them through
                    // this hook.
                    OnCustomProcessUpdateNotification(notificationUpdatePacket);
                }
            }
        }
        
        /// <summary>
        /// Widens the 32-bit OID and forwards it to the Int64 overload. Every obsolete Int32
        /// overload in this file works the same way.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(Int32 nOid)
        {
            return this.FindObject((Int64)nOid);
        }
        /// <summary>
        /// Finds a subobject in the hierarchy by it's OID. Must be overridden by the ServerObjects deriving from ProxyArch.BaseClasses.ServerObjectBase.
        /// </summary>
        public override IObject FindObject(Int64 nOid)
        {
            // Held outside try so the finally block can log the outcome.
            IObject returnValue = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipAreaAdjustableDepth[{1}]:FindObject({0})", nOid, this.OID_Long);
            }
            try
            {
                returnValue = InternalFindObject(nOid);
                return returnValue;
            }
            catch (Exception e)
            {
                Logger.DoLog("DipAreaAdjustableDepth.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // The finally also runs when InternalFindObject throws. returnValue is then still
                // null, so "did not find" is logged before the exception propagates.
                if (returnValue != null)
                {
                    Logger.DoLog("DipAreaAdjustableDepth[{2}].FindObject({0}) found object type: {1}", nOid, returnValue.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("DipAreaAdjustableDepth[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
                }
            }
        } 
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(Int32 nOid)
        {
            return this.FindObjectDeep((Int64)nOid);
        }
        /// <summary>
        /// Finds a subobject in the hierarchy by it's OID. Must be overridden by the ServerObjects deriving from ProxyArch.BaseClasses.ServerObjectBase.
        /// </summary>
        public override IObject FindObjectDeep(Int64 nOid)
        {
            IObject returnValue = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipAreaAdjustableDepth[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
            }
            try
            {
                returnValue = InternalFindObjectDeep(nOid);
                return returnValue;
            }
            catch (Exception e)
            {
                Logger.DoLog("DipAreaAdjustableDepth.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (returnValue != null)
                {
                    Logger.DoLog("DipAreaAdjustableDepth[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnValue.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("DipAreaAdjustableDepth[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
                }
            }
        } 
        
        /// <summary>
        /// Gathers server objects under this one into dictServerObjects with their hierarchy level,
        /// through InternalGetChildServerObjects.
        /// </summary>
        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            // Checked before the try, because the finally block below reads
            // dictServerObjects.Count.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipAreaAdjustableDepth[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
            }
            try
            {
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("DipAreaAdjustableDepth.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // The count logged is the dictionary's total size, including entries the caller
                // added before this call.
                Logger.DoLog("DipAreaAdjustableDepth[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
            }
        }
        
        /// <summary>
        /// Collects this object and its non-shared sub-objects into the caller's list. The null
        /// check comes first, because InternalGetChildSubObjects adds to the list straight away.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            try
            {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("DipAreaAdjustableDepth.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        /// <summary>
        /// Widens the server object id and forwards it to the Int64 overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(Int32 nServerObjectId)
        {
            return this.FindServerObject((Int64)nServerObjectId);
        }
        /// <summary>
        /// Finds a serverobject in the hierarchy by it's ID.
        /// </summary>
        public override IObject FindServerObject(Int64 nServerObjectId)
        {
            // Wraps InternalFindServerObject with logging. The finally block logs the type that
            // was found, or a miss.
            IObject returnValue = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipAreaAdjustableDepth[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
            }
            try
            {
                returnValue = InternalFindServerObject(nServerObjectId);
                return returnValue;
            }
            catch (Exception e)
            {
                Logger.DoLog("DipAreaAdjustableDepth.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (returnValue != null)
                {
                    Logger.DoLog("DipAreaAdjustableDepth[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnValue.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("DipAreaAdjustableDepth[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
                }
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(Int32 nOid)
        {
            return this.IsReferencedInHierarchy((Int64)nOid);
        }
        /// <summary>
        /// Checks whether an object with the passed OID is referenced from this object or sub objects.
        /// </summary>
        public override Boolean IsReferencedInHierarchy(Int64 nOid)
        {
            // Starts as false, so a thrown exception is logged as "returning False" in the finally
            // block before it propagates.
            Boolean returnValue = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting DipAreaAdjustableDepth[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
            }
            try
            {
                returnValue = InternalIsReferencedInHierarchy(nOid);
                return returnValue;
            }
            catch (Exception e)
            {
                Logger.DoLog("DipAreaAdjustableDepth.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Runs on both success and exception.
                Logger.DoLog("DipAreaAdjustableDepth[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, this.OID_Long);
            }
        } 
        
        /// <summary>
        /// Undo goes entirely through the custom hook. Only the first property of the operation is
        /// read and written back.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Indexing at 0 assumes the operation holds at least one property. Any further entries
            // are ignored here.
            UndoProperty undoProperty = operation[0];
            PropertyId propertyId = undoProperty.Id;
            object value = undoProperty.Value;
            // The hook may return a changed value. It is stored back into the undo property so the
            // caller sees the final value.
            value = OnCustomUndo(propertyId, value);
            undoProperty.Value = value;
        }
        
        /// <summary>
        /// Widens the OID and forwards it to the Int64 overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(Int32 nOid)
        {
            return this.InternalFindObject((Int64)nOid);
        }
        /// <summary>
        /// Internal method used when finding a subobject in the hierarchy by it's OID. Must be overridden by the ServerObjects deriving from ProxyArch.BaseClasses.ServerObjectBase.
        /// </summary>
        public override IObject InternalFindObject(Int64 nOid)
        {
            // Search order is this object, then the rect, then the rect's subtree, then
            // OnInternalFindObject. The first match wins. For example, OID 9 held by a grandchild
            // under the rect is found by the recursive call before the hook runs.
            IObject returnValue;
            try
            {
                // A match on this object ends the search without touching the rect.
                if (OID_Long == nOid)
                {
                    returnValue = this;
                    return returnValue;
                }
                IObject find = null;
                if (this._fieldDipAreaRect != null)
                {
                    if (this._fieldDipAreaRect.OID_Long == nOid)
                    {
                        returnValue = this._fieldDipAreaRect;
                        return returnValue;
                    }
                    // The rect is searched through InternalIObject, so its internal search runs
                    // without the logging of the public FindObject.
                    find = ((InternalIObject)this._fieldDipAreaRect).InternalFindObject(nOid);
                    if (find != null)
                    {
                        returnValue = find;
                        return returnValue;
                    }
                }
                // Reached when there is no rect or it found nothing. The hook's result, which may
                // be null, becomes the result.
                find = OnInternalFindObject(nOid);
                returnValue = find;
            }
            catch (Exception e)
            {
                Logger.DoLog("DipAreaAdjustableDepth.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            return returnValue;
        } 
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(Int32 nOid)
        {
            return this.InternalFindObjectDeep((Int64)nOid);
        }
        /// <summary>
        /// Internal method used when finding a subobject in the hierarchy by it's OID. Must be overridden by the ServerObjects deriving from ProxyArch.BaseClasses.ServerObjectBase.
        /// </summary>
        public override IObject InternalFindObjectDeep(Int64 nOid)
        {
            // Same order as InternalFindObject, but the rect's deep search is used, so the
            // recursion can follow further than the shallow variant.
            try
            {
                IObject find = null;
                if (OID_Long == nOid)
                {
                    return this;
                }
                // A null rect skips straight to the deep-search hook.
                if (this._fieldDipAreaRect != null)
                {
                    if (this._fieldDipAreaRect.OID_Long == nOid)
                    {
                        return this._fieldDipAreaRect;
                    }
                    find = ((InternalIObject)this._fieldDipAreaRect).InternalFindObjectDeep(nOid);
                    if (find != null)
                    {
                        return find;
                    }
                }
                find = OnInternalFindObjectDeep(nOid);
                return find;
            }
            catch (Exception e)
            {
                Logger.DoLog("DipAreaAdjustableDepth.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        } 
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            return this.InternalFindServerObject((Int64)nServerObjectId);
        }
        /// <summary>
        /// Internal method used when finding a subobject in the hierarchy by it's ID. Must be overridden by the ServerObjects deriving from ProxyArch.BaseClasses.ServerObjectBase.
        /// </summary>
        public override IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            // Unlike the OID searches, this object is not compared with the id. Only the rect's
            // subtree and the hook are searched.
            try
            {
                IObject find = null;
                // Without a rect, only OnInternalFindServerObject can produce a match.
                if (this._fieldDipAreaRect != null)
                {
                    find = ((InternalIObject)this._fieldDipAreaRect).InternalFindServerObject(nServerObjectId);
                    if (find != null)
                    {
                        return find;
                    }
                }
                // The hook result is returned even when null, which means not found.
                find = OnInternalFindServerObject(nServerObjectId);
                return find;
            }
            catch (Exception e)
            {
                Logger.DoLog("DipAreaAdjustableDepth.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        } 
        
        /// <summary>
        /// Adds server objects found below this one, with levels counted from the caller's level.
        /// </summary>
        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            try
            {
                // The level is raised before descending, so direct children are recorded one level
                // deeper. For example, a call with 0 passes 1 to the rect and to the hook.
                nHierarchyLevel++;
                // A rect that is a resource object is skipped, because it is shared and not owned
                // by this hierarchy.
                if (this._fieldDipAreaRect != null && !this._fieldDipAreaRect.IsResourceObject)
                {
                    ((InternalIObject)this._fieldDipAreaRect).InternalGetChildServerObjects(
                    bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // The hook gets the raised level too, so levels it adds match those from the rect.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("DipAreaAdjustableDepth.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        /// <summary>
        /// Puts this object first, then the rect's subtree, then whatever the hook adds.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added even when it has no rect, so the list is never left empty
                // by this call.
                childObjects.Add(this);
                // Resource and named rects are left out, so the list holds only sub-objects owned
                // inline by this object.
                if (this._fieldDipAreaRect != null && !this._fieldDipAreaRect.IsResourceObject && !this._fieldDipAreaRect.IsNamedObject)
                {
                    ((InternalIObject)this._fieldDipAreaRect).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("DipAreaAdjustableDepth.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        /// <summary>
        /// Widens the OID and forwards it to the Int64 overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
        {
            return this.InternalIsReferencedInHierarchy((Int64)nOid);
        }
        /// <summary>
        /// Internal method used when checking whether an OID is referenced in the hierarchy or not.
        /// </summary>
        public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
        {
            // Returns true as soon as this object, the rect or the rect's subtree carries the OID.
            // Otherwise the hook decides.
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }
                if (this._fieldDipAreaRect != null)
                {
                    if (this._fieldDipAreaRect.OID_Long == nOid)
                    {
                        return true;
                    }
                    // Recursion through InternalIObject checks the rect's own children without the
                    // logging of the public wrapper.
                    if (((InternalIObject)this._fieldDipAreaRect).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                // Reached only when nothing local matched. The hook's answer becomes the result.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("DipAreaAdjustableDepth.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        } 
    }
}

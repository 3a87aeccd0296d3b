namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.ComponentModel;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    
    using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;


    
    

    /// <summary>
    /// Wraps data for a camera blob. A camera blob is probably a snapshot of the vision image or a vision component 
    /// as it was taught on a specific camera.
    /// (OrigIID: COMCamBlob, OrigOID: 2165)
    /// </summary>
    [Serializable]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "This is an auto-generated file - we don't care about this 'maintainability issue' for now")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "This is an auto-generated file - we don't care about this 'maintainability issue' for now")]
    public sealed partial class CameraBlob : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        /// <summary>
        /// Every backing field below is written only by LoadData, notification handling, the
        /// property setters after a successful server call, and Undo; the getters never contact the
        /// server.
        /// </summary>
        private double _fieldMeasureTimeOnStation;
        private DateTime _fieldCreated;
        private StreamWrapper _fieldStream;
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobType _fieldType;
        private double _fieldTimeStamp;

        /// <summary>
        /// Runs after the whole serialized graph has been rebuilt, so the object can attach to a
        /// session and re-link its parents only once all its sub-objects exist.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // A session has to be attached before anything else, because the cache registration
            // below and any later remote call go through SessionInstance.
            this.SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects go into the static non-server cache, which mirrors the same
            // registration LoadData does for them.
            if (this._session != null && this.IsResourceObject)
            {
                this._session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
            }

            // Parents are restored last so that the session and cache entry are already in place
            // when children look back up the tree.
            this.SetParentsAfterDeserialization();
        }
        #region Constructors / Destructors
        
        /// <summary>
        /// Constructor. Only to be called by session manager.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use CameraBlob(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public CameraBlob()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting CameraBlob()");
            }

            // Retry counter shared with ReliableChannelHelper by reference; the helpers advance
            // it, and the loop gives up once it reaches MaxNumberOfRetryAttempts. If that happens
            // this constructor ends without data loaded and without throwing.
            int i = 0;

            // Holding the object lock for the whole retry loop keeps LoadData and notification
            // handling on this instance from interleaving with the initial create.
            lock (this.LockObject)
            {
                while (i < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the service is marked dead, no create is sent; instead a liveness
                        // check runs and consumes retries. During session initialization the call
                        // is attempted anyway, because the alive flag may not be set yet.
                        if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                            // Goes straight back to the loop condition, so the retry limit is
                            // checked again before the next attempt.
                            continue;
                        }
                        else
                        {
                            // The server creates the object and returns its data; LoadData assigns
                            // the OID, so this instance has no identity until this call succeeds.
                            this.LoadData(this.GetChannel().Create());
                            // A successful call proves the channel works, so the session-wide
                            // alive flag is restored here for all other proxies.
                            this.SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        // Communication and socket failures count as retryable: the helper records
                        // the failure and advances the counter, and the loop tries again.
                        ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance);
                    }
                    catch (SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // Any other exception is not retried; it is logged and rethrown unchanged
                        // to the caller.
                        Logger.DoLog("CameraBlob(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Constructor. Only to be called by ObjectInstanceHelper
        /// </summary>
        /// <param name="session">Session instance information.</param>
        public CameraBlob(Session session) : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting CameraBlob()");
            }

            // Same retry scheme as the parameterless constructor, but against the explicitly
            // passed session, so it works with more than one adapter.
            int i = 0;

            lock (this.LockObject)
            {
                while (i < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                            continue;
                        }
                        else
                        {
                            // LoadData needs SessionInstance for the OID map and the object cache,
                            // which is why the base constructor has to attach the session first.
                            this.LoadData(this.GetChannel().Create());
                            this.SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance);
                    }
                    catch (SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("CameraBlob(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Constructor. Only to be called by ObjectInstanceHelpers.
        /// </summary>
        /// <param name="data">Data that needs to be loaded.</param>
        /// <param name="parent">Parent object.</param>
        internal CameraBlob(Contracts.Data.Business.Objects.CameraBlob data, IObject parent, Session session) : base(session)
        {
            // The parent is set before LoadData so that sub-objects created while loading, such as
            // the stream wrapper, can already resolve their owner chain.
            this.SetParent(parent, true, true);
            this.LoadData(data);
            // Registration in the server object's sub-object cache comes last, once the OID from
            // the data is known.
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor. Only to be called by ObjectInstanceHelpers.
        /// </summary>
        /// <param name="data">Data that needs to be loaded.</param>
        /// <param name="parent">Parent object.</param>
        /// <param name="aid">Association id with parent.</param>
        internal CameraBlob(Contracts.Data.Business.Objects.CameraBlob data, IObject parent, ProxyTypes.AssociationId aid, Session session) : base(session)
        {
            // Unlike the constructor above, the second SetParent argument is false here; the
            // association id is assigned explicitly afterwards instead.
            this.SetParent(parent, false, true);
            this.LoadData(data);
            // The association id is stored only after LoadData, so it ends up in the field no
            // matter what loading did.
            base._aid = aid;
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor. Only to be called by the SDK.
        /// </summary>
        /// <param name="parent">Parent object.</param>
        /// <param name="notificationCreate">The NotificationCreate holding the required information.</param>
        internal CameraBlob(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
        {
            // This instance is built from a create notification rather than from a server round
            // trip, so nothing here contacts the service.
            this.SetParent(parent, false, true);

            // The object type has to be set explicitly because no data contract is loaded, and
            // LoadData is where it would otherwise be set.
            base.UpdateObjectType(ProxyTypes.ObjectType.CameraBlob);

            // A create notification may carry initial property values; without this step the
            // object would keep default values until the next update.
            if (notificationCreate.NotificationUpdate != null)
            {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // Marked loaded by hand so later LoadData or Reload calls treat it as a populated
            // object.
            base.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor. Only to be called by ObjectInstanceHelper.
        /// </summary>
        /// <param name="parent">Parent object.</param>
        /// <param name="aid">Association id with parent.</param>
        internal CameraBlob(IObject parent, ProxyTypes.AssociationId aid, Session session) : base(session)
        {
            // Creates an empty, already "loaded" placeholder with default field values and no
            // server call; the association id ties it to the parent.
            this.SetParent(parent, false, true);

            base.UpdateObjectType(ProxyTypes.ObjectType.CameraBlob);
            base._aid = aid;
            base.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }
        #endregion

        #region LoadData
        
        /// <summary>
        /// Reset all properties with data.
        /// </summary>
        /// <param name="data">Data contract containing the information that needs to be loaded.</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "This is an auto-generated file - we don't care about this 'maintainability issue' for now")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "data", Justification = "Performance improvement.")]
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // A data contract of any other type is silently ignored, leaving the current values in
            // place.
            var derivedData = data as Contracts.Data.Business.Objects.CameraBlob;

            if (derivedData != null)
            {
                this.LoadData(derivedData);
            }
        }
        
        /// <summary>
        /// Reset all properties with Oscar data.
        /// </summary>
        /// <param name="data">Data transfer object containing the information that needs to be loaded.</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "This is an auto-generated file - we don't care about this 'maintainability issue' for now")]
        internal void LoadData(Contracts.Data.Business.Objects.CameraBlob data)
        {
            // All field writes happen under the object lock so readers never see a partly loaded
            // object.
            lock (this.LockObject)
            {
                // Resource objects are shared and loaded only once; repeated loads for them are
                // skipped entirely, which also keeps their cache entry stable.
                if (this.IsLoaded && this.IsResourceObject)
                {
                    return;
                }

                Logger.DoLog("Loading CameraBlob with OID: {0}", data.OID_Long);
                // Cleared during the load so that code seeing IsLoaded mid-load does not treat
                // half-filled fields as final.
                this.IsLoaded = false;
                
                // When we are loading this object from the server after having added this objects to the server for the first time,
                // we need to use the OIDs that are returned by the server instead of the fake OIDs from the client data.
                if (data.OID_Long < 0 && this.SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // The data contract itself is rewritten, so base.LoadData and the cache
                    // registration below both see the server OID. Example: a client-side OID of -5
                    // that the map links to 812 becomes 812.
                    data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
                }

                // The OID must be set before base.LoadData and before any cache registration, all
                // of which key on OID_Long.
                this.SetOid(data.OID_Long);
                base.LoadData(data);
                
                // Add this object to the collection of new created object so when this object is added
                // to the server we can remap the OIDs delivered by the server with the local OIDs that we passed.
                this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);
                // Plain values are copied as they are; the type is carried as an int in the
                // contract and cast to the enum without range checks, so an unknown value stays as
                // an unnamed enum value.
                this._fieldMeasureTimeOnStation = data.MeasureTimeOnStation;
                this._fieldCreated = data.Created;
                this._fieldType = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobType)data.Type_Int;
                this._fieldTimeStamp = data.TimeStamp;

                // A null stream in the data clears the local reference; the previous wrapper is
                // not detached from caches here.
                if (data.Stream != null)
                {
                    // The existing wrapper is reloaded in place only when both OID and object type
                    // match, which keeps references held elsewhere valid. Any mismatch replaces it
                    // with a fetched or newly created wrapper.
                    if (this._fieldStream != null && this._fieldStream.OID_Long == data.Stream.OID_Long && (int)this._fieldStream.ObjectType == data.Stream.ObjectType_Int)
                    {
                        this._fieldStream.LoadData(data.Stream);
                    }
                    else
                    {
                        // The final false argument and the CameraBlob_m_spStream association id
                        // bind the new wrapper to this object as its parent.
                        this._fieldStream = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.StreamWrapper, StreamWrapper>(this.SessionInstance, data.Stream, this, ProxyTypes.AssociationId.CameraBlob_m_spStream, false);
                    }
                }
                else
                {
                    this._fieldStream = null;
                }

                // Resource objects also go into the static cache, keyed by the now final OID.
                if (this.IsResourceObject)
                {
                    this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }

                // The type is set after all fields so OnLoadDataComplete sees a fully typed and
                // populated object.
                this.UpdateObjectType(ProxyTypes.ObjectType.CameraBlob);
                this.OnLoadDataComplete(data);
                // Set only at the very end; if anything above throws, the object stays marked as
                // not loaded.
                this.IsLoaded = true;
            }
        }
        #endregion

        #region Reload / OnUpdatedAssociation
        /// <summary>
        /// Reload/Synchronize all data with the backend.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting CameraBlob.Reload()");
            }

            // Same retry scheme as the constructors. If retries run out, Reload returns normally
            // and the local values stay as they were.
            int i = 0;

            lock (this.LockObject)
            {
                while (i < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                            continue;
                        }
                        else
                        {
                            // The server is addressed by the triple of own OID, parent OID and
                            // server object id, the same key every remote call in this class uses.
                            var data = this.GetChannel().Reload_Long(OID_Long, ParentId_Long, this.ServerObjectId);
                            // Routed through LoadData, so for an already loaded resource object
                            // the fresh data is discarded by the early return there.
                            this.LoadData(data);
                            this.SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance);
                    }
                    catch (SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("CameraBlob.Reload(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }        
        #endregion

        #region Properties
        /// <summary>
        /// (OrigIID: fMeasureTimeOnStation, OrigOID: 2200)
        /// The time when the component shape was taught on a station (in ms ?)
        /// </summary>
        [DefaultValue(0)]
        [Documentation("The time when the component shape was taught on a station (in ms ?)")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double MeasureTimeOnStation
        {
            get
            {
                return this._fieldMeasureTimeOnStation;
            }
            set
            {
                // Setting an equal value is a no-op: no server call, no transaction and no
                // rollback entry.
                if (this._fieldMeasureTimeOnStation.Equals(value))
                {
                    return;
                }

                // The transaction wraps the whole retry loop; it is committed only when the loop
                // ends, and disposing it without commit is left to the scope's own handling if an
                // exception escapes.
                using (var transaction = new TransactionScope(this.SessionInstance))
                {
                    int i = 0;

                    lock (this.LockObject)
                    {
                        while (i < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                                    continue;
                                }
                                else
                                {
                                    // The server is updated first; only if that call returns does
                                    // the local state change, so a failed call leaves both the
                                    // field and the undo history untouched.
                                    this.GetChannel().set_MeasureTimeOnStation_Long(OID_Long, ParentId_Long, this.ServerObjectId,value);
                                    // The rollback entry stores the old value before the field is
                                    // overwritten; Undo later swaps it back.
                                    this.RollbackManager.Set(this._fieldMeasureTimeOnStation, ProxyTypes.PropertyId.CameraBlob_MeasureTimeOnStation, this);
                                    
                                    this._fieldMeasureTimeOnStation = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    // break rather than return, so execution falls through to the
                                    // transaction commit below.
                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("CameraBlob:double MeasureTimeOnStation: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }

                    // Reached both after success and after the retry limit is used up; in the
                    // latter case the commit runs even though the field was never changed.
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// (OrigIID: tCreated, OrigOID: 2201)
        /// The time/date when this CameraBlob was created
        /// </summary>
        [DefaultValue(null)]
        [Documentation("The time/date when this CameraBlob was created")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public DateTime Created
        {
            get
            {
                return this._fieldCreated;
            }
            set
            {
                // DateTime.Equals compares ticks only, so values that differ only in Kind count as
                // equal and are not sent.
                if (this._fieldCreated.Equals(value))
                {
                    return;
                }

                using (var transaction = new TransactionScope(this.SessionInstance))
                {
                    int i = 0;

                    lock (this.LockObject)
                    {
                        while (i < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                                    continue;
                                }
                                else
                                {
                                    // Sent to the server as is; any time-zone handling belongs to
                                    // the service side.
                                    this.GetChannel().set_Created_Long(OID_Long, ParentId_Long, this.ServerObjectId,value);
                                    this.RollbackManager.Set(this._fieldCreated, ProxyTypes.PropertyId.CameraBlob_Created, this);
                                    
                                    this._fieldCreated = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("CameraBlob:System.DateTime Created: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }

                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// (OrigIID: spStream, OrigOID: 2202)
        /// Pointer to the actual vision data
        /// </summary>
        [Documentation("Pointer to the actual vision data")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate)]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public StreamWrapper Stream
        {
            get
            {
                return this._fieldStream;
            }
            set
            {
                // Returns early only when the current stream is non-null and equal to the new one.
                // With a current value of null, every assignment, including null, goes on to the
                // server.
                if (this._fieldStream != null && this._fieldStream.Equals(value))
                {
                    return;
                }

                // Guards against mixing objects from different sessions before any remote call is
                // made.
                this.ValidateObjectSessionInstances(value);

                using (var transaction = new TransactionScope(this.SessionInstance))
                {
                    int i = 0;

                    lock (this.LockObject)
                    {
                        while (i < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                                    continue;
                                }
                                else
                                {
                                    // The old wrapper is detached from its cache and parent before
                                    // the server call, so if that call then fails, the old wrapper
                                    // stays assigned locally but is already detached.
                                    if(this._fieldStream != null && this._fieldStream != value)
                                    {
                                        this._fieldStream.RemoveFromSubObjectCacheAndSetParentNull();
                                    }

                                    if (value != null)
                                    {
                                        // Only the stream's OID crosses the wire; the server
                                        // resolves the object itself.
                                        this.GetChannel().set_Stream_Long(OID_Long, ParentId_Long, this.ServerObjectId,value == null ? (long?)null : value.OID_Long);
                                        // The previous wrapper reference, possibly null, is
                                        // recorded so Undo can restore and re-attach it.
                                        this.RollbackManager.Set(this._fieldStream, ProxyTypes.PropertyId.CameraBlob_Stream, this);
                                        
                                        this._fieldStream = value;
                                        // The new wrapper takes this object as its parent and
                                        // joins the server object's sub-object cache, which the
                                        // search methods below rely on.
                                        this._fieldStream.SetParent(this, false, true);
                                        this._fieldStream.AddToServerObjectSubObjectCache(this);
                                    }
                                    else
                                    {
                                        // Clearing the stream sends an explicit null OID to the
                                        // server.
                                        this.GetChannel().set_Stream_Long(OID_Long, ParentId_Long, this.ServerObjectId,(long?)null);
                                        this.RollbackManager.Set(this._fieldStream, ProxyTypes.PropertyId.CameraBlob_Stream, this);
                                        
                                        this._fieldStream = null;
                                    }

                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("CameraBlob:ProxyBiz.StreamWrapper Stream: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }

                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// (OrigIID: eType, OrigOID: 2203)
        /// Blob type. Returns constants associated with five different Blob (binary file) image types.
        /// </summary>
        [DefaultValue(Business.Types.BlobType.Blob)]
        [Documentation("Blob type. Returns constants associated with five different Blob (binary file) image types.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobType Type
        {
            get
            {
                return this._fieldType;
            }
            set
            {
                // Enum comparison; assigning the current type is a no-op.
                if (this._fieldType.Equals(value))
                {
                    return;
                }

                using (var transaction = new TransactionScope(this.SessionInstance))
                {
                    int i = 0;

                    lock (this.LockObject)
                    {
                        while (i < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                                    continue;
                                }
                                else
                                {
                                    // The enum goes over the wire as its int value, mirroring the
                                    // Type_Int field LoadData reads.
                                    this.GetChannel().set_Type_Int_Long(OID_Long, ParentId_Long, this.ServerObjectId,(int)value);
                                    this.RollbackManager.Set(this._fieldType, ProxyTypes.PropertyId.CameraBlob_Type, this);
                                    
                                    this._fieldType = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("CameraBlob:ProxyBizTypes.BlobType Type: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }

                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// (OrigIID: iTimeStamp, OrigOID: 2204)
        /// The time/date
        /// </summary>
        [DefaultValue(0)]
        [Documentation("The time/date")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double TimeStamp
        {
            // Read-only on the client; the value changes only through LoadData or an update
            // notification.
            get
            {
                return this._fieldTimeStamp;
            }            
        }

        /// <summary>
        /// (OrigIID: spCreatedDateString, OrigOID: 2205)
        /// </summary>
        [Model(false)]
        public string CreatedDateString
        {
            get
            {
                // Null is returned when there is no session or when every retry fails.
                string data = null;
                int i = 0;

                // Without a session no remote call is attempted, which also avoids touching
                // SessionInstance inside the loop.
                if (this.SessionInstance != null)
                {
                    lock (this.LockObject)
                    {
                        while (i < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                                    continue;
                                }
                                else
                                {
                                    // Fetched from the server on every read and never cached, so
                                    // each access costs a round trip.
                                    data = this.GetChannel().get_CreatedDateString_Long(OID_Long, ParentId_Long, this.ServerObjectId);
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("CameraBlob:string CreatedDateString: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                }
                return data;
            }
        }

        #endregion
        /// <summary>
        /// Signal that the association has been set.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting CameraBlob.OnUpdatedAssociation()");
            }

            int i = 0;

            lock (this.LockObject)
            {
                while (i < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                            continue;
                        }
                        else
                        {
                            // Tells the server that the association with the parent changed,
                            // sending the current association id as an int.
                            this.GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, ParentId_Long, this.ServerObjectId, (int)this._aid);
                            this.SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance);
                    }
                    catch (SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("CameraBlob.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }
        #region Channel
        /// <summary>
        /// Returns the WCF channel
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ICameraBlob GetChannel()
        {
            // The channel is looked up per call by contract name and session, so no channel
            // reference is kept on the object.
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ICameraBlob>("ICameraBlob", this.SessionInstance); 
        }
        #endregion
        #region IProxy Members
        /// <summary>
        /// Provide access to the WCF channel
        /// </summary>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            // Gives generic code access to the typed channel through the non-generic IProxy
            // interface.
            return this.GetChannel();
        }
        #endregion
        #region Internal methods

        

        /// <summary>
        /// Loads data from a create notification into a new local object
        /// </summary>
        /// <param name="notificationCreate">Notification with the required data</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "This is an auto-generated file - we don't care about this 'maintainability issue' for now")]
        internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // Dispatch is by association id; anything that is not the stream association goes to
            // the custom hook.
            switch(notificationCreate.AID_Int)
            {
                case (int)ProxyTypes.AssociationId.CameraBlob_m_spStream:
                {
                    // An existing stream wrapper with a real OID is kept; only a missing wrapper
                    // or one whose OID is still 0 is replaced from the notification, so a repeated
                    // notification does not create duplicates.
                    if (this._fieldStream == null || this._fieldStream.OID_Long == 0)
                    {
                        this._fieldStream = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<StreamWrapper>(this.SessionInstance, notificationCreate, this);
                    }                    
                    
                    break;
                }
                default:
                {
                    this.OnCustomProcessCreateNotification(notificationCreate);
                    break;
                }
            }
        }

        /// <summary>
        /// This method deletes a sub-object (in next hierarchy) from the local cache
        /// </summary>
        /// <param name="nDeleteSubObjectOid">OID of the object to be deleted</param>
        /// <returns>Return true is deleted successfuly</returns>
        /// <remarks>
        /// It will only delete sub-objects that are in the next hierarchy, no deep parsing through the object tree is done!
        /// The OID of the object will only be compared to all first level sub-objects of the object (i.e. not following aggregations/associations).
        /// Also the object itself WON'T be compared with the passed OID!
        /// </remarks>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // Only the direct stream wrapper is compared; nested objects and this object itself
            // are never matched here.
            if(this._fieldStream != null && ((IObject)this._fieldStream).OID_Long == nDeleteSubObjectOid)
            {
                // The wrapper is removed from the owning server object only when one is known; the
                // local reference is cleared either way.
                if(this.ServerParentNamed != null)
                {
                    this.ServerParentNamed.RemoveSubObject(this._fieldStream);
                }
                this._fieldStream = null;
                // true tells the caller the delete was handled, so the custom hook is skipped.
                return true;                
            }
            return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        /// <summary>
        /// Loads data from a update notification into the local object
        /// </summary>
        /// <param name="notificationUpdate">Notification with the required data</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "This is an auto-generated file - we don't care about this 'maintainability issue' for now")]
        internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Packets are applied in order, so if the same property appears twice the last packet
            // wins, subject to the version check inside SetVersionAndUpdate.
            foreach (var objPacket in notificationUpdate.Packets)
            {
                var version = objPacket.Version;
                switch ((ProxyTypes.PropertyId)objPacket.PropertyId_Int)
                {
                    case ProxyTypes.PropertyId.CameraBlob_MeasureTimeOnStation:
                    {
                        // SetVersionAndUpdate receives the packet version along with the value, so
                        // the update can be weighed against what is already stored.
                        this.SetVersionAndUpdate(ProxyTypes.PropertyId.CameraBlob_MeasureTimeOnStation, version, ref this._fieldMeasureTimeOnStation, (double)objPacket.NewValue);
                        break;                    
                    }
                    case ProxyTypes.PropertyId.CameraBlob_Created:
                    {
                        // Created is read from the packet's dedicated DateTimeValue rather than
                        // NewValue and is assigned directly, without passing through
                        // SetVersionAndUpdate.
                        this._fieldCreated = (DateTime)objPacket.DateTimeValue;
                        break;                    
                    }
                    case ProxyTypes.PropertyId.CameraBlob_Stream:
                    {
                        // The new wrapper is taken from the packet as is; no SetParent or cache
                        // registration happens here, unlike in the Stream setter.
                        this.SetVersionAndUpdate(ProxyTypes.PropertyId.CameraBlob_Stream, version, ref this._fieldStream, (StreamWrapper)objPacket.NewValue);
                        break;                    
                    }
                    case ProxyTypes.PropertyId.CameraBlob_Type:
                    {
                        // NewValue is cast straight to the enum, so the packet has to carry a
                        // BlobType-compatible boxed value or the cast throws.
                        this.SetVersionAndUpdate(ProxyTypes.PropertyId.CameraBlob_Type, version, ref this._fieldType, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobType)objPacket.NewValue);
                        break;                    
                    }
                    case ProxyTypes.PropertyId.CameraBlob_TimeStamp:
                    {
                        // TimeStamp has no public setter, so notifications and LoadData are its
                        // only sources.
                        this.SetVersionAndUpdate(ProxyTypes.PropertyId.CameraBlob_TimeStamp, version, ref this._fieldTimeStamp, (double)objPacket.NewValue);
                        break;                    
                    }
                    default:
                    {
                        this.OnCustomProcessUpdateNotification(objPacket);
                        break;                    
                    }
                }
            }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// This method finds and returns the object specified with the OID from the object tree locally.
        /// </summary>
        /// <param name="nOid">The OID of the object to be found</param>
        /// <returns>Object with the OID in one of the lower hierarchies</returns>
        /// <remarks>
        /// This method is limited to the objects that are already loaded in the current view (i.e. sub-objects)
        /// as it does not automatically load the required object from the backend.
        /// The search is done down the object hiearchy, so no objects above this object will searched
        /// The entire object tree is searched.
        /// To search the object tree from the root (i.e. Equipment) down to all objects, use the Equipment.FindObjectDeep method.
        /// </remarks>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // Widening int to long is lossless, so the obsolete overload returns exactly what the
            // long overload returns.
            return this.FindObject((long) nOid);
        }
        
        /// <summary>
        /// This method finds and returns the object specified with the OID from the object tree locally.
        /// </summary>
        /// <param name="nOid">The OID of the object to be found</param>
        /// <returns>Object with the OID in one of the lower hierarchies</returns>
        /// <remarks>
        /// This method is limited to the objects that are already loaded in the current view (i.e. sub-objects)
        /// as it does not automatically load the required object from the backend.
        /// The search is done down the object hiearchy, so no objects above this object will searched
        /// The entire object tree is searched.
        /// To search the object tree from the root (i.e. Equipment) down to all objects, use the Equipment.FindObjectDeep method.
        /// </remarks>
        public override IObject FindObject(long nOid)
        {
            // Declared outside the try so the finally block can log whether anything was found.
            IObject data = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting CameraBlob[{1}]:FindObject({0})", nOid, this.OID_Long);
            }

            try
            {
                // Get the object from the sub objects
                data = this.InternalFindObject(nOid);
                // The result is logged in finally even when the search throws; in that case data
                // is still null and "did not find" is logged before the exception propagates.
                return data;
            }
            catch (Exception e)
            {
                Logger.DoLog("CameraBlob.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (data != null)
                {
                    Logger.DoLog("CameraBlob[{2}].FindObject({0}) found object type: {1}", nOid, data.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("CameraBlob[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
                }
            }
        }
        
        /// <summary>
        /// This method finds and returns the object specified with the OID from the object tree locally.
        /// </summary>
        /// <param name="nOid">The OID of the object to be found</param>
        /// <returns>Object with the OID in one of the lower hierarchies</returns>
        /// <remarks>
        /// This method is limited to the objects that are already loaded in the current view (i.e. sub-objects)
        /// as it does not automatically load the required object from the backend.
        /// This searches down the object hiearchy, so no objects above this object will searched
        /// </remarks>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return this.FindObjectDeep((long) nOid);
        }
        
        /// <summary>
        /// This method finds and returns the object specified with the OID from the object tree locally.
        /// </summary>
        /// <param name="nOid">The OID of the object to be found</param>
        /// <returns>Object with the OID in one of the lower hierarchies</returns>
        /// <remarks>
        /// This method is limited to the objects that are already loaded in the current view (i.e. sub-objects)
        /// as it does not automatically load the required object from the backend.
        /// This searches down the object hiearchy, so no objects above this object will searched
        /// </remarks>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject data = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting CameraBlob[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
            }

            try
            {
                // Get the object from the sub objects
                data = this.InternalFindObjectDeep(nOid);
                return data;
            }
            catch (Exception e)
            {
                Logger.DoLog("CameraBlob.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (data != null)
                {
                    Logger.DoLog("CameraBlob[{2}].FindObjectDeep({0}) found object type: {1}", nOid, data.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("CameraBlob[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
                }
            }
        }
        
        /// <summary>
        /// This method recursively parses through the object tree below this object and returns the server objects in this object tree.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Flag to indicate, that only loaded objects are to be included.</param>
        /// <param name="nHierarchyLevel">Current hierarchy level in the tree</param>
        /// <param name="dictServerObjects">Dictionary of server objects. The OID of the server will be used as the key and the hierarchy level of the server object as the object.</param>
        /// <remarks>
        /// It will use <see cref="ServerParentNamed"> of objects to determine whether they are server object.
        /// Therefore it is essential to maintain a valid reference to the server object in this property.
        /// This method will not check for server objects in aggregations and/or associations below this object.
        /// </remarks>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Checked before the try so a null argument neither gets logged as an internal error
            // nor causes a null dereference in finally.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting CameraBlob[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
            }

            try
            {
                // The hierarchy level is passed on unchanged; the internal method does the
                // increment.
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                return;
            }
            catch (Exception e)
            {
                Logger.DoLog("CameraBlob.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // The count reflects everything in the dictionary, including entries the caller
                // added before this call.
                Logger.DoLog("CameraBlob[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
            }
        }
        
        /// <summary>
        /// This method recursively parses through the object tree below this object and returns the sub objects in this object tree.
        /// </summary>
        /// <param name="childObjects">List of sub objects (supplied by calling method) to append to.</param>
        /// <remarks>
        /// This method will not follow any aggregations/associations to parse through the object tree.
        /// </remarks>
        public override void GetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
        {
            // Checked up front, since InternalGetChildSubObjects would otherwise fail on its first
            // Add.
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
                Logger.DoLog("CameraBlob.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        /// <summary>
        /// This method finds and returns the server object specified with the OID from the object tree locally.
        /// </summary>
        /// <param name="nServerObjectId">The OID of the server object to be found</param>
        /// <returns>Server object with the OID in one of the lower hierarchies</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return this.FindServerObject((long) nServerObjectId);
        }
        
        /// <summary>
        /// This method finds and returns the server object specified with the OID from the object tree locally.
        /// </summary>
        /// <param name="nServerObjectId">The OID of the server object to be found</param>
        /// <returns>Server object with the OID in one of the lower hierarchies</returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject data = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting CameraBlob[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
            }

            try
            {
                // Get the object from the sub objects
                data = this.InternalFindServerObject(nServerObjectId);
                return data;
            }
            catch (Exception e)
            {
                Logger.DoLog("CameraBlob.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (data != null)
                {
                    Logger.DoLog("CameraBlob[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, data.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("CameraBlob[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
                }
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "This is an auto-generated file - we don't care about this 'maintainability issue' for now")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return this.IsReferencedInHierarchy((long) nOid);
        }
        
        /// <summary>
        /// This method checks whether the passed OID is present in the object tree below this object.
        /// </summary>
        /// <param name="nOid">The OID of the object to be found.</param>
        /// <returns>Flag to indicate whether the OID is present in the object tree below this object.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "This is an auto-generated file - we don't care about this 'maintainability issue' for now")]
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool isReferenced = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting CameraBlob[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
            }

            try
            {
                // Check for this object
                isReferenced = this.InternalIsReferencedInHierarchy(nOid);
                // A thrown exception bypasses this return, but finally still logs the default
                // false.
                return isReferenced;
            }
            catch (Exception e)
            {
                Logger.DoLog("CameraBlob.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("CameraBlob[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, isReferenced, this.OID_Long);
            }
        }
        #endregion

        #region IUndo Members
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Architecture.Rollback.UndoOperation operation)
        {
            // Only the first entry of the operation is applied; this object's rollback records
            // hold one property each.
            Architecture.Rollback.UndoProperty oUndoProperty = operation[0];
            ProxyTypes.PropertyId ePropertyId = oUndoProperty.Id;
            // oOrigValue is a boxed value; each case casts it back to the field's own type, so a
            // mismatched record throws InvalidCastException.
            Object oOrigValue = oUndoProperty.Value;
            switch (ePropertyId)
            {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CameraBlob_MeasureTimeOnStation:
                {
                    Logger.DoLog("Object [" + this.ObjectTypeName+ "] OID [" + this.OID_Long + "] PropertyId [" + ePropertyId + "] Value ] [" + this._fieldMeasureTimeOnStation + "] Orig Value = [" + oOrigValue + "].", "Undo");
                    // The current value is kept before the swap so the operation can be reapplied
                    // in the other direction.
                    object objTemp = this._fieldMeasureTimeOnStation;
                    this._fieldMeasureTimeOnStation = (double)oOrigValue;
                    oOrigValue = objTemp;
                    break;
                }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CameraBlob_Created:
                {
                    Logger.DoLog("Object [" + this.ObjectTypeName+ "] OID [" + this.OID_Long + "] PropertyId [" + ePropertyId + "] Value ] [" + this._fieldCreated + "] Orig Value = [" + oOrigValue + "].", "Undo");
                    object objTemp = this._fieldCreated;
                    this._fieldCreated = (DateTime)oOrigValue;
                    oOrigValue = objTemp;
                    break;
                }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CameraBlob_Stream:
                {
                    Logger.DoLog("Object [" + this.ObjectTypeName+ "] OID [" + this.OID_Long + "] PropertyId [" + ePropertyId + "] Value ] [" + this._fieldStream + "] Orig Value = [" + oOrigValue + "].", "Undo");
                    // A replaced wrapper is detached from caches and parent, the same way the
                    // Stream setter does it, before the old one is restored.
                    if (this._fieldStream != null && this._fieldStream != (StreamWrapper)oOrigValue)
                    {
                        this._fieldStream.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    StreamWrapper objTemp = this._fieldStream;
                    this._fieldStream = (StreamWrapper)oOrigValue;
                    // The restored wrapper is re-parented and re-cached; restoring null leaves
                    // nothing attached.
                    if (this._fieldStream != null)
                    {
                        this._fieldStream.SetParent(this, false, true);
                        this._fieldStream.AddToServerObjectSubObjectCache(this);
                    }
                    oOrigValue = objTemp;
                    break;
                }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CameraBlob_Type:
                {
                    Logger.DoLog("Object [" + this.ObjectTypeName+ "] OID [" + this.OID_Long + "] PropertyId [" + ePropertyId + "] Value ] [" + this._fieldType + "] Orig Value = [" + oOrigValue + "].", "Undo");
                    object objTemp = this._fieldType;
                    // The stored value is cast back to the enum, which works because the setter
                    // recorded the enum itself.
                    this._fieldType = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobType)oOrigValue;
                    oOrigValue = objTemp;
                    break;
                }
                default:
                {
                    // Properties not handled here, such as TimeStamp, which has no setter, go to
                    // the custom undo hook.
                    oOrigValue = OnCustomUndo(ePropertyId, oOrigValue);
                    break;
                }
            }
        }
        #endregion
    
        #region Internal Search Methods
        /// <summary>
        /// This method loads this object from backend and finds (and returns) the object specified with the OID from the object tree locally.
        /// </summary>
        /// <param name="nOid">The OID of the object to be found</param>
        /// <returns>Object with the OID in one of the lower hierarchies</returns>
        /// <remarks>
        /// Please only use this method if you are sure that you need to load this object!
        /// This method does not automatically load this method or any any objects from the backend.
        /// The search is done down the object hiearchy, so no objects above this object will searched
        /// The entire object tree is searched.
        /// </remarks>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return this.InternalFindObject((long) nOid);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "This is an auto-generated file - we don't care about this 'maintainability issue' for now")]
        /// <summary>
        /// This method loads this object from backend and finds (and returns) the object specified with the OID from the object tree locally.
        /// </summary>
        /// <param name="nOid">The OID of the object to be found</param>
        /// <returns>Object with the OID in one of the lower hierarchies</returns>
        /// <remarks>
        /// Please only use this method if you are sure that you need to load this object!
        /// This method does not automatically load this method or any any objects from the backend.
        /// The search is done down the object hiearchy, so no objects above this object will searched
        /// The entire object tree is searched.
        /// </remarks>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // Check for this object
                if (this.OID_Long == nOid)
                {
                    return (IObject)this;
                }
                
                // Check for aggregation/members
                IObject internalData = null;

                
                if (this._fieldStream != null)
                {
                    
                    // The direct child is tested first, then its own sub-tree, and only after both
                    // the custom hook.
                    if(this._fieldStream.OID_Long == nOid)
                    {
                        return (IObject)this._fieldStream;
                    }
                    
                    // Recursion is through InternalIObject so the child does not log or wrap the
                    // search a second time.
                    internalData = (((InternalIObject)this._fieldStream).InternalFindObject(nOid));
                    
                    if (internalData != null)
                    {
                        return internalData;
                    }

                    
                }

                // Check for custom objects
                internalData = this.OnInternalFindObject(nOid);
                return internalData;
            }
            catch (Exception e)
            {
                Logger.DoLog("CameraBlob.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "This is an auto-generated file - we don't care about this 'maintainability issue' for now")]
        /// <summary>
        /// This method loads this object from backend and finds (and returns) the object specified with the OID from the object tree locally.
        /// </summary>
        /// <param name="nOid">The OID of the object to be found</param>
        /// <returns>Object with the OID in one of the lower hierarchies</returns>
        /// <remarks>
        /// This method does not automatically load this method or any any objects from the backend.
        /// Please only use this method if you are sure that you need to load this object!
        /// This method does not automatically load this method or any any objects from the backend.
        /// This searches down the object hiearchy, so no objects above this object will searched
        /// </remarks>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return this.InternalFindObjectDeep((long) nOid);
        }

        /// <summary>
        /// This method loads this object from backend and finds (and returns) the object specified with the OID from the object tree locally.
        /// </summary>
        /// <param name="nOid">The OID of the object to be found</param>
        /// <returns>Object with the OID in one of the lower hierarchies</returns>
        /// <remarks>
        /// This method does not automatically load this method or any any objects from the backend.
        /// Please only use this method if you are sure that you need to load this object!
        /// This method does not automatically load this method or any any objects from the backend.
        /// This searches down the object hiearchy, so no objects above this object will searched
        /// </remarks>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "This is an auto-generated file - we don't care about this 'maintainability issue' for now")]
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
				IObject internalData = null;

                // Check for this object
                if (this.OID_Long == nOid)
                {
                    return (IObject)this;
                }
                
                // Check for aggregation/members
                
                if (this._fieldStream != null)
                {
                    
                    // Same order as InternalFindObject, but recursing with the deep variant so the
                    // child applies its own deep rules.
                    if(this._fieldStream.OID_Long == nOid)
                    {
                        return (IObject)this._fieldStream;
                    }
                    
                    internalData = (((InternalIObject)this._fieldStream).InternalFindObjectDeep(nOid));
                    
                    if (internalData != null)
                    {
                        return internalData;
                    }

                    
                }

                // Check for custom objects
                internalData = this.OnInternalFindObjectDeep(nOid);
                return internalData;
            }
            catch (Exception e)
            {
                Logger.DoLog("CameraBlob.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// This method loads this object from backend and finds (and returns) the server object specified with the OID from the object tree locally.
        /// </summary>
        /// <param name="nServerObjectId">The OID of the server object to be found</param>
        /// <returns>Server object with the OID in one of the lower hierarchies</returns>
        /// <remarks>
        /// This method does not automatically load this method or any any objects from the backend.
        /// Please only use this method if you are sure that you need to load this object!
        /// This method does not automatically load this method or any any objects from the backend.
        /// To start from the root (i.e. Equipment), use the root object.
        /// </remarks>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "This is an auto-generated file - we don't care about this 'maintainability issue' for now")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return this.InternalFindServerObject((long) nServerObjectId);
        }

        /// <summary>
        /// This method loads this object from backend and finds (and returns) the server object specified with the OID from the object tree locally.
        /// </summary>
        /// <param name="nServerObjectId">The OID of the server object to be found</param>
        /// <returns>Server object with the OID in one of the lower hierarchies</returns>
        /// <remarks>
        /// This method does not automatically load this method or any any objects from the backend.
        /// Please only use this method if you are sure that you need to load this object!
        /// This method does not automatically load this method or any any objects from the backend.
        /// To start from the root (i.e. Equipment), use the root object.
        /// </remarks>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "This is an auto-generated file - we don't care about this 'maintainability issue' for now")]
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject internalData = null;
                
                // Check for aggregation/members
                
                if (this._fieldStream != null)
                {
                    
                    // Unlike the other searches, neither this object's OID nor the stream's OID is
                    // compared; only the stream's own sub-tree and the custom hook can produce a
                    // match.
                    internalData = (((InternalIObject)this._fieldStream).InternalFindServerObject(nServerObjectId));
                                    
                    if (internalData != null)
                    {
                        return internalData;
                    }

                    
                }

                // Check for custom objects
                internalData = this.OnInternalFindServerObject(nServerObjectId);
                return internalData;
            }
            catch (Exception e)
            {
                Logger.DoLog("CameraBlob.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        /// <summary>
        /// This method loads this object from backend and recursively parses through the object tree below this object and returns the server objects in this object tree.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Flag to indicate, that only loaded objects are to be included.</param>
        /// <param name="nHierarchyLevel">Current hierarchy level in the tree</param>
        /// <param name="dictServerObjects">Dictionary of server objects (supplied by calling method) to append to.</param>
        /// <remarks>
        /// Please only use this method if you are sure that you need to load this object!
        /// It will use <see cref="ServerParentNamed"> of objects to determine whether they are server object.
        /// Therefore it is essential to maintain a valid reference to the server object in this property.
        /// This method will not check for server objects in aggregations and/or associations below this object.
        /// </remarks>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "This is an auto-generated file - we don't care about this 'maintainability issue' for now")]
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level grows by one per step down the tree. Example: a caller at level 2
                // makes the stream's sub-tree report from level 3.
                nHierarchyLevel = nHierarchyLevel + 1;
                // Check for aggregation/members
                if (this._fieldStream != null && this._fieldStream.IsResourceObject==false)
                {
            
                    ((InternalIObject)this._fieldStream).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

                }

                // Check for custom objects
                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("CameraBlob.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        /// <summary>
        /// This method recursively parses through the object tree below this object and returns the sub objects in this object tree.
        /// </summary>
        /// <param name="childObjects">List of sub objects (supplied by calling method) to append to.</param>
        /// <remarks>
        /// This method will not follow any aggregations/associations to parse through the object tree.
        /// </remarks>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "This is an auto-generated file - we don't care about this 'maintainability issue' for now")]
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is always added first, before its children, so the list comes out in
                // pre-order.
                childObjects.Add(this);
                // Check for aggregation/members
                if (this._fieldStream != null && this._fieldStream.IsResourceObject==false && this._fieldStream.IsNamedObject == false)
                {
            
                    ((InternalIObject)this._fieldStream).InternalGetChildSubObjects(childObjects);

                }

                // Check for custom objects
                this.OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("CameraBlob.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        /// <summary>
        /// This method checks whether the passed OID is present in the object tree below this object.
        /// </summary>
        /// <param name="nOid">The OID of the object to be found.</param>
        /// <returns>Flag to indicate whether the OID is present in the object tree below this object.</returns>
        /// <remarks>
        /// All objects are searched, no matter which aggregation/association or type of object to be found.
        /// Please only use this method if you are sure that you need to load this object!
        /// This method does not automatically load this method or any any objects from the backend.
        /// </remarks>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "This is an auto-generated file - we don't care about this 'maintainability issue' for now")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return this.InternalIsReferencedInHierarchy((long) nOid);
        }
        
        /// <summary>
        /// This method checks whether the passed OID is present in the object tree below this object.
        /// </summary>
        /// <param name="nOid">The OID of the object to be found.</param>
        /// <returns>Flag to indicate whether the OID is present in the object tree below this object.</returns>
        /// <remarks>
        /// All objects are searched, no matter which aggregation/association or type of object to be found.
        /// Please only use this method if you are sure that you need to load this object!
        /// This method does not automatically load this method or any any objects from the backend.
        /// </remarks>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "This is an auto-generated file - we don't care about this 'maintainability issue' for now")]
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // Check for this object
                if(this.OID_Long == nOid)
                {
                    return true;
                }

                
                // Check for aggregation/members 
                if (this._fieldStream != null)
                {
                    if(this._fieldStream.OID_Long == nOid)
                    {
                        return true;
                    }
                    
                    if(((InternalIObject)this._fieldStream).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                

                // Check for custom objects
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("CameraBlob.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion
    
        #region ObjectCreation
        /// <summary>
        /// Constructor
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use CameraBlob(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public CameraBlob(double? dMeasureTimeOnStation, DateTime? objCreated, StreamWrapper objStream, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobType? objType)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting CameraBlob(dMeasureTimeOnStation,objCreated,objStream==null?0:objStream.OID,(DataContractBizTypes.BlobType)(int)objType)");
            }
            // The transaction opens before the retry loop and closes after it, so server-side
            // creation and initial data form one unit.
            using (var transaction = new TransactionScope(this.SessionInstance))
            {
                int i = 0;

                lock (this.LockObject)
                {
                    while (i < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                                continue;
                            }
                            else
                            {
                                // A fresh contract is filled only with the arguments actually
                                // supplied; null arguments keep the contract's defaults and are
                                // left to the server.
                                Contracts.Data.Business.Objects.CameraBlob objectData = new Contracts.Data.Business.Objects.CameraBlob();
                                if(dMeasureTimeOnStation != null )
                                {
                                    objectData.MeasureTimeOnStation = (double)dMeasureTimeOnStation;
                                }
                                if(objCreated != null )
                                {
                                    objectData.Created = (DateTime)objCreated;
                                }
                                if(objStream != null )
                                {
                                    // Only a stub carrying the stream's OID is sent, so the stream
                                    // must already exist with a valid OID.
                                    objectData.Stream = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StreamWrapper(){OID_Long = objStream.OID_Long};
                                }
                                if(objType != null )
                                {
                                    objectData.Type_Int = (int)objType;
                                }
                                // The server's reply, not the arguments, becomes the local state,
                                // including the OID and any values the server fills in.
                                this.LoadData(this.GetChannel().CreateWithInitialData(objectData));
                                this.SessionInstance.IsServiceAlive = true;
                                // break rather than return, so the commit below still runs.
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance);
                        }
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("CameraBlob(double? dMeasureTimeOnStation,System.DateTime? objCreated,ProxyBiz.StreamWrapper objStream,ProxyBizTypes.BlobType? objType): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }

                // Reached after success or after retries are used up; in the latter case the
                // object has no loaded data.
                transaction.Commit();
            }
        }
        
        /// <summary>
        /// Constructor
        /// </summary>
        public CameraBlob(double? dMeasureTimeOnStation, DateTime? objCreated, StreamWrapper objStream, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobType? objType, Session session): base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting CameraBlob(dMeasureTimeOnStation,objCreated,objStream==null?0:objStream.OID,(DataContractBizTypes.BlobType)(int)objType)");
            }
            using (var transaction = new TransactionScope(this.SessionInstance))
            {
                int i = 0;

                lock (this.LockObject)
                {
                    while (i < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                                continue;
                            }
                            else
                            {
                                // Same as the obsolete constructor, but within the explicitly
                                // passed session, so the object is created on that adapter.
                                Contracts.Data.Business.Objects.CameraBlob objectData = new Contracts.Data.Business.Objects.CameraBlob();
                                if(dMeasureTimeOnStation != null )
                                {
                                    objectData.MeasureTimeOnStation = (double)dMeasureTimeOnStation;
                                }
                                if(objCreated != null )
                                {
                                    objectData.Created = (DateTime)objCreated;
                                }
                                if(objStream != null )
                                {
                                    objectData.Stream = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StreamWrapper(){OID_Long = objStream.OID_Long};
                                }
                                if(objType != null )
                                {
                                    objectData.Type_Int = (int)objType;
                                }
                                // LoadData registers the new object in this session's newly
                                // created cache, keyed by the OID the server returned.
                                this.LoadData(this.GetChannel().CreateWithInitialData(objectData));
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance);
                        }
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("CameraBlob(double? dMeasureTimeOnStation,System.DateTime? objCreated,ProxyBiz.StreamWrapper objStream,ProxyBizTypes.BlobType? objType, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }

                transaction.Commit();
            }
        }        
        #endregion ObjectCreation
    }
}

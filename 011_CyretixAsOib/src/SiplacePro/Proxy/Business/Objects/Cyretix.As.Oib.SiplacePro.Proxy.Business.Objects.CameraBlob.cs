/*
 * Defines CameraBlob, a client-side proxy for a remote camera blob object: a measure time, a
 * creation date, a blob type, a timestamp and one aggregated StreamWrapper sub-object. Its fields
 * are filled by LoadData from a data contract, which the server returns on create or reload or
 * which parent objects pass in. Each public setter first sends the new value over the ICameraBlob
 * channel, then records the old value with RollbackManager and only then changes the local field.
 * Every remote call runs inside the same retry loop, which checks that the service is alive and
 * hands communication errors to ReliableChannelHelper. Create, delete and update notifications and
 * IUndo.Undo change the fields locally without calling the server, and the Find and GetChild
 * methods walk from this object into the Stream sub-object and then into overridable hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Utils;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.Serialization;
    using Architecture.Types;
    
    /// <summary>
    /// An AgC CameraBlob data object's primary function is to pass CameraBlob information from
    /// the ViPro server code to the ViPro client code.The CameraBlob data object is neither
    /// persisted, nor does it ever contain real logic.
    /// </summary>
    [Serializable()]
    public sealed class CameraBlob : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo {
        /// <summary>
        /// Stays at default(DateTime) until LoadData, an update notification, the setter or an undo
        /// writes it.
        /// </summary>
        private DateTime _fieldCreated;
        /// <summary>
        /// The only sub-object this class manages itself; it is null when the loaded contract has
        /// no stream, and the Find, GetChild and IsReferenced methods below descend into it
        /// whenever it is set.
        /// </summary>
        private StreamWrapper _fieldStream;
        /// <summary>
        /// Starts at 0, matching the DefaultValue(0) on MeasureTimeOnStation, so a client-side
        /// instance with no update packet reports the declared default.
        /// </summary>
        private double _fieldMeasureTimeOnStation = 0d;
        /// <summary>
        /// Starts at BlobType.Blob, matching the DefaultValue attribute on Type.
        /// </summary>
        private BlobType _fieldType = BlobType.Blob;
        /// <summary>
        /// Has no setter; only LoadData and the TimeStamp update packet change it.
        /// </summary>
        private double _fieldTimeStamp = 0d;

        /// <summary>
        /// Runs after the serializer has rebuilt the object graph: it binds the object to the
        /// session used for deserialization, then registers resource objects in the static cache
        /// and finally restores parent links.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender) {
            this.SetSessionInstance(Session.InitializingSessionForDeserialization);
            // With no session or for non-resource objects nothing is cached; parents are still
            // restored below.
            if ((this._session != null)
                        && this.IsResourceObject) {
                // Registers the object under its OID so later lookups in this session find this
                // instance rather than a new copy.
                this._session.ObjectCache.AddStaticNonServer(this.OID, this);
            }
            // Runs last, after the session is bound and the object cached.
            this.SetParentsAfterDeserialization();
        }
        /// <summary>
        /// CameraBlob Constructor
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use CameraBlob(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public CameraBlob()
        { 
            // implements logger when its debug mode.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting CameraBlob()" );

            // Neither this constructor nor any other loop in this class increments the counter;
            // only ForceCheckAlive and HandleCommunicationError advance it, through the ref
            // argument, so those helpers decide when the loop runs out.
            Int32 nRetryCount = 0;
            // When the counter reaches the limit without the success branch running, the loop ends
            // and the constructor returns with no data loaded.
            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                // While the service is marked dead and the session is not initializing, each pass
                // calls ForceCheckAlive and never reaches the Create call.
                try
                {
                    // if service provider is not alive then perform a check if the server is alive
                    // otherwise proceed as usual.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        //calls an entry point method to check if the service provider created a new instance and is dead or alive.
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                    }
                    else
                    {   
                        // Create asks the server for a new object and LoadData copies the returned
                        // contract into the fields, including the OID.
                        LoadData(GetChannel().Create());
                        // Set only after the call and the load succeed, so later loops on this
                        // session go straight to the server again.
                        SessionInstance.IsServiceAlive = true;
                        // Leaves the retry loop after the first success.
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException exc)
                {
                    // Communication faults are not rethrown here; the helper receives the counter
                    // by reference and the loop tries again while the counter stays below the
                    // limit.
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exc)
                {
                    // Socket errors take the same path as communication faults.
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, this.SessionInstance);
                }
                catch (Exception exc) 
                { 
                    // Any other exception is logged at error level and then rethrown unchanged,
                    // which ends construction at once with no retry.
                    Logger.DoLog("CameraBlob(): Got exception!", Logger.LogLevel.Error, exc);
                    // The original stack trace is kept because throw without an argument is used.
                    throw;
                }
            } //end - retry construct.
        }
        /// <summary>
        /// CameraBlob Constructor
        /// </summary>
        /// <param name="session">-Specify the Session reference for multiple adapter connectivity.</param>
        public CameraBlob(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session)
        {
            // implements logger when its debug mode.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting CameraBlob()" );

            // Same retry scheme as the parameterless constructor, but SessionInstance is the
            // session passed to the base constructor instead of the single default one.
            Int32 nRetryCount = 0;
            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                // A pass that reaches ForceCheckAlive performs no Create; the object is created
                // only on a pass where the service counts as alive or the session is initializing.
                try
                {
                    // if service provider is not alive then perform a check if the server is alive
                    // otherwise proceed as usual.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        //calls an entry point method to check if the service provider created a new instance and is dead or alive.
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                    }
                    else
                    {   
                        // The server creates the object; LoadData fills the fields and registers
                        // the instance in the session cache.
                        LoadData(GetChannel().Create());
                        // Marks the service alive for every proxy that shares this session.
                        SessionInstance.IsServiceAlive = true;
                        // Ends the loop after success.
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException exc)
                {
                    // Handed to the helper with the shared counter; other proxies on the same
                    // session are affected by whatever it sets.
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exc)
                {
                    // Socket errors are handled exactly like communication faults.
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, this.SessionInstance);
                }
                catch (Exception exc) 
                { 
                    // Logged with this overload's signature before the exception propagates to the
                    // caller.
                    Logger.DoLog("CameraBlob(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                    // Rethrows without retrying.
                    throw;
                }
            } //end - retry construct.
        }
        /// <summary>
        /// CameraBlob Constructor (Server Object)
        /// </summary>
        internal CameraBlob(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob data, IObject parent, Session session) : 
                base(session)
        {
            // Wraps existing server data with no remote call; the parent is attached, the contract
            // is copied in, and only then is the object added to the parent's sub-object cache.
            this.SetParent(parent, true, true);  // Initialize parent first!
            // LoadData sets the OID, which AddToServerObjectSubObjectCache on the next line runs
            // after.
            this.LoadData(data);                            // Attempt to load data
            // Done last so the cache entry is made for an object whose OID and fields are already
            // loaded.
            this.AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// CameraBlob Constructor (Server Object)
        /// </summary>
        internal CameraBlob(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob data, IObject parent, AssociationId aid, Session session) : 
                base(session)
        {
            // Same as the constructor above except that SetParent gets false as its second
            // argument and the association id is kept.
            this.SetParent(parent, false, true);  // Initialize parent first!
            // Loads fields and OID before the association id is stored and the cache entry is
            // made.
            this.LoadData(data);                            // Attempt to load data
            // Stored for OnUpdatedAssociation, which sends it to the server as an int.
            this._aid = aid;
            // Added to the parent's sub-object cache after OID and association id are set.
            this.AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// CameraBlob Constructor (Client Object created on clientside)
        /// </summary>
        internal CameraBlob(IObject parent, NotificationCreateSubObject notificationCreate, Session session) :
                base(session, notificationCreate)
        {
            // Builds a client-side object from a create notification; the base constructor
            // receives the notification and no server call is made.
            SetParent(parent, false, true);  // Initialize parent first!
            // Sets the object type explicitly because LoadData, which would otherwise set it, is
            // not called on this path.
            UpdateObjectType(ObjectType.CameraBlob);

            // Without an update part in the notification, every field keeps its declared default:
            // 0, BlobType.Blob, default DateTime and a null stream.
            if (notificationCreate.NotificationUpdate != null)
            {
                // Applies each packet through the same switch used for live update notifications,
                // so version handling is the same.
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // Marked loaded even if no packets arrived, so the object counts as loaded with
            // default values.
            IsLoaded = true;
            // Registers in the parent's cache only after the fields are populated.
            this.AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// CameraBlob Constructor (Client Object created on clientside)
        /// </summary>
        internal CameraBlob(IObject parent, AssociationId aid, Session session) :
                base(session)
        {
            // Creates an empty client-side object bound to an association; fields stay at their
            // defaults until notifications or LoadData fill them.
            SetParent(parent, false, true);  // Initialize parent first!
            // Type must be set here because no data contract is loaded.
            UpdateObjectType(ObjectType.CameraBlob);
            // Kept for OnUpdatedAssociation.
            this._aid = aid;
            // Marked loaded without data; for a resource object a later LoadData call would then
            // return early.
            IsLoaded = true;
            // Added to the parent's cache with whatever OID the base constructor left.
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Load lightweight DataContract for this object (that is stored in sub class)
        /// </summary>
        internal override void LoadDataFromBase(ObjectBase data)
        {
            // An as-cast yields null for any other contract type, so a mismatched argument is
            // ignored silently rather than throwing.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob dataContract = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob;
            // Only a CameraBlob contract reaches the typed LoadData.
            if (dataContract != null)
            {
                this.LoadData(dataContract);
            }
        }
        
        /// <summary>
        /// Copies a data contract into this proxy under LockObject so concurrent loads of the same
        /// instance do not interleave; it sets the OID, registers the instance, copies every field,
        /// resolves the stream sub-object and marks the object loaded as the final step.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob data)
        {
            // Every field written below is written while this lock is held.
            lock (this.LockObject)
            {
                // A resource object that is already loaded returns at once, so Reload and later
                // loads leave its fields untouched.
                if (this.IsLoaded && this.IsResourceObject)
                {
                    return; // Resources are static so we may load them only once.
                }

                // A null contract throws a NullReferenceException here, before any state is
                // changed.
                Logger.DoLog("Loading CameraBlob with OID: {0}", data.OID );

                // If anything below throws, the object stays marked as not loaded.
                this.IsLoaded = false; // In case Load throws an exception
                // Negative OIDs are looked up in the session's map; for example, if MapOids maps
                // -5 to 1200, the contract's OID becomes 1200 before SetOid, and an unmapped -5
                // stays -5.
                if (data.OID < 0)
                {
                    if (this.SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        // This writes the mapped OID back into the caller's contract object, not
                        // just into this proxy.
                        data.OID = SessionInstance.MapOids[data.OID];    
                    }
                }
                // Must precede the cache registration below, which is keyed by OID.
                this.SetOid(data.OID);      // Load Oid
                base.LoadData(data);                    // Load base Data
                // The instance is registered in the newly-created cache before its own fields are
                // copied.
                this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID, this);

                this._fieldMeasureTimeOnStation = data.MeasureTimeOnStation;
                this._fieldCreated = data.Created;
                // The int is cast to BlobType with no range check, so any value the server sends
                // is stored as is.
                this._fieldType = (BlobType)data.Type_Int;
                this._fieldTimeStamp = data.TimeStamp;

                // A contract without a stream clears the local stream; a contract with one either
                // refreshes or replaces it.
                if (data.Stream != null)
                {
                    // The existing StreamWrapper instance is reused only when both its OID and its
                    // object type match the incoming contract; a mismatch on either creates or
                    // fetches another instance.
                    if ((this._fieldStream != null) &&
                        (this._fieldStream.OID == data.Stream.OID) &&
                        (this._fieldStream.ObjectType == (ObjectType)data.Stream.ObjectType_Int))
                    {
                        // Refreshes the current stream in place, so references to it held
                        // elsewhere stay valid.
                        this._fieldStream.LoadData(data.Stream);
                    }
                    else
                    {
                        // Gets the session's instance for the stream contract or creates one, with
                        // this object as parent under the CameraBlob_m_spStream association.
                        this._fieldStream = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StreamWrapper, StreamWrapper>(SessionInstance, data.Stream, this, AssociationId.CameraBlob_m_spStream, false);
                    }
                }
                else
                {
                    // No stream in the contract means no stream locally; the previous wrapper is
                    // not detached from the cache here.
                    _fieldStream = null;
                }

                // Resource objects also go into the static cache, which lets the early return at
                // the top of LoadData apply on the next load.
                if (this.IsResourceObject)
                {
                    // Keyed by the OID set above.
                    this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID, this);
                }

                // Sets the type after the base load so it is CameraBlob however the base data set
                // it.
                this.UpdateObjectType(ObjectType.CameraBlob);
                // The hook receives the fully copied contract before the object is marked loaded.
                OnLoadDataComplete(data);
                // Set only when every step above succeeded.
                IsLoaded = true;

            }
        }

        #region Reload Methods
        /// <summary>
        /// Reload Method
        /// </summary>
        public override void Reload()
        {
            // implements logger when its debug mode.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting CameraBlob.Reload()" );

            // Same retry scheme as the constructors; only helper calls move the counter.
            Int32 nRetryCount = 0;
            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                // A dead service on a non-initializing session sends the pass to ForceCheckAlive
                // instead of reloading.
                try
                {
                    // if service provider is not alive then perform a check if the server is alive
                    // otherwise proceed as usual.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        //calls an entry point method to check if the service provider created a new instance and is dead or alive.
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                    }
                    else
                    {   
                        // The server locates the object by OID, parent id and server object id and
                        // returns its current data contract.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob dataContract = GetChannel().Reload(OID, ParentId, ServerObjectId);
                        // For a resource object that is already loaded, LoadData returns without
                        // changes, so Reload does not refresh it.
                        this.LoadData(dataContract);
                        // Marked alive only after the reload and load succeed.
                        SessionInstance.IsServiceAlive = true;
                        // Ends the loop on success.
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException exc)
                {
                    // Communication faults are handed to the helper and retried while the counter
                    // allows.
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exc)
                {
                    // Socket errors are treated the same way.
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, this.SessionInstance);
                }
                catch (Exception exc) 
                { 
                    // Other errors are logged and propagate unchanged.
                    Logger.DoLog("CameraBlob.Reload(): Got exception!", Logger.LogLevel.Error, exc);
                    // Rethrown without retry.
                    throw;
                }
            } //end - retry construct.
        }
        #endregion

        #region Partial Define Methods

        #region Property - MeasureTimeOnStation

        /// <summary>
        /// MeasureTimeOnStation Property
        /// The time when the component shape was taught on a station (in ms ?)
        /// </summary>
        [DefaultValue(0)]
        [Documentation(@"The time when the component shape was taught on a station (in ms ?)")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double MeasureTimeOnStation {
            // Returns the cached value with no server call.
            get {
                // Reflects the last LoadData, setter, update packet or undo.
                return this._fieldMeasureTimeOnStation;
            }
            // Order inside the loop is server call, rollback record, then local field, so the
            // field only changes once the server has accepted the value.
            set {
                // double.Equals treats NaN as equal to NaN, unlike ==, so setting NaN over NaN
                // also returns here without a server call.
                if (this._fieldMeasureTimeOnStation.Equals(value))
                {
                    // Equal values produce no server call, no rollback entry and no transaction.
                    return;  // property is already set with the same value - do nothing !
                }

                // The scope surrounds the whole retry loop, so one rollback entry at most is
                // recorded per assignment.
                using (TransactionScope transactionContext = new TransactionScope(SessionInstance))
                {
                    // Counter advanced only by the helpers through ref.
                    Int32 nRetryCount = 0;
                    // Exhausting the retries leaves the field at its old value.
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        // A pass that only checks liveness changes nothing.
                        try
                        {
                            // if service provider is not alive then perform a check if the server is alive
                            // otherwise proceed as usual.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                //calls an entry point method to check if the service provider created a new instance and is dead or alive.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            }
                            else
                            {
                                // If this call throws, nothing below runs: no rollback entry is
                                // made and the field keeps its old value.
                                GetChannel().set_MeasureTimeOnStation(this.OID, this.ParentId, ServerObjectId, (double)value);                              

                                // Records the value before overwrite, which IUndo.Undo later
                                // receives as the value to restore.
                                RollbackManager.Set(this._fieldMeasureTimeOnStation, PropertyId.
                                    CameraBlob_MeasureTimeOnStation, this);
                                // Written only after the server accepted the change and the old
                                // value was recorded.
                                this._fieldMeasureTimeOnStation = value;
                                // Marks the session's service alive for other proxies.
                                SessionInstance.IsServiceAlive = true;
                                // Stops retrying after one success.
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            // Communication errors are retried through the helper.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)
                        {
                            // Socket errors are retried the same way.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, this.SessionInstance);
                        }
                        catch (Exception exc) 
                        { 
                            // Other errors are logged and rethrown, and the using block disposes
                            // the scope without reaching Commit.
                            Logger.DoLog("CameraBlob:double MeasureTimeOnStation: Got exception!", Logger.LogLevel.Error, exc);
                            // Propagates the original exception.
                            throw;
                        }
                    }//end - retry construct.

                    // Reached whenever the loop ends without an exception, including when retries
                    // ran out and nothing was sent.
                    transactionContext.Commit();
                }
            }
        }

        #endregion

        #region Property - Created

        /// <summary>
        /// Created Property
        /// The time/date when this CameraBlob was created
        /// </summary>
        [Documentation(@"The time/date when this CameraBlob was created")]
        [DefaultValue(null)]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public DateTime Created {
            // Returns the cached date without a server call.
            get {
                // Holds default(DateTime) until data arrives.
                return this._fieldCreated;
            }
            // Same server, rollback, then field order as MeasureTimeOnStation.
            set {
                // DateTime.Equals compares ticks only, so a value differing only in DateTimeKind
                // counts as equal and is not sent.
                if (this._fieldCreated.Equals(value))
                {
                    // No server call or rollback entry for an equal value.
                    return;  // property is already set with the same value - do nothing !
                }

                // One transaction around the whole retry loop.
                using (TransactionScope transactionContext = new TransactionScope(SessionInstance))
                {
                    // Advanced only by the helper calls.
                    Int32 nRetryCount = 0;
                    // Running out of retries leaves the date unchanged.
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        // Liveness passes perform no change.
                        try
                        {
                            // if service provider is not alive then perform a check if the server is alive
                            // otherwise proceed as usual.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                //calls an entry point method to check if the service provider created a new instance and is dead or alive.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            }
                            else
                            {
                                // The DateTime is passed as is, with no conversion.
                                GetChannel().set_Created(this.OID, this.ParentId, ServerObjectId, value);                              

                                // The previous date is stored so undo can restore it.
                                RollbackManager.Set(this._fieldCreated, PropertyId.
                                    CameraBlob_Created, this);
                                // Local field changes only after the server call succeeds.
                                this._fieldCreated = value;
                                // Session-wide liveness flag.
                                SessionInstance.IsServiceAlive = true;
                                // Leaves the loop after success.
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            // Retried through the helper.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)
                        {
                            // Retried through the helper.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, this.SessionInstance);
                        }
                        catch (Exception exc) 
                        { 
                            // Logged, then rethrown.
                            Logger.DoLog("CameraBlob:System.DateTime Created: Got exception!", Logger.LogLevel.Error, exc);
                            // The transaction is disposed without Commit on this path.
                            throw;
                        }
                    }//end - retry construct.

                    // Commits after the loop ends without an exception.
                    transactionContext.Commit();
                }
            }
        }

        #endregion

        #region Property - Stream

        /// <summary>
        /// Stream Property
        /// Pointer to the actual vision data.
        /// </summary>
        [Documentation(@"Pointer to the actual vision data")]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate)]
        public StreamWrapper Stream {
            // Returns the cached wrapper, which may be null.
            get {
                // No server call on read.
                return this._fieldStream;
            }
            // Besides sending the new stream's OID, the setter manages ownership: the old wrapper
            // leaves the sub-object cache and the new one is parented to this object and added to
            // it.
            set {
                // The check is skipped when the current stream is null, so assigning null over
                // null still reaches the server and records a rollback entry.
                if ((this._fieldStream != null)
                            && this._fieldStream.Equals(value))
                {
                    // Same instance or an Equals match means nothing is sent or recorded.
                    return;  // property is already set with the same value - do nothing !
                }

                // Runs before the transaction opens, so a check that throws leaves no rollback
                // entry.
                this.ValidateObjectSessionInstances(value);
                // Commit follows the retry loop, as in the other setters.
                using (TransactionScope transactionContext = new TransactionScope(SessionInstance))
                {
                    // Advanced only by the helpers.
                    Int32 nRetryCount = 0;
                    // Running out of retries leaves the stream and cache as they were.
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        // A liveness-only pass changes nothing.
                        try
                        {
                            // if service provider is not alive then perform a check if the server is alive
                            // otherwise proceed as usual.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                //calls an entry point method to check if the service provider created a new instance and is dead or alive.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            }
                            else
                            {
                                // remove old item from subobject cache
                                // PLEASE NOTE : This will destroy the Items if they are not owned by anybody else anymore !!!
                                if ((this._fieldStream != null)
                                            && (this._fieldStream != value))
                                {
                                    // Runs before the server call below, so if that call throws,
                                    // the old wrapper has already left the cache and lost its
                                    // parent while _fieldStream still refers to it.
                                    this._fieldStream.RemoveFromSubObjectCacheAndSetParentNull();
                                }
    
                                // A non-null value is sent by OID only; the wrapper's other data
                                // is not transmitted.
                                if (value != null)
                                {
                                    // The server links the stream by the OID of the given wrapper.
                                    GetChannel().set_Stream(this.OID, this.ParentId, ServerObjectId, value.OID);
                                    // Records the old wrapper, possibly null, for undo.
                                    RollbackManager.Set(this._fieldStream, PropertyId.
                                        CameraBlob_Stream, this);
                                    // The new wrapper becomes the cached stream once the server
                                    // accepted it.
                                    this._fieldStream = value;
                                    // This object becomes the wrapper's parent before the wrapper
                                    // is added to this object's sub-object cache.
                                    this._fieldStream.SetParent(this, false, true);  // parent pointer not nullable or resource, throw exception if null
                                    // Registered under this object so the Find and GetChild
                                    // methods and delete notifications can reach it.
                                    this._fieldStream.AddToServerObjectSubObjectCache(this);
                                }
                                else
                                {
                                    // Null is sent to clear the stream on the server.
                                    GetChannel().set_Stream(this.OID, this.ParentId, ServerObjectId, null);
                                    // Records the old wrapper for undo before clearing.
                                    RollbackManager.Set(this._fieldStream, PropertyId.
                                        CameraBlob_Stream, this);
                                    // Only the reference is cleared; the old wrapper was already
                                    // detached above when it was non-null.
                                    this._fieldStream = null;
                                }
                                // Marks the service alive after success.
                                SessionInstance.IsServiceAlive = true;
                                // Stops retrying.
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            // Retried through the helper.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)
                        {
                            // Retried through the helper.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, this.SessionInstance);
                        }
                        catch (Exception exc) 
                        { 
                            // Logged, then rethrown.
                            Logger.DoLog("CameraBlob:ProxyBiz.StreamWrapper Stream: Got exception!", Logger.LogLevel.Error, exc);
                            // The partial detach of the old wrapper is not reverted on this path.
                            throw;
                        }
                    }//end - retry construct.

                    // Commits once the loop ends normally.
                    transactionContext.Commit();
                }
            }
        }

        #endregion

        #region Property - Type

        /// <summary>
        /// Type Property
        /// Blob type. Returns constants associated with five different Blob (binary file) image
        /// types.
        /// </summary>
        [Documentation(@"Blob type. Returns constants associated with five different Blob (binary file) image types.")]
        [DefaultValue(BlobType.Blob)]
        [Model(true)]
        public BlobType Type {
            // Returns the cached enum with no server call.
            get {
                // Reflects LoadData, the setter, update packets and undo.
                return this._fieldType;
            }
            // Same server, rollback, then field order as the other setters.
            set {
                // Enum Equals compares the underlying values.
                if (this._fieldType.Equals(value))
                {
                    // Nothing is sent for an equal value.
                    return;  // property is already set with the same value - do nothing !
                }

                // One transaction around the loop.
                using (TransactionScope transactionContext = new TransactionScope(SessionInstance))
                {
                    // Advanced only by the helpers.
                    Int32 nRetryCount = 0;
                    // Running out of retries leaves the type unchanged.
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        // Liveness-only passes change nothing.
                        try
                        {
                            // if service provider is not alive then perform a check if the server is alive
                            // otherwise proceed as usual.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                //calls an entry point method to check if the service provider created a new instance and is dead or alive.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            }
                            else
                            {
                                // The enum is sent as its int value, the same form LoadData reads
                                // back from Type_Int.
                                GetChannel().set_Type_Int(this.OID, this.ParentId, ServerObjectId, (int)value);                              

                                // Stores the previous enum value for undo.
                                RollbackManager.Set(this._fieldType, PropertyId.
                                    CameraBlob_Type, this);
                                // Changed only after the server call succeeds.
                                this._fieldType = value;
                                // Session-wide liveness flag.
                                SessionInstance.IsServiceAlive = true;
                                // Exits after success.
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            // Retried through the helper.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)
                        {
                            // Retried through the helper.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, this.SessionInstance);
                        }
                        catch (Exception exc) 
                        { 
                            // Logged, then rethrown.
                            Logger.DoLog("CameraBlob:ProxyBizTypes.BlobType Type: Got exception!", Logger.LogLevel.Error, exc);
                            // Propagates the original exception.
                            throw;
                        }
                    }//end - retry construct.

                    // Committed after a normal loop exit.
                    transactionContext.Commit();
                }
            }
        }

        #endregion

        #region Property - TimeStamp

        /// <summary>
        /// TimeStamp Property
        /// The time/date
        /// </summary>
        [DefaultValue(0)]
        [Documentation(@"The time/date")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double TimeStamp {
            // Read-only; the value comes from LoadData or the CameraBlob_TimeStamp update packet
            // only.
            get {
                // Returns the cached double.
                return this._fieldTimeStamp;
            }
        }

        #endregion

        #region Property - CreatedDateString

        /// <summary>
        /// CreatedDateString Property
        /// </summary>
        [Model(false)]
        public String CreatedDateString {
            // Not cached: every read makes a server call through the retry loop.
            get {
                // Stays null if the loop ends without the success branch, so callers can receive
                // null.
                String result = default(String);
                // Advanced only by the helpers.
                Int32 nRetryCount = 0;
                // Bounded by the session's retry limit.
                while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    // Liveness-only passes leave the result null.
                    try
                    {
                        // if service provider is not alive then perform a check if the server is alive
                        // otherwise proceed as usual.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            //calls an entry point method to check if the service provider created a new instance and is dead or alive.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                        }
                        else
                        {
                            // The server formats the date; the local Created field is not used.
                            result = GetChannel().get_CreatedDateString(this.OID, this.ParentId, ServerObjectId);                      
                            // Marks the service alive after a successful read.
                            SessionInstance.IsServiceAlive = true;
                            // Leaves the loop as soon as a value is obtained.
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException exc)
                    {
                        // Retried through the helper.
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exc)
                    {
                        // Retried through the helper.
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, this.SessionInstance);
                    }
                    catch (Exception exc) 
                    { 
                        // Logged, then rethrown to the caller of the getter.
                        Logger.DoLog("CameraBlob:string CreatedDateString: Got exception!", Logger.LogLevel.Error, exc);
                        // Propagates the original exception.
                        throw;
                    }
                }
                // Either the server string or null.
                return result;
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Tells the server that this object's association changed, using the same retry scheme as
        /// the setters but with no transaction or rollback entry.
        /// </summary>
        protected override void OnUpdatedAssociation() {

            // implements logger when its debug mode.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting CameraBlob.OnUpdatedAssociation()" );

            // Advanced only by the helpers.
            Int32 nRetryCount = 0;
            // Bounded by the session's retry limit.
            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                // Liveness-only passes send nothing.
                try
                {
                    // if service provider is not alive then perform a check if the server is alive
                    // otherwise proceed as usual.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        //calls an entry point method to check if the service provider created a new instance and is dead or alive.
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                    }
                    else
                    {
                        // ServerObjectId is passed as both the first and third arguments, and the
                        // stored association id goes as an int.
                        GetChannel().AssociationChanged_Int(this.ServerObjectId, this.ParentId, this.ServerObjectId, (int)this._aid);
                        // Marks the service alive after the call.
                        SessionInstance.IsServiceAlive = true;
                        // Exits after success.
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException exc)
                {
                    // Retried through the helper.
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exc)
                {
                    // Retried through the helper.
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, this.SessionInstance);
                }
                catch (Exception exc) 
                { 
                    // Logged, then rethrown.
                    Logger.DoLog("CameraBlob.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exc);
                    // Propagates the original exception.
                    throw;
                }
            } //end - retry construct.
        }
        #region Partial Explicit Define Methods
        /// <summary>
        /// Every remote call in this class goes through this method, which asks SessionManager for
        /// the channel named "ICameraBlob" on this object's session.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ICameraBlob GetChannel() {
            // The channel is requested on every call and never stored in a field of this class.
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ICameraBlob>("ICameraBlob", this.SessionInstance);
        }
        /// <summary>
        /// Gives callers of the IProxy interface the same ICameraBlob channel that this class uses.
        /// </summary>
        object IProxy.GetProxy()
        {
            // Returns the result of GetChannel.
            return GetChannel();
        }
        #endregion

        /// <summary>
        /// Handles the creation of a sub-object under this object; only the stream association is
        /// handled here, and every other association goes to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // The notification carries the association as an int, cast here for the comparison.
            AssociationId aid = (AssociationId)notificationCreate.AID_Int;

            // A stream notification never reaches the custom hook, because of the return below.
            if (aid == AssociationId.CameraBlob_m_spStream)
            {
                // A stream that already exists with a nonzero OID is kept, so a repeated create
                // notification does not replace it.
                if ( (_fieldStream == null) ||
                     (_fieldStream.OID == 0) )
                {
                    // Gets or creates the wrapper from the notification, with this object as
                    // parent.
                    this._fieldStream = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<StreamWrapper>(SessionInstance, notificationCreate, this);
                }
                // Stream notifications end here.
                return;
            }

            // Associations this class does not handle are passed to the overridable hook.
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Returns true only when the deleted OID is the current stream's; otherwise the custom
        /// hook decides.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(Int32 nDeleteSubObjectOid)
        {
            // With no stream, the call goes straight to the hook.
            if (_fieldStream != null)
            {
                // Matches by OID alone.
                if (_fieldStream.OID == nDeleteSubObjectOid)
                {
                    // Could be that we do not have a SetterMethod for this Subobject on the serverside
                    // Do a check to see if we can find the parentObject and remove the Subobject to
                    // eliminate DeletedObject notifications on Forms.
                    if (this.ServerParentNamed != null)
                    {
                        // Removes the wrapper from the named server parent's sub-objects so no
                        // deleted-object notification is raised for it; with no such parent this
                        // step is skipped.
                        this.ServerParentNamed.RemoveSubObject(_fieldStream);
                    }
                    // The reference is cleared whether or not a named parent was found.
                    _fieldStream = null;
                    // Signals that this object handled the deletion.
                    return true;
                }
            }

            // Non-matching OIDs are handled by the hook.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies each packet of an update notification in order, so when one notification has two
        /// packets for the same property, the later packet is applied last.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // An empty packet list changes nothing.
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // The packet version goes to SetVersionAndUpdate for every case except Created.
                int ver = packet.Version;
                // The int property id is cast to PropertyId to pick the field.
                switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.CameraBlob_MeasureTimeOnStation:
                        // NewValue is cast to double, so a packet value of another boxed type
                        // throws InvalidCastException.
                        this.SetVersionAndUpdate<double>(PropertyId.CameraBlob_MeasureTimeOnStation, ver, ref _fieldMeasureTimeOnStation, (double)packet.NewValue);
                        break;
                    case PropertyId.CameraBlob_Created:
                        // Created is assigned directly from DateTimeValue, with no version passed,
                        // unlike the other cases.
                        _fieldCreated = packet.DateTimeValue;
                        break;
                    case PropertyId.CameraBlob_Stream:
                        // The new wrapper is stored through the versioned update; parent and cache
                        // are not adjusted here as the setter does.
                        this.SetVersionAndUpdate<StreamWrapper>(PropertyId.CameraBlob_Stream, ver, ref _fieldStream, (StreamWrapper)packet.NewValue);
                        break;
                    case PropertyId.CameraBlob_Type:
                        // NewValue must unbox as a BlobType for this cast to succeed.
                        this.SetVersionAndUpdate<BlobType>(PropertyId.CameraBlob_Type, ver, ref _fieldType, (BlobType)packet.NewValue);
                        break;
                    case PropertyId.CameraBlob_TimeStamp:
                        // This packet and LoadData are the only ways TimeStamp changes.
                        this.SetVersionAndUpdate<double>(PropertyId.CameraBlob_TimeStamp, ver, ref _fieldTimeStamp, (double)packet.NewValue);
                        break;
                    default:
                        // Unknown property ids go to the custom hook one packet at a time.
                        OnCustomProcessUpdateNotification(packet);
                    break;
                }
            }
        }

        /// <summary>
        /// Logging wrapper around InternalFindObject; the search itself happens there.
        /// </summary>
        public override IObject FindObject(int nOid)
        {
            // Stays null if the search throws, so the finally block logs a miss before the
            // exception propagates.
            IObject result = null;

            // Start message only in debug mode; the result message in finally is always logged.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting CameraBlob[{1}]:FindObject({0})", nOid, OID );

            try
            {
                // Searches this object, the stream and the hook.
                result = InternalFindObject(nOid);
            }
            catch (Exception exc)
            {
                // Logged, then rethrown after the finally block runs.
                Logger.DoLog("CameraBlob.FindObject(): Got exception!", Logger.LogLevel.Error, exc);
                // Propagates the original exception.
                throw;
            }
            finally
            {
                // Logs the concrete type name of the object found.
                if (result != null) {
                    // Logs the looked-up id, the found type and this object's OID.
                    Logger.DoLog("CameraBlob[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID );
                }
                else {
                    // Also logged when the search threw.
                    Logger.DoLog("CameraBlob[{1}].FindObject({0}) did not find Object", nOid, OID );
                }

            }

            // Null when nothing matched.
            return result;
        }

        /// <summary>
        /// Logging wrapper around InternalFindObjectDeep, with the same miss logging on exceptions.
        /// </summary>
        public override IObject FindObjectDeep(int nOid)
        {
            // Null unless the deep search finds a match.
            IObject result = null;

            // Debug-only start message.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting CameraBlob[{1}]:FindObjectDeep({0})", nOid, OID );

            try
            {
                // Deep search through this object and the stream.
                result = InternalFindObjectDeep(nOid);
            }
            catch (Exception exc)
            {
                // Logged, then rethrown after finally.
                Logger.DoLog("CameraBlob.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
                // Propagates the original exception.
                throw;
            }
            finally
            {
                // Logs the type found.
                if (result != null) {
                    // Includes the id, the type name and this OID.
                    Logger.DoLog("CameraBlob[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID );
                }
                else {
                    // Logged for misses and exceptions alike.
                    Logger.DoLog("CameraBlob[{1}].FindObjectDeep({0}) did not find Object", nOid, OID );
                }

            }

            // Null when nothing matched.
            return result;
        }

        /// <summary>
        /// Collects server objects below this one into the caller's dictionary, keyed by object
        /// with its hierarchy level as value.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
           // Checked before logging, since the finally block reads dictServerObjects.Count.
           if (dictServerObjects == null) throw new System.ArgumentNullException("dictServerObjects");

            // Debug-only start message.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting CameraBlob[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID );

            try
            {
                // Descends into the stream and the hook.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exc)
            {
                // Logged, then rethrown after finally.
                Logger.DoLog("CameraBlob.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
                // Propagates the original exception.
                throw;
            }
            finally
            {
                // The count logged is the dictionary's total, including entries the caller added
                // before this call.
                Logger.DoLog("CameraBlob[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count );
            }

        }

        /// <summary>
        /// Collects this object and its non-resource, non-named sub-objects into the caller's list.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
           // A null list is rejected before any work.
           if (childObjects == null) throw new System.ArgumentNullException("childObjects");
            try
            {
                // Appends to the list the caller passed in.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exc)
            {
                // Logged, then rethrown.
                Logger.DoLog("CameraBlob.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
                // Propagates the original exception.
                throw;
            }
        }

        /// <summary>
        /// Logging wrapper around InternalFindServerObject.
        /// </summary>
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Stays null if the search throws.
            IObject result = null;

            // Debug-only start message.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting CameraBlob[{1}]:FindServerObject({0})", nServerObjectId, OID );

            try
            {
                // Searches the stream and then the hook.
                result = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception exc)
            {
                // Logged, then rethrown after finally.
                Logger.DoLog("CameraBlob.FindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
                // Propagates the original exception.
                throw;
            }
            finally
            {
                // Logs the type found.
                if (result != null) {
                    // Includes the id, the type name and this OID.
                    Logger.DoLog("CameraBlob[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID );
                }
                else {
                    // Logged on a miss or an exception.
                    Logger.DoLog("CameraBlob[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID );
                }

            }

            // Null when not found.
            return result;
        }

        /// <summary>
        /// Logging wrapper around InternalIsReferencedInHierarchy.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Stays false if the check throws.
            bool results = false;

            // Debug-only start message.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting CameraBlob[{1}]:IsReferencedInHierarchy({0})", nOid, OID );

            try
            {
                // Checks this object, the stream and the hook.
                results = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exc)
            {
                // Logged, then rethrown after finally.
                Logger.DoLog("CameraBlob.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
                // Propagates the original exception.
                throw;
            }
            finally
            {
                // Always logs the result, false when an exception occurred.
                Logger.DoLog("CameraBlob[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, results, OID );
            }

            // True if the OID was found anywhere in this hierarchy.
            return results;
        }

        /// <summary>
        /// Restores a property from a rollback entry by writing the recorded value into the field
        /// locally, without a server call.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is used.
            UndoProperty undoProperty = operation[0];
            // Selects which field to restore.
            PropertyId undoId = undoProperty.Id;
            // The value RollbackManager.Set recorded before the change.
            object undoValue = undoProperty.Value;

            // Ids not listed below, including TimeStamp, go to OnCustomUndo.
            switch (undoId)
            {
                case PropertyId.CameraBlob_MeasureTimeOnStation:
                    // Logs the current and recorded values before restoring.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + undoId + "] Value ] [" + _fieldMeasureTimeOnStation + "] Orig Value = [" + undoValue + "].", "Undo");
                    object attributeValue_MeasureTimeOnStation = this._fieldMeasureTimeOnStation;
                    // Unboxes to double; the recorded value must be a boxed double.
                    this._fieldMeasureTimeOnStation=(double)undoValue;
                    undoValue = attributeValue_MeasureTimeOnStation;
                    break;

                // Restores the creation date.
                case PropertyId.CameraBlob_Created:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + undoId + "] Value ] [" + _fieldCreated + "] Orig Value = [" + undoValue + "].", "Undo");
                    object attributeValue_Created = this._fieldCreated;
                    // Unboxes the recorded DateTime.
                    this._fieldCreated=(DateTime)undoValue;
                    undoValue = attributeValue_Created;
                    break;

                // Restoring a stream also repairs ownership, mirroring the setter.
                case PropertyId.CameraBlob_Stream:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + undoId + "] Value ] [" + _fieldStream + "] Orig Value = [" + undoValue + "].", "Undo");
                    // The current wrapper is detached only when it differs from the one being
                    // restored.
                    if ((this._fieldStream != null) &&
                        (this._fieldStream != (StreamWrapper)undoValue))
                    {
                           // Removes the current wrapper from the cache and clears its parent.
                           this._fieldStream.RemoveFromSubObjectCacheAndSetParentNull();
                    }

                    object attributeValue_Stream = this._fieldStream;
                    // The restored wrapper may be null, which clears the stream.
                    this._fieldStream = (StreamWrapper)undoValue;
                    // A restored non-null wrapper is parented to this object again and added back
                    // to the cache.
                    if (this._fieldStream != null)
                    {
                        // Reattaches this object as the wrapper's parent.
                        this._fieldStream.SetParent(this, false, true);  // parent pointer not nullable or resource, throw exception if null
                        // Makes the wrapper reachable through this object's sub-object cache
                        // again.
                        this._fieldStream.AddToServerObjectSubObjectCache(this);
                    }
                    undoValue = attributeValue_Stream;
                    break;

                // Restores the blob type.
                case PropertyId.CameraBlob_Type:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + undoId + "] Value ] [" + _fieldType + "] Orig Value = [" + undoValue + "].", "Undo");
                    object attributeValue_Type = this._fieldType;
                    // Unboxes the recorded enum.
                    this._fieldType=(BlobType)undoValue;
                    undoValue = attributeValue_Type;
                    break;

                default:
                    // Properties this class does not handle are restored by the custom hook.
                    undoValue = this.OnCustomUndo(undoId, undoValue);
                    break;
            }
        
        }

        /// <summary>
        /// Search order: this object, then the stream's own search, then the stream's OID, then the
        /// hook; the first match wins.
        /// </summary>
        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                // A match on this object returns before the stream is looked at.
                if (this.OID == nOid)
                {
                    return this;
                }

                // Reused for the stream result and then for the hook result.
                IObject foundObject = default(IObject);



                // With no stream, the search goes straight to the hook.
                if (_fieldStream != null)
                {
                    // Recurses into the stream's own subtree first.
                    foundObject = _fieldStream.InternalFindObject(nOid);
                    if (foundObject != null)
                    {
                        // Returns the stream's result when it found something.
                        return foundObject;
                    }

                    // Checks the stream's own OID when its search returned null; for example, with
                    // a stream OID of 42, FindObject(42) returns the wrapper here at the latest.
                    if (this._fieldStream.OID == nOid)
                    {
                        // Returns the wrapper itself.
                        return _fieldStream;
                    }
                }


                // Only reached when neither this object nor the stream matched.
                foundObject = OnInternalFindObject(nOid);
                // Null if the hook also finds nothing.
                return foundObject;
            }
            catch (Exception exc)
            {
                // Logged, then rethrown.
                Logger.DoLog("CameraBlob.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exc);
                // Propagates the original exception.
                throw;
            }
        }

        /// <summary>
        /// Same order as InternalFindObject, but recurses with the deep variant.
        /// </summary>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                // Holds the stream or hook result.
                IObject foundObject = default(IObject);

                // A match on this object ends the search.
                if (this.OID == nOid)
                {
                    return this;
                }


                // With no stream, only the hook is asked.
                if (_fieldStream != null)
                {
                    // Deep search inside the stream's subtree.
                    foundObject = _fieldStream.InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        // Returns the first match found there.
                        return foundObject;
                    }

                    // Falls back to the stream's own OID.
                    if (this._fieldStream.OID == nOid)
                    {
                        // Returns the wrapper itself.
                        return _fieldStream;
                    }
                }


                // Hook runs only when nothing matched so far.
                foundObject = OnInternalFindObjectDeep(nOid);
                // Null if the hook finds nothing.
                return foundObject;
            }
            catch (Exception exc)
            {
                // Logged, then rethrown.
                Logger.DoLog("CameraBlob.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
                // Propagates the original exception.
                throw;
            }
        }

        /// <summary>
        /// Looks for a server object by server object id; this object itself is never compared,
        /// only the stream and the hook.
        /// </summary>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                // Holds the stream or hook result.
                IObject foundObject = default(IObject);

                // With no stream, only the hook is asked.
                if (_fieldStream != null) {
                    // Delegates the id comparison to the stream.
                    foundObject = this._fieldStream.InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        // Returns the stream's match.
                        return foundObject;
                    }
                }


                // Only reached when the stream found nothing.
                foundObject = OnInternalFindServerObject(nServerObjectId);
                // Null if the hook also finds nothing.
                return foundObject;
            }
            catch (Exception exc)
            {
                // Logged, then rethrown.
                Logger.DoLog("CameraBlob.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
                // Propagates the original exception.
                throw;
            }
        }

        /// <summary>
        /// Passes the collection one level down into the stream and the hook.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Errors from either descent are logged and rethrown.
            try
            {
                // The level is a by-value parameter, so the increment affects only what this call
                // passes on; called with 0, the stream and the hook both receive 1.
                nHierarchyLevel++;

                // Resource streams are skipped.
                if (_fieldStream != null && !_fieldStream.IsResourceObject)
                {
                    // The stream adds its own server objects at the incremented level.
                    _fieldStream.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // The hook always runs, with the same incremented level.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

            }
            catch (Exception exc)
            {
                // Logged, then rethrown.
                Logger.DoLog("CameraBlob.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
                // Propagates the original exception.
                throw;
            }
        }

        /// <summary>
        /// Appends this object first, then the stream's subtree, then whatever the hook adds.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            // Errors are logged and rethrown.
            try
            {
                // This object is added on every call, before any of its sub-objects.
                childObjects.Add(this);


                // Resource and named streams are not included; only streams owned through this
                // object are.
                if (_fieldStream != null && !_fieldStream.IsResourceObject && !_fieldStream.IsNamedObject)
                {
                    // Adds the stream and its own sub-objects.
                    _fieldStream.InternalGetChildSubObjects(childObjects);
                }

                // The hook can add further objects after the stream.
                OnInternalGetChildSubObjects(childObjects);

            }
            catch (Exception exc)
            {
                // Logged, then rethrown.
                Logger.DoLog("CameraBlob.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
                // Propagates the original exception.
                throw;
            }
        }

        /// <summary>
        /// Returns true when the OID is this object's, appears in the stream's hierarchy, is the
        /// stream's own OID, or the hook reports it.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Errors are logged and rethrown.
            try
            {
                // This object's own OID counts as referenced.
                if (this.OID == nOid)
                {
                    // Returns before the stream is checked.
                    return true;
                }


                // With no stream, only the hook decides.
                if (_fieldStream != null)
                {
                    // Asks the stream's subtree first.
                    if (_fieldStream.InternalIsReferencedInHierarchy(nOid))
                    {
                        // A hit in the stream's hierarchy ends the check.
                        return true;
                    }

                    // Falls back to the stream's own OID.
                    if (this._fieldStream.OID == nOid)
                    {       
                        // The stream itself is referenced.
                        return true;
                    }
                }


                // False unless the hook finds the OID.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exc)
            {
                // Logged, then rethrown.
                Logger.DoLog("CameraBlob.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
                // Propagates the original exception.
                throw;
            }
        }

        /// <summary>
        /// CameraBlob Constructor
        /// </summary>
        /// <param name="dMeasureTimeOnStation">The time when the component shape was taught on a station (in ms ?)</param>
        /// <param name="objCreated">The time/date when this CameraBlob was created</param>
        /// <param name="objStream">Pointer to the actual vision data</param>
        /// <param name="objType">Blob type. Returns constants associated with five different Blob (binary file) image types.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use CameraBlob(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public CameraBlob(
            double? dMeasureTimeOnStation,
            DateTime? objCreated,
            StreamWrapper objStream,
            BlobType? objType)
        {
            // implements logger when its debug mode.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting CameraBlob(dMeasureTimeOnStation,objCreated,objStream==null?0:objStream.OID,(DataContractBizTypes.BlobType)(int)objType)" );

            // Unlike the parameterless constructor, creation here runs inside a transaction scope
            // that is committed after the retry loop.
            using (TransactionScope transactionContext = new TransactionScope(SessionInstance))
            {
                // Advanced only by the helpers.
                Int32 nRetryCount = 0;
                // Bounded by the session's retry limit.
                while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    // Liveness-only passes build no contract.
                    try
                    {
                        // if service provider is not alive then perform a check if the server is alive
                        // otherwise proceed as usual.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        { 
                            //calls an entry point method to check if the service provider created a new instance and is dead or alive.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                        }
                        else
                        {
                            // A new contract is built on each successful pass; properties left
                            // unset keep the contract's own defaults.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob dataObject = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob();
                            // A null argument leaves the property unset, so the server receives
                            // the contract's default for it.
                            if (dMeasureTimeOnStation.HasValue) {
                                dataObject.MeasureTimeOnStation = dMeasureTimeOnStation.Value;
                            }
                            // Created is copied only when given.
                            if (objCreated.HasValue) {
                                dataObject.Created = objCreated.Value;
                            }
                            // Only the stream's OID is sent, inside a fresh StreamWrapper
                            // contract; its other data stays behind.
                            if (objStream != null) {
                                dataObject.Stream = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StreamWrapper();
                                // The server identifies the stream by this OID.
                                dataObject.Stream.OID = objStream.OID;
                            }
                            // The enum is sent as an int in Type_Int.
                            if (objType.HasValue) {
                                dataObject.Type_Int = (int)objType.Value;
                            }
                            // The server creates the object from the partial contract and returns
                            // the full one, which LoadData copies in, resolving the stream into a
                            // wrapper instance.
                            LoadData(GetChannel().CreateWithInitialData(dataObject));
                            // Marks the service alive after success.
                            SessionInstance.IsServiceAlive = true;
                            // Exits after success.
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException exc)
                    {
                        // Retried through the helper.
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exc)
                    {
                        // Retried through the helper.
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, this.SessionInstance);
                    }
                    catch (Exception exc) 
                    { 
                        // Logged, then rethrown; the scope is disposed without Commit.
                        Logger.DoLog("CameraBlob(double? dMeasureTimeOnStation,System.DateTime? objCreated,ProxyBiz.StreamWrapper objStream,ProxyBizTypes.BlobType? objType): Got exception!", Logger.LogLevel.Error, exc);
                        // Propagates the original exception.
                        throw;
                    }
                }//end - retry construct

                // commit transaction
                transactionContext.Commit();
            }
        }

        /// <summary>
        /// CameraBlob Constructor
        /// </summary>
        /// <param name="dMeasureTimeOnStation">The time when the component shape was taught on a station (in ms ?)</param>
        /// <param name="objCreated">The time/date when this CameraBlob was created</param>
        /// <param name="objStream">Pointer to the actual vision data</param>
        /// <param name="objType">Blob type. Returns constants associated with five different Blob (binary file) image types.</param>
        public CameraBlob(
            double? dMeasureTimeOnStation,
            DateTime? objCreated,
            StreamWrapper objStream,
            BlobType? objType, 
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // implements logger when its debug mode.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting CameraBlob(dMeasureTimeOnStation,objCreated,objStream==null?0:objStream.OID,(DataContractBizTypes.BlobType)(int)objType)" );

            // Same transactional creation as the obsolete overload, but on the given session.
            using (TransactionScope transactionContext = new TransactionScope(SessionInstance))
            {
                // Advanced only by the helpers.
                Int32 nRetryCount = 0;
                // Bounded by the session's retry limit.
                while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    // Liveness-only passes build no contract.
                    try
                    {
                        // if service provider is not alive then perform a check if the server is alive
                        // otherwise proceed as usual.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        { 
                            //calls an entry point method to check if the service provider created a new instance and is dead or alive.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                        }
                        else
                        {
                            // A fresh contract is built on each successful pass.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob dataObject = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob();
                            // A null argument leaves the contract's default in place.
                            if (dMeasureTimeOnStation.HasValue) {
                                dataObject.MeasureTimeOnStation = dMeasureTimeOnStation.Value;
                            }
                            // Created is copied only when given.
                            if (objCreated.HasValue) {
                                dataObject.Created = objCreated.Value;
                            }
                            // Only the OID of the given wrapper is sent.
                            if (objStream != null) {
                                dataObject.Stream = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StreamWrapper();
                                // The server resolves the stream from this OID.
                                dataObject.Stream.OID = objStream.OID;
                            }
                            // The enum is sent as its int value.
                            if (objType.HasValue) {
                                dataObject.Type_Int = (int)objType.Value;
                            }
                            // The returned contract is loaded into this proxy, registering it in
                            // the session cache.
                            LoadData(GetChannel().CreateWithInitialData(dataObject));
                            // Marks the service alive after success.
                            SessionInstance.IsServiceAlive = true;
                            // Exits after success.
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException exc)
                    {
                        // Retried through the helper.
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exc)
                    {
                        // Retried through the helper.
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exc, this.SessionInstance);
                    }
                    catch (Exception exc) 
                    { 
                        // Logged with this overload's signature, then rethrown.
                        Logger.DoLog("CameraBlob(double? dMeasureTimeOnStation,System.DateTime? objCreated,ProxyBiz.StreamWrapper objStream,ProxyBizTypes.BlobType? objType, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                        // Propagates the original exception.
                        throw;
                    }
                }//end - retry construct

                // commit transaction
                transactionContext.Commit();
            }
        }
    }
}

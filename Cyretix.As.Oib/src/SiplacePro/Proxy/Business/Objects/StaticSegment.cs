/*
 * Keeps a client-side copy of a static segment in step with a remote service. Constructors create
 * or load the record through an IStaticSegment channel, LoadData copies the returned contract
 * object into the private fields, and setters push each change to the service before updating the
 * local copy. Every remote call runs under the object's lock in a retry loop that checks whether
 * the service is alive and hands communication and socket failures to ReliableChannelHelper.
 * Setters record the old value with the rollback manager so IUndo.Undo can restore it, and
 * notification handlers apply creates, deletes and versioned updates from the server. The Offset
 * point is the only composite child, so every Find and GetChild walk visits it before calling the
 * base-class hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    /// <summary>
    /// Serializable proxy with four property values and one child point. After deserialization,
    /// OnDeserialization binds it back to a session and, for resource objects, to the object cache.
    /// </summary>
    [System.Serializable]
    public sealed class StaticSegment : NonServerObjectBase, IDisposable, IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, IUndo
    {
        /// <summary>
        /// Local copy of MatrixArranged. LoadData, the setter, update notifications and Undo write
        /// it; the getter only reads it.
        /// </summary>
        private bool _fieldMatrixArranged;
        /// <summary>
        /// Composite child point. It is null when the loaded data has no offset, or after a delete
        /// notification for its OID. It has no public setter, so only LoadData and the notification
        /// handlers replace it.
        /// </summary>
        private Point3d _fieldOffset;
        /// <summary>
        /// Local copy of SegmentId. It is zero until data is loaded, because the field starts at
        /// the int default.
        /// </summary>
        private int _fieldSegmentId;
        /// <summary>
        /// Local copy of StaticSegmentInfo. The service sends and receives it as an int, and
        /// LoadData casts it back to the enum.
        /// </summary>
        private SegmentInfo _fieldStaticSegmentInfo;

        /// <summary>
        /// Creates a new segment on the service with optional initial values. It uses the session
        /// that the base class's parameterless constructor supplies, because no session is passed
        /// in. A null argument leaves the matching contract field at its own default.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use StaticSegment(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public StaticSegment(bool? bMatrixArranged, SegmentInfo? objStaticSegmentInfo, int? nSegmentId)
        {
            // The start message is written only when debug logging is enabled, so normal runs skip
            // the call.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StaticSegment(bMatrixArranged,(DataContractBizTypes.SegmentInfo)(int)objStaticSegmentInfo,nSegmentId)", new object[0]);
            }
            // The scope wraps the whole create, and Commit runs only after the retry loop ends. An
            // exception rethrown from the loop leaves through the using block's Dispose without
            // reaching Commit.
            using (TransactionScope scope = new TransactionScope(base.SessionInstance))
            {
                // retryCount goes to the helper calls by reference. The loop never increments it
                // itself, so only those helpers can move it toward MaxNumberOfRetryAttempts.
                int retryCount = 0;
                // Holding the object lock for the whole loop keeps other threads from loading or
                // changing this proxy while the create is in flight.
                lock (base.LockObject)
                {
                    // A negative retryCount would turn into a very large ulong after the cast and
                    // end the loop at once. Otherwise the loop exits through break, a rethrow, or
                    // the count reaching the cap.
                    while (((ulong) retryCount) < base.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the service is marked dead and the session is not initializing,
                            // this pass only probes liveness and makes no create call. The next
                            // pass tries the create again.
                            if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // Only arguments that have a value are copied. For example,
                                // passing (true, null, 3) sets MatrixArranged and SegmentId and
                                // leaves StaticSegmentInfo_Int at the contract default.
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticSegment data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticSegment();
                                if (bMatrixArranged.HasValue)
                                {
                                    data.MatrixArranged = bMatrixArranged.Value;
                                }
                                if (objStaticSegmentInfo.HasValue)
                                {
                                    // The enum is sent as its underlying int, because the contract
                                    // field is typed as int.
                                    data.StaticSegmentInfo_Int = (int) objStaticSegmentInfo.Value;
                                }
                                if (nSegmentId.HasValue)
                                {
                                    data.SegmentId = nSegmentId.Value;
                                }
                                // The service returns the stored record, and LoadData adopts its
                                // OID and field values. The proxy therefore shows what the server
                                // kept rather than the raw arguments.
                                this.LoadData(this.GetChannel().CreateWithInitialData(data));
                                // A successful call marks the service alive, so later calls in
                                // this session skip the liveness probe.
                                base.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException exception)
                        {
                            // Communication errors do not leave the constructor. The helper
                            // handles them with the shared retryCount, and the loop runs another
                            // pass.
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, base.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception2)
                        {
                            // Socket errors take the same retry path as communication errors.
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception2, base.SessionInstance);
                        }
                        catch (Exception exception3)
                        {
                            // Any other exception is logged at error level and rethrown unchanged.
                            // This ends the loop and skips the transaction Commit.
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticSegment(bool? bMatrixArranged,ProxyBizTypes.SegmentInfo? objStaticSegmentInfo,int? nSegmentId): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception3, new object[0]);
                            throw;
                        }
                    }
                }
                // The create is committed only after the loop ends without an exception.
                scope.Commit();
            }
        }

        /// <summary>
        /// Same create path as the overload above, but the session is passed to the base
        /// constructor. Each instance therefore resolves its channel and retry settings from that
        /// session.
        /// </summary>
        public StaticSegment(bool? bMatrixArranged, SegmentInfo? objStaticSegmentInfo, int? nSegmentId, Session session) : base(session)
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StaticSegment(bMatrixArranged,(DataContractBizTypes.SegmentInfo)(int)objStaticSegmentInfo,nSegmentId)", new object[0]);
            }
            // As above, the transaction covers the whole create and is committed only when no
            // exception escapes the loop.
            using (TransactionScope scope = new TransactionScope(base.SessionInstance))
            {
                int retryCount = 0;
                lock (base.LockObject)
                {
                    while (((ulong) retryCount) < base.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // If the service is marked dead outside initialization, this pass
                            // probes liveness instead of creating.
                            if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // Each optional argument is copied only when it has a value, so
                                // nulls keep the contract defaults.
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticSegment data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticSegment();
                                if (bMatrixArranged.HasValue)
                                {
                                    data.MatrixArranged = bMatrixArranged.Value;
                                }
                                if (objStaticSegmentInfo.HasValue)
                                {
                                    data.StaticSegmentInfo_Int = (int) objStaticSegmentInfo.Value;
                                }
                                if (nSegmentId.HasValue)
                                {
                                    data.SegmentId = nSegmentId.Value;
                                }
                                // The record returned by the service, not the arguments, becomes
                                // the proxy's state through LoadData.
                                this.LoadData(this.GetChannel().CreateWithInitialData(data));
                                base.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException exception)
                        {
                            // Communication and socket errors are handed to the helper, and the
                            // loop retries. Other exceptions are logged and rethrown below.
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, base.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception2)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception2, base.SessionInstance);
                        }
                        catch (Exception exception3)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticSegment(bool? bMatrixArranged,ProxyBizTypes.SegmentInfo? objStaticSegmentInfo,int? nSegmentId, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception3, new object[0]);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Runs after the runtime has rebuilt the object graph. The session is set first because
        /// the cache registration and parent restore below use it.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // Binds the object to the session reserved for deserialization, since the serialized
            // object keeps no usable live session.
            base.SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects go into the static non-server cache, matching the registration
            // that LoadData performs for them.
            if ((this._session != null) && base.IsResourceObject)
            {
                this._session.ObjectCache.AddStaticNonServer(base.OID_Long, this);
            }
            // Parent links are restored last, after the session and cache entry are in place.
            base.SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Creates an empty segment on the service with Create() and the base class's default
        /// session. Unlike the overloads with initial values, it opens no transaction scope.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use StaticSegment(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public StaticSegment()
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StaticSegment()", new object[0]);
            }
            // retryCount is changed only by the helper calls that receive it by reference.
            int retryCount = 0;
            lock (base.LockObject)
            {
                while (((ulong) retryCount) < base.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // When the service is marked dead outside initialization, this pass only
                        // probes liveness.
                        if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryCount);
                        }
                        else
                        {
                            // Create() returns the new record, and LoadData copies its OID and
                            // defaults into this proxy.
                            this.LoadData(this.GetChannel().Create());
                            base.SessionInstance.IsServiceAlive = true;
                            // Return rather than break, because nothing follows the loop in this
                            // constructor.
                            return;
                        }
                    }
                    catch (CommunicationException exception)
                    {
                        // Communication and socket errors are retried through the helper. Any
                        // other exception is logged and rethrown.
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, base.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception2)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception2, base.SessionInstance);
                    }
                    catch (Exception exception3)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticSegment(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception3, new object[0]);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Empty create bound to an explicit session. It has no transaction scope, the same as the
        /// parameterless overload.
        /// </summary>
        public StaticSegment(Session session) : base(session)
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StaticSegment()", new object[0]);
            }
            int retryCount = 0;
            lock (base.LockObject)
            {
                while (((ulong) retryCount) < base.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // The liveness probe replaces the create call on passes where the service
                        // is marked dead.
                        if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryCount);
                        }
                        else
                        {
                            // LoadData adopts the OID and values returned by the service.
                            this.LoadData(this.GetChannel().Create());
                            base.SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (CommunicationException exception)
                    {
                        // Communication and socket failures go to the helper, and the loop
                        // continues.
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, base.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception2)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception2, base.SessionInstance);
                    }
                    catch (Exception exception3)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticSegment(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception3, new object[0]);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Wraps contract data that came with a parent object, without any remote call. The parent
        /// is set before LoadData, and the object joins the parent's sub-object cache only after
        /// its fields are filled.
        /// </summary>
        internal StaticSegment(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticSegment data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Session session) : base(session)
        {
            this.SetParent(parent, true, true);
            this.LoadData(data);
            base.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the previous constructor, but it also stores the association id that links this
        /// segment to its parent. OnUpdatedAssociation later sends this id to the service.
        /// </summary>
        internal StaticSegment(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticSegment data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, Session session) : base(session)
        {
            this.SetParent(parent, false, true);
            this.LoadData(data);
            this._aid = aid;
            base.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a create notification. The base constructor receives the
        /// notification, and any update embedded in it is then applied through
        /// ProcessUpdateNotification.
        /// </summary>
        internal StaticSegment(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
        {
            this.SetParent(parent, false, true);
            base.UpdateObjectType(ObjectType.StaticSegment);
            // A create notification may have no update part; in that case the fields keep their
            // type defaults.
            if (notificationCreate.NotificationUpdate != null)
            {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // The object is marked loaded even when no update was applied, so LoadData's
            // resource-object guard treats it as already populated.
            base.IsLoaded = true;
            base.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Placeholder linked to a parent by association id only, with no data. It is marked loaded
        /// while every field still holds its default: false, default enum, zero and a null Offset.
        /// </summary>
        internal StaticSegment(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, Session session) : base(session)
        {
            this.SetParent(parent, false, true);
            base.UpdateObjectType(ObjectType.StaticSegment);
            this._aid = aid;
            base.IsLoaded = true;
            base.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Receives data typed as the shared base class. Data of any other concrete type is
        /// silently ignored and leaves the fields unchanged.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticSegment segment = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticSegment;
            if (segment != null)
            {
                this.LoadData(segment);
            }
        }

        /// <summary>
        /// Copies contract data into this proxy under the object lock. It registers the object in
        /// the session cache and reuses or creates the Offset child.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticSegment data)
        {
            lock (base.LockObject)
            {
                // A resource object that is already loaded is never overwritten. This also makes
                // Reload leave such objects unchanged.
                if (base.IsLoaded && base.IsResourceObject)
                {
                    return;
                }
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading StaticSegment with OID: {0}", new object[] { data.OID_Long });
                // IsLoaded stays false while the fields are being replaced and becomes true only
                // at the end. If an exception occurs part way through, it stays false.
                base.IsLoaded = false;
                // Negative OIDs that the session has mapped are replaced before use. For example,
                // if data carries -5 and MapOids[-5] is 1234, the data and this object both end up
                // with OID 1234.
                if ((data.OID_Long < 0L) && base.SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = base.SessionInstance.MapOids[data.OID_Long];
                }
                base.SetOid(data.OID_Long);
                // The base class loads its own part only after the OID is settled, so it sees the
                // mapped value.
                base.LoadData(data);
                // Every loaded object is recorded as newly created in the session cache under its
                // final OID.
                base.SessionInstance.ObjectCache.AddNonServerNewlyCreated(base.OID_Long, this);
                this._fieldMatrixArranged = data.MatrixArranged;
                this._fieldStaticSegmentInfo = (SegmentInfo) data.StaticSegmentInfo_Int;
                this._fieldSegmentId = data.SegmentId;
                if (data.Offset != null)
                {
                    // The existing Offset instance is reloaded in place only when both its OID and
                    // its object type match the incoming point. Callers that hold a reference to
                    // it therefore see the new values.
                    if (((this._fieldOffset != null) && (this._fieldOffset.OID_Long == data.Offset.OID_Long)) && ((int) this._fieldOffset.ObjectType == data.Offset.ObjectType_Int))
                    {
                        this._fieldOffset.LoadData(data.Offset);
                    }
                    else
                    {
                        // A different or missing point is fetched from, or added to, the session
                        // through the helper, with this segment as parent under the Offset
                        // association id.
                        this._fieldOffset = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d, Point3d>(base.SessionInstance, data.Offset, this, AssociationId.StaticSegment_m_spOffset, false);
                    }
                }
                else
                {
                    // Data without an offset clears the child, so a later Offset read returns
                    // null.
                    this._fieldOffset = null;
                }
                if (base.IsResourceObject)
                {
                    // Resource objects also go into the static non-server cache, the same cache
                    // OnDeserialization fills.
                    base.SessionInstance.ObjectCache.AddStaticNonServer(base.OID_Long, this);
                }
                base.UpdateObjectType(ObjectType.StaticSegment);
                // The completion hook runs before IsLoaded is set, so code running inside it still
                // sees the object as not loaded.
                base.OnLoadDataComplete(data);
                base.IsLoaded = true;
            }
        }

        /// <summary>
        /// Fetches the current record by OID, parent id and server object id, and passes it to
        /// LoadData. For an already loaded resource object, LoadData returns at once, so the
        /// fetched values are dropped.
        /// </summary>
        public override void Reload()
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StaticSegment.Reload()", new object[0]);
            }
            int retryCount = 0;
            lock (base.LockObject)
            {
                while (((ulong) retryCount) < base.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // When the service is marked dead outside initialization, this pass only
                        // probes liveness and fetches nothing.
                        if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryCount);
                        }
                        else
                        {
                            // The OID, ParentId_Long and ServerObjectId together identify the
                            // record on the service side.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticSegment data = this.GetChannel().Reload_Long(base.OID_Long, base.ParentId_Long, base.ServerObjectId);
                            this.LoadData(data);
                            base.SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (CommunicationException exception)
                    {
                        // Communication and socket errors are retried through the helper. Any
                        // other exception is logged and rethrown.
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, base.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception2)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception2, base.SessionInstance);
                    }
                    catch (Exception exception3)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticSegment.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception3, new object[0]);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Read-only reference to the composite child point. Reading it makes no remote call, and
        /// it is null when the segment has no offset.
        /// </summary>
        [Documentation("Offset of the segment from the heads origin, when segment is in the position for picking or placing components. E.g. used to describe the offset of the second segment of the Twin head."), Model(true), PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite), TypeConverter(typeof(ExpandableObjectConverter))]
        public Point3d Offset
        {
            get
            {
                return this._fieldOffset;
            }
        }

        /// <summary>
        /// Reads return the local copy. Writes go to the service first and change the local copy
        /// only after that call succeeds.
        /// </summary>
        [Documentation("Specifies whether the segment is able to pick and place components simultaneously, with other segments (e.g. the two segments of a twin head)"), DefaultValue(false), Model(true), PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool MatrixArranged
        {
            get
            {
                return this._fieldMatrixArranged;
            }
            set
            {
                // Writing the current value returns at once: no transaction, no remote call and no
                // rollback entry.
                if (!this._fieldMatrixArranged.Equals(value))
                {
                    using (TransactionScope scope = new TransactionScope(base.SessionInstance))
                    {
                        int retryCount = 0;
                        lock (base.LockObject)
                        {
                            while (((ulong) retryCount) < base.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryCount);
                                    }
                                    else
                                    {
                                        // The remote set comes first. If it throws, neither the
                                        // rollback entry nor the field below is written.
                                        this.GetChannel().set_MatrixArranged_Long(base.OID_Long, base.ParentId_Long, base.ServerObjectId, value);
                                        // The old value is recorded before the field is
                                        // overwritten, so IUndo.Undo can put it back if the
                                        // transaction rolls back.
                                        base.RollbackManager.Set(this._fieldMatrixArranged, PropertyId.StaticSegment_MatrixArranged, this);
                                        this._fieldMatrixArranged = value;
                                        // Success marks the service alive before break ends the
                                        // retry loop.
                                        base.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException exception)
                                {
                                    // Communication and socket errors retry through the helper.
                                    // Other exceptions are logged and rethrown, which skips
                                    // Commit.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, base.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception2, base.SessionInstance);
                                }
                                catch (Exception exception3)
                                {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticSegment:bool MatrixArranged: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception3, new object[0]);
                                    throw;
                                }
                            }
                        }
                        // Commit runs after the loop, once the value has been sent and recorded.
                        scope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// The enum is sent to the service as an int. The local field keeps the enum value, and an
        /// unchanged value returns without any call.
        /// </summary>
        [Documentation("Specifies the static value of an segment configuration, used as default for the SegmentInfo in SegmentConfiguration"), DefaultValue(SegmentInfo.Undefined), Model(true), PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public SegmentInfo StaticSegmentInfo
        {
            get
            {
                return this._fieldStaticSegmentInfo;
            }
            set
            {
                // Setting the same value skips the transaction and the remote call.
                if (!this._fieldStaticSegmentInfo.Equals(value))
                {
                    using (TransactionScope scope = new TransactionScope(base.SessionInstance))
                    {
                        int retryCount = 0;
                        lock (base.LockObject)
                        {
                            while (((ulong) retryCount) < base.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryCount);
                                    }
                                    else
                                    {
                                        // Sent first, as an int. A failure here leaves both the
                                        // rollback manager and the field untouched.
                                        this.GetChannel().set_StaticSegmentInfo_Int_Long(base.OID_Long, base.ParentId_Long, base.ServerObjectId, (int) value);
                                        // The previous enum value is saved for undo before it is
                                        // replaced.
                                        base.RollbackManager.Set(this._fieldStaticSegmentInfo, PropertyId.StaticSegment_StaticSegmentInfo, this);
                                        this._fieldStaticSegmentInfo = value;
                                        base.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException exception)
                                {
                                    // Communication and socket failures are retried through the
                                    // helper, and other exceptions are rethrown after logging.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, base.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception2, base.SessionInstance);
                                }
                                catch (Exception exception3)
                                {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticSegment:ProxyBizTypes.SegmentInfo StaticSegmentInfo: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception3, new object[0]);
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
        /// Plain int property. An unchanged value returns at once; otherwise the value is sent,
        /// recorded for rollback and stored, in that order.
        /// </summary>
        [Documentation("The segment Id.  Default: 0"), DefaultValue(0), Model(true), PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int SegmentId
        {
            get
            {
                return this._fieldSegmentId;
            }
            set
            {
                // Equal values make no remote call and create no undo entry.
                if (!this._fieldSegmentId.Equals(value))
                {
                    using (TransactionScope scope = new TransactionScope(base.SessionInstance))
                    {
                        int retryCount = 0;
                        lock (base.LockObject)
                        {
                            while (((ulong) retryCount) < base.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryCount);
                                    }
                                    else
                                    {
                                        // The remote update must succeed before the local change
                                        // is recorded.
                                        this.GetChannel().set_SegmentId_Long(base.OID_Long, base.ParentId_Long, base.ServerObjectId, value);
                                        // Saves the old id so that an undo through IUndo.Undo can
                                        // restore it.
                                        base.RollbackManager.Set(this._fieldSegmentId, PropertyId.StaticSegment_SegmentId, this);
                                        this._fieldSegmentId = value;
                                        base.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException exception)
                                {
                                    // Communication and socket errors are retried through the
                                    // helper. Other exceptions are logged and rethrown.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, base.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception2, base.SessionInstance);
                                }
                                catch (Exception exception3)
                                {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticSegment:int SegmentId: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception3, new object[0]);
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
        /// Tells the service which association id this segment now has relative to its parent,
        /// using the same retry pattern as the other remote calls. It changes no local state.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StaticSegment.OnUpdatedAssociation()", new object[0]);
            }
            int retryCount = 0;
            lock (base.LockObject)
            {
                while (((ulong) retryCount) < base.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // The liveness probe replaces the call on passes where the service is
                        // marked dead.
                        if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryCount);
                        }
                        else
                        {
                            // The association id is sent as its int value.
                            this.GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, base.ParentId_Long, this.ServerObjectId, (int) this._aid);
                            base.SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (CommunicationException exception)
                    {
                        // Communication and socket errors retry, and any other exception is logged
                        // and rethrown.
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, base.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception2)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception2, base.SessionInstance);
                    }
                    catch (Exception exception3)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticSegment.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception3, new object[0]);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the channel by contract name from the session manager on every call, so each
        /// remote call uses whatever channel the session currently holds.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStaticSegment GetChannel()
        {
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStaticSegment>("IStaticSegment", base.SessionInstance);
        }

        /// <summary>
        /// Exposes the same channel that GetChannel returns, typed as object.
        /// </summary>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            return this.GetChannel();
        }

        /// <summary>
        /// For the association id matched here, the Offset child is built from the notification.
        /// Any other id goes to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            if (notificationCreate.AID_Int == 0x1dc)
            {
                // An Offset that already has a non-zero OID is kept, so a repeated create
                // notification does not replace it.
                if ((this._fieldOffset != null) && (this._fieldOffset.OID_Long != 0L))
                {
                    return;
                }
                this._fieldOffset = (Point3d) ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Point3d>(base.SessionInstance, notificationCreate, this);
            }
            else
            {
                this.OnCustomProcessCreateNotification(notificationCreate);
            }
        }

        /// <summary>
        /// Returns true only when the deleted OID is the held Offset. Any other OID goes to the
        /// custom hook, which decides the result.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if ((this._fieldOffset == null) || (this._fieldOffset.OID_Long != nDeleteSubObjectOid))
            {
                return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
            }
            // The named server parent, when there is one, also drops the point from its
            // sub-objects, so it no longer lists the deleted child.
            if (base.ServerParentNamed != null)
            {
                base.ServerParentNamed.RemoveSubObject(this._fieldOffset);
            }
            this._fieldOffset = null;
            return true;
        }

        /// <summary>
        /// Applies each packet in order, choosing the field by the packet's property id. The packet
        /// version goes with the field reference to SetVersionAndUpdate.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                switch (((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId) packet.PropertyId_Int))
                {
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StaticSegment_Offset:
                        // NewValue is cast directly to the property's type. A packet whose value
                        // has another type throws InvalidCastException and stops processing of the
                        // remaining packets.
                        this.SetVersionAndUpdate<Point3d>(PropertyId.StaticSegment_Offset, packet.Version, ref this._fieldOffset, (Point3d)packet.NewValue);
                        break;

                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StaticSegment_MatrixArranged:
                        this.SetVersionAndUpdate<bool>(PropertyId.StaticSegment_MatrixArranged, packet.Version, ref this._fieldMatrixArranged, (bool)packet.NewValue);
                        break;

                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StaticSegment_StaticSegmentInfo:
                        this.SetVersionAndUpdate<SegmentInfo>(PropertyId.StaticSegment_StaticSegmentInfo, packet.Version, ref this._fieldStaticSegmentInfo, (SegmentInfo)packet.NewValue);
                        break;

                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StaticSegment_SegmentId:
                        this.SetVersionAndUpdate<int>(PropertyId.StaticSegment_SegmentId, packet.Version, ref this._fieldSegmentId, (int)packet.NewValue);
                        break;

                    default:
                        // Property ids this class does not own go to the custom update hook.
                        this.OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        /// <summary>
        /// The int OID is widened to long and handled by the long overload, so both give the same
        /// result.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            return this.FindObject((long) nOid);
        }

        /// <summary>
        /// Logging wrapper around InternalFindObject. The finally block logs the outcome; when an
        /// exception is thrown, foundObject is still null, so the "did not find" message is logged
        /// before the rethrow.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StaticSegment[{1}]:FindObject({0})", new object[] { nOid, base.OID_Long });
            }
            try
            {
                // The assignment inside the return makes the result visible to the finally block's
                // log message.
                return (foundObject = this.InternalFindObject(nOid));
            }
            catch (Exception exception)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticSegment.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticSegment[{2}].FindObject({0}) found object type: {1}", new object[] { nOid, foundObject.GetType().Name, base.OID_Long });
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticSegment[{1}].FindObject({0}) did not find Object", new object[] { nOid, base.OID_Long });
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            // Widens the OID and delegates to the long overload.
            return this.FindObjectDeep((long) nOid);
        }

        /// <summary>
        /// Logging wrapper around InternalFindObjectDeep. Errors are logged and rethrown, and the
        /// finally block reports found or not found.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StaticSegment[{1}]:FindObjectDeep({0})", new object[] { nOid, base.OID_Long });
            }
            try
            {
                return (foundObject = this.InternalFindObjectDeep(nOid));
            }
            catch (Exception exception)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticSegment.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticSegment[{2}].FindObjectDeep({0}) found object type: {1}", new object[] { nOid, foundObject.GetType().Name, base.OID_Long });
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticSegment[{1}].FindObjectDeep({0}) did not find Object", new object[] { nOid, base.OID_Long });
                }
            }
        }

        /// <summary>
        /// Collects server objects below this segment into the caller's dictionary. A null
        /// dictionary throws before anything is logged or visited.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StaticSegment[{2}]:GetChildServerObjects({0},{1})", new object[] { bOnlyIncludeLoaded, nHierarchyLevel, base.OID_Long });
            }
            try
            {
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticSegment.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
            finally
            {
                // The count logged here is the dictionary's total size, including entries that
                // were in it before this call.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticSegment[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", new object[] { bOnlyIncludeLoaded, nHierarchyLevel, base.OID_Long, dictServerObjects.Count });
            }
        }

        /// <summary>
        /// Same wrapper as above, but it writes no debug start message. A null list throws
        /// ArgumentNullException.
        /// </summary>
        public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            try
            {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticSegment.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            // Widens the id and delegates to the long overload.
            return this.FindServerObject((long) nServerObjectId);
        }

        /// <summary>
        /// Logging wrapper around InternalFindServerObject. It logs the found type or a not-found
        /// message in every case, including when an exception is rethrown.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StaticSegment[{1}]:FindServerObject({0})", new object[] { nServerObjectId, base.OID_Long });
            }
            try
            {
                return (foundObject = this.InternalFindServerObject(nServerObjectId));
            }
            catch (Exception exception)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticSegment.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticSegment[{2}].FindServerObject({0}) found object type: {1}", new object[] { nServerObjectId, foundObject.GetType().Name, base.OID_Long });
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticSegment[{1}].FindServerObject({0}) did not find Object", new object[] { nServerObjectId, base.OID_Long });
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Widens the OID and delegates to the long overload.
            return this.IsReferencedInHierarchy((long) nOid);
        }

        /// <summary>
        /// Wraps InternalIsReferencedInHierarchy. The finally block logs false when an exception is
        /// thrown, because isReferenced keeps its initial value.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool isReferenced = false;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StaticSegment[{1}]:IsReferencedInHierarchy({0})", new object[] { nOid, base.OID_Long });
            }
            try
            {
                return (isReferenced = this.InternalIsReferencedInHierarchy(nOid));
            }
            catch (Exception exception)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticSegment.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
            finally
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticSegment[{2}].IsReferencedInHierarchy({0}) returning: {1}", new object[] { nOid, isReferenced, base.OID_Long });
            }
        }

        /// <summary>
        /// Restores one property from a rollback entry by reading only the first property of the
        /// operation. It writes the field directly and makes no remote call.
        /// </summary>
        void IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty property = operation[0];
            PropertyId id = property.Id;
            object value = property.Value;
            switch (id)
            {
                case PropertyId.StaticSegment_MatrixArranged:
                    // Logs the type, OID, property id, current value and the value being restored.
                    // A null restore value appears as an empty slot in the message.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(string.Concat(new object[] { "Object [", this.ObjectTypeName, "] OID [", this.OID_Long.ToString(), "] PropertyId [", id.ToString(), "] Value ] [", this._fieldMatrixArranged.ToString(), "] Orig Value = [", (value != null) ? value.ToString() : null, "]." }), new object[] { "Undo" });
                    object fieldMatrixArranged = this._fieldMatrixArranged;
                    // The unboxing cast requires a boxed bool, which is the type the
                    // MatrixArranged setter records.
                    this._fieldMatrixArranged = (bool)value;
                    value = fieldMatrixArranged;
                    return;

                case PropertyId.StaticSegment_StaticSegmentInfo:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(string.Concat(new object[] { "Object [", this.ObjectTypeName, "] OID [", this.OID_Long.ToString(), "] PropertyId [", id.ToString(), "] Value ] [", this._fieldStaticSegmentInfo.ToString(), "] Orig Value = [", (value != null) ? value.ToString() : null, "]." }), new object[] { "Undo" });
                    object fieldStaticSegmentInfo = this._fieldStaticSegmentInfo;
                    // The stored value must be a boxed SegmentInfo, the type the StaticSegmentInfo
                    // setter records.
                    this._fieldStaticSegmentInfo = (SegmentInfo)value;
                    value = fieldStaticSegmentInfo;
                    return;

                case PropertyId.StaticSegment_SegmentId:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(string.Concat(new object[] { "Object [", this.ObjectTypeName, "] OID [", this.OID_Long.ToString(), "] PropertyId [", id.ToString(), "] Value ] [", this._fieldSegmentId.ToString(), "] Orig Value = [", (value != null) ? value.ToString() : null, "]." }), new object[] { "Undo" });
                    object fieldSegmentId = this._fieldSegmentId;
                    // The stored value must be a boxed int, the type the SegmentId setter records.
                    this._fieldSegmentId = (int)value;
                    value = fieldSegmentId;
                    return;
            }
            // Property ids this class does not own are passed to the base undo hook.
            value = base.OnCustomUndo(id, value);
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            // Widens the OID and delegates to the long overload.
            return this.InternalFindObject((long) nOid);
        }

        /// <summary>
        /// Search order is this object, then the Offset itself, then the Offset's own subtree, then
        /// the base hook. The first match wins, and null means no match anywhere.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
                if (base.OID_Long == nOid)
                {
                    return this;
                }
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
                if (this._fieldOffset != null)
                {
                    if (this._fieldOffset.OID_Long == nOid)
                    {
                        return this._fieldOffset;
                    }
                    if ((foundObject = ((InternalIObject) this._fieldOffset).InternalFindObject(nOid)) != null)
                    {
                        return foundObject;
                    }
                }
                // Reached only when neither this object nor the Offset branch matched.
                return (foundObject = base.OnInternalFindObject(nOid));
            }
            catch (Exception exception)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticSegment.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            // Widens the OID and delegates to the long overload.
            return this.InternalFindObjectDeep((long) nOid);
        }

        /// <summary>
        /// Same order as InternalFindObject, but it calls the deep variant on the Offset and on the
        /// base hook.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
                if (base.OID_Long == nOid)
                {
                    return this;
                }
                if (this._fieldOffset != null)
                {
                    if (this._fieldOffset.OID_Long == nOid)
                    {
                        return this._fieldOffset;
                    }
                    if ((foundObject = ((InternalIObject) this._fieldOffset).InternalFindObjectDeep(nOid)) != null)
                    {
                        return foundObject;
                    }
                }
                return (foundObject = base.OnInternalFindObjectDeep(nOid));
            }
            catch (Exception exception)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticSegment.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            // Widens the id and delegates to the long overload.
            return this.InternalFindServerObject((long) nServerObjectId);
        }

        /// <summary>
        /// Unlike the OID searches, this does not compare against this object's own id. It asks the
        /// Offset subtree first and then the base hook.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
                if (this._fieldOffset != null)
                {
                    if ((foundObject = ((InternalIObject) this._fieldOffset).InternalFindServerObject(nServerObjectId)) != null)
                    {
                        return foundObject;
                    }
                }
                return (foundObject = base.OnInternalFindServerObject(nServerObjectId));
            }
            catch (Exception exception)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticSegment.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }

        /// <summary>
        /// Descends one hierarchy level and adds server objects from the Offset and the base hook
        /// to the shared dictionary.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised before descending, so children record their depth relative
                // to this segment. For example, a call with level 0 passes 1 to both the Offset
                // and the base hook.
                nHierarchyLevel++;
                // A resource-object Offset is skipped, so its server objects are not collected
                // through this segment.
                if ((this._fieldOffset != null) && !this._fieldOffset.IsResourceObject)
                {
                    ((InternalIObject) this._fieldOffset).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                base.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticSegment.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }

        /// <summary>
        /// Adds this segment first, then the Offset's subtree, then whatever the base hook adds.
        /// The list therefore follows parent-before-child order.
        /// </summary>
        public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                childObjects.Add(this);
                // An Offset that is a resource or named object is not walked, so only plain owned
                // children are listed.
                if ((this._fieldOffset != null) && (!this._fieldOffset.IsResourceObject && !this._fieldOffset.IsNamedObject))
                {
                    ((InternalIObject) this._fieldOffset).InternalGetChildSubObjects(childObjects);
                }
                base.OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticSegment.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Widens the OID and delegates to the long overload.
            return this.InternalIsReferencedInHierarchy((long) nOid);
        }

        /// <summary>
        /// Returns true as soon as the OID matches this object, the Offset, or anything inside the
        /// Offset. Otherwise the base hook decides.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (base.OID_Long == nOid)
                {
                    return true;
                }
                if (this._fieldOffset != null)
                {
                    if (this._fieldOffset.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject) this._fieldOffset).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                return base.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticSegment.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }
    }
}

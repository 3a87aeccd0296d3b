/*
 * Keeps four numeric parameters as cached doubles and mirrors every change to a remote service
 * channel taken per session. Constructors either create the object on the service, load it from a
 * data contract, or build it from a create notification. LoadData alone copies contract values
 * into the fields and registers the object in the session cache. Remote calls run under LockObject
 * in a retry loop whose counter ReliableChannelHelper advances by reference. Double setters write
 * to the service, record the old value with RollbackManager, then update the cache, which
 * IUndo.Undo can swap back; the integer micrometre properties only pass through to the service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Exceptions;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Businessunits.Placementunit;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Businessunits.Transportunit;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Businessunits.Placementunit;
using Cyretix.As.Oib.SiplacePro.Proxy.Businessunits.Transportunit;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    [Serializable()]
    public sealed partial class PrecedenceCalculationParameters : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Runs once the formatter has rebuilt the object. It attaches
        /// Session.InitializingSessionForDeserialization first, because the cache registration
        /// below and the parent relinking read the session. If _session is still null afterwards,
        /// registration in the static cache is skipped, but SetParentsAfterDeserialization still
        /// runs.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            if (_session != null && IsResourceObject)
            {
                // Only resource objects go back into the static non-server cache, keyed by
                // OID_Long. Other objects are left for their parents to find after relinking.
                _session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }
        /// <summary>
        /// These defaults equal the DefaultValue attributes on the matching properties: 0.075,
        /// 0.075, 0.05 and 0.03, which the attributes document in millimetres. They stay in force
        /// for objects built by the association-id or notification constructors until LoadData, an
        /// update notification or an undo overwrites them.
        /// </summary>
        private double _fieldCriticalNeighborMaxDistanceX = 0.075;
        private double _fieldCriticalNeighborMaxDistanceY = 0.075;
        private double _fieldCriticalNeighborToleranceHeightDeviation = 0.05;
        private double _fieldCriticalNeighborTolerableHeightDifference = 0.03;
        /// <summary>
        /// Creates a new object on the service and loads the returned contract, using
        /// SessionInstance rather than a session argument. The retry loop ends in one of three
        /// ways: a successful load breaks out; a communication or socket error goes to
        /// ReliableChannelHelper, which gets retryAttempts by reference and so decides when the
        /// limit is reached; any other exception is logged and rethrown. If the limit is reached
        /// first, the constructor returns without LoadData having run.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrecedenceCalculationParameters(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrecedenceCalculationParameters()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PrecedenceCalculationParameters()");
            }
            // The counter starts at zero for each call. Only the helper calls in this loop change
            // it, so MaxNumberOfRetryAttempts bounds the number of passes only as far as those
            // helpers advance it.
            int retryAttempts = 0;
            // The whole retry loop holds LockObject, including any waiting inside the helper
            // calls. Other threads that touch this object's properties block until the constructor
            // finishes.
            lock (LockObject)
            {
                while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // The service is called only when it is marked alive or the session is
                        // still initializing. Otherwise this pass just asks ReliableChannelHelper
                        // to check liveness and loops again. During initialization the call is
                        // attempted even while IsServiceAlive is false.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                        }
                        else
                        {
                            // Create runs on the service before anything is cached locally, so a
                            // failure here leaves the fields at their defaults. IsServiceAlive is
                            // set only after both the remote call and LoadData succeed.
                            this.LoadData(this.GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException commEx)
                    {
                        // CommunicationException and SocketException are the only errors that lead
                        // to another pass. Every other exception type falls to the general handler
                        // below and ends the constructor.
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commEx, SessionInstance);
                    }
                    catch (SocketException sockex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // The exception is logged and rethrown unchanged. The retry counter plays
                        // no part here, so a single non-communication failure aborts at once.
                        Logger.DoLog("PrecedenceCalculationParameters(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// Follows the same create-and-load sequence as the parameterless constructor. Here the
        /// base class receives the given session, so SessionInstance, the channel and the object
        /// cache all belong to that session.
        /// </summary>
        public PrecedenceCalculationParameters(Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PrecedenceCalculationParameters()");
            }
            // This retry state is local to the call, so concurrent constructions each start
            // counting from zero.
            int retryAttempts = 0;
            lock (LockObject)
            {
                while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                        }
                        else
                        {
                            this.LoadData(this.GetChannel().Create());
                            // The session's liveness flag is shared by every proxy of that
                            // session. A success here therefore also lets other objects skip the
                            // liveness check on their next pass.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException commEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commEx, SessionInstance);
                    }
                    catch (SocketException sockex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("PrecedenceCalculationParameters(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// Wraps contract data already fetched for a parent. The steps run in order: link the
        /// parent, LoadData (which fixes the OID and fields), then register in the parent's
        /// sub-object cache. This order means registration happens only after the OID is set.
        /// </summary>
        internal PrecedenceCalculationParameters(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrecedenceCalculationParameters data, IObject parent, Session session)
            : base(session)
        {
            this.SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Matches the previous constructor, except that SetParent receives false as its second
        /// flag and the association id is stored in _aid. OnUpdatedAssociation later sends that id
        /// to the service as an int.
        /// </summary>
        internal PrecedenceCalculationParameters(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrecedenceCalculationParameters data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            this.SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Builds the object from a create notification rather than a data contract, so LoadData
        /// never runs. The fields start at their declared defaults, and only properties carried in
        /// the embedded update packets, if any, are overwritten through ProcessUpdateNotification.
        /// </summary>
        internal PrecedenceCalculationParameters(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            this.SetParent(parent, false, true);
            this.UpdateObjectType(ObjectType.PrecedenceCalculationParameters);
            // A create notification without an update part is valid; every field then keeps its
            // declared default.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // IsLoaded is set without any contract having been read. A later LoadData on this
            // object returns early if it is also a resource object.
            this.IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Builds a placeholder with no data at all: the fields keep their declared defaults, yet
        /// IsLoaded is set to true. _aid is stored before the object joins the parent's sub-object
        /// cache.
        /// </summary>
        internal PrecedenceCalculationParameters(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            this.SetParent(parent, false, true);
            this.UpdateObjectType(ObjectType.PrecedenceCalculationParameters);
            _aid = aid;
            this.IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Typed entry point for loading from the base class. The `as` cast yields null both for a
        /// null argument and for any other contract type. Both cases are ignored silently: nothing
        /// is loaded and no error is raised.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrecedenceCalculationParameters detailData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrecedenceCalculationParameters;
            if (detailData != null)
            {
                LoadData(detailData);
            }
        }
        /// <summary>
        /// Copies one contract into the proxy under LockObject. IsLoaded is cleared while loading
        /// and set again only at the end, so an exception part way through leaves it false. A null
        /// data argument throws at the log call before any state changes, unless the early return
        /// is taken first.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrecedenceCalculationParameters data)
        {
            lock (LockObject)
            {
                // A loaded resource object is never reloaded. This early return keeps its fields
                // as they are, even when Reload passes fresh server data.
                if (this.IsLoaded && IsResourceObject)
                {
                    return;
                }
                Logger.DoLog("Loading PrecedenceCalculationParameters with OID: {0}", data.OID_Long);
                this.IsLoaded = false;
                // Negative OIDs are mapped through the session's MapOids table before use. For
                // example, an incoming OID of -5 with MapOids[-5] = 1200 becomes 1200. The
                // contract object itself is rewritten, so the caller also sees the mapped OID. A
                // negative OID with no entry is kept unchanged.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // SetOid must come before the cache calls below, because they key the object by
                // OID_Long.
                SetOid(data.OID_Long);
                base.LoadData(data);
                // Each load registers the object in the newly-created cache. Resource objects are
                // additionally added to the static cache a few lines below.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);
                // The four values are copied as they are, with no range check against the
                // RangeValue attributes and no comparison with the current values.
                _fieldCriticalNeighborMaxDistanceX = data.CriticalNeighborMaxDistanceX;
                _fieldCriticalNeighborMaxDistanceY = data.CriticalNeighborMaxDistanceY;
                _fieldCriticalNeighborToleranceHeightDeviation = data.CriticalNeighborToleranceHeightDeviation;
                _fieldCriticalNeighborTolerableHeightDifference = data.CriticalNeighborTolerableHeightDifference;
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }
                // The type is set and the completion hook called while IsLoaded is still false.
                // The hook therefore sees the object as not yet loaded.
                this.UpdateObjectType(ObjectType.PrecedenceCalculationParameters);
                OnLoadDataComplete(data);
                this.IsLoaded = true;
            }
        }
        /// <summary>
        /// Fetches fresh contract data for this OID, parent and server object through Reload_Long
        /// and hands it to LoadData. It uses the same retry loop and liveness rules as the
        /// constructors. Because LoadData returns at once for a loaded resource object, reloading
        /// such an object leaves its fields unchanged.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PrecedenceCalculationParameters.Reload()");
            }
            int retryAttempts = 0;
            lock (LockObject)
            {
                while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                        }
                        else
                        {
                            // All three ids are read inside the lock, so they cannot change
                            // between the remote fetch and the load that follows.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrecedenceCalculationParameters data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException commEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commEx, SessionInstance);
                    }
                    catch (SocketException sockex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("PrecedenceCalculationParameters.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// Cached distance limit in X, ranged 0.001 to 1.0 by its attribute. The getter returns the
        /// cached field with no remote call. The setter skips equal values; otherwise, inside a
        /// TransactionScope and under LockObject, it sends the value to the service, records the
        /// old value with RollbackManager, and only then stores the new one. A service exception
        /// leaves both the field and the rollback record untouched and skips Commit.
        /// </summary>
        [RangeValue(0.001, 1.0)]
        [DefaultValue(0.075)]
        [Documentation("Distance limit in X direction in [mm] which is used to determine critical neighbors of a component placement. This is used for finding critical neighbors.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double CriticalNeighborMaxDistanceX
        {
            get
            {
                return _fieldCriticalNeighborMaxDistanceX;
            }
            set
            {
                // double.Equals treats two NaN values as equal, unlike ==, so setting NaN twice is
                // skipped as well. Any other difference, however small, triggers a remote call.
                if (_fieldCriticalNeighborMaxDistanceX.Equals(value))
                {
                    return;
                }
                // The scope opens before the lock is taken and is committed after the lock is
                // released. The remote write, the rollback record and the field update therefore
                // all fall inside one transaction.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int retryAttempts = 0;
                    lock (LockObject)
                    {
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                }
                                else
                                {
                                    // The service is written first. If this call throws,
                                    // RollbackManager and the field are never reached, so the
                                    // local state still matches the last confirmed value.
                                    this.GetChannel().set_CriticalNeighborMaxDistanceX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    // RollbackManager.Set receives the value from before the
                                    // assignment. Moving it after the next line would record the
                                    // new value, and undo would then restore nothing.
                                    RollbackManager.Set(_fieldCriticalNeighborMaxDistanceX, PropertyId.PrecedenceCalculationParameters_CriticalNeighborMaxDistanceX, this);
                                    _fieldCriticalNeighborMaxDistanceX = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException commEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commEx, SessionInstance);
                            }
                            catch (SocketException sockex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("PrecedenceCalculationParameters:double CriticalNeighborMaxDistanceX: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit is reached once the loop ends, either by break or by the counter
                    // reaching the limit. An exception leaves the using block without committing.
                    transactionScope.Commit();
                }
            }
        }
        /// <summary>
        /// Uses the same write-through pattern as CriticalNeighborMaxDistanceX for the Y limit,
        /// with the same 0.001 to 1.0 range. Its own PropertyId lets ProcessUpdateNotification and
        /// IUndo.Undo route changes back to _fieldCriticalNeighborMaxDistanceY.
        /// </summary>
        [RangeValue(0.001, 1.0)]
        [DefaultValue(0.075)]
        [Documentation("Distance limit in Y direction in [mm] which is used to determine critical neighbors of a component placement. This is used for finding critical neighbors.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double CriticalNeighborMaxDistanceY
        {
            get
            {
                return _fieldCriticalNeighborMaxDistanceY;
            }
            set
            {
                if (_fieldCriticalNeighborMaxDistanceY.Equals(value))
                {
                    return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int retryAttempts = 0;
                    lock (LockObject)
                    {
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                }
                                else
                                {
                                    this.GetChannel().set_CriticalNeighborMaxDistanceY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    // The old Y value is recorded before it is overwritten, so
                                    // IUndo.Undo can later swap it back into the field.
                                    RollbackManager.Set(_fieldCriticalNeighborMaxDistanceY, PropertyId.PrecedenceCalculationParameters_CriticalNeighborMaxDistanceY, this);
                                    _fieldCriticalNeighborMaxDistanceY = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException commEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commEx, SessionInstance);
                            }
                            catch (SocketException sockex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("PrecedenceCalculationParameters:double CriticalNeighborMaxDistanceY: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Reached by both loop exits, as in the X setter. An exception thrown inside
                    // the loop skips it.
                    transactionScope.Commit();
                }
            }
        }
        /// <summary>
        /// Height-deviation tolerance, ranged 0 to 2 with a default of 0.05. Zero is inside this
        /// range, unlike the two distance limits, whose lower bound is 0.001. Writes follow the
        /// same order as the distance setters: service first, then the rollback record, then the
        /// cache.
        /// </summary>
        [RangeValue(0, 2)]
        [DefaultValue(0.05)]
        [Documentation("Tolerance of the height deviation of a critical neighbor component placement pair in [mm].This is used for finding critical neighbors.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double CriticalNeighborToleranceHeightDeviation
        {
            get
            {
                return _fieldCriticalNeighborToleranceHeightDeviation;
            }
            set
            {
                if (_fieldCriticalNeighborToleranceHeightDeviation.Equals(value))
                {
                    return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int retryAttempts = 0;
                    lock (LockObject)
                    {
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                }
                                else
                                {
                                    // If this call throws anything other than a communication or
                                    // socket error, the exception is logged and rethrown, and the
                                    // cached field keeps its old value.
                                    this.GetChannel().set_CriticalNeighborToleranceHeightDeviation_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    // The PropertyId passed here must match the case label in
                                    // IUndo.Undo. Otherwise the undo falls through to OnCustomUndo
                                    // and this field is not restored.
                                    RollbackManager.Set(_fieldCriticalNeighborToleranceHeightDeviation, PropertyId.PrecedenceCalculationParameters_CriticalNeighborToleranceHeightDeviation, this);
                                    _fieldCriticalNeighborToleranceHeightDeviation = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException commEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commEx, SessionInstance);
                            }
                            catch (SocketException sockex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("PrecedenceCalculationParameters:double CriticalNeighborToleranceHeightDeviation: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }
        /// <summary>
        /// Tolerable height difference, ranged 0 to 2 with a default of 0.03. It is handled exactly
        /// like the other double properties, with its own PropertyId for notifications and undo.
        /// </summary>
        [RangeValue(0, 2)]
        [DefaultValue(0.03)]
        [Documentation("Tolerable height difference of a critical neighbor component placement pair in [mm]. This is downloaded to the station and used to determine the placement sequence.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double CriticalNeighborTolerableHeightDifference
        {
            get
            {
                return _fieldCriticalNeighborTolerableHeightDifference;
            }
            set
            {
                if (_fieldCriticalNeighborTolerableHeightDifference.Equals(value))
                {
                    return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int retryAttempts = 0;
                    lock (LockObject)
                    {
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                }
                                else
                                {
                                    this.GetChannel().set_CriticalNeighborTolerableHeightDifference_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    // The rollback entry keeps the pre-change value; the field is
                                    // updated only on the next line, after the service has
                                    // accepted the new one.
                                    RollbackManager.Set(_fieldCriticalNeighborTolerableHeightDifference, PropertyId.PrecedenceCalculationParameters_CriticalNeighborTolerableHeightDifference, this);
                                    _fieldCriticalNeighborTolerableHeightDifference = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException commEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commEx, SessionInstance);
                            }
                            catch (SocketException sockex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("PrecedenceCalculationParameters:double CriticalNeighborTolerableHeightDifference: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // The commit follows the lock release, so the rollback entry recorded above
                    // becomes part of the committed transaction.
                    transactionScope.Commit();
                }
            }
        }
        /// <summary>
        /// Micrometre view of the X distance limit; its 1 to 1000 range matches 0.001 to 1.0 mm at
        /// 1000 µm per mm. It has no backing field: every get and set is a remote call, and nothing
        /// in this class converts units locally.
        /// </summary>
        [RangeValue(1, 1000)]
        [Documentation("Gets and sets the value of the CriticalNeighborMaxDistanceX in µm")]
        [Model(false)]
        public int CriticalNeighborMaxDistanceXMicroM
        {
            get
            {
                // returnValue stays 0 when SessionInstance is null, or when the retry limit is
                // reached before a successful call. 0 lies outside the attribute range of 1 to
                // 1000.
                int returnValue = 0;
                int retryAttempts = 0;
                if (this.SessionInstance != null)
                {
                    lock (this.LockObject)
                    {
                        while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                                }
                                else
                                {
                                    // The value comes from the service on every read. Reading the
                                    // property in a loop therefore makes one remote call per read.
                                    returnValue = this.GetChannel().get_CriticalNeighborMaxDistanceXMicroM_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException commEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commEx, this.SessionInstance);
                            }
                            catch (SocketException sockex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("PrecedenceCalculationParameters:int CriticalNeighborMaxDistanceXMicroM: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                return returnValue;
            }
            // This setter has no equal-value check and makes no RollbackManager record, and it
            // leaves _fieldCriticalNeighborMaxDistanceX as it is. The cached millimetre value
            // changes only when LoadData, an update notification or an undo writes it.
            set
            {
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    int retryAttempts = 0;
                    lock (this.LockObject)
                    {
                        while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                                }
                                else
                                {
                                    // Only the service is updated. Until a notification or reload
                                    // arrives, CriticalNeighborMaxDistanceX may still return the
                                    // previous cached value.
                                    this.GetChannel().set_CriticalNeighborMaxDistanceXMicroM_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException commEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commEx, this.SessionInstance);
                            }
                            catch (SocketException sockex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("PrecedenceCalculationParameters:int CriticalNeighborMaxDistanceXMicroM: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }
        /// <summary>
        /// Y micrometre counterpart, with the same 1 to 1000 range and the same remote-only get and
        /// set.
        /// </summary>
        [RangeValue(1, 1000)]
        [Documentation("Gets and sets the value of the CriticalNeighborMaxDistanceY in µm")]
        [Model(false)]
        public int CriticalNeighborMaxDistanceYMicroM
        {
            get
            {
                // Returns 0 for a null session or exhausted retries, just like the X getter.
                int returnValue = 0;
                int retryAttempts = 0;
                if (this.SessionInstance != null)
                {
                    lock (this.LockObject)
                    {
                        while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                                }
                                else
                                {
                                    // Each read is a fresh remote call, so two reads in a row can
                                    // differ if another client changes the value in between.
                                    returnValue = this.GetChannel().get_CriticalNeighborMaxDistanceYMicroM_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException commEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commEx, this.SessionInstance);
                            }
                            catch (SocketException sockex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("PrecedenceCalculationParameters:int CriticalNeighborMaxDistanceYMicroM: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                return returnValue;
            }
            // Writes only to the service; _fieldCriticalNeighborMaxDistanceY and the rollback
            // history stay unchanged.
            set
            {
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    int retryAttempts = 0;
                    lock (this.LockObject)
                    {
                        while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                                }
                                else
                                {
                                    this.GetChannel().set_CriticalNeighborMaxDistanceYMicroM_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException commEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commEx, this.SessionInstance);
                            }
                            catch (SocketException sockex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("PrecedenceCalculationParameters:int CriticalNeighborMaxDistanceYMicroM: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }
        /// <summary>
        /// Micrometre view of the height-deviation tolerance; its 0 to 2000 range matches 0 to 2
        /// mm. Here 0 is a valid value, so a 0 from the getter may be a real value, or the result
        /// of a null session or exhausted retries.
        /// </summary>
        [RangeValue(0, 2000)]
        [Documentation("Gets and sets the value of the CriticalNeighborToleranceHeightDeviation in µm")]
        [Model(false)]
        public int CriticalNeighborToleranceHeightDeviationMicroM
        {
            get
            {
                int returnValue = 0;
                int retryAttempts = 0;
                if (this.SessionInstance != null)
                {
                    lock (this.LockObject)
                    {
                        while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                                }
                                else
                                {
                                    // The service returns an int, so any fraction of a micrometre
                                    // in the stored value is not visible through this property.
                                    returnValue = this.GetChannel().get_CriticalNeighborToleranceHeightDeviationMicroM_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException commEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commEx, this.SessionInstance);
                            }
                            catch (SocketException sockex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("PrecedenceCalculationParameters:int CriticalNeighborToleranceHeightDeviationMicroM: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                return returnValue;
            }
            set
            {
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    int retryAttempts = 0;
                    lock (this.LockObject)
                    {
                        while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                                }
                                else
                                {
                                    // No equality shortcut: writing the current value still makes
                                    // a remote call and opens and commits a transaction.
                                    this.GetChannel().set_CriticalNeighborToleranceHeightDeviationMicroM_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException commEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commEx, this.SessionInstance);
                            }
                            catch (SocketException sockex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("PrecedenceCalculationParameters:int CriticalNeighborToleranceHeightDeviationMicroM: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }
        /// <summary>
        /// Micrometre view of the tolerable height difference, ranged 0 to 2000. Like the other
        /// integer properties, it reads and writes only on the service.
        /// </summary>
        [RangeValue(0, 2000)]
        [Documentation("Gets and sets the value of the CriticalNeighborTolerableHeightDifference in µm")]
        [Model(false)]
        public int CriticalNeighborTolerableHeightDifferenceMicroM
        {
            get
            {
                int returnValue = 0;
                int retryAttempts = 0;
                if (this.SessionInstance != null)
                {
                    lock (this.LockObject)
                    {
                        while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                                }
                                else
                                {
                                    // As with the height deviation, 0 is in range, so a returned 0
                                    // is ambiguous with a null session or exhausted retries.
                                    returnValue = this.GetChannel().get_CriticalNeighborTolerableHeightDifferenceMicroM_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException commEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commEx, this.SessionInstance);
                            }
                            catch (SocketException sockex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("PrecedenceCalculationParameters:int CriticalNeighborTolerableHeightDifferenceMicroM: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                return returnValue;
            }
            set
            {
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    int retryAttempts = 0;
                    lock (this.LockObject)
                    {
                        while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                                }
                                else
                                {
                                    // The cached _fieldCriticalNeighborTolerableHeightDifference
                                    // is not touched, and no undo entry is made for this write.
                                    this.GetChannel().set_CriticalNeighborTolerableHeightDifferenceMicroM_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException commEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commEx, this.SessionInstance);
                            }
                            catch (SocketException sockex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("PrecedenceCalculationParameters:int CriticalNeighborTolerableHeightDifferenceMicroM: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }
        /// <summary>
        /// Reports the stored association id to the service through AssociationChanged_Int_Long,
        /// under the same lock and retry loop as the other remote calls. _aid is cast to int for
        /// the call and holds whatever the association-id constructors, or any other code, stored
        /// there.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PrecedenceCalculationParameters.OnUpdatedAssociation()");
            }
            int retryAttempts = 0;
            lock (LockObject)
            {
                while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                        }
                        else
                        {
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException commEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commEx, SessionInstance);
                    }
                    catch (SocketException sockex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("PrecedenceCalculationParameters.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// Each call asks SessionManager for a channel keyed by the interface name string and this
        /// object's session. No channel is held in a field, so every remote call in the class goes
        /// through here.
        /// </summary>
        private IPrecedenceCalculationParameters GetChannel()
        {
            return SessionManager.GetChannel<IPrecedenceCalculationParameters>("IPrecedenceCalculationParameters", SessionInstance);
        }
        /// <summary>
        /// Exposes the same per-session channel that the property accessors use, taken fresh on
        /// each call.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        /// <summary>
        /// Passes the notification unchanged to OnCustomProcessCreateNotification; no field of this
        /// class is set here.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            int retAssociationValue = notificationCreate.AID_Int;
            OnCustomProcessCreateNotification(notificationCreate);
        }
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        /// <summary>
        /// Applies packets in order, so when two packets target the same property, the later one
        /// reaches SetVersionAndUpdate last, together with its version. NewValue is unboxed with a
        /// (double) cast, which throws InvalidCastException unless the boxed value is exactly a
        /// double; a boxed float or int fails. Packets for other property ids go to
        /// OnCustomProcessUpdateNotification.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int version = packet.Version;
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.PrecedenceCalculationParameters_CriticalNeighborMaxDistanceX:
                        // The field is passed by ref together with the packet version, so
                        // SetVersionAndUpdate writes the cache directly. No remote call or
                        // rollback record is made.
                        SetVersionAndUpdate(PropertyId.PrecedenceCalculationParameters_CriticalNeighborMaxDistanceX, version, ref _fieldCriticalNeighborMaxDistanceX, (double)packet.NewValue);
                        break;
                    case PropertyId.PrecedenceCalculationParameters_CriticalNeighborMaxDistanceY:
                        SetVersionAndUpdate(PropertyId.PrecedenceCalculationParameters_CriticalNeighborMaxDistanceY, version, ref _fieldCriticalNeighborMaxDistanceY, (double)packet.NewValue);
                        break;
                    case PropertyId.PrecedenceCalculationParameters_CriticalNeighborToleranceHeightDeviation:
                        SetVersionAndUpdate(PropertyId.PrecedenceCalculationParameters_CriticalNeighborToleranceHeightDeviation, version, ref _fieldCriticalNeighborToleranceHeightDeviation, (double)packet.NewValue);
                        break;
                    case PropertyId.PrecedenceCalculationParameters_CriticalNeighborTolerableHeightDifference:
                        SetVersionAndUpdate(PropertyId.PrecedenceCalculationParameters_CriticalNeighborTolerableHeightDifference, version, ref _fieldCriticalNeighborTolerableHeightDifference, (double)packet.NewValue);
                        break;
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        /// <summary>
        /// Widens the int to long with no loss and forwards. Every int overload in this class has
        /// this shape.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }
        /// <summary>
        /// Public search wrapper: it delegates to InternalFindObject, logs and rethrows any
        /// exception, and the finally block logs the outcome. On an exception retVal is still null,
        /// so the finally block logs "did not find Object" after the error entry.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject retVal = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PrecedenceCalculationParameters[{1}]:FindObject({0})", nOid, this.OID_Long);
            }
            try
            {
                retVal = InternalFindObject(nOid);
                return retVal;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrecedenceCalculationParameters.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (retVal != null)
                {
                    Logger.DoLog("PrecedenceCalculationParameters[{2}].FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("PrecedenceCalculationParameters[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
                }
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Deep variant with the same logging pattern, delegating to InternalFindObjectDeep.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject retVal = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PrecedenceCalculationParameters[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
            }
            try
            {
                retVal = InternalFindObjectDeep(nOid);
                return retVal;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrecedenceCalculationParameters.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (retVal != null)
                {
                    Logger.DoLog("PrecedenceCalculationParameters[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("PrecedenceCalculationParameters[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
                }
            }
        }
        /// <summary>
        /// The null check comes before logging because the finally block reads
        /// dictServerObjects.Count. The logged count is the dictionary's total, including entries
        /// it held before the call.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PrecedenceCalculationParameters[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrecedenceCalculationParameters.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Runs on both success and failure, so a partial result after an exception is
                // still logged as a count.
                Logger.DoLog("PrecedenceCalculationParameters[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
            }
        }
        /// <summary>
        /// Validates the list, then delegates. Unlike the other public wrappers, it logs nothing on
        /// success.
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
                Logger.DoLog("PrecedenceCalculationParameters.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Same wrapper shape for server-object lookup; a null result is logged, not thrown.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject retVal = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PrecedenceCalculationParameters[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
            }
            try
            {
                retVal = InternalFindServerObject(nServerObjectId);
                return retVal;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrecedenceCalculationParameters.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (retVal != null)
                {
                    Logger.DoLog("PrecedenceCalculationParameters[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("PrecedenceCalculationParameters[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
                }
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Returns the internal result and logs it in the finally block. After an exception,
        /// bReturn is still false when logged, so the log shows false next to the error entry.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool bReturn = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PrecedenceCalculationParameters[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
            }
            try
            {
                bReturn = InternalIsReferencedInHierarchy(nOid);
                return bReturn;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrecedenceCalculationParameters.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("PrecedenceCalculationParameters[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReturn, this.OID_Long);
            }
        }
        /// <summary>
        /// Reverts one property locally from the first entry of the operation; the service is not
        /// called. Each case saves the current value in a local, writes the recorded value into the
        /// field, then puts the saved value into value. For example, if 0.075 was replaced by 0.1,
        /// the field returns to 0.075. The (double) cast requires the recorded value to be a boxed
        /// double. Unknown ids go to OnCustomUndo.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only operation[0] is read; any further entries in the operation are not applied by
            // this method.
            UndoProperty undoProperty = operation[0];
            PropertyId propertyId = undoProperty.Id;
            object value = undoProperty.Value;
            switch (propertyId)
            {
                case PropertyId.PrecedenceCalculationParameters_CriticalNeighborMaxDistanceX:
                    // Logs the current cached value and the recorded one before the swap, under
                    // the "Undo" category.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldCriticalNeighborMaxDistanceX + "] Orig Value = [" + value + "].", "Undo");
                    double newValueCriticalNeighborMaxDistanceX = _fieldCriticalNeighborMaxDistanceX;
                    this._fieldCriticalNeighborMaxDistanceX = (double)value;
                    value = newValueCriticalNeighborMaxDistanceX;
                    break;
                case PropertyId.PrecedenceCalculationParameters_CriticalNeighborMaxDistanceY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldCriticalNeighborMaxDistanceY + "] Orig Value = [" + value + "].", "Undo");
                    double newValueCriticalNeighborMaxDistanceY = _fieldCriticalNeighborMaxDistanceY;
                    this._fieldCriticalNeighborMaxDistanceY = (double)value;
                    value = newValueCriticalNeighborMaxDistanceY;
                    break;
                case PropertyId.PrecedenceCalculationParameters_CriticalNeighborToleranceHeightDeviation:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldCriticalNeighborToleranceHeightDeviation + "] Orig Value = [" + value + "].", "Undo");
                    double newValueCriticalNeighborToleranceHeightDeviation = _fieldCriticalNeighborToleranceHeightDeviation;
                    this._fieldCriticalNeighborToleranceHeightDeviation = (double)value;
                    value = newValueCriticalNeighborToleranceHeightDeviation;
                    break;
                case PropertyId.PrecedenceCalculationParameters_CriticalNeighborTolerableHeightDifference:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldCriticalNeighborTolerableHeightDifference + "] Orig Value = [" + value + "].", "Undo");
                    double newValueCriticalNeighborTolerableHeightDifference = _fieldCriticalNeighborTolerableHeightDifference;
                    this._fieldCriticalNeighborTolerableHeightDifference = (double)value;
                    value = newValueCriticalNeighborTolerableHeightDifference;
                    break;
                default:
                    // OnCustomUndo receives the recorded value, and its return replaces value.
                    value = OnCustomUndo(propertyId, value);
                    break;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }
        /// <summary>
        /// Returns this object when the OID is its own; otherwise OnInternalFindObject decides the
        /// answer.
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
                Logger.DoLog("PrecedenceCalculationParameters.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Same self check as InternalFindObject; any other OID goes to OnInternalFindObjectDeep.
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
                Logger.DoLog("PrecedenceCalculationParameters.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Unlike the other internal lookups, it does not compare against its own id first; the
        /// hook alone decides.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrecedenceCalculationParameters.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// nHierarchyLevel is a value parameter, so the increment affects only what the hook
        /// receives. A caller passing 2 hands 3 to OnInternalGetChildServerObjects and still holds
        /// 2 afterwards.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrecedenceCalculationParameters.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Adds this object before the hook appends anything, so it comes ahead of the hook's
        /// entries. The list is not checked for an existing entry, so a repeated call adds the
        /// object again.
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
                Logger.DoLog("PrecedenceCalculationParameters.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// An OID equal to this object's own counts as referenced; any other OID is decided by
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
                Logger.DoLog("PrecedenceCalculationParameters.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }
}

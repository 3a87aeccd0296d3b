/*
 * Client-side proxy for a receptacle matrix object held by a remote service. Most properties and
 * methods send each read or write over a session channel, while the one composite child, a single
 * Receptacle, is kept locally and kept in sync. Every service call runs under LockObject inside
 * the same retry loop: while the session marks the service as down, it asks the session to
 * re-check liveness, and it hands communication and socket failures to a shared handler that
 * advances the retry count. Writes run inside a TransactionScope that is committed after the loop.
 * LoadData, the create, update and delete notification handlers, and the find and child-collection
 * walks all read or replace the same receptacle field, so together they decide how the local tree
 * mirrors the server.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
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
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using BusinessObjectsNS = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    using ContractBaseClasses = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using ContractObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

    /// <summary>
    /// Receptacle Matrix.
    /// </summary>
    [Serializable]
    public sealed class ReceptacleMatrix : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Private Property Members

        /// <summary>The m_sp receptacles field.</summary>
        private Receptacle _fieldReceptacles;

        #endregion // Private Property Members

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ReceptacleMatrix"/> class on the default session.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ReceptacleMatrix(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ReceptacleMatrix()
        {
            // No session is passed here, so SessionInstance is whatever the parameterless base
            // constructor sets up. Otherwise this body follows the same create-and-load sequence
            // as the session overload below.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ReceptacleMatrix()");
            }

            // retryCounter is passed by ref to the liveness check and to the error handler, and
            // this body changes it nowhere else. The loop ends on a successful call (return), on a
            // rethrown non-communication exception, or when retryCounter reaches the session's
            // MaxNumberOfRetryAttempts. In that last case the constructor finishes without having
            // loaded any data.
            int retryCounter = 0;
            // The lock on LockObject covers the whole retry loop. LoadData locks the same object,
            // and a C# monitor is re-entrant, so the nested lock on this thread does not block.
            lock (LockObject)
            {
                while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the session flags the service as not alive, no channel call is
                        // made. Unless the session is still initializing, the liveness check runs
                        // first, and continue restarts the loop so the flag and the retry limit
                        // are tested again.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                            continue;
                        }

                        // The channel's Create call returns contract data, and LoadData copies it
                        // into this instance: OID mapping, base state, cache registration and the
                        // receptacle child.
                        LoadData(GetChannel().Create());
                        // A completed call shows the service answered, so the session-wide flag is
                        // set back to true; other proxies on this session then skip the liveness
                        // check.
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        // Communication failures are not rethrown here. The handler takes the
                        // counter by ref, so it can move it toward the maximum that ends the loop.
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // Any other exception ends retrying at once. It is logged at error level
                        // and rethrown with throw;, which keeps the original stack trace.
                        Logger.DoLog("ReceptacleMatrix(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReceptacleMatrix"/> class on the given session.
        /// </summary>
        /// <param name="session">The session.</param>
        public ReceptacleMatrix(ProxyArch.Session session)
            : base(session)
        {
            // Same create-and-load sequence as the parameterless constructor. The difference is
            // that every call goes through the session passed to the base constructor, so several
            // sessions can be used side by side.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ReceptacleMatrix(ProxyArch.Session session)");
            }

            int retryCounter = 0;
            lock (LockObject)
            {
                while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                            continue;
                        }

                        // Only a call that returns normally reaches the alive flag and the return.
                        // A Create or LoadData that throws a communication error goes back through
                        // the loop for another attempt.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("ReceptacleMatrix(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReceptacleMatrix"/> class from contract data.
        /// </summary>
        /// <param name="data">The contract data.</param>
        /// <param name="parent">The parent object.</param>
        /// <param name="session">The session.</param>
        internal ReceptacleMatrix(ContractObjects.ReceptacleMatrix data, IObject parent, ProxyArch.Session session)
            : base(session)
        {
            // The parent is attached before LoadData, so the receptacle child that LoadData may
            // create is built under an object that already has its parent. The parent's sub-object
            // cache entry is added only after loading, when SetOid has given this object its OID.
            SetParent(parent, false, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReceptacleMatrix"/> class from contract data with an association.
        /// </summary>
        /// <param name="data">The contract data.</param>
        /// <param name="parent">The parent object.</param>
        /// <param name="aid">The association id.</param>
        /// <param name="session">The session.</param>
        internal ReceptacleMatrix(ContractObjects.ReceptacleMatrix data, IObject parent, AssociationId aid, ProxyArch.Session session)
            : base(session)
        {
            // Same order as the constructor above: the parent first, then the data, then the
            // cache.
            SetParent(parent, false, true);
            LoadData(data);
            // _aid is stored after loading. OnUpdatedAssociation later sends this value, cast to
            // int, to the service, so an object built without it sends the field's default.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReceptacleMatrix"/> class from a create notification.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <param name="notificationCreate">The create notification.</param>
        /// <param name="session">The session.</param>
        internal ReceptacleMatrix(IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch.Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            // No contract data is loaded on this path. The object type is set directly, and only
            // the property packets carried in the notification's optional update are applied,
            // through ProcessUpdateNotification.
            UpdateObjectType(ObjectType.ReceptacleMatrix);
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // IsLoaded is set although LoadData never ran. For a resource object, a later LoadData
            // therefore returns early without reading its data.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReceptacleMatrix"/> class with an association.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <param name="aid">The association id.</param>
        /// <param name="session">The session.</param>
        internal ReceptacleMatrix(IObject parent, AssociationId aid, ProxyArch.Session session)
            : base(session)
        {
            // Builds a loaded placeholder that has only parent, type and association. No OID is
            // assigned here and the receptacle field stays null until a notification or LoadData
            // fills it.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.ReceptacleMatrix);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion // Constructors

        #region Loading

        /// <summary>
        /// Loads the data from a contract base object.
        /// </summary>
        /// <param name="data">The contract data.</param>
        internal override void LoadDataFromBase(ContractBaseClasses.ObjectBase data)
        {
            // The as-cast yields null for null input or for any other contract type, and both are
            // ignored without error. Only ReceptacleMatrix contracts reach LoadData.
            ContractObjects.ReceptacleMatrix matrixData = data as ContractObjects.ReceptacleMatrix;
            if (matrixData != null)
            {
                LoadData(matrixData);
            }
        }

        /// <summary>
        /// Loads the data from the contract object.
        /// </summary>
        /// <param name="data">The contract data.</param>
        internal void LoadData(ContractObjects.ReceptacleMatrix data)
        {
            // Loading runs under the same lock as every service call, so a load cannot interleave
            // with another thread's reads or writes on this instance.
            lock (LockObject)
            {
                // data must not be null: its OID is read for this log line before any other step.
                Logger.DoLog("Loading ReceptacleMatrix with OID: {0}", data.OID_Long);

                // Resource objects load only once. When this instance is already loaded and is a
                // resource object, new data is ignored, which also means Reload changes nothing
                // locally for such objects.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                // IsLoaded stays false for the rest of the load and turns true only at the end. If
                // any step below throws, the object is left marked as not loaded.
                IsLoaded = false;

                // Negative OIDs that have an entry in the session's MapOids are replaced by the
                // mapped value, and the change is written into the contract object itself.
                // Example: data with OID -7 and a map entry -7 → 1042 is stored as 1042, and
                // SetOid, the cache and the log of later loads all see 1042. Negative OIDs without
                // an entry are kept unchanged.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                SetOid(data.OID_Long);
                base.LoadData(data);
                // The registration uses the OID just set, so it always reflects the mapped value
                // rather than the one that arrived in the data.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                if (data.Receptacles != null)
                {
                    // When the current child has the same OID and object type as the incoming
                    // receptacle, it is reloaded in place, so references to that instance held
                    // elsewhere stay valid. The type check compares the enum, cast to int, with
                    // the contract's ObjectType_Int.
                    if (_fieldReceptacles != null && _fieldReceptacles.OID_Long == data.Receptacles.OID_Long && (int)_fieldReceptacles.ObjectType == data.Receptacles.ObjectType_Int)
                    {
                        _fieldReceptacles.LoadData(data.Receptacles);
                    }
                    else
                    {
                        // Otherwise the helper supplies a receptacle for the contract data, with
                        // this matrix as parent and the receptacles association id. Any previous
                        // child is simply dropped from the field.
                        _fieldReceptacles = ObjectInstanceHelper.GetOrCreateNonserver<ContractObjects.Receptacle, Receptacle>(SessionInstance, data.Receptacles, this, AssociationId.ReceptacleMatrix_m_spReceptacles, false);
                    }
                }
                else
                {
                    // A contract without receptacles clears the local child. The find and
                    // child-collection walks then stop at this object and go straight to their
                    // custom hooks.
                    _fieldReceptacles = null;
                }

                // Resource objects also go into the session's static cache; OnDeserialization
                // repeats this same registration.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                // The type is fixed and OnLoadDataComplete runs while IsLoaded is still false, so
                // the hook runs before the object counts as loaded.
                UpdateObjectType(ObjectType.ReceptacleMatrix);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Reloads the object from the server.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ReceptacleMatrix.Reload()");
            }

            // Same retry loop as the constructors. The fetched data is applied inside the same
            // lock, so no other thread can touch this instance between the service reply and
            // LoadData.
            int retryCounter = 0;
            lock (LockObject)
            {
                while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                            continue;
                        }

                        // The object is identified to the service by its OID, its parent id and
                        // the id of its server object. The reply goes through the full LoadData
                        // path, including OID mapping and reuse of a matching receptacle child.
                        ContractObjects.ReceptacleMatrix data = GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, ServerObjectId);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("ReceptacleMatrix.Reload(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        #endregion // Loading

        #region Public Property Accessors

        /// <summary>
        /// Gets the m_sp receptacles.
        /// Link to individual receptacles.
        /// </summary>
        /// <value>The m_sp receptacles.</value>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        [Documentation("Link to individual receptacles.")]
        public Receptacle Receptacles
        {
            // Returns the locally held child. Unlike the other properties it makes no service
            // call, so it reflects the last load or notification.
            get { return _fieldReceptacles; }
        }

        /// <summary>
        /// Gets or sets Separation Distance X.
        /// Sets overall distance between leftmost and rightmost receptacles in the matrix.
        /// </summary>
        /// <value>The separation distance X.</value>
        [RangeValue(0.0, 999.999)]
        [DefaultValue(0)]
        [Model(false)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation("Sets overall distance between leftmost and rightmost receptacles in the matrix.")]
        public double SeparationDistanceX
        {
            get
            {
                // result starts at 0, and 0 is also what is returned when there is no session or
                // when the retry loop ends without a successful call.
                double result = 0;

                // Without a session the getter does not contact the service; it simply returns 0.
                if (this.SessionInstance != null)
                {
                    int retryCounter = 0;
                    lock (LockObject)
                    {
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                    continue;
                                }

                                // Every read goes to the service and nothing is cached locally, so
                                // each access costs a round trip and takes the lock.
                                result = GetChannel().get_SeparationDistanceX_Long(this.OID_Long, this.ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                // break rather than return: the value leaves the lock first and is
                                // returned below, the same as in the no-session case.
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("ReceptacleMatrix:double SeparationDistanceX: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                }

                return result;
            }

            set
            {
                // The write runs inside a transaction scope on this session. The value is sent as
                // given, with no local check against the 0 to 999.999 range declared above.
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int retryCounter = 0;
                    lock (LockObject)
                    {
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                    continue;
                                }

                                // The new value travels with the same three ids the getter uses,
                                // so reads and writes address the same server-side object.
                                GetChannel().set_SeparationDistanceX_Long(this.OID_Long, this.ParentId_Long, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("ReceptacleMatrix:double SeparationDistanceX: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }

                    // Commit is reached whenever the loop ends without an exception, which covers
                    // both a successful call and a loop that ran out of retries. A rethrown
                    // exception skips it, and the using block disposes the scope without
                    // committing.
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Gets or sets Separation Distance Y.
        /// Sets overall distance between topmost and bottommost receptacles in the matrix.
        /// </summary>
        /// <value>The separation distance Y.</value>
        [RangeValue(0.0, 999.999)]
        [DefaultValue(0)]
        [Model(false)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation("Sets overall distance between topmost and bottommost receptacles in the matrix.")]
        public double SeparationDistanceY
        {
            get
            {
                // Same read pattern as SeparationDistanceX, for the vertical distance; 0 again
                // stands for no session or no successful call.
                double result = 0;

                if (this.SessionInstance != null)
                {
                    int retryCounter = 0;
                    lock (LockObject)
                    {
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                    continue;
                                }

                                // The vertical distance is read on its own call;
                                // GetSeparationDistance fetches both axes in one round trip.
                                result = GetChannel().get_SeparationDistanceY_Long(this.OID_Long, this.ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("ReceptacleMatrix:double SeparationDistanceY: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                }

                return result;
            }

            set
            {
                // As with the X setter, the value goes to the service unchecked against the
                // declared range, and the scope is committed only if no exception escapes the
                // loop.
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int retryCounter = 0;
                    lock (LockObject)
                    {
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                    continue;
                                }

                                // Only the Y distance is written here; SetSeparationDistance
                                // writes X and Y together in a single call.
                                GetChannel().set_SeparationDistanceY_Long(this.OID_Long, this.ParentId_Long, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("ReceptacleMatrix:double SeparationDistanceY: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }

                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Gets the number of receptacles.
        /// </summary>
        /// <value>The number of receptacles.</value>
        [Model(false)]
        public int NumberOfReceptacles
        {
            get
            {
                // The receptacle count is read from the service on each access. This class offers
                // no setter for it, and 0 comes back when no session exists or no call succeeds.
                int result = 0;

                if (this.SessionInstance != null)
                {
                    int retryCounter = 0;
                    lock (LockObject)
                    {
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                    continue;
                                }

                                // The count is asked of the service rather than taken from the
                                // locally held Receptacles child.
                                result = GetChannel().get_NumberOfReceptacles_Long(this.OID_Long, this.ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("ReceptacleMatrix:int NumberOfReceptacles: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Gets or sets the rows (M).
        /// Number of rows (m) in the given matrix.
        /// </summary>
        /// <value>The rows.</value>
        [RangeValue(1, 150)]
        [DefaultValue(1)]
        [Model(false)]
        [Documentation("Number of rows (m) in the given matrix. Default: 0")]
        public int Rows
        {
            get
            {
                // The declared range starts at 1, so a returned 0 means no value was read, either
                // because there is no session or because every attempt failed.
                int result = 0;

                if (this.SessionInstance != null)
                {
                    int retryCounter = 0;
                    lock (LockObject)
                    {
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                    continue;
                                }

                                // Rows are read separately; GetMatrixSize returns rows and columns
                                // from one call.
                                result = GetChannel().get_Rows_Long(this.OID_Long, this.ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("ReceptacleMatrix:int Rows: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                }

                return result;
            }

            set
            {
                // The row count is sent without checking the declared 1 to 150 range, so any int
                // reaches the service.
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int retryCounter = 0;
                    lock (LockObject)
                    {
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                    continue;
                                }

                                // Only the row count is changed here; SetMatrixSize sends rows and
                                // columns together in one transaction.
                                GetChannel().set_Rows_Long(this.OID_Long, this.ParentId_Long, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("ReceptacleMatrix:int Rows: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }

                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Gets or sets the columns (N).
        /// Columns represent Receptacles with respect to the x-axis. Default: 0
        /// </summary>
        /// <value>The columns.</value>
        [RangeValue(1, 150)]
        [DefaultValue(1)]
        [Model(false)]
        [Documentation("Number of columns (n) in this matrix. Columns represent Receptacles with respect to the x-axis. " +
            "Default: 0")]
        public int Columns
        {
            get
            {
                // As with Rows, a 0 here can only mean no value was read, since the declared range
                // starts at 1.
                int result = 0;

                if (this.SessionInstance != null)
                {
                    int retryCounter = 0;
                    lock (LockObject)
                    {
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                    continue;
                                }

                                // Columns are read on their own call and with their own lock
                                // cycle, so a Rows read followed by a Columns read may see
                                // different server states.
                                result = GetChannel().get_Columns_Long(this.OID_Long, this.ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("ReceptacleMatrix:int Columns: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                }

                return result;
            }

            set
            {
                // The column count is sent unchecked against the declared 1 to 150 range, within
                // its own transaction on this session.
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int retryCounter = 0;
                    lock (LockObject)
                    {
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                    continue;
                                }

                                GetChannel().set_Columns_Long(this.OID_Long, this.ParentId_Long, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("ReceptacleMatrix:int Columns: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }

                    // As in the other setters, a rethrown exception leaves the scope uncommitted,
                    // while running out of retries still commits.
                    ts.Commit();
                }
            }
        }

        #endregion // Public Property Accessors

        /// <summary>
        /// Returns overall distance between leftmost and rightmost receptacles (pdX) and short distance between topmost and bottommost receptacles (pdY) in the matrix.
        /// </summary>
        /// <param name="pdX">The p dX.</param>
        /// <param name="pdY">The p dY.</param>
        public void GetSeparationDistance(out double pdX, out double pdY)
        {
            try
            {
                // The locals start at 0 and are copied to the out parameters only after the loop,
                // so a read that never succeeds yields 0 and 0.
                double dX = 0.0;
                double dY = 0.0;
                pdX = 0.0;
                pdY = 0.0;
                int retryCounter = 0;
                lock (LockObject)
                {
                    // The inner loop catches only communication and socket errors; any other
                    // exception leaves it at once and reaches the outer catch.
                    while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                continue;
                            }

                            // Both distances come back from one service call through out
                            // parameters, so X and Y are read together.
                            GetChannel().GetSeparationDistance_Long(this.OID_Long, this.ParentId_Long, ServerObjectId, out dX, out dY);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                        }
                    }
                }

                // Copied outside the lock, after the loop has ended either way.
                pdX = dX;
                pdY = dY;
                return;
            }
            catch (Exception e)
            {
                // Exceptions that escape the loop are logged here once and rethrown unchanged.
                Logger.DoLog("ReceptacleMatrix.GetSeparationDistance(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Method to set overall distance between leftmost and rightmost and overall distance between topmost and bottommost receptacles in the matrix.
        /// </summary>
        /// <param name="dX">The d X.</param>
        /// <param name="dY">The d Y.</param>
        [SuppressMessage("Microsoft.CodeQuality", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "dX",
            Justification = "For this method it is required to have a parameter named dX.")]
        [SuppressMessage("Microsoft.CodeQuality", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "dY",
            Justification = "For this method it is required to have a parameter named dY.")]
        public void SetSeparationDistance(double dX, double dY)
        {
            try
            {
                double varSetSeparationDistance_Local_dX = dX;
                double varSetSeparationDistance_Local_dY = dY;
                // The two distances are written in one call inside one transaction, not as two
                // property writes with two commits.
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int retryCounter = 0;
                    lock (LockObject)
                    {
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                    continue;
                                }

                                // The copies made above are what the service receives; the
                                // original arguments go to the business-rule hook afterwards.
                                GetChannel().SetSeparationDistance_Long(this.OID_Long, this.ParentId_Long, ServerObjectId, varSetSeparationDistance_Local_dX, varSetSeparationDistance_Local_dY);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                            }
                        }
                    }

                    ts.Commit();
                }
                
                // The business-rule hook runs after the scope has been committed and disposed, and
                // only if nothing threw. It receives the caller's original arguments.
                OnSetSeparationDistanceBusinessRuleCheck(dX, dY);
            }
            catch (Exception e)
            {
                // Failures from the call, the commit or the hook are all logged here and rethrown.
                Logger.DoLog("ReceptacleMatrix.SetSeparationDistance(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Returns number of rows (lRows) and columns (lColumns) of receptacles in this this matrix.
        /// </summary>
        /// <param name="plRows">The p l rows.</param>
        /// <param name="plColumns">The p l columns.</param>
        public void GetMatrixSize(out int plRows, out int plColumns)
        {
            try
            {
                // Same shape as GetSeparationDistance: 0 rows and 0 columns are returned when no
                // call succeeds.
                int lRows = 0;
                int lColumns = 0;
                plRows = 0;
                plColumns = 0;
                int retryCounter = 0;
                lock (LockObject)
                {
                    while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                continue;
                            }

                            // Rows and columns come from one service call, so they describe the
                            // same server state, unlike separate Rows and Columns reads.
                            GetChannel().GetMatrixSize_Long(this.OID_Long, this.ParentId_Long, ServerObjectId, out lRows, out lColumns);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                        }
                    }
                }

                plRows = lRows;
                plColumns = lColumns;
                return;
            }
            catch (Exception e)
            {
                Logger.DoLog("ReceptacleMatrix.GetMatrixSize(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Sets the matrix size.
        /// </summary>
        /// <param name="lRows">The l rows.</param>
        /// <param name="lColumns">The l columns.</param>
        public void SetMatrixSize(int lRows, int lColumns)
        {
            try
            {
                int varSetMatrixSize_Local_lRows = lRows;
                int varSetMatrixSize_Local_lColumns = lColumns;
                // Both dimensions are sent in one call, unchecked against the declared ranges,
                // inside one transaction.
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int retryCounter = 0;
                    lock (LockObject)
                    {
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                    continue;
                                }

                                GetChannel().SetMatrixSize_Long(this.OID_Long, this.ParentId_Long, ServerObjectId, varSetMatrixSize_Local_lRows, varSetMatrixSize_Local_lColumns);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                            }
                        }
                    }

                    ts.Commit();
                }
                
                // Runs only after the commit and only if no exception occurred, with the original
                // row and column arguments.
                OnSetMatrixSizeBusinessRuleCheck(lRows, lColumns);
            }
            catch (Exception e)
            {
                Logger.DoLog("ReceptacleMatrix.SetMatrixSize(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Handles the <see cref="E:UpdatedAssociation" /> event.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ReceptacleMatrix.OnUpdatedAssociation()");
            }

            // Same retry loop as the constructors, returning as soon as the service has accepted
            // the notice.
            int retryCounter = 0;
            lock (LockObject)
            {
                while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                            continue;
                        }

                        // Tells the service about a change to the association stored in _aid,
                        // sending it as an int together with the object's ids.
                        GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("ReceptacleMatrix.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        #region Private Methods

        /// <summary>
        /// Gets the service channel to the proxy for the given interface.
        /// </summary>
        /// <returns>The service channel for the proxy.</returns>
        private IReceptacleMatrix GetChannel()
        {
            // The channel is looked up by interface name for this object's session. GetChannel
            // runs again on every attempt, so each retry uses whatever channel the session manager
            // holds at that moment.
            return ProxyArch.SessionManager.GetChannel<IReceptacleMatrix>("IReceptacleMatrix", SessionInstance);
        }

        /// <summary>
        /// Exposes the same channel through IProxy, so callers holding only the interface reach the
        /// service for this session.
        /// </summary>
        object IProxy.GetProxy()
        {
            return this.GetChannel();
        }

        /// <summary>
        /// Routes a create notification by its association id: one id fills the receptacle child,
        /// and every other id goes to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            switch (notificationCreate.AID_Int)
            {
                case 216:
                    // A create notification with association id 216 fills the receptacle field
                    // only when no child exists yet or the existing one still has OID 0. An
                    // already loaded receptacle is kept rather than replaced.
                    if (this._fieldReceptacles == null || this._fieldReceptacles.OID_Long == 0)
                        this._fieldReceptacles = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Receptacle>(this.SessionInstance, notificationCreate, this);
                    break;

                default:
                     // Association ids not handled here are passed to the custom hook.
                     this.OnCustomProcessCreateNotification(notificationCreate);
                     break;
            }
        }

        /// <summary>
        /// Handles a sub-object delete and returns whether the OID belonged to this part of the
        /// tree.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // Only a delete that matches the current child's OID is handled here. The child is
            // removed from the named server parent when there is one, the field is cleared, and
            // true reports the delete as handled.
            if (this._fieldReceptacles != null && this._fieldReceptacles.OID_Long == nDeleteSubObjectOid)
            {
                if (this.ServerParentNamed != null)
                {
                    this.ServerParentNamed.RemoveSubObject(this._fieldReceptacles);
                }

                this._fieldReceptacles = null;
                return true;
            }

            // Any other OID goes to the custom hook, whose answer is returned as is.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies each property packet of an update notification in the order the packets arrive.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int hintVersion = packet.Version;
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.ReceptacleMatrix_Receptacles:
                        // The packet's version and the field, passed by ref, go to
                        // SetVersionAndUpdate, so the helper assigns the new receptacle itself.
                        // NewValue must be a Receptacle or null, otherwise the cast throws.
                        this.SetVersionAndUpdate<Receptacle>(PropertyId.ReceptacleMatrix_Receptacles, hintVersion, ref this._fieldReceptacles, (Receptacle)packet.NewValue);
                        break;

                    default:
                        // Packets for any other property are passed to the custom hook.
                        this.OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        #endregion Private Methods

        /// <summary>
        /// FindObject method implementation.
        /// </summary>
        /// <param name="nOid">OID to find.</param>
        /// <returns>Returns the found object.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int overload widens to long and delegates; every int value maps to the same
            // long, so both overloads find the same object.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// FindObject method implementation.
        /// </summary>
        /// <param name="nOid">OID to find.</param>
        /// <returns>Returns the found object.</returns>
        public override IObject FindObject(long nOid)
        {
            IObject retVal = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ReceptacleMatrix[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try
            {
                // The search itself is done in InternalFindObject; this wrapper adds only the
                // start, result and error logging.
                retVal = InternalFindObject(nOid);
                return retVal;
            }
            catch (Exception e)
            {
                Logger.DoLog("ReceptacleMatrix.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }

            finally
            {
                // retVal is still null when the search threw, so this finally block also logs "did
                // not find" for failures, not only for misses.
                if (retVal != null)
                {
                    Logger.DoLog("ReceptacleMatrix[{2}].FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ReceptacleMatrix[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        /// <summary>
        /// FindObjectDeep method implementation.
        /// </summary>
        /// <param name="nOid">OID to find.</param>
        /// <returns>Returns the found object.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// FindObjectDeep method implementation.
        /// </summary>
        /// <param name="nOid">OID to find.</param>
        /// <returns>Returns the found object.</returns>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject foundObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ReceptacleMatrix[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }

            try
            {
                // Deep search is done in InternalFindObjectDeep; this wrapper only adds logging.
                foundObject = InternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("ReceptacleMatrix.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }

            finally
            {
                // As with FindObject, an exception leaves foundObject null, and the result log
                // reads "did not find".
                if (foundObject != null)
                {
                    Logger.DoLog("ReceptacleMatrix[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ReceptacleMatrix[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        /// <summary>
        /// Get a reference to the Server Objects owned by this instance.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Set if only loaded objects should be updated.</param>
        /// <param name="nHierarchyLevel">Number of levels up to the root of proxy where this is called from.</param>
        /// <param name="dictServerObjects">The dictionary of to update.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // The null check runs before the try block because the finally block below reads
            // dictServerObjects.Count.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ReceptacleMatrix[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("ReceptacleMatrix.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }

            finally
            {
                // Logged whether or not the walk threw. The count covers the whole dictionary,
                // including entries that were already there before this call.
                Logger.DoLog("ReceptacleMatrix[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Get a reference to the Child Objects owned by this instance.
        /// </summary>
        /// <param name="childObjects">The list of child objects to update.</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Checked before delegating, because InternalGetChildSubObjects adds to the list
            // without testing it.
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
                Logger.DoLog("ReceptacleMatrix.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// FindServerObject method implementation.
        /// </summary>
        /// <param name="nServerObjectId">Server Object ID to find.</param>
        /// <returns>Returns the found Server Object.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// FindServerObject method implementation.
        /// </summary>
        /// <param name="nServerObjectId">Server Object ID to find.</param>
        /// <returns>Returns the found Server Object.</returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject retVal = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ReceptacleMatrix[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                // The search itself is in InternalFindServerObject, which never matches this
                // object itself.
                retVal = InternalFindServerObject(nServerObjectId);
                return retVal;
            }
            catch (Exception e)
            {
                Logger.DoLog("ReceptacleMatrix.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }

            finally
            {
                if (retVal != null)
                {
                    Logger.DoLog("ReceptacleMatrix[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ReceptacleMatrix[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }

        /// <summary>
        /// IsReferencedInHierarchy method implementation.
        /// </summary>
        /// <param name="nOid">OID to look for.</param>
        /// <returns>True, if specified object is referenced in this hierarchy.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// IsReferencedInHierarchy method implementation.
        /// </summary>
        /// <param name="nOid">OID to look for.</param>
        /// <returns>True, if specified object is referenced in this hierarchy.</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool retVal = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ReceptacleMatrix[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }

            try
            {
                // The search itself is in InternalIsReferencedInHierarchy.
                retVal = InternalIsReferencedInHierarchy(nOid);
                return retVal;
            }
            catch (Exception e)
            {
                Logger.DoLog("ReceptacleMatrix.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }

            finally
            {
                // Logged even after an exception, in which case retVal is still false.
                Logger.DoLog("ReceptacleMatrix[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, OID_Long);
            }
        }

        /// <summary>
        /// Undo support for this object: only the first property of the operation is read here.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // The entry at index 0 is taken without a length check. Its value passes through
            // OnCustomUndo, and the result is written back into the same undo entry; no property
            // of this object is set here.
            UndoProperty v = operation[0];

            PropertyId id = v.Id;

            object value = v.Value;

            value = this.OnCustomUndo(id, value);

            v.Value = value;
        }

        /// <summary>
        /// InternalFindObject method implementation. Implements the find for all but children of named containment objects.
        /// </summary>
        /// <param name="nOid">OID to find.</param>
        /// <returns>Returns the found object.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// InternalFindObject method implementation. Implements the find for all but children of named containment objects.
        /// </summary>
        /// <param name="nOid">OID to find.</param>
        /// <returns>Returns the found object.</returns>
        public override IObject InternalFindObject(long nOid)
        {
            IObject retVal;

            try
            {
                // Search order is this object, then the receptacle child itself, then the child's
                // own subtree, then the custom hook. The first match wins.
                if (OID_Long == nOid)
                {
                    retVal = this;
                    return retVal;
                }

                IObject findObject = null;
                if (_fieldReceptacles != null)
                {
                    if (_fieldReceptacles.OID_Long == nOid)
                    {
                        retVal = this._fieldReceptacles;
                        return retVal;
                    }

                    // The child is searched through its internal interface, so its own nested
                    // children are checked before the hook is asked.
                    findObject = ((InternalIObject)_fieldReceptacles).InternalFindObject(nOid);
                    if (findObject != null)
                    {
                        retVal = findObject;
                        return retVal;
                    }
                }
                // Reached only when neither this object nor the receptacle branch matched, or when
                // there is no child; the hook's result, possibly null, is returned.
                findObject = OnInternalFindObject(nOid);
                retVal = findObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("ReceptacleMatrix.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }

            return retVal;
        }

        /// <summary>
        /// InternalFindObjectDeep method implementation. Implements the find deep in hierarchy for all but children of named containment objects.
        /// </summary>
        /// <param name="nOid">OID to find.</param>
        /// <returns>Returns the found object.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// InternalFindObjectDeep method implementation. Implements the find deep in hierarchy for all but children of named containment objects.
        /// </summary>
        /// <param name="nOid">OID to find.</param>
        /// <returns>Returns the found object.</returns>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject foundObject = null;

                // Same order as InternalFindObject, but the child is asked with its deep search,
                // so matches further down its hierarchy are found as well.
                if (OID_Long == nOid)
                {
                    // this level
                    return this;
                }

                if (_fieldReceptacles != null)
                {
                    if (_fieldReceptacles.OID_Long == nOid)
                    {
                        return this._fieldReceptacles;
                    }

                    foundObject = ((InternalIObject)_fieldReceptacles).InternalFindObjectDeep(nOid);

                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                // The deep hook is the last resort; its result, possibly null, is returned.
                foundObject = OnInternalFindObjectDeep(nOid);

                return foundObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("ReceptacleMatrix.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// InternalFindServerObject method implementation. Implements the find for server objects for all but children of named containment objects.
        /// </summary>
        /// <param name="nServerObjectId">Server Object ID to find.</param>
        /// <returns>Returns the found Server Object.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// InternalFindServerObject method implementation. Implements the find for server objects for all but children of named containment objects.
        /// </summary>
        /// <param name="nServerObjectId">Server Object ID to find.</param>
        /// <returns>Returns the found Server Object.</returns>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject foundObject = null;

                // This object's own id is not compared here. Only the receptacle child's tree and
                // the custom hook are searched for server objects.
                if (_fieldReceptacles != null)
                {
                    foundObject = ((InternalIObject)_fieldReceptacles).InternalFindServerObject(nServerObjectId);

                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                foundObject = OnInternalFindServerObject(nServerObjectId);

                return foundObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("ReceptacleMatrix.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Get a reference to the Server Objects owned by this instance.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Set if only loaded objects should be updated.</param>
        /// <param name="nHierarchyLevel">Number of levels up to the root of proxy where this is called from.</param>
        /// <param name="dictServerObjects">Dictionary of Server Objects to update the load level of, if it already exists in the dictionary. Otherwise a new entry is added.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level goes up by one before descending, so children are recorded one level
                // deeper. For example, a call with level 2 passes 3 to both the receptacle and the
                // hook.
                nHierarchyLevel++;

                // A receptacle that is a resource object is skipped, so server objects under it
                // are not collected through this matrix.
                if (_fieldReceptacles != null && !_fieldReceptacles.IsResourceObject)
                {
                    ((InternalIObject)_fieldReceptacles).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("ReceptacleMatrix.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Gets the names  objects.
        /// </summary>
        /// <param name="childObjects">The child objects.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is always added first, even when it has no child, so each call adds
                // at least one entry.
                childObjects.Add(this);

                // Resource and named receptacles are left out; only an unnamed, non-resource child
                // is walked.
                if (_fieldReceptacles != null && !_fieldReceptacles.IsResourceObject && !_fieldReceptacles.IsNamedObject)
                {
                    // not named
                    ((InternalIObject)_fieldReceptacles).InternalGetChildSubObjects(childObjects);
                }

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("ReceptacleMatrix.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// InternalIsReferencedInHierarchy method implementation.
        /// </summary>
        /// <param name="nOid">OID to look for.</param>
        /// <returns>True, if specified object is referenced in this hierarchy.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// InternalIsReferencedInHierarchy method implementation.
        /// </summary>
        /// <param name="nOid">OID to look for.</param>
        /// <returns>True, if specified object is referenced in this hierarchy.</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // Same order as InternalFindObject: true at the first match, otherwise whatever
                // the hook answers.
                if (OID_Long == nOid)
                {
                    // this level
                    return true;
                }

                if (_fieldReceptacles != null)
                {
                    if (_fieldReceptacles.OID_Long == nOid)
                    {
                        return true;
                    }

                    // A reference anywhere in the child's subtree counts as a reference in this
                    // hierarchy.
                    if (((InternalIObject)_fieldReceptacles).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("ReceptacleMatrix.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        #region Business Rule Callback Methods

        /// <summary>
        /// Business rule check method.
        /// </summary>
        /// <param name="dX">dX parameter of method.</param>
        /// <param name="dY">dY parameter of method.</param>
        [SuppressMessage("Microsoft.CodeQuality", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "dX",
            Justification = "Trace method contains correct information.")]
        [SuppressMessage("Microsoft.CodeQuality", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "dY",
            Justification = "Trace method contains correct information.")]
        private void OnSetSeparationDistanceBusinessRuleCheck(double dX, double dY)
        {
            // Provide partner interface implementation for extension code
        }

        /// <summary>
        /// The on set matrix size business rule check.
        /// </summary>
        /// <param name="lRows">The row parameter of method.</param>
        /// <param name="lColumns">The column parameter of method.</param>
        private void OnSetMatrixSizeBusinessRuleCheck(int lRows, int lColumns)
        {
            // Provide partner interface implementation for extension code
        }

        #endregion // Business Rule Callback Methods

        #region IDeserializationCallback Members

        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // After deserialization the object is bound to the session that is initializing for
            // deserialization. Resource objects are re-registered in that session's static cache,
            // the same step LoadData takes, and parent links are restored last.
            SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }

        #endregion
    }
}

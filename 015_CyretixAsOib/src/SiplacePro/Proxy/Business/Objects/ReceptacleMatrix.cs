using System;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Configuration;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using AssociationId = Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId;
using System.Net.Sockets;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// A receptacle matrix simplifies working with many receptacles (i.e., feeders) since they are grouped together in
    /// a rectangular matrix.
    /// </summary>
    [Serializable]
    public sealed class ReceptacleMatrix : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
    {
        #region Fields
		
		/// <summary>
		/// This is the single Receptacles child link. It is null when the server sent none or the
		/// child was deleted, and it is replaced through load, create and update notifications.
		/// </summary>
		private Receptacle _fieldReceptacles = null;
		
		#endregion // Fields

		#region Business Rule Checks

        // This method gets called when Set_SeparationDistance() is called.
        void OnSetSeparationDistanceBusinessRuleCheck(double dX, double dY)
        {
        }

        // This method gets called when Set_MatrixSize() is called.
        void OnSetMatrixSizeBusinessRuleCheck(int lRows, int lColumns)
        {
        }

		#endregion // Business Rule Checks

		#region Constructors

        /// <summary>
        /// After deserialization, the object is bound to the session that is currently being
        /// deserialized. Resource objects are re-registered in the static cache, and parent links
        /// are restored.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // _session is checked because no initializing session may exist during
            // deserialization. In that case the object is left out of the cache.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Constructs a new ReceptacleMatrix object.
        /// </summary>
        /// <remarks>
        /// This constructor only works when connecting to one SPI adapter. 
        /// Please use ReceptacleMatrix(ProxyArch.Session session) if you are 
        /// connecting to more than one adapter.
        /// </remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ReceptacleMatrix(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ReceptacleMatrix()
        {
            using (new Log4NetRuntimeContextScope("ReceptacleMatrix()"))
            {
                if (Logger.IsDebugEnabled)
                {
                  Logger.DoLog("Starting ReceptacleMatrix()");
                }


                int currentAttempt = 0;
                lock (LockObject)
                {
                    // Retry loop: currentAttempt only rises through ForceCheckAlive or
                    // HandleCommunicationError, so the loop ends after MaxNumberOfRetryAttempts
                    // communication failures. If every attempt fails, the constructor returns
                    // without loading data and without throwing.
                    while (currentAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // if our la-noire service is not alive do not attempt to create a new object
                            if (!SessionInstance.IsServiceAlive
                                // and we are not initializing 
                                && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentAttempt);
                                // continue skips the channel call, so the next pass retries only
                                // after ForceCheckAlive has changed currentAttempt or the liveness
                                // state.
                                continue;
                            }

                            LoadData(GetChannel().Create());

                            // A successful call marks the service alive again, so later calls on
                            // any object in this session skip the liveness probe.
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                        catch (CommunicationException ce)
                        {
                            // CommunicationException and SocketException are the only failures
                            // that are retried. Any other exception is logged and rethrown at
                            // once, ending the retry loop.
                            ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, ce, SessionInstance);
                        }
                        catch(SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Failures that are not about communication are not retried, because
                            // repeating the call could not change the outcome.
                            Logger.DoLog("ReceptacleMatrix(): Got exception!", Logger.LogLevel.Error, ex);

                            throw;
                        }
                    }
                }
            }
            
        }

        /// <summary>
        /// Constructs a new ReceptacleMatrix object.
        /// </summary>
        public ReceptacleMatrix(ProxyArch.Objects.Session session) : base(
				session)
        {
            using (new Log4NetRuntimeContextScope("ReceptacleMatrix(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                  Logger.DoLog("Starting ReceptacleMatrix(ProxyArch.Session session)");
                }


                int currentAttempt = 0;
                lock (LockObject)
                {
                    // Same retry pattern as the parameterless constructor, but bound to the given
                    // session instead of the default one.
                    while (currentAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // if our la-noire service is not alive do not attempt to create a new object
                            if (!SessionInstance.IsServiceAlive
                                // and we are not initializing 
                                && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentAttempt);
                                continue;
                            }

                            LoadData(GetChannel().Create());

                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, ce, SessionInstance);
                        }
                        catch(SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ReceptacleMatrix(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);

                            throw;
                        }
                    }
                }
            }
            
        }

        /// <summary>
        /// Builds the proxy from data the server already sent, so no remote call is made. The
        /// parent is set before LoadData, and the object is cached under that parent after loading.
        /// </summary>
        internal ReceptacleMatrix(Contracts.Data.Business.Objects.ReceptacleMatrix data, IObject parent,  ProxyArch.Objects.Session session) : base(
				session)
        {
            SetParent(parent, false, true);

            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }


        internal ReceptacleMatrix(Contracts.Data.Business.Objects.ReceptacleMatrix data, 
            IObject parent,  AssociationId aid, ProxyArch.Objects.Session session) : base(
				session)
        {
            SetParent(parent, false, true);

            LoadData(data);
            // _aid is assigned after LoadData, so any association id that LoadData or its base
            // sets is overwritten by the one passed in.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Created from a server create notification. Property values come only from the nested
        /// update notification, if there is one; otherwise the fields keep their defaults.
        /// </summary>
        internal ReceptacleMatrix(IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session)
			: base(session, notificationCreate)
        {
            SetParent(parent, false, true);

			UpdateObjectType(ProxyTypes.ObjectType.ReceptacleMatrix);

			if (notificationCreate.NotificationUpdate != null )
			{
			  ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			// The object counts as loaded even when no update arrived, so a later LoadData on a
			// resource object will not reload it.
			IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty proxy for an association with no server data. It is marked loaded so
        /// that a resource object is not filled by a later LoadData.
        /// </summary>
        internal ReceptacleMatrix(IObject parent,  AssociationId aid, ProxyArch.Objects.Session session) : base(
                session)
        {
            SetParent(parent, false, true);

            UpdateObjectType(ProxyTypes.ObjectType.ReceptacleMatrix);

            _aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
        }

		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// Data of any other contract type is ignored without an error.
			Contracts.Data.Business.Objects.ReceptacleMatrix dataDerivedClass = data as Contracts.Data.Business.Objects.ReceptacleMatrix;
			if (dataDerivedClass != null)
			{
				LoadData(dataDerivedClass);
			}
		}

        /// <summary>
        /// Runs under LockObject, so a reload cannot interleave with property calls on the same
        /// object.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.ReceptacleMatrix data)
        {
			lock (LockObject)
			{
                Logger.DoLog("Loading ReceptacleMatrix with OID: {0}", data.OID_Long);

                // A resource object that is already loaded is never refreshed from new data. This
                // includes Reload, which then only makes the server round trip.
                if (IsLoaded && IsResourceObject)
                {
                    // don't reload if we already have loaded this object
                    return;
                }

                // IsLoaded stays false while the fields are being replaced, and is set back to
                // true only at the end. If something throws part way through, the object is left
                // marked as not loaded.
                IsLoaded = false;

                // A negative OID is a temporary id. If the session has already mapped it to a
                // permanent one, the data is rewritten to use the permanent id before caching, so
                // the cache never keys this object by a stale temporary id.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);

                base.LoadData(data);
                // The object is cached under its final OID, after the remap above.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                        if (data.Receptacles != null)
                        {
                            // The existing child proxy is reused only when both the OID and the
                            // object type match, so callers holding the old Receptacles reference
                            // see it updated in place. Otherwise a new or cached instance replaces
                            // it.
                            if (_fieldReceptacles != null && _fieldReceptacles.OID_Long == data.Receptacles.OID_Long && _fieldReceptacles.ObjectType == (ProxyTypes.ObjectType)data.Receptacles.ObjectType_Int)
                            {
                                _fieldReceptacles.LoadData(data.Receptacles);
                            }
                            else
                            {
                                _fieldReceptacles = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.Receptacle, Receptacle>(SessionInstance, data.Receptacles, this, ProxyTypes.AssociationId.ReceptacleMatrix_m_spReceptacles, false);
                            }
                        }
                        else
                        {
                            // If the server sends no receptacle data, the link is cleared instead
                            // of keeping a stale child.
                            _fieldReceptacles = null;
                        }
                // Resource objects are also cached as static entries. Deserialization does the
                // same in OnDeserialization.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                UpdateObjectType(ProxyTypes.ObjectType.ReceptacleMatrix);

                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }


        /// <summary>
        /// Fetches a fresh snapshot from the server and applies it through LoadData. For a loaded
        /// resource object, LoadData returns early, so the snapshot is discarded.
        /// </summary>
        public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ReceptacleMatrix.Reload()");
                }

                int currentAttempt = 0;
                lock (LockObject)
                {
                    while (currentAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // if our service is not alive do not attempt to create a new object
                            if (!SessionInstance.IsServiceAlive
                                // and we are not initializing 
                                && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentAttempt);
                                continue;
                            }

                            Contracts.Data.Business.Objects.ReceptacleMatrix data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);

                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ReceptacleMatrix.Reload(): Got exception!", Logger.LogLevel.Error, ex);

                            throw;
                        }
                    }
                }
            }
        }

		#endregion // Constructors

		#region Properties


        /// <summary>
        /// Link to individual receptacles.
        /// </summary>
        [ProxyArch.Attributes.Documentation("Link to individual receptacles.")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
                [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Composite)]
        public Receptacle Receptacles
        {
			  get
			  {
                    return _fieldReceptacles;
			  }
            }


        /// <summary>
        /// Sets overall distance between leftmost and rightmost receptacles in the matrix.
        /// </summary>
        [ProxyArch.Attributes.RangeValue(0d, 999.999)]
        /// <remarks>
        /// This property has no default value so it is always initialized with a value of 0.
        /// </remarks>
        [System.ComponentModel.DefaultValue(0)]
        [ProxyArch.Attributes.Documentation("Sets overall distance between leftmost and rightmost receptacles in the matrix.")]
        [ProxyArch.Attributes.Model(false)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public double SeparationDistanceX
        {

			
			
            // The value is not cached locally; every read is a remote call with retries.
            get
            {
                using (new Log4NetRuntimeContextScope("get_double SeparationDistanceX"))
                {
                    double primitiveReturn = default(double);

                    int currentAttempt = 0;
                    // Without a session, the getter returns 0 instead of throwing. A default 0
                    // therefore cannot be told apart from a real server value of 0.
                    if (SessionInstance != null) // Paranoia check: fixes a problem where create a new object and access a variable before the object is done enqueueing
                    {
                        lock (LockObject)
                        {
                            while (currentAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // if our la-noire service is not alive do not attempt to create a new object
                                    if (!SessionInstance.IsServiceAlive
                                        // and we are not initializing 
                                        && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentAttempt);
                                        continue;
                                    }

                                    primitiveReturn = ((double) (GetChannel().get_SeparationDistanceX_Long(OID_Long, ParentId_Long, ServerObjectId)));

                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, ce, SessionInstance);
                                }
                                catch(SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, se, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ReceptacleMatrix:double SeparationDistanceX: Got exception!", Logger.LogLevel.Error, ex);

                                    throw;
                                }
                            }
                        }
                    }
                    // If every retry fails on a communication error, this still returns default 0
                    // and does not throw.
                    return primitiveReturn;
                }
            }

            set
            {
                using (new Log4NetRuntimeContextScope("set_double SeparationDistanceX"))
                {
                    // Each write runs in its own TransactionScope, which is committed only after
                    // the loop ends. It is also committed when every retry failed, because that
                    // path does not throw.
                    using (TransactionScope tmpTransactionScope = new TransactionScope(SessionInstance))


                    {
                        int currentAttempt = 0;
                        lock (LockObject)
                        {
                            while (currentAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // if our la-noire service is not alive do not attempt to create a new object
                                    if (!SessionInstance.IsServiceAlive
                                        // and we are not initializing 
                                        && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentAttempt);
                                        continue;
                                    }

                                    GetChannel().set_SeparationDistanceX_Long(OID_Long, ParentId_Long, ServerObjectId, ((double)value));

                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, ce, SessionInstance);
                                }
                                catch(SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, se, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ReceptacleMatrix:double SeparationDistanceX: Got exception!", Logger.LogLevel.Error, ex);

                                    throw;
                                }
                            }
                        }
                        // This line is reached after a successful call or after the retries are
                        // used up. A non-communication exception skips the commit, because it
                        // leaves through the using block.
                        tmpTransactionScope.Commit();
                    }
                }
            }
        }
        


        /// <summary>
        /// Sets overall distance between topmost and bottommost receptacles in the matrix.
        /// </summary>
        [ProxyArch.Attributes.RangeValue(0d, 999.999)]
        /// <remarks>
        /// This property has no default value so it is always initialized with a value of 0.
        /// </remarks>
        [System.ComponentModel.DefaultValue(0)]
        [ProxyArch.Attributes.Documentation("Sets overall distance between topmost and bottommost receptacles in the matrix.")]
        [ProxyArch.Attributes.Model(false)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public double SeparationDistanceY
        {

			
			
            get
            {
                using (new Log4NetRuntimeContextScope("get_double SeparationDistanceY"))
                {
                    double primitiveReturn = default(double);

                    int currentAttempt = 0;
                    // Same fallback as SeparationDistanceX: a missing session or exhausted retries
                    // return 0.
                    if (SessionInstance != null) // Paranoia check: fixes a problem where create a new object and access a variable before the object is done enqueueing
                    {
                        lock (LockObject)
                        {
                            while (currentAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // if our la-noire service is not alive do not attempt to create a new object
                                    if (!SessionInstance.IsServiceAlive
                                        // and we are not initializing 
                                        && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentAttempt);
                                        continue;
                                    }

                                    primitiveReturn = ((double) (GetChannel().get_SeparationDistanceY_Long(OID_Long, ParentId_Long, ServerObjectId)));

                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, ce, SessionInstance);
                                }
                                catch(SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, se, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ReceptacleMatrix:double SeparationDistanceY: Got exception!", Logger.LogLevel.Error, ex);

                                    throw;
                                }
                            }
                        }
                    }
                    return primitiveReturn;
                }
            }

            set
            {
                using (new Log4NetRuntimeContextScope("set_double SeparationDistanceY"))
                {
                    // Committed after the loop, with the same rules as the SeparationDistanceX
                    // setter.
                    using (TransactionScope tmpTransactionScope = new TransactionScope(SessionInstance))


                    {
                        int currentAttempt = 0;
                        lock (LockObject)
                        {
                            while (currentAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // if our la-noire service is not alive do not attempt to create a new object
                                    if (!SessionInstance.IsServiceAlive
                                        // and we are not initializing 
                                        && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentAttempt);
                                        continue;
                                    }

                                    GetChannel().set_SeparationDistanceY_Long(OID_Long, ParentId_Long, ServerObjectId, ((double)value));

                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, ce, SessionInstance);
                                }
                                catch(SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, se, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ReceptacleMatrix:double SeparationDistanceY: Got exception!", Logger.LogLevel.Error, ex);

                                    throw;
                                }
                            }
                        }
                        tmpTransactionScope.Commit();
                    }
                }
            }
        }
        




        /// <summary>
        /// Read-only; the count is computed on the server. It returns 0 when there is no session or
        /// when every retry fails.
        /// </summary>
        [ProxyArch.Attributes.Model(false)]
        public Int32 NumberOfReceptacles
        {

			
			
            get
            {
                using (new Log4NetRuntimeContextScope("get_int NumberOfReceptacles"))
                {
                    Int32 primitiveReturn = default(Int32);

                    int currentAttempt = 0;
                    if (SessionInstance != null) // Paranoia check: fixes a problem where create a new object and access a variable before the object is done enqueueing
                    {
                        lock (LockObject)
                        {
                            while (currentAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // if our la-noire service is not alive do not attempt to create a new object
                                    if (!SessionInstance.IsServiceAlive
                                        // and we are not initializing 
                                        && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentAttempt);
                                        continue;
                                    }

                                    primitiveReturn = ((Int32) (GetChannel().get_NumberOfReceptacles_Long(OID_Long, ParentId_Long, ServerObjectId)));

                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, ce, SessionInstance);
                                }
                                catch(SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, se, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ReceptacleMatrix:int NumberOfReceptacles: Got exception!", Logger.LogLevel.Error, ex);

                                    throw;
                                }
                            }
                        }
                    }
                    return primitiveReturn;
                }
            }
        }
        


        /// <summary>
        /// Number of rows (m) in the given matrix.
        /// Default: 0
        /// </summary>
        [ProxyArch.Attributes.RangeValue(1, 150)]
        /// <remarks>
        /// This property has no default value so it is always initialized with a value of 1.
        /// </remarks>
        [System.ComponentModel.DefaultValue(1)]
        [ProxyArch.Attributes.Documentation("Number of rows (m) in the given matrix. Default: 0")]
        [ProxyArch.Attributes.Model(false)]
        public Int32 Rows
        {

			
			
            get
            {
                using (new Log4NetRuntimeContextScope("get_int Rows"))
                {
                    Int32 primitiveReturn = default(Int32);

                    int currentAttempt = 0;
                    // Returns 0 when there is no session or when every retry fails, even though
                    // the declared range of Rows starts at 1.
                    if (SessionInstance != null) // Paranoia check: fixes a problem where create a new object and access a variable before the object is done enqueueing
                    {
                        lock (LockObject)
                        {
                            while (currentAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // if our la-noire service is not alive do not attempt to create a new object
                                    if (!SessionInstance.IsServiceAlive
                                        // and we are not initializing 
                                        && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentAttempt);
                                        continue;
                                    }

                                    primitiveReturn = ((Int32) (GetChannel().get_Rows_Long(OID_Long, ParentId_Long, ServerObjectId)));

                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, ce, SessionInstance);
                                }
                                catch(SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, se, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ReceptacleMatrix:int Rows: Got exception!", Logger.LogLevel.Error, ex);

                                    throw;
                                }
                            }
                        }
                    }
                    return primitiveReturn;
                }
            }

            set
            {
                using (new Log4NetRuntimeContextScope("set_int Rows"))
                {
                    using (TransactionScope tmpTransactionScope = new TransactionScope(SessionInstance))


                    {
                        int currentAttempt = 0;
                        lock (LockObject)
                        {
                            while (currentAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // if our la-noire service is not alive do not attempt to create a new object
                                    if (!SessionInstance.IsServiceAlive
                                        // and we are not initializing 
                                        && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentAttempt);
                                        continue;
                                    }

                                    // The value is passed to the server without a local range
                                    // check. The RangeValue attribute on the property does not
                                    // enforce it in this code.
                                    GetChannel().set_Rows_Long(OID_Long, ParentId_Long, ServerObjectId, ((Int32)value));

                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, ce, SessionInstance);
                                }
                                catch(SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, se, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ReceptacleMatrix:int Rows: Got exception!", Logger.LogLevel.Error, ex);

                                    throw;
                                }
                            }
                        }
                        tmpTransactionScope.Commit();
                    }
                }
            }
        }
        


        /// <summary>
        /// Number of columns (n) in this matrix.
        /// Columns represent Receptacles with respect to the x-axis. 
        /// Default: 0
        /// </summary>
        [ProxyArch.Attributes.RangeValue(1, 150)]
        /// <remarks>
        /// This property has no default value so it is always initialized with a value of 1.
        /// </remarks>
        [System.ComponentModel.DefaultValue(1)]
        [ProxyArch.Attributes.Documentation("Number of columns (n) in this matrix. Columns represent Receptacles with respect to the x-axis. Default: 0")]
        [ProxyArch.Attributes.Model(false)]
        public Int32 Columns
        {

			
			
            get
            {
                using (new Log4NetRuntimeContextScope("get_int Columns"))
                {
                    Int32 primitiveReturn = default(Int32);

                    int currentAttempt = 0;
                    // Returns 0 when there is no session or when every retry fails, even though
                    // the declared range starts at 1.
                    if (SessionInstance != null) // Paranoia check: fixes a problem where create a new object and access a variable before the object is done enqueueing
                    {
                        lock (LockObject)
                        {
                            while (currentAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // if our la-noire service is not alive do not attempt to create a new object
                                    if (!SessionInstance.IsServiceAlive
                                        // and we are not initializing 
                                        && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentAttempt);
                                        continue;
                                    }

                                    primitiveReturn = ((Int32) (GetChannel().get_Columns_Long(OID_Long, ParentId_Long, ServerObjectId)));

                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, ce, SessionInstance);
                                }
                                catch(SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, se, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ReceptacleMatrix:int Columns: Got exception!", Logger.LogLevel.Error, ex);

                                    throw;
                                }
                            }
                        }
                    }
                    return primitiveReturn;
                }
            }

            set
            {
                using (new Log4NetRuntimeContextScope("set_int Columns"))
                {
                    using (TransactionScope tmpTransactionScope = new TransactionScope(SessionInstance))


                    {
                        int currentAttempt = 0;
                        lock (LockObject)
                        {
                            while (currentAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // if our la-noire service is not alive do not attempt to create a new object
                                    if (!SessionInstance.IsServiceAlive
                                        // and we are not initializing 
                                        && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentAttempt);
                                        continue;
                                    }

                                    // The value is passed to the server without a local range
                                    // check. Any enforcement happens on the server side.
                                    GetChannel().set_Columns_Long(OID_Long, ParentId_Long, ServerObjectId, ((Int32)value));

                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, ce, SessionInstance);
                                }
                                catch(SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, se, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ReceptacleMatrix:int Columns: Got exception!", Logger.LogLevel.Error, ex);

                                    throw;
                                }
                            }
                        }
                        tmpTransactionScope.Commit();
                    }
                }
            }
        }
        

		#endregion // Properties


		#region Methods



		/// <summary>
        /// Reads the actual separation between these receptacles in both dimensions.
        /// Separation can change after executing SetSeparationDistance( ) as distances may be adjusted to ensure all receptacles are symmetrically spaced throughout the matrix.
        /// </summary>
        public void GetSeparationDistance(out Double pdX, out Double pdY)
        {
            // Unlike the properties, this method has no null check on SessionInstance. A missing
            // session throws, and the outer catch logs and rethrows it.
            using (new Log4NetRuntimeContextScope("GetSeparationDistance_Long"))
            {
                try
                {
        
				    Double actualdX = 0.0;
                    Double actualdY = 0.0;
                    
				    // Out parameters must be assigned before any return or throw. They stay 0 if
				    // every retry fails on a communication error.
				    pdX = 0;
                    pdY = 0;
                    int currentAttempt = 0;

                    lock (LockObject)
                    {
                        while (currentAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // if our la-noire service is not alive do not attempt to create a new object
                                if (!SessionInstance.IsServiceAlive
                                    // and we are not initializing 
                                    && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentAttempt);
                                    continue;
                                }

                                GetChannel().GetSeparationDistance_Long(OID_Long, ParentId_Long, ServerObjectId, out actualdX, out actualdY);

                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, ce, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, se, SessionInstance);
                            }
                        }
                    }

                    // The returned values come from the server and may differ from what was passed
                    // to SetSeparationDistance, because the server can adjust spacing to keep the
                    // receptacles evenly spread.
                    pdX = (double)actualdX;
                    pdY = (double)actualdY;
                    return;
                }
                catch(Exception ex)
                {
                    Logger.DoLog("ReceptacleMatrix.GetSeparationDistance(): Got exception!", Logger.LogLevel.Error, ex);

                    throw;                
                }
            }
        }
            
        
		/// <summary>
        /// Sets overall distance between first and last entities in the given dimension in the matrix both directions.
        /// </summary>
        public void SetSeparationDistance(Double dX, Double dY)
        {
            using (new Log4NetRuntimeContextScope("SetSeparationDistance_Long"))
            {
                try
                {
                    double PdX = (double)dX;
                    double PdY = (double)dY;

                    // The distance is set in one remote call and one transaction, so X and Y
                    // change together rather than through the two separate properties.
                    using (TransactionScope tmpTransactionScope = new TransactionScope(SessionInstance))
                    {
                        int currentAttempt = 0;

                        lock (LockObject)
                        {
                            while (currentAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // if our la-noire service is not alive do not attempt to create a new object
                                    if (!SessionInstance.IsServiceAlive
                                        // and we are not initializing 
                                        && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentAttempt);
                                        continue;
                                    }

                                    GetChannel().SetSeparationDistance_Long(OID_Long, ParentId_Long, ServerObjectId, PdX, PdY);

                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, ce, SessionInstance);
                                }
                                catch (SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, se, SessionInstance);
                                }
                            }
                        }
                        tmpTransactionScope.Commit();
                    }

                    // The rule-check hook runs only after the transaction has committed. It is
                    // currently empty, so a check added here cannot stop the server change.
                    OnSetSeparationDistanceBusinessRuleCheck(dX, dY);
                    return;
                }
                catch(Exception ex)
                {
                    Logger.DoLog("ReceptacleMatrix.SetSeparationDistance(): Got exception!", Logger.LogLevel.Error, ex);

                    throw;                
                }
            }
        }
            
        
		/// <summary>
        /// Returns number of rows of receptacles in the matrix.
        /// </summary>
        public void GetMatrixSize(out Int32 plRows, out Int32 plColumns)
        {
            using (new Log4NetRuntimeContextScope("GetMatrixSize_Long"))
            {
                try
                {
        
				    Int32 actualplRows = 0;
                    Int32 actualplColumns = 0;
                    
				    // Both outputs stay 0 if all retries fail, which is outside the 1 to 150 range
				    // declared for Rows and Columns.
				    plRows = 0;
                    plColumns = 0;
                    int currentAttempt = 0;

                    lock (LockObject)
                    {
                        while (currentAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // if our la-noire service is not alive do not attempt to create a new object
                                if (!SessionInstance.IsServiceAlive
                                    // and we are not initializing 
                                    && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentAttempt);
                                    continue;
                                }

                                GetChannel().GetMatrixSize_Long(OID_Long, ParentId_Long, ServerObjectId, out actualplRows, out actualplColumns);

                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, ce, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, se, SessionInstance);
                            }
                        }
                    }

                    plRows = actualplRows;
                    plColumns = actualplColumns;
                    return;
                }
                catch(Exception ex)
                {
                    Logger.DoLog("ReceptacleMatrix.GetMatrixSize(): Got exception!", Logger.LogLevel.Error, ex);

                    throw;                
                }
            }
        }
            
        
		/// <summary>
        /// The computer calculates size in rows, columns for the given dimensions X Y to fit available space.
        /// However, due to transportation lengths of specific machine types, variable receptacle size etc., often the matrix space is not fully utilized.
        /// In case calculated values are unsuitable, use size to adjust to the client specific values(i.e., smaller but ideal matrix).
        /// </summary>
        public void SetMatrixSize(Int32 lRows, Int32 lColumns)
        {
            using (new Log4NetRuntimeContextScope("SetMatrixSize_Long"))
            {
                try
                {
                    int Plrows = lRows;
                    int Plcolumns = lColumns;

                    using (TransactionScope tmpTransactionScope = new TransactionScope(SessionInstance))
                    {
                        int currentAttempt = 0;

                        lock (LockObject)
                        {
                            while (currentAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // if our la-noire service is not alive do not attempt to create a new object
                                    if (!SessionInstance.IsServiceAlive
                                        // and we are not initializing 
                                        && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentAttempt);
                                        continue;
                                    }

                                    // Rows and columns are sent in one call, so the server never
                                    // sees a size where only one of them has changed.
                                    GetChannel().SetMatrixSize_Long(OID_Long, ParentId_Long, ServerObjectId, Plrows, Plcolumns);

                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, ce, SessionInstance);
                                }
                                catch (SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, se, SessionInstance);
                                }
                            }
                        }
                        tmpTransactionScope.Commit();
                    }

                    // Like SetSeparationDistance, this hook runs after the commit, so it cannot
                    // veto the change.
                    OnSetMatrixSizeBusinessRuleCheck(lRows, lColumns);
                    return;
                }
                catch(Exception ex)
                {
                    Logger.DoLog("ReceptacleMatrix.SetMatrixSize(): Got exception!", Logger.LogLevel.Error, ex);

                    throw;                
                }
            }
        }
            
        

        /// <summary>
        /// Tells the server that the association this object sits in has changed.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ReceptacleMatrix.OnUpdatedAssociation()");
                }

                int currentAttempt = 0;
                lock (LockObject)
                {
                    while (currentAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // if our la-noire service is not alive do not attempt to create a new object
                            if (!SessionInstance.IsServiceAlive
                                // and we are not initializing 
                                && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentAttempt);
                                continue;
                            }

                            // ServerObjectId is passed in the first argument, where the other
                            // channel calls pass OID_Long.
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);

                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, ce, SessionInstance);
                        }
                        catch(SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref currentAttempt, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ReceptacleMatrix.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);

                            throw;
                        }
                    }
                }
            }
            
        }

		#endregion

        #region IProxy Members

        // returns service interface type for object
        private Contracts.Service.Business.Objects.IReceptacleMatrix GetChannel()
        {
            // Channels are resolved for each call through the session, so each call uses the
            // channel that belongs to that session.
            return SessionManager.GetChannel<Contracts.Service.Business.Objects.IReceptacleMatrix>("IReceptacleMatrix", SessionInstance);
        }

        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion

        #region Create Notification

        internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // AID 216 is the only association handled here, and it fills the Receptacles link. All
            // other AIDs go to the custom hook.
            if (216 == notificationCreate.AID_Int)
            {
				// An existing child with a real OID is kept. Only a missing child, or one with OID
				// 0, is replaced from the notification.
				if (_fieldReceptacles == null || _fieldReceptacles.OID_Long == 0)
				{
				  _fieldReceptacles = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Receptacle>(SessionInstance, notificationCreate, this);
				}
                return;
            }
            OnCustomProcessCreateNotification(notificationCreate);
        }
        #endregion

        #region Delete Notification

        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // Only the Receptacles child is matched here. Any other OID is handed to the custom
            // hook, whose result decides the return value.
            if (_fieldReceptacles != null && ((IObject)_fieldReceptacles).OID_Long == nDeleteSubObjectOid)
            {
                // The child is removed from the named server parent, when there is one, before the
                // link is cleared, so no cached reference to the child is left behind.
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldReceptacles);
                }
                _fieldReceptacles = null;
                // Returning true tells the caller that this object handled the deletion.
                return true;
            }

            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        #endregion

		#region Update Notification

        internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
			// Each packet is applied on its own. Property 719 updates Receptacles through a
			// version-checked setter; any other id goes to the custom hook.
			foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int versionNumber = packet.Version;

				if (719 == packet.PropertyId_Int)
				{
					// SetVersionAndUpdate is given the packet's version so that it can decide
					// whether the new value replaces the current field.
					SetVersionAndUpdate<Receptacle>(ProxyTypes.PropertyId.ReceptacleMatrix_Receptacles, versionNumber, ref _fieldReceptacles, (Receptacle)packet.NewValue);
					continue;
				}
				OnCustomProcessUpdateNotification(packet);
            }
        }

        #endregion // Update Notification
        
		#region Find Methods
        /// <remarks>
        /// Please use the new overloaded method which uses OID of type long.
        /// </remarks>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(Int32 nOid)
		{
			return FindObject((Int64)nOid);
		}
        /// <summary>
        /// The result is logged in finally, so the log shows found or not found on every path,
        /// including when an exception is thrown.
        /// </summary>
        public override IObject FindObject(Int64 nOid)
		{
            IObject foundObject = null;
			if ( Logger.IsDebugEnabled )
			{
				Logger.DoLog("Starting ReceptacleMatrix[{1}]:FindObject({0})", nOid, OID_Long);
			}
			
			try
			{
				foundObject = InternalFindObject(nOid);
				return foundObject;
			}
			catch ( Exception ex )
			{
				Logger.DoLog("ReceptacleMatrix.FindObject(): Got exception!", Logger.LogLevel.Error, ex);		

				throw;
			}
			finally
			{
				// foundObject is still null when InternalFindObject threw, so an exception is also
				// logged here as "did not find".
				if (foundObject != null)
				{
					Logger.DoLog("ReceptacleMatrix[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("ReceptacleMatrix[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
		}

        /// <remarks>
        /// Please use the new overloaded method which uses OID of type long.
        /// </remarks>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(Int32 nOid)
		{
			return FindObjectDeep((Int64)nOid);
		}
        public override IObject FindObjectDeep(Int64 nOid)
		{
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {

                IObject foundObject = null;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ReceptacleMatrix[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }

                try
                {
                    foundObject = InternalFindObjectDeep(nOid);
                    return foundObject;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ReceptacleMatrix.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);

                    throw;
                }
                finally
                {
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
		}

		/// <summary>
		///	Checks the children of this object to see if any of them has the given OID.
		///	Only returns objects that are resource nonserver objects since server objects are indexed by their method.
		///	This method only returns the first instance of an object that the Manager finds with OID, not descendants.
		///	If more than one occurrence of an object is found, an exception is thrown.
		///	Designed to be called on the parent.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects )
		{
			using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
				// The null check is done before the try block, so this argument error is thrown
				// without the error logging below.
				if (dictServerObjects == null)
				{
                    throw new ArgumentNullException("dictServerObjects");
				}

				if ( Logger.IsDebugEnabled )
				{
					Logger.DoLog("Starting ReceptacleMatrix[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
				}
		
				try
				{
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					return;
				}
				catch ( Exception ex )
				{
					Logger.DoLog("ReceptacleMatrix.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);		

					throw;
				}
				finally
				{
					// The count is logged on every exit path, including after an exception.
					Logger.DoLog("ReceptacleMatrix[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count );
				}
			}
		}

		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// Checked before the try block, so a null list throws without the error logging below.
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}

			try
			{
            	InternalGetChildSubObjects(childObjects);
				return;
			}
			catch ( Exception ex )
			{
				Logger.DoLog("ReceptacleMatrix.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);		

				throw;
			}
		}

		/// <summary>
		/// Recursively finds a server object.  We only index server objects by their server method id, so we can not use FindObject(OID_Type nOid) to find them?
		/// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(Int32 nServerObjectId)
        {
            return FindServerObject((Int64)nServerObjectId);
        }
        /// <summary>
        /// Recursively finds a server object.  We only index server objects by their server method id, so we can not use FindObject(OID_Type nOid) to find them?
        /// </summary>
        public override IObject FindServerObject(Int64 nServerObjectId)
		{
            IObject foundObject = null;
			if ( Logger.IsDebugEnabled )
			{
				Logger.DoLog("Starting ReceptacleMatrix[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}

			try
			{
			    foundObject = InternalFindServerObject(nServerObjectId);
				return foundObject;
			}
			catch ( Exception ex )
			{
				Logger.DoLog("ReceptacleMatrix.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);		

				throw;
			}
			finally
			{
				if (foundObject != null)
				{
					Logger.DoLog("ReceptacleMatrix[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("ReceptacleMatrix[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
		}

		/// <summary>
		/// Recursively searches child objects and see if any of them reference the object of the given OID.
		/// </summary>
        /// <remarks>
        /// Please use the new overloaded method which uses OID of type long.
        /// </remarks>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(Int32 nOid)
		{
			return IsReferencedInHierarchy((Int64)nOid);
		}
		/// <summary>
		/// Recursively searches child objects and see if any of them reference the object of the given OID.
		/// </summary>
		public override bool IsReferencedInHierarchy(Int64 nOid)
		{
			using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
                bool foundObject = false;
				if ( Logger.IsDebugEnabled )
				{
					Logger.DoLog("Starting ReceptacleMatrix[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
				}

				try
				{
                    foundObject = InternalIsReferencedInHierarchy(nOid);
					return foundObject;
				}
				catch ( Exception ex )
				{
					Logger.DoLog("ReceptacleMatrix.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);		

					throw;
				}
				finally
				{
					Logger.DoLog("ReceptacleMatrix[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, foundObject, OID_Long);
				}
			}
		}
		#endregion // Find Methods
		
		#region Rollback
			/// <summary>
			/// Only the first property of the operation is undone. The value is passed through the
			/// custom hook and written back to the operation; no remote call is made here.
			/// </summary>
			void IUndo.Undo(UndoOperation operation)
			{
				UndoProperty property = operation[0];
				ProxyTypes.PropertyId propertyId = property.Id;
				object value = property.Value;
				value = OnCustomUndo(propertyId, value);
				property.Value = value;
			}
		#endregion
		
		#region InternalMethods
        /// <remarks>
        /// Please use the new overloaded method which uses OID of type long.
        /// </remarks>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(Int32 nOid)
        {
            return InternalFindObject((Int64)nOid);
        }
        /// <remarks>
        /// Called on the parent and searches the hierarchy
        /// to see if the given object exists.
        /// Only searches nonserver objects that are resource object or are contained within a resource object.
        /// Returns the object if it exists, otherwise returns NULL
        /// </remarks>
        public override IObject InternalFindObject(Int64 nOid)
        {
            IObject returnObject;

            try
            {
				// The search order is this object, then the direct child, then the child's
				// subtree, and finally the custom hook. The first match wins.
				if ( OID_Long == nOid )
				{
					return this;
				}

                IObject foundObject = null;
                                if (_fieldReceptacles != null)
                {
                    if (_fieldReceptacles.OID_Long == nOid)
                    {
                        return _fieldReceptacles;
                    }
                    foundObject = ((InternalIObject)_fieldReceptacles).InternalFindObject(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                foundObject = OnInternalFindObject(nOid);
                returnObject = foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ReceptacleMatrix.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);

                throw;
            }

			return returnObject;
        }

		/// <summary>
		/// Called on the parent and searches the hierarchy
		/// to see if the given OID exists.  
		/// Searches both resource and nonresouce objects.
		/// </summary>
        /// <remarks>
        /// Please use the new overloaded method which uses OID of type long.
        /// </remarks>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(Int32 nOid)
		{
			return InternalFindObjectDeep((Int64)nOid);
		}
		/// <summary>
		/// Called on the parent and searches the hierarchy
		/// to see if the given OID exists.  
		/// Searches both resource and nonresouce objects.
		/// </summary>
        public override IObject InternalFindObjectDeep(Int64 nOid)
        {
			try
			{
                IObject foundObject = null;
				// The order is the same as in InternalFindObject; this version calls the deep
				// search on the child.
				if ( OID_Long == nOid )
				{
					return this;
				}

                                if (_fieldReceptacles != null)
                {
                    if (_fieldReceptacles.OID_Long == nOid)
                    {
                        return _fieldReceptacles;
                    }
                    foundObject = ((InternalIObject)_fieldReceptacles).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                foundObject = OnInternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ReceptacleMatrix.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);

                throw;
            }
        }
		/// <summary>
		/// 		Called on the parent object and searches the child objects to see if one
		/// 	of them is the server object with the given ID.  
		/// 	If it is not found <c>null</c> is returned.
		/// </summary>
		/// <remarks>
		/// 	This should only search for cached server side objects
		/// </remarks>
        /// <remarks>
        /// Please use the new overloaded method which uses OID of type long.
        /// </remarks>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(Int32 nServerObjectId)
		{
			return InternalFindServerObject((Int64)nServerObjectId);
		}
		/// <summary>
		/// 		Called on the parent object and searches the child objects to see if one
		/// 	of them is the server object with the given ID.  
		/// 	If it is not found <c>null</c> is returned.
		/// </summary>
		/// <remarks>
		/// 	This should only search for cached server side objects
		/// </remarks>
        public override IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
                IObject foundObject = null;
                                // The child's own OID is not compared, because server objects are
                                // found by their server id through the child's search.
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
            catch (Exception ex)
            {
                Logger.DoLog("ReceptacleMatrix.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);

                throw;
            }
        }

		/// <summary>
		///	Checks the children of this object to see if any of them has the given OID.
		///	Only returns objects that are resource nonserver objects since server objects are indexed by their method.
		///	This method only returns the first instance of an object that the Manager finds with OID, not descendants.
		///	If more than one occurrence of an object is found, an exception is thrown.
		///	Designed to be called on the parent.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects )
        {
            try
            {
                // The level is raised before descending, so children are recorded one level deeper
                // than this object.
                nHierarchyLevel++;
                                // Receptacles that are resource objects are skipped; their server
                                // objects are not collected through this matrix.
                                if (_fieldReceptacles != null && !_fieldReceptacles.IsResourceObject)
                {
                ((InternalIObject)_fieldReceptacles).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ReceptacleMatrix.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);

                throw;
            }
        }

        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is always added first. The child is walked only when it is neither a
                // resource object nor a named object, so those are not listed under the matrix.
                childObjects.Add(this);
                                if (_fieldReceptacles != null && !_fieldReceptacles.IsResourceObject && !_fieldReceptacles.IsNamedObject)
                {
                    ((InternalIObject)_fieldReceptacles).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ReceptacleMatrix.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);

                throw;
            }
        }

		/// <summary>
		/// Recursively searches child objects and see if any of them reference the object of the given OID.
		/// </summary>
        /// <remarks>
        /// Please use the new overloaded method which uses OID of type long.
        /// </remarks>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(Int32 nOid)
		{
			return InternalIsReferencedInHierarchy((Int64)nOid);
		}
		/// <summary>
		/// Recursively searches child objects and see if any of them reference the object of the given OID.
		/// </summary>
        public override bool InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
				// True when the OID is this object, the Receptacles child, anything under the
				// child, or when the custom hook reports it.
				if ( OID_Long == nOid )
				{
					return true;
				}
                                if (_fieldReceptacles != null)
                {
                    if (_fieldReceptacles.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldReceptacles).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ReceptacleMatrix.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);

                throw;
            }
        }
		#endregion // InternalMethods
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Net.Sockets;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyArchAttribs = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using DataContractArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using DataContractArchNtfy = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using DataContractBiz = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using ServiceContractsBiz = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using DataContractBizTypes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Marked serializable so that instances can be serialized; after deserialization,
    /// IDeserializationCallback reattaches the session and caches.
    /// </summary>
    [Serializable]
    public sealed class ShuttleLaneSetting
        : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Local copy of the rail position. It changes only after the service accepts a new value,
        /// or through LoadData, an update notification or an undo.
        /// </summary>
        private double _fieldFixedRailPosition;
        /// <summary>
        /// Starts as Right, which matches the property's DefaultValue, and keeps that value until
        /// data is loaded or a setter, notification or undo changes it.
        /// </summary>
        private ProxyBizTypes.ConveyorFixedRailOrientation _fieldFixedRailOrientation =
                ProxyBizTypes.ConveyorFixedRailOrientation.Right;

        #region Constructors

        /// <summary>
        /// Takes no session argument, so every call relies on whatever SessionInstance the
        /// parameterless base constructor provides. Creates the object on the service with the
        /// given initial values.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ShuttleLaneSetting(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ShuttleLaneSetting(double? dFixedRailPosition, ProxyBizTypes.ConveyorFixedRailOrientation? objFixedRailOrientation)
        {
            // The start message is built and written only when debug logging is on, so normal runs
            // skip it.
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting ShuttleLaneSetting(dFixedRailPosition,(DataContractBizTypes.ConveyorFixedRailOrientation)(int)objFixedRailOrientation)");
            // The whole creation runs inside a transaction scope. A rethrown exception leaves the
            // using block before Commit is reached.
            using (ProxyArch.TransactionScope ts = new ProxyArch.TransactionScope(SessionInstance))
            {
                // The helpers advance this counter through ref. If it reaches
                // MaxNumberOfRetryAttempts without a successful call, the loop just ends, no data
                // is loaded and Commit still runs.
                int nNumRetries = 0;
		        // Holding LockObject for the whole retry loop keeps remote calls and field updates
		        // on this object from interleaving between threads.
		        lock (LockObject)
		        {
                    while (nNumRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the session is known to be down and not initializing, no call
                            // is attempted; ForceCheckAlive may raise the counter, and continue
                            // goes back to the loop test so the retry limit still bounds the
                            // waiting.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumRetries);
                                continue;
                            }
                            // Only the arguments that have a value are copied into the contract; a
                            // null leaves the contract's own default. For example, (12.5, null)
                            // sends position 12.5 and leaves the orientation unset.
                            DataContractBiz.ShuttleLaneSetting data = new DataContractBiz.ShuttleLaneSetting();
                            if (dFixedRailPosition.HasValue)
                                data.FixedRailPosition = dFixedRailPosition.Value;
                            if (objFixedRailOrientation.HasValue)
                                data.FixedRailOrientation_Int = (int)objFixedRailOrientation.Value;
                            // The service creates the object and returns its data, and LoadData
                            // installs the OID and fields and adds the object to the caches.
                            LoadData(GetChannel().CreateWithInitialData(data));
                            // Setting the flag after a success lets later calls skip the liveness
                            // check.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException commEx)
                        {
                            // Communication and socket failures are handled the same way: the
                            // helper updates the retry counter, and the loop either tries again or
                            // ends.
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nNumRetries, commEx, SessionInstance);
                        }
                        catch (SocketException socEx)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nNumRetries, socEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other failure is logged as an error and rethrown unchanged,
                            // which ends the loop and skips Commit.
                            Logger.DoLog("ShuttleLaneSetting(double? dFixedRailPosition,ProxyBizTypes.ConveyorFixedRailOrientation? objFixedRailOrientation): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                ts.Commit();
            }
        }

        /// <summary>
        /// Works like the constructor above but uses the given session, so it does not depend on a
        /// single default adapter connection.
        /// </summary>
        public ShuttleLaneSetting(double? dFixedRailPosition, ProxyBizTypes.ConveyorFixedRailOrientation? objFixedRailOrientation, ProxyArch.Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting ShuttleLaneSetting(dFixedRailPosition,(DataContractBizTypes.ConveyorFixedRailOrientation)(int)objFixedRailOrientation)");
            using (ProxyArch.TransactionScope ts = new ProxyArch.TransactionScope(SessionInstance))
            {
                int nNumRetries = 0;
		        lock (LockObject)
		        {
                    while (nNumRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumRetries);
                                continue;
                            }
                            DataContractBiz.ShuttleLaneSetting data = new DataContractBiz.ShuttleLaneSetting();
                            if (dFixedRailPosition.HasValue)
                                data.FixedRailPosition = dFixedRailPosition.Value;
                            if (objFixedRailOrientation.HasValue)
                                data.FixedRailOrientation_Int = (int)objFixedRailOrientation.Value;
                            LoadData(GetChannel().CreateWithInitialData(data));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException commEx)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nNumRetries, commEx, SessionInstance);
                        }
                        catch (SocketException socEx)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nNumRetries, socEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ShuttleLaneSetting(double? dFixedRailPosition,ProxyBizTypes.ConveyorFixedRailOrientation? objFixedRailOrientation, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                ts.Commit();
            }
        }

        /// <summary>
        /// Reattaches the object to the session used for deserialization. Resource objects are
        /// added back to the static cache under their OID so that lookups find this instance, and
        /// then the parent links are restored.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            // currently there is only support for one session per client application
            SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);

            // add object to cache, which is needed for resource objects
            if (_session != null && IsResourceObject)
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);

            // Runs after the session and cache are set, so that restoring the parents can use
            // them.
            this.SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Asks the service for a new object with the service's own default values. Unlike the
        /// constructors that take initial data, this one uses no transaction scope.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ShuttleLaneSetting(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ShuttleLaneSetting()
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting ShuttleLaneSetting()");
            int nNumRetries = 0;
	        lock (LockObject)
	        {
                while (nNumRetries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumRetries);
                            continue;
                        }
                        // Create() sends no data; whatever the service returns is loaded as-is.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException commEx)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nNumRetries, commEx, SessionInstance);
                    }
                    catch (SocketException socEx)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nNumRetries, socEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ShuttleLaneSetting(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
         }

        /// <summary>
        /// Works like the parameterless constructor but binds to the given session.
        /// </summary>
        public ShuttleLaneSetting(ProxyArch.Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting ShuttleLaneSetting()");
            int nNumRetries = 0;
	        lock (LockObject)
	        {
                while (nNumRetries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumRetries);
                            continue;
                        }
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException commEx)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nNumRetries, commEx, SessionInstance);
                    }
                    catch (SocketException socEx)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nNumRetries, socEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ShuttleLaneSetting(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
         }

        /// <summary>
        /// Builds the proxy from data that a parent already holds. The parent is attached first,
        /// then the data is loaded, and only then is the object registered with the parent's
        /// sub-object cache, so it is cached with its OID already set.
        /// </summary>
        internal ShuttleLaneSetting(DataContractBiz.ShuttleLaneSetting data, IObject parent, ProxyArch.Session session) : base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Works like the constructor above but passes false as SetParent's second argument and
        /// also stores an association id.
        /// </summary>
        internal ShuttleLaneSetting(DataContractBiz.ShuttleLaneSetting data, IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Session session) : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // The association id is kept for OnUpdatedAssociation, which sends it to the service
            // as an int.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

		/// <summary>
		/// Builds the proxy from a create notification. LoadData is not called, so the fields keep
		/// their defaults unless the notification carries an update.
		/// </summary>
		internal ShuttleLaneSetting(IObject parent, DataContractArchNtfy.NotificationCreateSubObject notificationCreate, ProxyArch.Session session) : base(session, notificationCreate)
		{
			SetParent(parent, false, true);
            UpdateObjectType(ProxyTypes.ObjectType.ShuttleLaneSetting);

			// With no embedded update, the position stays 0 and the orientation stays Right.
			if (notificationCreate.NotificationUpdate != null)
			    ProcessUpdateNotification(notificationCreate.NotificationUpdate);

		    // Set by hand because LoadData, which normally sets it, did not run.
		    IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

	    /// <summary>
	    /// Creates a placeholder for an association that has no data: the fields keep their
	    /// defaults and the object is still marked loaded.
	    /// </summary>
	    internal ShuttleLaneSetting(IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Session session) : base(session)
        {
            SetParent(parent, false, true);
		    UpdateObjectType(ProxyTypes.ObjectType.ShuttleLaneSetting);
			this._aid = aid;
		    IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
         }

        #endregion Constructors

        #region Data Loading and Reload

        /// <summary>
        /// Accepts the general base contract and loads it only if it is a ShuttleLaneSetting
        /// contract; any other contract type is ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(DataContractArch.ObjectBase data)
        {
            if (data as DataContractBiz.ShuttleLaneSetting != null)
                LoadData(data as DataContractBiz.ShuttleLaneSetting);
        }

        /// <summary>
        /// The single place where contract data becomes proxy state; the constructors, Reload and
        /// LoadDataFromBase all use it.
        /// </summary>
        internal void LoadData(DataContractBiz.ShuttleLaneSetting data)
        {
	        lock (LockObject)
	        {
                // A resource object that is already loaded keeps its first data, so later loads,
                // including Reload, leave it unchanged.
                if (this.IsLoaded && IsResourceObject)
                    return;
                Logger.DoLog("Loading ShuttleLaneSetting with OID: {0}", data.OID_Long);
                // IsLoaded stays false while loading is in progress and turns true only at the
                // end.
                IsLoaded = false;
                // get the actual OID in the case where the object was just created
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                // A negative OID is a temporary one; if the session has a mapping for it, the
                // contract's OID is replaced first. For example, -7 mapped to 1042 gives the
                // object OID 1042, while an unmapped -7 stays -7.
                SetOid(data.OID_Long);

                // call the generated base class, which sets all the properties in base classes
                base.LoadData(data);

                // now put the object into the cache for access by client application
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // The fields are copied after the base load and the cache registration, so for
                // that short span the cached object still holds its old values.
                _fieldFixedRailPosition = data.FixedRailPosition;
                // The wire int is cast straight back to the enum type.
                _fieldFixedRailOrientation = (ProxyBizTypes.ConveyorFixedRailOrientation)data.FixedRailOrientation_Int;

                // Resource objects are also put in the static cache, alongside the newly-created
                // cache above.
                if (IsResourceObject)
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                // Records the object type each time data is loaded.
                UpdateObjectType(ProxyTypes.ObjectType.ShuttleLaneSetting);

                // The completion hook gets the raw contract before IsLoaded turns true.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Fetches the current state from the service by OID, parent id and server object id, and
        /// then loads it through LoadData.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting ShuttleLaneSetting.Reload()");
            int nNumRetries = 0;
     	    lock (LockObject)
    	    {
                while (nNumRetries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumRetries);
                            continue;
                        }
                        // The returned contract passes through LoadData, so a resource object that
                        // is already loaded does not change.
                        DataContractBiz.ShuttleLaneSetting data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException commEx)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nNumRetries, commEx, SessionInstance);
                    }
                    catch (SocketException socEx)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nNumRetries, socEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ShuttleLaneSetting.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        #endregion Data Loading and Reload

        #region Business Object Properties

        /// <summary>
        ///  Y Offset of the fixed rail from the zero point (station center) in [mm].
        /// </summary>
        [ProxyArchAttribs.Model(true)]
        [ProxyArchAttribs.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		[DefaultValue(0)]
        [ProxyArchAttribs.RangeValue(-9999, 9999)]
		[ProxyArchAttribs.Documentation("Y Offset of the fixed rail from the zero point (station center) in [mm].")]
		public double FixedRailPosition
        {
            // Returns the cached value and makes no remote call.
            get
            {
                return _fieldFixedRailPosition;
            }
            // The RangeValue attribute is metadata only; the setter sends the value exactly as it
            // is given.
            set
            {
                // An unchanged value makes no remote call, opens no transaction and adds no
                // rollback entry. Because double.Equals is used, NaN counts as equal to NaN.
                if (_fieldFixedRailPosition.Equals(value))
                    return;

                // The remote change and its rollback record are grouped in one transaction scope.
                using (ProxyArch.TransactionScope ts = new ProxyArch.TransactionScope(SessionInstance))
                {
                    int nNumRetries = 0;
			        lock (LockObject)
			        {
                        while (nNumRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumRetries);
                                    continue;
                                }
                                // The service is called first; if it throws, neither the rollback
                                // record nor the field changes. For example, changing 10 to 25
                                // sends 25, records 10 for rollback, and then sets the field to
                                // 25.
                                GetChannel().set_FixedRailPosition_Long(OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                // This must come before the assignment below, because the field
                                // still holds the old value that undo needs.
                                RollbackManager.Set(_fieldFixedRailPosition, ProxyTypes.PropertyId.ShuttleLaneSetting_FixedRailPosition, this);

                                _fieldFixedRailPosition = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException commEx)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nNumRetries, commEx, SessionInstance);
                            }
                            catch (SocketException socEx)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nNumRetries, socEx, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ShuttleLaneSetting:double FixedRailPosition: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    // Reached whenever the loop ends without a rethrow, including when the retries
                    // run out.
                    ts.Commit();
                }
            }
        }

        /// <summary>
        ///  Determines which rail of the conveyor lane is fixed.
        /// </summary>
        [ProxyArchAttribs.Model(true)]
        [ProxyArchAttribs.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		[DefaultValue(ProxyBizTypes.ConveyorFixedRailOrientation.Right)]
		[ProxyArchAttribs.Documentation("Determines which rail of the conveyor lane is fixed.")]
		public ProxyBizTypes.ConveyorFixedRailOrientation FixedRailOrientation
        {
            // Returns the cached orientation and makes no remote call.
            get
            {
                return _fieldFixedRailOrientation;
            }
            set
            {
                // An orientation equal to the current one makes no call and adds no rollback
                // entry.
                if (_fieldFixedRailOrientation.Equals(value))
                    return;

                using (ProxyArch.TransactionScope ts = new ProxyArch.TransactionScope(SessionInstance))
                {
                    int nNumRetries = 0;
			        lock (LockObject)
			        {
                        while (nNumRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumRetries);
                                    continue;
                                }
                                // The enum is sent as its int value, matching the way it is
                                // loaded.
                                GetChannel().set_FixedRailOrientation_Int_Long(OID_Long, this.ParentId_Long, this.ServerObjectId, (int)value);
                                // Records the old orientation before the field is overwritten, so
                                // that undo can restore it.
                                RollbackManager.Set(_fieldFixedRailOrientation, ProxyTypes.PropertyId.ShuttleLaneSetting_FixedRailOrientation, this);

                                _fieldFixedRailOrientation = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException commEx)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nNumRetries, commEx, SessionInstance);
                            }
                            catch (SocketException socEx)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nNumRetries, socEx, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ShuttleLaneSetting:ProxyBizTypes.ConveyorFixedRailOrientation FixedRailOrientation: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    // Commits the transaction once the retry loop ends without an exception.
                    ts.Commit();
                }
            }
        }

        /// <summary>
        ///  ID of the shuttle lane
        /// </summary>
        [ProxyArchAttribs.Model(false)]
        public int LaneID
        {
            // No local copy is kept, so every read is a remote call. The result is 0 when there is
            // no session or when the retries run out.
            get
            {
                int nResult = default(int);
                int nNumRetries = default(int);
                // With no session there is no channel to use, so the default 0 is returned
                // straight away.
                if (SessionInstance != null)
                {
			        lock (LockObject)
			        {
                        while (nNumRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumRetries);
                                    continue;
                                }
                                nResult = GetChannel().get_LaneID_Long(OID_Long, this.ParentId_Long, this.ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException commEx)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nNumRetries, commEx, SessionInstance);
                            }
                            catch (SocketException socEx)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nNumRetries, socEx, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ShuttleLaneSetting:int LaneID: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                return nResult;
            }
        }

        #endregion Business Object Properties

        #region Service Methods

        /// <summary>
        /// Tells the service that this object's association changed, sending the stored association
        /// id as an int, with the same retry handling as the other calls.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting ShuttleLaneSetting.OnUpdatedAssociation()");
            int nNumRetries = 0;
	        lock (LockObject)
	        {
                while (nNumRetries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumRetries);
                            continue;
                        }
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException commEx)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nNumRetries, commEx, SessionInstance);
                    }
                    catch (SocketException socEx)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nNumRetries, socEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ShuttleLaneSetting.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the channel from SessionManager by contract name and session on every call; no
        /// channel is held in a field here.
        /// </summary>
        private ServiceContractsBiz.IShuttleLaneSetting GetChannel()
        {
            return ProxyArch.SessionManager.GetChannel<ServiceContractsBiz.IShuttleLaneSetting>("IShuttleLaneSetting", SessionInstance);
        }

        /// <summary>
        /// Exposes the same service channel through the IProxy interface.
        /// </summary>
        Object IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion Service Methods

        #region ProcessNotification

        /// <summary>
        /// The class does nothing of its own with a create notification and passes it to the custom
        /// hook.
        /// </summary>
        internal override void ProcessCreateNotification(DataContractArchNtfy.NotificationCreateSubObject notificationCreate)
        {
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Whether the sub-object was handled is decided entirely by the custom hook.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Handles each packet separately. The two known property ids update their fields through
        /// SetVersionAndUpdate together with the packet version, and every other id goes to the
        /// custom hook.
        /// </summary>
        internal override void ProcessUpdateNotification(DataContractArchNtfy.NotificationUpdate notificationUpdate)
        {
            foreach (DataContractArchNtfy.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int version = packet.Version;
                // The wire int is read as a PropertyId to choose the case below.
                ProxyTypes.PropertyId objPropertyId = (ProxyTypes.PropertyId)packet.PropertyId_Int;
                switch (objPropertyId)
                {
                  case ProxyTypes.PropertyId.ShuttleLaneSetting_FixedRailPosition:
                  {
                    // Unboxing requires NewValue to be a boxed double; a boxed value of any other
                    // numeric type throws InvalidCastException.
                    SetVersionAndUpdate<double>(ProxyTypes.PropertyId.ShuttleLaneSetting_FixedRailPosition, version, ref _fieldFixedRailPosition, (double)packet.NewValue);
        break;
                  }
                  case ProxyTypes.PropertyId.ShuttleLaneSetting_FixedRailOrientation:
                  {
                    // The orientation value is cast to the enum before the field is updated.
                    SetVersionAndUpdate<ProxyBizTypes.ConveyorFixedRailOrientation>(ProxyTypes.PropertyId.ShuttleLaneSetting_FixedRailOrientation, version, ref _fieldFixedRailOrientation, (ProxyBizTypes.ConveyorFixedRailOrientation)packet.NewValue);
        break;
                  }
                  default:
                    // Ids this class does not know, including ones it does not have, are left to
                    // the custom hook.
                    OnCustomProcessUpdateNotification(packet);
                    break;
                }
            }
        }
        #endregion // ProcessNotification

        #region INavigate
        /// <summary>
        /// The int overload widens the id to long and uses the long version.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Logs and delegates to InternalFindObject. The finally block logs the outcome even when
        /// an exception is rethrown, and then reports "did not find" because objResult is still
        /// null.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject objResult = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting ShuttleLaneSetting[{1}]:FindObject({0})", nOid, this.OID_Long);
            try
            {
                objResult = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ShuttleLaneSetting.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objResult != null)
                    Logger.DoLog("ShuttleLaneSetting[{2}].FindObject({0}) found object type: {1}", nOid, objResult.GetType().Name, this.OID_Long);
                else
                    Logger.DoLog("ShuttleLaneSetting[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
            }
            return objResult;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same pattern as FindObject, but delegates to the deep search.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject objResult = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting ShuttleLaneSetting[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
            try
            {
                objResult = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ShuttleLaneSetting.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objResult != null)
                    Logger.DoLog("ShuttleLaneSetting[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objResult.GetType().Name, this.OID_Long);
                else
                    Logger.DoLog("ShuttleLaneSetting[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
            }
            return objResult;
        }

        /// <summary>
        /// A null dictionary is rejected before anything is logged. The finally block logs the
        /// dictionary's count, which includes any entries the caller already had.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting ShuttleLaneSetting[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ShuttleLaneSetting.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("ShuttleLaneSetting[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Checks for null and delegates to InternalGetChildSubObjects, which adds this object and
        /// then its children.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ShuttleLaneSetting.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Logs and delegates to InternalFindServerObject; the finally block logs whether a match
        /// was found, even if an exception was thrown.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject objResult = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting ShuttleLaneSetting[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
            try
            {
                objResult = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ShuttleLaneSetting.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objResult != null)
                    Logger.DoLog("ShuttleLaneSetting[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objResult.GetType().Name, this.OID_Long);
                else
                    Logger.DoLog("ShuttleLaneSetting[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
            }
            return objResult;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Logs and delegates to InternalIsReferencedInHierarchy; the result logged in finally
        /// stays false if the check throws.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool bResult = false;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting ShuttleLaneSetting[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
            try
            {
                bResult = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ShuttleLaneSetting.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("ShuttleLaneSetting[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bResult, this.OID_Long);
            }
            return bResult;
        }
        #endregion INavigate

        #region IUndo

        /// <summary>
        /// Only the first UndoProperty of the operation is used. The recorded value is written
        /// straight into the field, with no service call and no new rollback entry; for example,
        /// position 25 with a recorded 10 becomes 10.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty undoProp = operation[0];

            ProxyTypes.PropertyId propertyId = undoProp.Id;
            Object oValue = undoProp.Value;

            switch (propertyId)
            {
                case ProxyTypes.PropertyId.ShuttleLaneSetting_FixedRailOrientation:
                {
                // Logs the current value and the recorded value before they are swapped.
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldFixedRailOrientation.ToString() + "] Orig Value = [" + (oValue != null ? oValue.ToString() : null) + "].", "Undo");
                Object oPrevious = _fieldFixedRailOrientation;
                // The recorded value must be a boxed orientation enum value, or the cast throws.
                _fieldFixedRailOrientation = (ProxyBizTypes.ConveyorFixedRailOrientation)oValue;
                oValue = oPrevious;
                break;
                }
                case ProxyTypes.PropertyId.ShuttleLaneSetting_FixedRailPosition:
                {
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldFixedRailPosition.ToString() + "] Orig Value = [" + (oValue != null ? oValue.ToString() : null) + "].", "Undo");
                Object oPrevious = _fieldFixedRailPosition;
                // The unboxing cast requires the recorded value to be a boxed double, which is
                // what the position setter stores.
                _fieldFixedRailPosition = (double)oValue;
                oValue = oPrevious;
                break;
                }
                default:    // default construct for user custom attributes to manipulate undo
                    // Property ids this class does not handle go to the custom undo hook.
                    oValue = OnCustomUndo(propertyId, oValue);
                    break;
            }
        }
        #endregion IUndo
	

	    #region INavigateInternal
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Returns this object when the OID matches; otherwise the hook searches further.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                    return this;
                return OnInternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ShuttleLaneSetting.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Matches this object's own OID first; otherwise it hands the deep search to the hook.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                    return this;
                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ShuttleLaneSetting.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Makes no check of its own and leaves the match entirely to the hook.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ShuttleLaneSetting.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Adds one to the level before calling the hook, so children are recorded one level
        /// deeper; called with 2, the hook gets 3. The caller's variable does not change.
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
                Logger.DoLog("ShuttleLaneSetting.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Adds this object before calling the hook, so it comes ahead of its descendants in the
        /// list; duplicates are not checked.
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
                Logger.DoLog("ShuttleLaneSetting.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// True at once when the OID is this object's own; otherwise the hook decides.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                    return true;
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ShuttleLaneSetting.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion //INavigateInternal
    }   // end of class ShuttleLaneSetting
}   // end of namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects

#pragma warning restore 1591

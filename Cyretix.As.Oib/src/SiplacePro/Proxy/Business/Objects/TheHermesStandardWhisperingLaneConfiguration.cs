using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;

using Cyretix.As.Oib.Common.Proxy.Logging;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

using DataObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using DataBaseClasses = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Proxy class for server object TheHermesStandardWhisperingLaneConfiguration.
    /// </summary>
    [Serializable]
    public sealed partial class TheHermesStandardWhisperingLaneConfiguration : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Member Variables
        /// <summary>
        /// See 'ServerPortNumber' property further below.
        /// </summary>
        private int _fieldServerPortNumber;

        /// <summary>
        /// See 'InterfaceId' property further below.
        /// </summary>
        private string _fieldInterfaceId = "";
        #endregion




        #region Business Object Change Notifications

		#endregion Business Object Change Notifications

		#region Business Object Persistence

        #endregion Business Object Persistence

		#region Deserialization

        /// <summary>
        /// Runs after the whole object graph is deserialized. The session is attached first because
        /// the cache registration and parent fix-up below both need it.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // Deserialized instances have no session of their own, so they are bound to the
            // session that is currently initializing deserialization.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects go into the static cache. Other instances stay reachable only
            // through their parents.
            if (_session != null && IsResourceObject)
            {
                // Registers under OID_Long, so the OID restored from the stream must already be
                // final at this point.
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // Parent links are rebuilt last, once this object is registered and can be found by
            // OID.
            SetParentsAfterDeserialization();
        }
        #endregion Deserialization

        #region Default Constructor
        /// <summary>
        /// Initializes a new instance of the TheHermesStandardWhisperingLaneConfiguration class.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TheHermesStandardWhisperingLaneConfiguration(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public TheHermesStandardWhisperingLaneConfiguration()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TheHermesStandardWhisperingLaneConfiguration()");
            }
            // The counter is passed by ref to the reliable-channel helpers, which may advance it.
            // The loop ends on success (break), on a rethrown unexpected exception, or when the
            // counter reaches MaxNumberOfRetryAttempts.
            int numRetryAttempts = 0;
            // Holding the instance lock across the whole retry loop keeps other threads from
            // seeing a half-loaded object.
            lock (LockObject)
            {
                while (numRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // A service already marked dead is probed instead of called. While the
                        // session is initializing, the call is attempted anyway, because the alive
                        // state may not be known yet.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetryAttempts);
                        }
                        else
                        {
                            // The server creates the object and returns its data, which LoadData
                            // applies. OID, fields and cache entries all come from this reply.
                            LoadData(GetChannel().Create());
                            // Only a successful round trip marks the service alive again.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException comEx)
                    {
                        // Transport faults count against the retry budget instead of escaping. The
                        // loop then tries again or ends once the budget is used up.
                        ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, comEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, sockEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Any other exception is logged and rethrown unchanged, with no retry.
                        Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        ///Initializes a new instance of the TheHermesStandardWhisperingLaneConfiguration class.
        /// </summary>
        /// <param name="session">The Session</param>
        public TheHermesStandardWhisperingLaneConfiguration(Session session) : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TheHermesStandardWhisperingLaneConfiguration()");
            }
            // Same retry pattern as the parameterless constructor, but against the session given
            // here rather than a default one.
            int numRetryAttempts = 0;
            lock (LockObject)
            {
                while (numRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetryAttempts);
                        }
                        else
                        {
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException comEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, comEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, sockEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        #endregion Default Constructor

        #region Additional Constructors

        #region LoadFromDB
        /// <summary>
		/// Used for loading data from DB!
		/// </summary>
		/// <param name="data">Data in form of a data object</param>
        /// <param name="parent">Parent object.</param>
        /// <param name="session">The Session</param>
        internal TheHermesStandardWhisperingLaneConfiguration(DataObjects.TheHermesStandardWhisperingLaneConfiguration data, IObject parent, Session session) : base(session)
		{
            // The parent is set before LoadData so that the base load and the cache insert can use
            // the parent relation.
            SetParent(parent, true, true);
            LoadData(data);
            // Registration in the parent server object's sub-object cache comes last, once the OID
            // from the data is set.
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion LoadFromDB

        #region ByNotification
        /// <summary>
		/// Used for loading data from a notification
		/// </summary>
		/// <param name="data">Data in form of a data object</param>
        /// <param name="parent">Parent object.</param>
        /// <param name="session">The Session</param>
        internal TheHermesStandardWhisperingLaneConfiguration(DataObjects.TheHermesStandardWhisperingLaneConfiguration data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
			// Unlike the database load, the second SetParent flag is false here.
			SetParent(parent, false, true);
            LoadData(data);
            // Keeps the association id under which the parent holds this object.
            // OnUpdatedAssociation later sends it to the server.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Used internally when notifications were received.
        /// </summary>
        /// <param name="parent">Parent object.</param>
        /// <param name="notificationCreate">Notification data received from server</param>
        /// <param name="session">The Session</param>
        internal TheHermesStandardWhisperingLaneConfiguration(IObject parent, NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
		{
            // Built straight from notification data; no server round trip is made.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.TheHermesStandardWhisperingLaneConfiguration);
            // A create notification may carry no property values. In that case the fields keep
            // their defaults: port 0 and an empty interface id.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // Marked loaded by hand because LoadData is never called on this path.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion ByNotification

        #region LoadByPost
        /// <summary>
        /// Used for loading data from a notification
        /// </summary>
        /// <param name="parent">Parent object.</param>
        /// <param name="session">The Session</param>
        internal TheHermesStandardWhisperingLaneConfiguration(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.TheHermesStandardWhisperingLaneConfiguration);
            _aid = aid;
            // Field values stay at their defaults (0 and "") because no data is fetched for this
            // object.
            IsLoaded = true; // Should never load data for an object created for a post.
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion LoadByPost
        #endregion Additional Constructors

        #region Management of proxy attributes (set/get functions also here!)

        #region Business Object General internal methods and properties
        /// <summary>
        /// Load all the data for an object of a given id.
        /// </summary>
        /// <param name="data">data object</param>
        internal override void LoadDataFromBase(DataBaseClasses.ObjectBase data)
		{
			// A data object of any other type is ignored silently and leaves this instance
			// untouched.
			DataObjects.TheHermesStandardWhisperingLaneConfiguration typedData = data as DataObjects.TheHermesStandardWhisperingLaneConfiguration;
			if (typedData != null)
			{
				LoadData(typedData);
			}
        }

        /// <summary>
		/// NOTE: It is assumed that IsLoaded has been checked by the caller under a lock of this object instance!
		/// </summary>
		/// <param name="data">object to be loaded</param>
        internal void LoadData(DataObjects.TheHermesStandardWhisperingLaneConfiguration data)
		{
            // Re-entrant with the callers' locks (constructors and Reload take the same
            // LockObject), so the nested lock is harmless.
            lock (LockObject)
            {
                // Resource objects are loaded only once. A second load, including one from Reload,
                // returns here without touching the fields.
                if (IsLoaded && IsResourceObject)
                {
                    return; // already loaded!
                }

                Logger.DoLog("Loading TheHermesStandardWhisperingLaneConfiguration with OID: {0}", data.OID_Long);
                // IsLoaded stays false until every step below has finished. If one of them throws,
                // the object is left marked as not loaded.
                IsLoaded = false;

                // A negative OID is a client-side temporary id. If the session already knows the
                // server OID it maps to, the data is rewritten to use that OID before anything is
                // cached.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // This changes the passed-in data object itself, so base.LoadData and
                    // OnLoadDataComplete see the mapped OID too.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);

                base.LoadData(data);
                // Cached under the final OID, so lookups by either the mapped or the server id
                // find the same instance.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                _fieldServerPortNumber = data.ServerPortNumber;
                _fieldInterfaceId = data.InterfaceId;
                if (IsResourceObject)
                {
                    // Resource objects are also cached as static non-server objects, matching the
                    // registration done after deserialization.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                UpdateObjectType(ObjectType.TheHermesStandardWhisperingLaneConfiguration);
                // The hook runs before IsLoaded is set, so code in it still sees the object as not
                // loaded.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        #endregion Business Object General internal methods and properties

        #region Reload
        /// <summary>
		///Reloads the object from the database.
		/// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TheHermesStandardWhisperingLaneConfiguration.Reload()");
            }
            // Same retry pattern as the constructors. Reload sends OID, parent id and server
            // object id so the server can locate the sub-object.
            int numRetryAttempts = 0;
            lock (LockObject)
            {
                while (numRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetryAttempts);
                        }
                        else
                        {
                            DataObjects.TheHermesStandardWhisperingLaneConfiguration data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            // For a resource object that is already loaded, LoadData ignores this
                            // fresh data.
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException comEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, comEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, sockEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        #endregion Reload

        #region Business Object Attributes
        /// <summary>
        /// ServerPortNumber (read/write).
		/// <para>"Port number of the server port (output)."</para>
        /// <para>Automatic Property.</para>
        ///</summary>
        ///<displayname>ServerPortNumber</displayname>
        [Model(true)]
        [Documentation("Port number of the server port (output).")]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int ServerPortNumber
        {
            get
            {
                return _fieldServerPortNumber;
            }
            set
            {
                // Setting the current value again is a no-op: there is no server call, no undo
                // entry and no transaction.
                if (_fieldServerPortNumber.Equals(value))
                    return;

                // Every change runs in a session transaction. Commit is reached only if the loop
                // ends without an exception escaping.
                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int numRetryAttempts = 0;
                    lock (LockObject)
                    {
                        while (numRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetryAttempts);
                                }
                                else
                                {
                                    // The server is called before the local state changes. If the
                                    // call fails, the field and the undo state keep their old
                                    // values.
                                    GetChannel().set_ServerPortNumber_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    // Set the undo state:
                                    RollbackManager.Set(
                                        _fieldServerPortNumber,
                                        PropertyId.TheHermesStandardWhisperingLaneConfiguration_ServerPortNumber,
                                        this);
                                    // The old value was handed to RollbackManager on the step
                                    // before, so this assignment must come after it.
                                    _fieldServerPortNumber = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException comEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, comEx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, sockEx, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration:int ServerPortNumber: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Reached both on success and when the retry budget is used up without the
                    // server call succeeding.
                    transaction.Commit();
                }
            }
        }
        /// <summary>
        /// Interface Id of the port number
        /// <para>Automatic Property.</para>
        ///</summary>
        /// <value type="string">
        /// Default value: ""
        /// </value>
        ///<displayname>InterfaceId</displayname>
        [RangeValue(50)]
        [Model(true)]
        [Documentation("Interface Id of the port number")]
        [DefaultValue("")]
        [PropertyStereoType(PropertyType.Primitive)]
        public string InterfaceId
        {
            get
            {
                return _fieldInterfaceId;
            }
            set
            {
                // Comparison is ordinal and case-sensitive, so "abc" to "ABC" counts as a change
                // and goes to the server.
                if (string.Equals(_fieldInterfaceId, value))
                    return;

                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int numRetryAttempts = 0;
                    lock (LockObject)
                    {
                        while (numRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetryAttempts);
                                }
                                else
                                {
                                    // The server is called first; the local field changes only
                                    // after the server accepted the value.
                                    GetChannel().set_InterfaceId_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    // Set the undo state:
                                    RollbackManager.Set(
                                        _fieldInterfaceId,
                                        PropertyId.TheHermesStandardWhisperingLaneConfiguration_InterfaceId,
                                        this);
                                    // Assigned after RollbackManager.Set has recorded the previous
                                    // string for undo.
                                    _fieldInterfaceId = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException comEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, comEx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, sockEx, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration:string InterfaceId: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commits even when no attempt reached the server within the retry budget.
                    transaction.Commit();
                }
            }
        }
        #endregion Business Object Attributes
        #endregion Management of proxy attributes (set/get functions also here!)

        #region Prestandard Custom Code
        #endregion Prestandard Custom Code

        #region Change Notification Handlers
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TheHermesStandardWhisperingLaneConfiguration.OnUpdatedAssociation()");
            }
            // Tells the server that the association id held in _aid changed. It uses the same
            // retry pattern as the property setters.
            int numRetryAttempts = 0;
            lock (LockObject)
            {
                while (numRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetryAttempts);
                        }
                        else
                        {
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException comEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, comEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, sockEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// Returns the channel to the data server.
        /// </summary>
        /// <returns>Data server channel.</returns>
        private ITheHermesStandardWhisperingLaneConfiguration GetChannel()
        {
            // The channel is looked up by contract name per call and per session, so each session
            // talks to its own adapter.
            return SessionManager.GetChannel<ITheHermesStandardWhisperingLaneConfiguration>("ITheHermesStandardWhisperingLaneConfiguration", SessionInstance);
        }

        /// <summary>
        /// IProxy hands out the raw service channel rather than this object.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// Processes changes to object from server.
        /// </summary>
        /// <remarks>Default is changes are not allowed. Override for objects which allow changes.</remarks>
		/// <param name="notificationCreate">Notification on changed object.</param>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // The create notification is passed on to the custom hook as-is; this class keeps no
            // sub-objects of its own.
            AssociationId aid = (AssociationId)notificationCreate.AID_Int;
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Processes the delete notification.
        /// </summary>
        /// <param name="nDeleteSubObjectOid">The n delete sub object oid.</param>
        /// <returns></returns>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // The result comes entirely from the custom hook.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Processes changes to object from server.
        /// </summary>
		/// <remarks>Default is changes are not allowed. Override for objects which allow changes.</remarks>
		/// <param name="notificationUpdate">Notification on changed object.</param>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Packets are applied in order. A later packet for the same property overrides an
            // earlier one, subject to the version check in SetVersionAndUpdate.
            foreach(NotificationUpdatePacket change in notificationUpdate.Packets)
            {
				// The version travels with each packet so that stale updates can be told apart
				// from current ones.
				int version = change.Version;
                switch ((PropertyId)change.PropertyId_Int)
                {
                    case PropertyId.TheHermesStandardWhisperingLaneConfiguration_ServerPortNumber:
						// NewValue is unboxed straight to int, so the packet must carry exactly an
						// int for this property.
						SetVersionAndUpdate<int>(PropertyId.TheHermesStandardWhisperingLaneConfiguration_ServerPortNumber, version, ref _fieldServerPortNumber, (int)change.NewValue);
                        break;
                    case PropertyId.TheHermesStandardWhisperingLaneConfiguration_InterfaceId:
						// The cast admits null, so a notification can set the interface id to
						// null.
						SetVersionAndUpdate<string>(PropertyId.TheHermesStandardWhisperingLaneConfiguration_InterfaceId, version, ref _fieldInterfaceId, (string)change.NewValue);
                        break;
                    default:
						// Property ids this class does not own go to the custom hook instead of
						// being dropped.
						OnCustomProcessUpdateNotification(change);
                        break;
                }
            }
        }
        #endregion Change Notification Handlers

        #region Server Object Tree Traversal Methods

        #region FindObject
        /// <summary>
        ///     Finds an object in the hierarchy below this object.
        /// </summary>
        ///     <param name="nOid">OID of object to find.</param>
        ///     <returns>An IObject Interface.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // Widening int to long is lossless, so the obsolete overload behaves the same as the
            // long one.
            return FindObject((long)nOid);
        }

        /// <summary>
        ///     Finds an object in the hierarchy below this object.
        /// </summary>
        ///     <param name="nOid">OID of object to find.</param>
        ///     <returns>An IObject Interface.</returns>
        public override IObject FindObject(long nOid)
        {
            // Declared outside the try so the finally block can log whether anything was found.
            IObject rVal = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TheHermesStandardWhisperingLaneConfiguration[{1}]:FindObject({0})", nOid, OID_Long);
            }
            // Lookup is delegated to the internal method, which takes no lock.
            try
            {
                rVal = InternalFindObject(nOid);
                return rVal;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Runs on every exit, including after an exception, in which case it logs "did not
                // find".
                if (rVal != null)
                {
                    Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration[{2}].FindObject({0}) found object type: {1}", nOid, rVal.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }
        #endregion FindObject

        #region FindObjectDeep
        /// <summary>
        ///     Finds an object in the hierarchy below this object.
        /// </summary>
        ///     <param name="nOid">OID of object to find.</param>
        ///     <returns>An IObject Interface.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        ///     <summary>
        ///         Finds an object in the hierarchy below this object.
        ///     </summary>
        ///     <param name="nOid">OID of object to find.</param>
        ///     <returns>An IObject Interface.</returns>
        public override IObject FindObjectDeep(long nOid)
        {
            // Same structure as FindObject, but the internal search may load objects that are not
            // loaded yet along the way.
            IObject rVal = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TheHermesStandardWhisperingLaneConfiguration[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            try
            {
                rVal = InternalFindObjectDeep(nOid);
                return rVal;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (rVal != null)
                {
                    Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration[{2}].FindObjectDeep({0}) found object type: {1}", nOid, rVal.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
        }
        #endregion FindObjectDeep

        #region GetChildServerObjects
        /// <summary>
        /// Adds the server object children objects to a list of child objects.
        /// </summary>
        ///     <param name="bOnlyIncludeLoaded">Indicator whether non-loaded objects should be excluded.</param>
        ///     <param name="nHierarchyLevel">Hierarchy level for current function.</param>
        ///     <param name="dictServerObjects">Dictionary of IObjects to be fielded with results. Key is the OID.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Checked here, in the public entry point, because the internal method relies on it
            // and does no checks of its own.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TheHermesStandardWhisperingLaneConfiguration[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Logs the dictionary's total count, which includes any entries the caller had
                // added before the call.
                Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }
        #endregion GetChildServerObjects

        #region GetChildSubObjects
        ///     <summary>
        ///         Adds the sub-object children objects to a list of child objects.
        ///     </summary>
        ///     <param name="childObjects">List of child objects.</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // The only null check on this path; InternalGetChildSubObjects assumes the list is
            // non-null.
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
                Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion GetChildSubObjects

        #region FindServerObject
        /// <summary>
        ///     Finds a server object in the hierarchy below this object.
        /// </summary>
        ///     <param name="nServerObjectId">OID of object to find.</param>
        ///     <returns>An IObject Interface.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        ///     Finds a server object in the hierarchy below this object.
        /// </summary>
        ///     <param name="nServerObjectId">OID of object to find.</param>
        ///     <returns>An IObject Interface.</returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            // Unlike FindObject, no self-comparison is made. This object is not a server object,
            // so matches can only come from the hook.
            IObject rVal = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TheHermesStandardWhisperingLaneConfiguration[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                rVal = InternalFindServerObject(nServerObjectId);
                return rVal;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (rVal != null)
                {
                    Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, rVal.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }
        #endregion FindServerObject

        #region IsReferencedInHierarchy
        ///     <summary>
        ///         Returns whether or not an OID is referenced in this object's hierarchy.
        ///     </summary>
        ///     <param name="nOid">OID of the object to search for.</param>
        /// <returns>Returns whether or not an OID is referenced in this object's hierarchy.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        ///     <summary>
        ///         Returns whether or not an OID is referenced in this object's hierarchy.
        ///     </summary>
        ///     <param name="nOid">OID of the object to search for.</param>
        /// <returns>Returns whether or not an OID is referenced in this object's hierarchy.</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // Starts as false so the finally log shows false if the search throws.
            bool bValue = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TheHermesStandardWhisperingLaneConfiguration[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            try
            {
                // A match on this object's own OID counts as referenced.
                bValue = InternalIsReferencedInHierarchy(nOid);
                return bValue;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bValue, OID_Long);
            }
        }
        #endregion IsReferencedInHierarchy

        #endregion Server Object Tree Traversal Methods

        #region UNDO

        /// <summary>
        /// Only the first UndoProperty of the operation is applied; any further entries are
        /// ignored.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty refUndoProperty = operation[0];
            PropertyId id = refUndoProperty.Id;
            // Holds the value recorded by RollbackManager.Set before the change that is being
            // undone.
            object value = refUndoProperty.Value;
            switch (id)
            {
                case PropertyId.TheHermesStandardWhisperingLaneConfiguration_ServerPortNumber:
                    // Logs the current and original values before they are swapped.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldServerPortNumber + "] Orig Value = [" + (value != null ? value.ToString():null) + "].", "Undo");
                    // The current value is kept before being overwritten. Undo restores the old
                    // value directly, with no server call and no transaction.
                    object previousServerPortNumber = _fieldServerPortNumber;
                    // A null or non-int recorded value would throw here on unboxing.
                    _fieldServerPortNumber = (int)value;
                    value = previousServerPortNumber;
					break;
                case PropertyId.TheHermesStandardWhisperingLaneConfiguration_InterfaceId:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldInterfaceId + "] Orig Value = [" + (value != null ? value.ToString():null) + "].", "Undo");
                    string previousInterfaceId = _fieldInterfaceId;
                    // Restores the recorded string, which may be null.
                    _fieldInterfaceId = (string)value;
                    value = previousInterfaceId;
					break;
                default:
					// Properties this class does not own are handed to the custom undo hook.
					value = OnCustomUndo(id, value);
					break;
            }
        }
        #endregion

        #region Server Object Tree Traversal Method - Internal methods
        #region InternalFindObject
        ///     <summary>
        ///         ///     This method finds the child-object which has the matching OID.
        ///         <br /><br />This internal method does no thread-locking or checking inputs
        ///         or any other thing.  It just does what is does and does it very fast.
        ///         <br /><br />See also the public method: TheHermesStandardWhisperingLaneConfiguration[.FindObject()
        ///         <br /><br />See also the public method: TheHermesStandardWhisperingLaneConfiguration[.FindServerObject()
        ///     </summary>
        ///     <param name="nOid">Object identifier for child-object being searched for.</param>
        ///     <returns>&quot;This&quot; object if there is a match.Returns null otherwise.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // Lossless widening; the long overload does the work.
            return InternalFindObject((long)nOid);
        }

        ///     <summary>
        ///         ///     This method finds the child-object which has the matching OID.
        ///         <br /><br />This internal method does no thread-locking or checking inputs
        ///         or any other thing.  It just does what is does and does it very fast.
        ///         <br /><br />See also the public method: TheHermesStandardWhisperingLaneConfiguration[.FindObject()
        ///         <br /><br />See also the public method: TheHermesStandardWhisperingLaneConfiguration[.FindServerObject()
        ///     </summary>
        ///     <param name="nOid">Object identifier for child-object being searched for.</param>
        ///     <returns>&quot;This&quot; object if there is a match.Returns null otherwise.</returns>
        public override IObject InternalFindObject(long nOid)
        {
            // A match on this object's own OID returns this object without asking the hook.
            try
            {
                    // Self Object ID Comparison
                    if (OID_Long == nOid)
                    {
                        return this;
                    }
                // Only OIDs other than this object's own reach the custom hook.
                return OnInternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion InternalFindObject

        #region InternalFindObjectDeep
        ///     <summary>
        ///         ///     This method finds the child-object which has the matching OID, loading any objects that are not loaded along the way.
        ///         <br /><br />This internal function does no checking of inputs, nor does it do any thread locking (this function may make calls to
        ///         FindObjectDeep() of child objects which do thread-locking).
        ///         <br /><br />See also the public method: TheHermesStandardWhisperingLaneConfiguration[.FindObjectDeep()
        ///         <br /><br />See also the public method: TheHermesStandardWhisperingLaneConfiguration[.FindServerObject()
        ///         <br /><br />See also the public method: TheHermesStandardWhisperingLaneConfiguration[.FindObject()
        ///     </summary>
        ///     <param name="nOid">Object identifier for child-object being searched for.</param>
        ///     <returns>&quot;This&quot; object if there is a match.Returns null otherwise.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }
        ///     <summary>
        ///         ///     This method finds the child-object which has the matching OID, loading any objects that are not loaded along the way.
        ///         <br /><br />This internal function does no checking of inputs, nor does it do any thread locking (this function may make calls to
        ///         FindObjectDeep() of child objects which do thread-locking).
        ///         <br /><br />See also the public method: TheHermesStandardWhisperingLaneConfiguration[.FindObjectDeep()
        ///         <br /><br />See also the public method: TheHermesStandardWhisperingLaneConfiguration[.FindServerObject()
        ///         <br /><br />See also the public method: TheHermesStandardWhisperingLaneConfiguration[.FindObject()
        ///     </summary>
        ///     <param name="nOid">Object identifier for child-object being searched for.</param>
        ///     <returns>&quot;This&quot; object if there is a match.Returns null otherwise.</returns>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                // Same self-match shortcut as InternalFindObject. The deep variant differs only in
                // the hook it calls.
                if (OID_Long == nOid)
                {
                    return this;
                }
                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion InternalFindObjectDeep

        #region InternalFindServerObject
        ///     <summary>
        ///         ///     This method finds the child server-object which has the matching OID.
        ///         <br /><br />This internal method does no thread-locking or checking inputs
        ///         or any other thing.  It just does what is does and does it very fast.
        ///         <br /><br />See also the public method: TheHermesStandardWhisperingLaneConfiguration[.FindServerObject()
        ///         <br /><br />See also the public method: TheHermesStandardWhisperingLaneConfiguration[.FindObject()
        ///     </summary>
        ///     <param name="nServerObjectId">Object identifier for child server-object being searched for.</param>
        ///     <returns>&quot;This&quot; object if there is a match.Returns null otherwise.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }
        ///     <summary>
        ///         ///     This method finds the child server-object which has the matching OID.
        ///         <br /><br />This internal method does no thread-locking or checking inputs
        ///         or any other thing.  It just does what is does and does it very fast.
        ///         <br /><br />See also the public method: TheHermesStandardWhisperingLaneConfiguration[.FindServerObject()
        ///         <br /><br />See also the public method: TheHermesStandardWhisperingLaneConfiguration[.FindObject()
        ///     </summary>
        ///     <param name="nServerObjectId">Object identifier for child server-object being searched for.</param>
        ///     <returns>&quot;This&quot; object if there is a match.Returns null otherwise.</returns>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // There is no self-match here, because this class is a non-server object.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }

        }
        #endregion InternalFindServerObject

        #region InternalGetChildServerObjects
        ///     <summary>
        ///         ///     This method adds all of the child server-objects of this object to a collection of IObjects.
        ///         <br /><br />The collection is a 'Dictionary&lt;IObject, int&gt;' object
        ///         <br />where the key is the OID of the child object and the integer
        ///         contains the 'hierarchy level`' of the object relative to the starting
        ///         parent object (the 'grand-parent' object); the parent objects are 0
        ///         (because they are at the same level as the 'grand-parent'), the 'son'
        ///         or 'daughter' objects 1, and so on...
        ///         <br /><br />This internal method does no thread-locking or checking inputs.
        ///         <br /><br />See also the public method: InternalGetChildObjects()
        ///         <br /><br />See also the public method: InternalGetChildSubObjects()
        ///     </summary>
        ///     <param name="bOnlyIncludeLoaded">This parameter indicates if only objects which have been 'IsLoaded' should be returned or if unloaded objects should also be included.</param>
        ///     <param name="nHierarchyLevel">Hierarchy level below starting level (0=starting level, 1=1 level below starting level, etc.)</param>
        ///     <param name="dictServerObjects">Dictionary of IObjects fielded with object trees starting from this object.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // Children are reported one level below the caller. For example, if a caller
                // passes 0, entries from the hook get level 1; passing 2 gives level 3.
                nHierarchyLevel += 1;
                // The dictionary maps object to level. Whether an existing key is overwritten
                // depends on the hook.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion InternalGetChildServerObjects

        #region InternalGetChildSubObjects
        ///     <summary>
        ///         ///     This method adds all of the children of this object (only direct descendants, not children-of-children) to a collection of IObjects.
        ///         The collection is a 'List&lt;IObject&gt;' object and IObject's type is one of the ...Proxy.Business.Objects.* or ...Proxy.Resource.Objects.* proxy object.
        ///         <br /><br />This internal method does no thread-locking or checking inputs.
        ///         <br /><br />See also the public method: InternalGetChildObjects()
        ///         <br /><br />See also the public method: InternalGetChildServerObjects()
        ///     </summary>
        ///     <param name="childObjects">List of IObjects fielded with direct descendant objects of this object.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // Since there are already checks for null inputs and thread locking done in the public methods, no checking is done here.
                // Also, since this is an internally called helper method, the performance is optimized by not doing this redundant checking.
                childObjects.Add(this);
                // Runs after this object has been added, so the hook's entries always come after
                // this object in the list.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion InternalGetChildSubObjects

        #region InternalIsReferencedInHierarchy
        /// <summary>
        /// Returns whether or not an OID is referenced in this object's hierarchy.
        /// </summary>
        /// <param name="nOid">OID of the object to search for.</param>
        /// <returns>Whether or not object OID is referenced in this object's hierarchy.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Returns whether or not an OID is referenced in this object's hierarchy.
        /// </summary>
        /// <param name="nOid">OID of the object to search for.</param>
        /// <returns>Whether or not object OID is referenced in this object's hierarchy.</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                    // Self Object ID Comparison
                    if (OID_Long == nOid)
                    {
                        return true;
                    }
                // Reached only when the OID is not this object's own.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion InternalIsReferencedInHierarchy
        #endregion Server Object Tree Traversal Method - Internal methods
    }
}

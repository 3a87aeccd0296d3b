using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.ServiceModel;
using System.Net.Sockets;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Channel.Security.Endpoint;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Data     = Cyretix.As.Oib.SiplacePro.Contracts.Data;
    using Business = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

    /// <summary>
    /// A map of package types per board position
    /// </summary>
    [Serializable()]
    public sealed class GridPackageMap : NonServerObjectBase, 
            IDeserializationCallback,
            IProxy,
            IUndo
    {
        /// <summary>
        /// Designator used for a null reference.
        /// </summary>
        public static readonly Char NullReferenceDesignator = '\0';

        /// <summary>
        /// Event handler which gets called when the object is deserialized.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session must be set before anything below reads the session or the cache,
            // because deserialized fields carry no live session of their own.
            SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);

            // Resource objects get cloned when serialized, so call this method to check to make 
            // sure we are not creating multiple copies.
            if (_session != null && IsResourceObject)
            {
                // A resource object is registered under its own object id as the static copy, so
                // later lookups for that id resolve to this instance rather than to a second
                // deserialized clone.
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
        
            // Parent links are restored last, once the session and cache registration are in
            // place.
            SetParentsAfterDeserialization();
        }

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="GridPackageMap"/> class.
        /// </summary>
        /// <remarks>
        /// This constructor only works when connecting to one SPI adapter. Please use <code>GridPackageMap(ProxyArch.Session session)</code> if you are connecting to more than one adapter.
        /// </remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GridPackageMap(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GridPackageMap()
        {
            // Parameterless constructor: it relies on the single default session and asks the
            // service to create a new map, retrying while the service is unavailable.
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting GridPackageMap()");

            // Retry counter shared with the reliable-channel helpers, which advance it by
            // reference; the loop ends when it reaches the session's maximum number of attempts.
            int count = 0;

            // If every attempt fails, the loop ends quietly and the object stays unloaded; no
            // exception reaches the caller in that case.
            while (count < SessionInstance.MaxNumberOfRetryAttempts)
            {
                // Only communication and socket failures are retried; any other exception is
                // logged and rethrown at once.
                try
                {
                    // If the API service is down, then wait until it becomes available before trying this operation again.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        // While the service is known to be down (and the session is not still
                        // starting up), wait for it instead of calling; the helper may advance the
                        // counter.
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                    }
                    else
                    {
                        // The service creates the map and returns its data contract, which is
                        // loaded into this proxy right away.
                        LoadData(GetChannel().Create());
                        // A successful call marks the service alive again so that later calls skip
                        // the alive check.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException exception)
                {
                    // Connection-level faults go to the shared handler, which updates the counter
                    // and the session's alive state before the next pass.
                    ReliableChannelHelper.HandleCommunicationError(ref count, exception, this.SessionInstance);
                }
                catch (SocketException exception)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref count, exception, this.SessionInstance);
                }
                catch (Exception exObj)
                {
                    // Non-communication errors, such as a service-side fault about the data, are
                    // not retried.
                    Logger.DoLog("GridPackageMap(): Got exception!", Logger.LogLevel.Error, exObj);
                    throw;
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GridPackageMap"/> class.
        /// </summary>
        /// <param name="session">Handle to the session class to be used in the channels.</param>
        public GridPackageMap(ProxyArch.Session session) : base (session)
		{
			// Same create-and-load sequence as the parameterless constructor, but bound to the
			// given session so several adapters can be used side by side.
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting GridPackageMap(ProxyArch.Session session)");

            // Retry counter advanced by the helpers; reaching the session maximum ends the loop
            // with the object unloaded.
            int count = 0;

            while (count < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // If the API service is down, then wait until it becomes available before trying this operation again.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        // Waits for the service instead of calling while it is flagged down and
                        // the session is not initializing.
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                    }
                    else
                    {
                        // Creates the map on the service and loads the returned contract into this
                        // proxy.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException exception)
                {
                    // Communication faults are retried through the shared handler.
                    ReliableChannelHelper.HandleCommunicationError(ref count, exception, this.SessionInstance);
                }
                catch (SocketException exception)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref count, exception, this.SessionInstance);
                }
                catch (Exception exObj)
                {
                    // Any other exception is logged and rethrown without a retry.
                    Logger.DoLog("GridPackageMap(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exObj);
                    throw;
                }
            }
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="GridPackageMap"/> class.
        /// </summary>
        /// <param name="data">Data contract of the object.</param>
        /// <param name="parent">Parent reference.</param>
        /// <param name="session">Handle to the session class to be used in the channels.</param>
        internal GridPackageMap(Business.GridPackageMap data, IObject parent, ProxyArch.Session session)
            : base(session)
        {
            // The parent is set before loading so that the parent id is available when the object
            // is cached and later addressed on the service.
            SetParent(parent, false, true);
            // Loads from a contract the caller already holds; no service call is made here, so
            // there is no retry loop.
            LoadData(data);

            // Registered in the parent's sub-object cache only after the data, and therefore the
            // object id, is loaded.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GridPackageMap"/> class.
        /// </summary>
        /// <param name="data">Data contract of the object.</param>
        /// <param name="parent">Parent reference.</param>
        /// <param name="aid">The association id that unites parent and child</param>
        /// <param name="session">Handle to the session class to be used in the channels.</param>
        internal GridPackageMap(Business.GridPackageMap data, IObject parent, AssociationId aid, ProxyArch.Session session)
            : base(session)
        {
            // The parent is set first so the parent id is known when loading and caching.
            SetParent(parent, false, true);
            LoadData(data);
            // The association id is stored after loading; it names the slot of the parent this map
            // fills and is sent to the service when the association changes.
            _aid = aid;

            // Cache registration comes last, once the object id from the data is set.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GridPackageMap"/> class.
        /// </summary>
        /// <param name="parent">Parent reference.</param>
        /// <param name="notificationCreate">Subobject create notification which is sent by the server.</param>
        /// <param name="session">Handle to the session class to be used in the channels.</param>
        internal GridPackageMap(IObject parent, Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Session session)
            : base(session, notificationCreate)
        {
            // Built from a server create notification: the parent is linked before the embedded
            // update is applied.
            SetParent(parent, false, true);
            // The object type is set here because no data contract is loaded on this path.
            UpdateObjectType(ObjectType.GridPackageMap);

            // A create notification may carry no initial update; in that case only the bare object
            // is set up.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // Marked loaded without a service round trip; the state comes from the notification
            // only.
            IsLoaded = true;

            // Added to the parent's sub-object cache so later notifications can find it.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GridPackageMap"/> class.
        /// </summary>
        /// <param name="parent">Parent reference.</param>
        /// <param name="aid">The association id that unites parent and child</param>
        /// <param name="session">Handle to the session class to be used in the channels.</param>
        internal GridPackageMap(IObject parent, AssociationId aid, ProxyArch.Session session)
            : base(session)
        {
            // Builds an empty proxy for a known association; no data is fetched from the service.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.GridPackageMap);
            _aid = aid;

            // Treated as loaded straight away, since the map contents are always read from the
            // service on demand.
            IsLoaded = true;

            // Registered with the parent so searches through the parent reach this object.
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion

        /// <summary>
        /// Used to automatically load data into this object from a data contract.
        /// </summary>
        /// <param name="data">Data contract of type ObjectBase</param>
        internal override void LoadDataFromBase(Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Contracts of another type are ignored without an error.
            Business.GridPackageMap objData = data as Business.GridPackageMap;

            if (objData != null)
            {
                LoadData(objData);
            }
        }

        /// <summary>
        /// Used to load data into this object from a data contract.
        /// </summary>
        /// <param name="data">Data contract of type Business.GridPackageMap.</param>
        internal void LoadData(Business.GridPackageMap data)
        {
            // The lock keeps concurrent loads (for example a reload racing a notification) from
            // interleaving the cache and id updates.
            lock (LockObject)
            {
                Logger.DoLog("Loading GridPackageMap with OID: {0}", data.OID_Long);

                // A resource object is loaded once only; later loads are dropped so the cached
                // static copy is not replaced.
                if (this.IsLoaded && IsResourceObject)
                {
                    //This object is a resource object and has already been loaded.
                    return;
                }

                // Cleared while loading so the object does not report itself as loaded with
                // half-applied data.
                IsLoaded = false;

                // A negative id is a client-side temporary id; if the session has already mapped
                // it to a server id, the contract is rewritten to that id before it is used.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];

                // The id must be set before the base load and before caching, because both key on
                // it.
                SetOid(data.OID_Long);
                base.LoadData(data);

                // Store object in object cache.

                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                // Resource objects are also stored as the static copy under the same id.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);                    
                }

                // The object type is set after the base load so it is not overwritten by it.
                UpdateObjectType(ObjectType.GridPackageMap);

                // Completion hook runs before the loaded flag is set again.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        #region IProxy Interface Implementation

        /// <summary>
        /// Reload server object.
        /// </summary>
        public override void Reload()
        {
            // Fetches fresh data for this map from the service and reloads it, retrying while the
            // service is unavailable.
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting GridPackageMap.Reload()");

            // Retry counter advanced by the helpers; when attempts run out, the current data is
            // kept.
            int count = 0;

            while (count < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // If the API service is down, then wait until it becomes available before trying this operation again.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                    }
                    else
                    {
                        // The map is addressed by its own id, its parent's id and the owning
                        // server object id.
                        Business.GridPackageMap data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        // A resource object that is already loaded keeps its data, because the
                        // load step returns early for it.
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException exception)
                {
                    // Connection faults are retried through the shared handler.
                    ReliableChannelHelper.HandleCommunicationError(ref count, exception, this.SessionInstance);
                }
                catch (SocketException exception)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref count, exception, this.SessionInstance);
                }
                catch (Exception exObj)
                {
                    // Other errors are logged and rethrown without a retry.
                    Logger.DoLog("GridPackageMap.Reload(): Got exception!", Logger.LogLevel.Error, exObj);
                    throw;
                }
            }
        }


        #endregion

        #region Model Attribute Methods

        /// <summary>
        /// The number of columns in the map.
        /// </summary>
        [Model(false)]
        public Int32 ColumnCount
        {
            // Every read is a service call; nothing is cached on the client.
            get
            {
                // Stays 0 if every attempt fails, so 0 is returned both for an empty map and for
                // an exhausted retry.
                Int32 result = new Int32();

                int count = 0;

                while (count < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // If the API service is down, then wait until it becomes available before trying this operation again.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                        }
                        else
                        {
                            // Column count as the service holds it now.
                            result = GetChannel().get_ColumnCount_Long(OID_Long, ParentId_Long, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref count, exception, this.SessionInstance);
                    }
                    catch (SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref count, exception, this.SessionInstance);
                    }
                    catch (Exception exObj)
                    {
                        // Non-communication errors are logged and rethrown.
                        Logger.DoLog("GridPackageMap:int ColumnCount: Got exception!", Logger.LogLevel.Error, exObj);
                        throw;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// The number of rows in the map.
        /// </summary>
        [Model(false)]
        public Int32 RowCount
        {
            // Read from the service on every access.
            get
            {
                // Stays 0 when all attempts fail.
                Int32 result = new Int32();

                int count = 0;

                while (count < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // If the API service is down, then wait until it becomes available before trying this operation again.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                        }
                        else
                        {
                            // Row count as the service holds it now.
                            result = GetChannel().get_RowCount_Long(OID_Long, ParentId_Long, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref count, exception, this.SessionInstance);
                    }
                    catch (SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref count, exception, this.SessionInstance);
                    }
                    catch (Exception exObj)
                    {
                        // Non-communication errors are logged and rethrown.
                        Logger.DoLog("GridPackageMap:int RowCount: Got exception!", Logger.LogLevel.Error, exObj);
                        throw;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Get the count of the total mumber of spots available.
        /// </summary>
        [Model(false)]
        public Int32 CountTotalSpots
        {
            // Read from the service on every access; for a 3 by 4 map this would be expected to
            // report 12 spots.
            get
            {
                // Stays 0 when all attempts fail.
                Int32 result = new Int32();

                int count = 0;

                while (count < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // If the API service is down, then wait until it becomes available before trying this operation again.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                        }
                        else
                        {
                            // Total spot count computed by the service.
                            result = GetChannel().get_CountTotalSpots_Long(OID_Long, ParentId_Long, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref count, exception, this.SessionInstance);
                    }
                    catch (SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref count, exception, this.SessionInstance);
                    }
                    catch (Exception exObj)
                    {
                        // Non-communication errors are logged and rethrown.
                        Logger.DoLog("GridPackageMap:int CountTotalSpots: Got exception!", Logger.LogLevel.Error, exObj);
                        throw;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Get the count of the total mumber of spots filled in with a package.
        /// </summary>
        [Model(false)]
        public Int32 CountTotalFilledSpots
        {
            // Read from the service on every access.
            get
            {
                // Stays 0 when all attempts fail, which cannot be told apart from a map with no
                // filled spots.
                Int32 result = new Int32();

                int count = 0;

                while (count < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // If the API service is down, then wait until it becomes available before trying this operation again.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                        }
                        else
                        {
                            // Filled spot count computed by the service.
                            result = GetChannel().get_CountTotalFilledSpots_Long(OID_Long, ParentId_Long, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref count, exception, this.SessionInstance);
                    }
                    catch (SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref count, exception, this.SessionInstance);
                    }
                    catch (Exception exObj)
                    {
                        // Non-communication errors are logged and rethrown.
                        Logger.DoLog("GridPackageMap:int CountTotalFilledSpots: Got exception!", Logger.LogLevel.Error, exObj);
                        throw;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Get a list of the designators of each package type listed within this map
        /// </summary>
        [Model(false)]
        public List<Char> ListUsedPackageTypesDesignators
        {
            // Each access returns a new list from the service; changing it does not change the
            // map.
            get
            {
                // Stays null when all attempts fail, so callers must handle null as well as an
                // empty list.
                List<Char> result = null;

                int count = 0;

                while (count < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // If the API service is down, then wait until it becomes available before trying this operation again.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                        }
                        else
                        {
                            // Designators in use, as reported by the service.
                            result = GetChannel().get_ListUsedPackageTypesDesignators_Long(OID_Long, ParentId_Long, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref count, exception, this.SessionInstance);
                    }
                    catch (SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref count, exception, this.SessionInstance);
                    }
                    catch (Exception exObj)
                    {
                        // Non-communication errors are logged and rethrown.
                        Logger.DoLog("GridPackageMap:System.Collections.Generic.List<char> ListUsedPackageTypesDesignators: Got exception!", Logger.LogLevel.Error, exObj);
                        throw;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// A string containing all the used packages in this map
        /// </summary>
        [Model(false)]
        public String UsedPackages
        {
            // Read from the service on every access.
            get
            {
                // Stays null when all attempts fail.
                String result = null;

                int count = 0;

                while (count < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // If the API service is down, then wait until it becomes available before trying this operation again.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                        }
                        else
                        {
                            // Used packages as a single string, as reported by the service.
                            result = GetChannel().get_UsedPackages_Long(OID_Long, ParentId_Long, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref count, exception, this.SessionInstance);
                    }
                    catch (SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref count, exception, this.SessionInstance);
                    }
                    catch (Exception exObj)
                    {
                        // Non-communication errors are logged and rethrown.
                        Logger.DoLog("GridPackageMap:string UsedPackages: Got exception!", Logger.LogLevel.Error, exObj);
                        throw;
                    }
                }

                return result;
            }
        }

        #endregion
        #region Interface Methods

        /// <summary>
        /// Resets the map to a new size.
        /// </summary>
        /// <param name="lNewRowCount">The row count of the new size</param>
        /// <param name="lNewColumnCount">The column count of the new size</param>
        /// <param name="bPreserveContent">Preserve the old content?</param>
        public void ResetMap(
            /*[In]*/ Int32 lNewRowCount,
            /*[In]*/ Int32 lNewColumnCount,
            /*[In]*/ Boolean bPreserveContent)
        {
            // Here the outer try covers the whole retry loop: non-communication errors skip the
            // loop and are logged once below.
            try
            {
                // Arguments are passed to the service unchanged; no range check happens on the
                // client.
                Int32 in_lNewRowCount = lNewRowCount;
                Int32 in_lNewColumnCount = lNewColumnCount;
                Boolean in_bPreserveContent = bPreserveContent;

                int count = 0;

                // If all attempts fail the call returns without changing the map and without an
                // exception.
                while (count < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // If the API service is down, then wait until it becomes available before trying this operation again.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                        }
                        else
                        {
                            // Whether old cells survive the resize is decided by the service from
                            // the preserve flag.
                            GetChannel().ResetMap_Long(OID_Long, ParentId_Long, ServerObjectId, in_lNewRowCount, in_lNewColumnCount, in_bPreserveContent);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exception)
                    {
                        // Communication faults are retried; the resize may run again after a
                        // partial failure.
                        ReliableChannelHelper.HandleCommunicationError(ref count, exception, this.SessionInstance);
                    }
                    catch (SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref count, exception, this.SessionInstance);
                    }
                }
            }
            catch (Exception exObj)
            {
                // Any other error is logged once and rethrown.
                Logger.DoLog("GridPackageMap.ResetMap(): Got exception!", Logger.LogLevel.Error, exObj);
                throw;
            }
        }

        /// <summary>
        /// Gets the designator at a given position.
        /// </summary>
        /// <param name="lRow">The row requested</param>
        /// <param name="lColumn">The column requested</param>
        /// <returns>Returns the designator at the given position.</returns>
        public Char GetPackageTypeDesignator(
            /*[In]*/ Int32 lRow,
            /*[In]*/ Int32 lColumn)
        {
            // Reads one cell from the service; row and column are passed unchanged, with no
            // client-side bounds check.
            try
            {
                Int32 in_lRow = lRow;
                Int32 in_lColumn = lColumn;

                // Starts as the null character, the same value as the null designator, so an
                // exhausted retry returns that value.
                Char result = new Char();

                int count = 0;

                while (count < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // If the API service is down, then wait until it becomes available before trying this operation again.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                        }
                        else
                        {
                            // The cell value as the service holds it now.
                            result = GetChannel().GetPackageTypeDesignator_Long(OID_Long, ParentId_Long, ServerObjectId, in_lRow, in_lColumn);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exception)
                    {
                        // Communication faults are retried through the shared handler.
                        ReliableChannelHelper.HandleCommunicationError(ref count, exception, this.SessionInstance);
                    }
                    catch (SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref count, exception, this.SessionInstance);
                    }
                }

                return result;
            }
            catch (Exception exObj)
            {
                // Any other error, including a service fault for an out-of-range cell, is logged
                // and rethrown.
                Logger.DoLog("GridPackageMap.GetPackageTypeDesignator(): Got exception!", Logger.LogLevel.Error, exObj);
                throw;
            }
        }

        /// <summary>
        /// Sets a designator at a given map position.
        /// </summary>
        /// <param name="lRow">The row where to set the designator</param>
        /// <param name="lColumn">The column where to set the designator</param>
        /// <param name="cDesignator">The new designator</param>
        public void SetPackageTypeDesignator(
            /*[In]*/ Int32 lRow,
            /*[In]*/ Int32 lColumn,
            /*[In]*/ Char cDesignator)
        {
            // Writes one cell on the service; no client-side bounds or designator check is made.
            try
            {
                Int32 in_lRow = lRow;
                Int32 in_lColumn = lColumn;
                Char in_cDesignator = cDesignator;

                int count = 0;

                // If all attempts fail the cell stays unchanged and no exception is raised.
                while (count < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // If the API service is down, then wait until it becomes available before trying this operation again.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                        }
                        else
                        {
                            // The change takes effect on the service only; this proxy holds no
                            // copy of the map.
                            GetChannel().SetPackageTypeDesignator_Long(OID_Long, ParentId_Long, ServerObjectId, in_lRow, in_lColumn, in_cDesignator);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exception)
                    {
                        // Communication faults are retried, so the same write may be sent again.
                        ReliableChannelHelper.HandleCommunicationError(ref count, exception, this.SessionInstance);
                    }
                    catch (SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref count, exception, this.SessionInstance);
                    }
                }
            }
            catch (Exception exObj)
            {
                // Any other error is logged and rethrown.
                Logger.DoLog("GridPackageMap.SetPackageTypeDesignator(): Got exception!", Logger.LogLevel.Error, exObj);
                throw;
            }
        }

        /// <summary>
        /// Fills an area in the map with a given designator.
        /// </summary>
        /// <param name="lStartRow">The first row of the area to fill</param>
        /// <param name="lStartColumn">The first column of the area to fill</param>
        /// <param name="lEndRow">The last row of the area to fill</param>
        /// <param name="lEndColumn">The last column of the area to fill</param>
        /// <param name="cDesignator">The designator to fill the area with</param>
        public void FillPackageTypeDesignator(
            /*[In]*/ Int32 lStartRow,
            /*[In]*/ Int32 lStartColumn,
            /*[In]*/ Int32 lEndRow,
            /*[In]*/ Int32 lEndColumn,
            /*[In]*/ Char cDesignator)
        {
            // Fills the area from the start cell to the end cell with one designator; the bounds
            // are passed to the service unchanged.
            try
            {
                Int32 in_lStartRow = lStartRow;
                Int32 in_lStartColumn = lStartColumn;
                Int32 in_lEndRow = lEndRow;
                Int32 in_lEndColumn = lEndColumn;
                Char in_cDesignator = cDesignator;

                int count = 0;

                // If all attempts fail the area stays unchanged and no exception is raised.
                while (count < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // If the API service is down, then wait until it becomes available before trying this operation again.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                        }
                        else
                        {
                            // Argument order is start row, start column, end row, end column, then
                            // designator.
                            GetChannel().FillPackageTypeDesignator_Long(OID_Long, ParentId_Long, ServerObjectId, in_lStartRow, in_lStartColumn, in_lEndRow, in_lEndColumn, in_cDesignator);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exception)
                    {
                        // Communication faults are retried; repeating a fill gives the same
                        // result.
                        ReliableChannelHelper.HandleCommunicationError(ref count, exception, this.SessionInstance);
                    }
                    catch (SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref count, exception, this.SessionInstance);
                    }
                }
            }
            catch (Exception exObj)
            {
                // Any other error is logged and rethrown.
                Logger.DoLog("GridPackageMap.FillPackageTypeDesignator(): Got exception!", Logger.LogLevel.Error, exObj);
                throw;
            }
        }

        /// <summary>
        /// Sets a completly new map.
        /// </summary>
        /// <param name="aNewMap">The new map</param>
        public void SetMap(
            /*[In]*/ Char[][] aNewMap)
        {
            // Replaces the whole map with a jagged array of rows, each row an array of
            // designators.
            try
            {
                // The caller's array is passed as is; a null map or rows of different lengths
                // reach the service unchecked.
                Char[][] in_aNewMap = aNewMap;

                int count = 0;

                // If all attempts fail the old map stays in place and no exception is raised.
                while (count < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // If the API service is down, then wait until it becomes available before trying this operation again.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                        }
                        else
                        {
                            // The whole array is sent to the service in one call.
                            GetChannel().SetMap_Long(OID_Long, ParentId_Long, ServerObjectId, in_aNewMap);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exception)
                    {
                        // Communication faults are retried through the shared handler.
                        ReliableChannelHelper.HandleCommunicationError(ref count, exception, this.SessionInstance);
                    }
                    catch (SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref count, exception, this.SessionInstance);
                    }
                }
            }
            catch (Exception exObj)
            {
                // Any other error is logged and rethrown.
                Logger.DoLog("GridPackageMap.SetMap(): Got exception!", Logger.LogLevel.Error, exObj);
                throw;
            }
        }

        /// <summary>
        /// Gets the whole map.
        /// </summary>
        /// <returns>Returns the entire map.</returns>
        public Char[][] GetMap()
        {
            // Fetches the whole map in one call, as an array of rows.
            try
            {
                // Stays null when all attempts fail.
                Char[][] result = null;

                int count = 0;

                while (count < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // If the API service is down, then wait until it becomes available before trying this operation again.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                        }
                        else
                        {
                            // A new array from the service; editing it does not change the map
                            // until it is sent back through the map setter.
                            result = GetChannel().GetMap_Long(OID_Long, ParentId_Long, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exception)
                    {
                        // Communication faults are retried through the shared handler.
                        ReliableChannelHelper.HandleCommunicationError(ref count, exception, this.SessionInstance);
                    }
                    catch (SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref count, exception, this.SessionInstance);
                    }
                }

                return result;
            }
            catch (Exception exObj)
            {
                // Any other error is logged and rethrown.
                Logger.DoLog("GridPackageMap.GetMap(): Got exception!", Logger.LogLevel.Error, exObj);
                throw;
            }
        }

        #endregion

        /// <summary>
        /// Notify about the new association.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // Tells the service which association of the parent this map now fills, retrying while
            // the service is unavailable.
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting GridPackageMap.OnUpdatedAssociation()");

            int count = 0;

            while (count < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // If the API service is down, then wait until it becomes available before trying this operation again.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                    }
                    else
                    {
                        // The stored association id is sent as an integer.
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException exception)
                {
                    // Communication faults are retried through the shared handler.
                    ReliableChannelHelper.HandleCommunicationError(ref count, exception, this.SessionInstance);
                }
                catch (SocketException exception)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref count, exception, this.SessionInstance);
                }
                catch (Exception exObj)
                {
                    // Any other error is logged and rethrown.
                    Logger.DoLog("GridPackageMap.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exObj);
                    throw;
                }
            }
        }

        #region IPRoxy Implementation

        /// <summary>
        /// Gets the communication channel to this Proxy object.
        /// </summary>
        /// <returns>Returns an instance of an API Service interface.</returns>
        private Contracts.Service.Business.Objects.IGridPackageMap GetChannel()
        {
            // The channel is looked up by contract name for this session on every call, so each
            // service call uses the session's current channel.
            return ProxyArch.SessionManager.GetChannel
                <Contracts.Service.Business.Objects.IGridPackageMap>
                    ("IGridPackageMap", SessionInstance);
        }

        /// <summary>
        /// Gets the communication channel to this Proxy object.
        /// </summary>
        /// <returns>Returns an instance of an API Service interface.</returns>
        object IProxy.GetProxy()
        {
            // Exposes the same channel the proxy uses for its own calls.
            return GetChannel();
        }


        #endregion

        #region Notification

        /// <summary>
        /// Called when a create notification is sent by the server for a sub object.
        /// </summary>
        /// <param name="notificationCreate">Null to ignore filtering of create notifications sent to parent.</param>
        internal override void ProcessCreateNotification(Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // The association id is read from the notification; handling is left to the custom
            // hook.
            int iAssociationId = notificationCreate.AID_Int;

            // All create handling happens in the hook; this class adds no filtering.
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Called when a DeleteSubObject notification is sent by the server for an attribute of server the reference type.
        /// </summary>
        /// <param name="nDeleteSubObjectOid">The object id of the attribute of server reference type.</param>
        /// <returns>Returns false if the object is no longer referenced within the object hierarchy.</returns>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // The hook's result decides whether the deleted sub-object is still referenced.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);            
        }

        /// <summary>
        /// Called when an update notification is sent by the server.
        /// </summary>
        /// <param name="notificationUpdate">Update notification which is sent by the server.</param>
        internal override void ProcessUpdateNotification(Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Packets are passed to the hook one by one, in the order the server sent them.
            foreach (Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                long ver = packet.Version;
                // Version and property id are read from each packet; the hook receives the whole
                // packet.
                PropertyId id = (PropertyId)packet.PropertyId_Int;

                OnCustomProcessUpdateNotification(packet);                                      
            }
        }

        #endregion
        #region Get Hierarchy

        /// <summary>
        /// Searches diretly owned sub objects for an object with the specified object id.
        /// </summary>
        /// <param name="nOid">The object id to search for.</param>
        /// <returns>Returns the found object (or null if the object is not a direct sub object).</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(
            /*[In]*/ Int32 nOid)
        {
            // The 32-bit id is widened to 64 bits, which keeps every value.
            return FindObject((long) nOid);
        }

        /// <summary>
        /// Searches diretly owned sub objects for an object with the specified object id.
        /// </summary>
        /// <param name="nOid">The object id to search for.</param>
        /// <returns>Returns the found object (or null if the object is not a direct sub object).</returns>
        public override IObject FindObject(Int64 nOid)
        {
            // Stays null when nothing is found.
            IObject objResult = null;

            // Only the start message is guarded by the debug check; the result messages below are
            // always logged.
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting GridPackageMap[{1}]:FindObject({0})", nOid, OID_Long);

            try
            {
                // Delegates to the internal search, which also matches this map's own id.
                objResult = InternalFindObject(nOid);
            }
            catch (Exception exObj)
            {
                Logger.DoLog("GridPackageMap.FindObject(): Got exception!", Logger.LogLevel.Error, exObj);
                throw;
            }
            finally
            {
                // The finally block logs the outcome even when the search throws; objResult is
                // then still null and the log reports nothing found.
                if (objResult != null)
                {
                    Logger.DoLog("GridPackageMap[{2}].FindObject({0}) found object type: {1}", nOid, objResult.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("GridPackageMap[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }

            return objResult;
        }

        /// <summary>
        /// Performs a deep search owned objects including owned subobjects for an object with the specified id.
        /// </summary>
        /// <param name="nOid">The object id to search for.</param>
        /// <returns>Returns the found object (or null if the object was not found).</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(
            /*[In]*/ Int32 nOid)
        {
            // The 32-bit id is widened to 64 bits, which keeps every value.
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Performs a deep search owned objects including owned subobjects for an object with the specified id.
        /// </summary>
        /// <param name="nOid">The object id to search for.</param>
        /// <returns>Returns the found object (or null if the object was not found).</returns>
        public override IObject FindObjectDeep(Int64 nOid)
        {
            IObject objResult = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting GridPackageMap[{1}]:FindObjectDeep({0})", nOid, OID_Long);

            try
            {
                // Delegates to the internal deep search, which also matches this map's own id.
                objResult = InternalFindObjectDeep(nOid); 
            }
            catch (Exception exObj)
            {
                Logger.DoLog("GridPackageMap.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exObj);
                throw;
            }
            finally
            {
                // Logs the outcome even when the search throws.
                if (objResult != null)
                {
                    Logger.DoLog("GridPackageMap[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objResult.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("GridPackageMap[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }

            return objResult;
        }

        /// <summary>
        /// Collects all the child server objects within this object.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Only include the loaded server objects.</param>
        /// <param name="nHierarchyLevel">The hierarchy level of this object.</param>
        /// <param name="dictServerObjects">Dictionary of server objects containing the server objects and the hierarchy levels for each server object</param>
        public override void GetChildServerObjects(
            bool bOnlyIncludeLoaded,
            Int32 nHierarchyLevel,
            Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            // Checked before logging, because the finally block reads the dictionary's count.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting GridPackageMap[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);

            try
            {
                // The internal method raises the hierarchy level by one for the children.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exObj)
            {
                Logger.DoLog("GridPackageMap.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exObj);
                throw;
            }
            finally
            {
                // The count logged is the total in the dictionary, including entries the caller
                // put in before this call.
                Logger.DoLog("GridPackageMap[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Collects all child sub objects (first level only) within this object.
        /// </summary>
        /// <param name="childObjects">Collection of sub objects.</param>
        public override void GetChildSubObjects(
            List<IObject> childObjects)
        {
            // Checked up front so the internal step never adds to a null list.
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            try
            {
                // The internal step adds this map itself to the list before its sub-objects.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exObj)
            {
                Logger.DoLog("GridPackageMap.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exObj);
                throw;
            }
        }

        /// <summary>
        /// Searches diretly referenced server objects within the object for a server object with the specified server object id.
        /// </summary>
        /// <param name="nServerObjectId">The server object id to search for.</param>
        /// <returns>Returns the found server object (or null if the object does not have a direct reference to the server object).</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(
            /*[In]*/ Int32 nServerObjectId)
        {
            // The 32-bit id is widened to 64 bits, which keeps every value.
            return FindServerObject((long) nServerObjectId);
        }

        /// <summary>
        /// Searches diretly referenced server objects within the object for a server object with the specified server object id.
        /// </summary>
        /// <param name="nServerObjectId">The server object id to search for.</param>
        /// <returns>Returns the found server object (or null if the object does not have a direct reference to the server object).</returns>
        public override IObject FindServerObject(Int64 nServerObjectId)
        {
            IObject objResult = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting GridPackageMap[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);

            try
            {
                // Unlike the object searches, this map's own id is not matched here, only
                // referenced server objects.
                objResult = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception exObj)
            {
                Logger.DoLog("GridPackageMap.FindServerObject(): Got exception!", Logger.LogLevel.Error, exObj);
                throw;
            }
            finally
            {
                // Logs the outcome even when the search throws.
                if (objResult != null)
                {
                    Logger.DoLog("GridPackageMap[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objResult.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("GridPackageMap[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }

            return objResult;
        }

        /// <summary>
        /// Determines if an object is referenced within the object hierarchy.
        /// </summary>
        /// <param name="nOid">The object id to search for.</param>
        /// <returns>Returns true of the object is referenced within the object hierarchy.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(
            /*[In]*/ Int32 nOid)
        {
            // The 32-bit id is widened to 64 bits, which keeps every value.
            return IsReferencedInHierarchy((long) nOid);
        }

        /// <summary>
        /// Determines if an object is referenced within the object hierarchy.
        /// </summary>
        /// <param name="nOid">The object id to search for.</param>
        /// <returns>Returns true of the object is referenced within the object hierarchy.</returns>
        public override bool IsReferencedInHierarchy(Int64 nOid)
        {
            bool bResult = false;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting GridPackageMap[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);

            try
            {
                // This map's own id counts as referenced.
                bResult = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exObj)
            {
                Logger.DoLog("GridPackageMap.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exObj);
                throw;
            }
            finally
            {
                // Logs the result even when the check throws; it then reports false.
                Logger.DoLog("GridPackageMap[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bResult, OID_Long);
            }

            return bResult;
        }

        #endregion
        #region Get Hierarchy Internal

        /// <summary>
        /// Searches diretly owned sub objects for an object with the specified object id.
        /// </summary>
        /// <param name="nOid">The object id to search for.</param>
        /// <returns>Returns the found object (or null if the object is not a direct sub object).</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(
            /*[In]*/ Int32 nOid)
        {
            return InternalFindObject((long) nOid);
        }

        /// <summary>
        /// Searches diretly owned sub objects for an object with the specified object id.
        /// </summary>
        /// <param name="nOid">The object id to search for.</param>
        /// <returns>Returns the found object (or null if the object is not a direct sub object).</returns>
        public override IObject InternalFindObject(Int64 nOid)
        {
            try
            {
                // The map matches its own id before any sub-object is searched.
                if (OID_Long == nOid)
                    return this;
                else
                    return OnInternalFindObject(nOid);
            }
            catch (Exception exObj)
            {
                Logger.DoLog("GridPackageMap.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exObj);
                throw;
            }
        }

        /// <summary>
        /// Performs a deep search owned objects including owned subobjects for an object with the specified id.
        /// </summary>
        /// <param name="nOid">The object id to search for.</param>
        /// <returns>Returns the found object (or null if the object was not found).</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(
            /*[In]*/ Int32 nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Performs a deep search owned objects including owned subobjects for an object with the specified id.
        /// </summary>
        /// <param name="nOid">The object id to search for.</param>
        /// <returns>Returns the found object (or null if the object was not found).</returns>
        public override IObject InternalFindObjectDeep(Int64 nOid)
        {
            try
            {
                // The map matches its own id before the deep search continues below it.
                if (OID_Long == nOid)
                    return this;
                else
                    return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception exObj)
            {
                Logger.DoLog("GridPackageMap.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exObj);
                throw;
            }
        }

        /// <summary>
        /// Searches diretly referenced server objects within the object for a server object with the specified server object id.
        /// </summary>
        /// <param name="nServerObjectId">The server object id to search for.</param>
        /// <returns>Returns the found server object (or null if the object does not have a direct reference to the server object).</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(
            /*[In]*/ Int32 nServerObjectId)
        {
            return InternalFindServerObject((long) nServerObjectId);
        }

        /// <summary>
        /// Searches diretly referenced server objects within the object for a server object with the specified server object id.
        /// </summary>
        /// <param name="nServerObjectId">The server object id to search for.</param>
        /// <returns>Returns the found server object (or null if the object does not have a direct reference to the server object).</returns>
        public override IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
                // Only referenced server objects are searched; this map's own id is not compared.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception exObj)
            {
                Logger.DoLog("GridPackageMap.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exObj);
                throw;
            }
        }

        /// <summary>
        /// Sets the out parameter childObjects with all the child server objects within this object.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Only include the loaded server objects.</param>
        /// <param name="nHierarchyLevel">The hierarchy level of this object.</param>
        /// <param name="dictServerObjects">Dictionary of server objects containing the server objects and the hierarchy levels for each server object</param>
        public override void InternalGetChildServerObjects(
            bool bOnlyIncludeLoaded,
            Int32 nHierarchyLevel, 
            Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            try
            {
                // Children sit one level below this map, so the level is raised before they are
                // collected.
                ++nHierarchyLevel;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exObj)
            {
                Logger.DoLog("GridPackageMap.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exObj);
                throw;
            }
        }

        /// <summary>
        /// Sets the out parameter childObjects with all child sub objects (first level only) within this object.
        /// </summary>
        /// <param name="childObjects">Collection of sub objects.</param>
        public override void InternalGetChildSubObjects(
            List<IObject> childObjects)
        {
            try
            {
                // The map adds itself first, so the list holds it ahead of its sub-objects.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception exObj)
            {
                Logger.DoLog("GridPackageMap.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exObj);
                throw;
            }
        }

        /// <summary>
        /// Determines if an object is referenced within the object hierarchy.
        /// </summary>
        /// <param name="nOid">The object id to search for.</param>
        /// <returns>Returns true of the object is referenced within the object hierarchy.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(
            /*[In]*/ Int32 nOid)
        {
            return InternalIsReferencedInHierarchy((long) nOid);
        }

        /// <summary>
        /// Determines if an object is referenced within the object hierarchy.
        /// </summary>
        /// <param name="nOid">The object id to search for.</param>
        /// <returns>Returns true of the object is referenced within the object hierarchy.</returns>
        public override bool InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
                // A match on this map's own id is true without searching further.
                if (OID_Long == nOid)
                    return true;
                else
                    return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exObj)
            {
                Logger.DoLog("GridPackageMap.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exObj);
                throw;
            }
        }

        #endregion
        #region IUndo

        /// <summary>
        /// Rollback method which is called by the rollback mechanism to rollback an operation.
        /// </summary>
        /// <param name="operation">The operation to roll back.</param>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is rolled back; any further entries are
            // left untouched.
            UndoProperty property = operation[0];

            PropertyId propertyId = property.Id;
            object propertyValue = property.Value;

            // The hook returns the value to restore, which is written back into the undo entry.
            propertyValue = OnCustomUndo(propertyId, propertyValue);
            property.Value = propertyValue;
        }

        #endregion
    }
}

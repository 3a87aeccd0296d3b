/*
 * Client-side proxy for a feeder inventory entry that lives on a remote service. It caches a
 * quantity, a feeder type reference and an alternative-use flag, and sends every creation, reload,
 * property write and computed-property read to a per-session service channel. Each remote call
 * runs inside the same retry loop: it checks service liveness first and passes communication and
 * socket failures to ReliableChannelHelper. Writes record the previous value with RollbackManager
 * inside a TransactionScope, and IUndo.Undo restores such values. Server notifications update the
 * cached fields, and the Find and GetChild methods walk from this object into its feeder type and
 * then into override hooks.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;

using Cyretix.As.Oib.Common.Proxy.Logging;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

using PropertyId = Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId;

#endregion

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Serializable, so a deserialized copy has no live session until OnDeserialization runs.
    /// IDeserializationCallback rebinds it after the whole graph is read. IProxy exposes the raw
    /// service channel, and IUndo lets the rollback machinery restore fields recorded by the
    /// setters.
    /// </summary>
    [Serializable]
    public sealed class FeederInventoryData : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Private Fields

        /// <summary>
        /// Cached copies of the server-side values. LoadData, the setters, update notifications and
        /// Undo all write them, and the getters of Quantity, FeederType and
        /// UseAsAlternativeFeederType read only these fields, without a remote call.
        /// </summary>
        private IFeederType _fieldFeederType;
        private Boolean _fieldUseAsAlternativeFeederType;
        /// <summary>
        /// Starts at 9999, the same as the DefaultValue and the upper bound of RangeValue on
        /// Quantity. The value stays in effect until LoadData or a notification overwrites it with
        /// the server value.
        /// </summary>
        private Int32 _fieldQuantity = 9999;

        #endregion

        // *****************************************
        // Constructors: Create
        // *****************************************
        #region Constructs/Destructors

        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            // The session is set before the cache registration below, because that step reads
            // _session; without it a deserialized object would not be reachable through any
            // session cache.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Only resource objects go into the static non-server cache; other deserialized
            // instances are reattached only through their parents.
            if ((_session != null) && IsResourceObject)
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);

            // Parent links are restored last, once the session is in place, so that parent wiring
            // can resolve against the rebound session.
            SetParentsAfterDeserialization();
        }
        
        /// <summary>
        /// Uses the session the base class provides by default. The server creates an empty object,
        /// and its returned data is loaded through LoadData inside the retry loop below.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FeederInventoryData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FeederInventoryData()
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting FeederInventoryData()");

            // Retry pattern shared by every remote call in this class: the counter is passed by
            // ref to the helpers, so they decide how fast it advances. The loop stops at
            // MaxNumberOfRetryAttempts, and any exception other than communication or socket
            // errors is logged and rethrown at once.
            int nRetryCount = 0;
            lock (LockObject)
            {
                while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // When the service is marked down and the session is not initializing, no
                        // call is attempted in this pass; ForceCheckAlive probes the service and
                        // the loop tries again. During initialization the call is made even though
                        // the service is not yet known to be alive.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                        else
                        {
                            // On success the service is marked alive and the constructor returns.
                            // If the counter reaches the limit first, the loop ends without
                            // loading data and the object keeps its field defaults.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        // Communication and socket failures are both passed to the helper with the
                        // counter by ref, so the loop either tries again or stops once the helper
                        // has moved the counter to the limit.
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("FeederInventoryData(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Same creation path as the parameterless constructor, but bound to the given session, so
        /// it can be used when several adapters are connected.
        /// </summary>
        public FeederInventoryData(Session session):
            base(session)
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting FeederInventoryData()");

            int nRetryCount = 0;
            lock (LockObject)
            {
                while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                        else
                        {
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("FeederInventoryData(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a proxy around data the server has already returned for a parent. Unlike the
        /// other internal constructors it passes true as the second SetParent argument. The parent
        /// is set before LoadData so that the sub-object cache registration afterwards can use it.
        /// </summary>
        internal FeederInventoryData(Contracts.Data.Business.Objects.FeederInventoryData data, IObject parent, Session session)
            : base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the previous constructor, but keeps the association id. OnUpdatedAssociation
        /// later sends that id to the server.
        /// </summary>
        internal FeederInventoryData(Contracts.Data.Business.Objects.FeederInventoryData data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);

            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Built from a create notification instead of a data contract: no LoadData call is made,
        /// so the fields start at their defaults. Any update embedded in the notification is
        /// applied before IsLoaded becomes true.
        /// </summary>
        internal FeederInventoryData(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);

            UpdateObjectType(ObjectType.FeederInventoryData);

            if (notificationCreate.NotificationUpdate != null)
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty, already-loaded proxy for an association without contacting the server.
        /// The fields keep their initial values (quantity 9999, no feeder type, flag false) until a
        /// notification or Reload fills them.
        /// </summary>
        internal FeederInventoryData(IObject parent, AssociationId aid, Session session):
            base(session)
        {
            SetParent(parent, false, true);

            UpdateObjectType(ObjectType.FeederInventoryData);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates the object on the server with initial values. The whole loop runs inside a
        /// TransactionScope that is committed after the loop, so the creation joins any transaction
        /// the caller already has open.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FeederInventoryData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FeederInventoryData(int? nQuantity, IFeederType objFeederType, bool? bUseAsAlternativeFeederType)
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting FeederInventoryData(nQuantity,objFeederType==null?0:objFeederType.OID,bUseAsAlternativeFeederType)");

            using (var scope = new Architecture.Objects.TransactionScope(SessionInstance))
            {
                int nRetryCount = 0;
                lock (LockObject)
                {
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            else
                            {
                                // Only arguments that are not null are copied, so the server
                                // applies its own defaults for the rest. For example, (null, type,
                                // true) sends a contract with the feeder type and the flag set but
                                // Quantity left at the contract's default.
                                var dataInput = new Contracts.Data.Business.Objects.FeederInventoryData();
                                if (nQuantity != null)
                                {
                                    dataInput.Quantity = (int)nQuantity;
                                }
                                if (objFeederType != null)
                                {
                                    // Only the OID of the chosen feeder type is sent, wrapped in a
                                    // bare interface contract; the server resolves the full type
                                    // from that id.
                                    dataInput.FeederType =
                                        new Contracts.Data.Business.Interfaces.IFeederType {OID_Long = objFeederType.OID_Long};
                                }
                                if (bUseAsAlternativeFeederType != null)
                                {
                                    dataInput.UseAsAlternativeFeederType = (bool)bUseAsAlternativeFeederType;
                                }

                                // break, not return, leaves the loop so that scope.Commit below
                                // still runs. If the retries run out, the loop also ends and the
                                // scope is committed without the object having been created.
                                LoadData(GetChannel().CreateWithInitialData(dataInput));
                                SessionInstance.IsServiceAlive = true;
                                break;  
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("FeederInventoryData(int? nQuantity,ProxyBizi.IFeederType objFeederType,bool? bUseAsAlternativeFeederType): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Same as the previous constructor, but bound to an explicit session instead of the
        /// default one.
        /// </summary>
        public FeederInventoryData(int? nQuantity, IFeederType objFeederType, bool? bUseAsAlternativeFeederType, Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting FeederInventoryData(nQuantity,objFeederType==null?0:objFeederType.OID,bUseAsAlternativeFeederType)");

            using (var scope = new Architecture.Objects.TransactionScope(SessionInstance))
            {
                int nRetryCount = 0;
                lock (LockObject)
                {
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            else
                            {
                                var dataInput = new Contracts.Data.Business.Objects.FeederInventoryData();
                                if (nQuantity != null)
                                {
                                    dataInput.Quantity = (int)nQuantity;
                                }
                                if (objFeederType != null)
                                {
                                    dataInput.FeederType =
                                        new Contracts.Data.Business.Interfaces.IFeederType { OID_Long = objFeederType.OID_Long };
                                }
                                if (bUseAsAlternativeFeederType != null)
                                {
                                    dataInput.UseAsAlternativeFeederType = (bool)bUseAsAlternativeFeederType;
                                }

                                LoadData(GetChannel().CreateWithInitialData(dataInput));
                                SessionInstance.IsServiceAlive = true;
                                break;  
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("FeederInventoryData(int? nQuantity,ProxyBizi.IFeederType objFeederType,bool? bUseAsAlternativeFeederType, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }
        #endregion

        // *****************************************
        // Public methods
        // *****************************************
        #region Public Functions

        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Entry point used by the base class: contracts of any other type are ignored without
            // an error.
            var dataType = data as Contracts.Data.Business.Objects.FeederInventoryData;
            if (dataType != null)
                LoadData(dataType);
        }

        /// <summary>
        /// Copies a server data contract into this proxy under the object lock. Every creation,
        /// reload and data-based constructor ends here. It fixes the OID, registers the object in
        /// the session caches and resolves the feeder type contract into a shared proxy instance.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.FeederInventoryData data)
        {
            lock (LockObject)
            {
                // A resource object that is already loaded is not loaded again, so a second
                // contract for the same resource leaves the cached fields unchanged.
                if (IsLoaded && IsResourceObject)   // Avoid data base scans
                    return;

                Logger.DoLog("Loading FeederInventoryData with OID: {0}", data.OID_Long);

                // Temporarily prevent NotifyPropertyChanged from being raised
                IsLoaded = false;

                // Set the object's Oid
                if ((data.OID_Long < 0) && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                // A negative OID marks an object created locally and then mapped to its server id.
                // For example, if data.OID_Long is -5 and MapOids[-5] is 1200, both the contract
                // and this object end up with OID 1200. Negative ids with no entry in MapOids are
                // kept unchanged.
                SetOid(data.OID_Long);

                // Base fields are loaded before the newly-created cache entry is added, so the
                // cache receives an object that already carries its base data and OID.
                base.LoadData(data);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // Update private fields.   
                _fieldQuantity = data.Quantity;
                // The feeder type contract is matched against five concrete types. Matrix tray
                // types are resolved through GetOrCreateServer and the others through
                // GetOrCreateStatic, so repeated loads reuse the same proxy instance. If no type
                // matches, the field keeps its previous value; only a null contract clears it.
                _fieldUseAsAlternativeFeederType = data.UseAsAlternativeFeederType;

                if (data.FeederType != null)
                {
                    if (data.FeederType.ObjectType_Int == (Int32)ObjectType.LinearFeederType)
                        _fieldFeederType = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.LinearFeederType, LinearFeederType>(SessionInstance, (Contracts.Data.Business.Objects.LinearFeederType)data.FeederType);
                    if (data.FeederType.ObjectType_Int == (Int32)ObjectType.MatrixTrayFeederType)
                        _fieldFeederType = ObjectInstanceHelper.GetOrCreateServer<Contracts.Data.Business.Objects.MatrixTrayFeederType, MatrixTrayFeederType>(SessionInstance, (Contracts.Data.Business.Objects.MatrixTrayFeederType)data.FeederType);
                    if (data.FeederType.ObjectType_Int == (Int32)ObjectType.TapeFeederType)
                        _fieldFeederType = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.TapeFeederType, TapeFeederType>(SessionInstance, (Contracts.Data.Business.Objects.TapeFeederType)data.FeederType);
                    if (data.FeederType.ObjectType_Int == (Int32)ObjectType.TrayFeederType)
                        _fieldFeederType = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.TrayFeederType, TrayFeederType>(SessionInstance, (Contracts.Data.Business.Objects.TrayFeederType)data.FeederType);
                    if (data.FeederType.ObjectType_Int == (Int32)ObjectType.ProcessingFeederType)
                        _fieldFeederType = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.ProcessingFeederType, ProcessingFeederType>(SessionInstance, (Contracts.Data.Business.Objects.ProcessingFeederType)data.FeederType);
                }
                else
                    _fieldFeederType = null;

                // Resource objects are also placed in the static non-server cache, the same cache
                // OnDeserialization fills.
                if (IsResourceObject)
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);

                UpdateObjectType(ObjectType.FeederInventoryData);

                // IsLoaded is set back to true only after the completion hook, so property-changed
                // notifications stay suppressed while the hook runs.
                OnLoadDataComplete(data);

                IsLoaded = true;
            }
        }

        /// <summary>
        /// Fetches the current server state by OID, parent id and server object id, and feeds it
        /// through LoadData. For a resource object that is already loaded, LoadData returns early,
        /// so the fetched values are discarded.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting FeederInventoryData.Reload()");

            int nRetryCount = 0;
            lock (LockObject)
            {
                while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                        else
                        {
                            Contracts.Data.Business.Objects.FeederInventoryData data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("FeederInventoryData.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// The getter returns the cached field without a remote call. The setter sends the new
        /// value to the server first and only then records the old value for rollback and updates
        /// the field.
        /// </summary>
        [RangeValue(0, 9999)]
        [DefaultValue(9999)]
        [Documentation("Quantity")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Int32 Quantity
        {
            get
            {   
                return _fieldQuantity;
            }

            set
            {
                // Writing the value already cached is a no-op: no server call, no transaction and
                // no rollback entry.
                if (_fieldQuantity.Equals(value))
                    return;

                using (var scope = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int nRetryCount = 0;
                    lock (LockObject)
                    {
                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                else
                                {
                                    // The server call comes before RollbackManager.Set and the
                                    // assignment, so if it throws, neither the rollback record nor
                                    // the cached value changes. The old value is recorded under
                                    // this property's id so IUndo.Undo can restore it.
                                    GetChannel().set_Quantity_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldQuantity, PropertyId.FeederInventoryData_Quantity, this);
                                    _fieldQuantity = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;  
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("FeederInventoryData:int Quantity: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit runs whether the loop ended by success or by running out of retries;
                    // in the second case the field keeps its old value.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Reference property. Assigning a type moves it under this object as parent and into the
        /// sub-object cache, and the previous type is detached from both.
        /// </summary>
        [Documentation("The type of Feeder (e.g., 12mm, 3x8mm S) to which the FeederInventoryData element is associated.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Reference)]
        public IFeederType FeederType
        {
            get
            {
                return _fieldFeederType;
            }

            set
            {
                // Only a non-null current value that equals the new one skips the write. Assigning
                // null when the field is already null still goes to the server.
                if ((_fieldFeederType != null) && _fieldFeederType.Equals(value))
                    return;

                // Checked before the transaction starts, so a value from another session is
                // rejected before any server call.
                ValidateObjectSessionInstances(value);

                using (var scope = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int  nRetryCount = 0;
                    lock (LockObject)
                    {
                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                else
                                {
                                    // The old type is detached only if a different instance
                                    // replaces it; assigning the same instance keeps its parent
                                    // link. Detaching happens before the server call, inside the
                                    // retry pass.
                                    if ((_fieldFeederType != null) && !ReferenceEquals(_fieldFeederType, value))
                                        ((ObjectBase)_fieldFeederType).RemoveFromSubObjectCacheAndSetParentNull();

                                    if (value != null)
                                    {
                                        // Only the new type's OID goes to the server. After the
                                        // rollback record keeps the old reference, the new type is
                                        // parented to this object and registered in its sub-object
                                        // cache.
                                        GetChannel().set_FeederType_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                        RollbackManager.Set(_fieldFeederType, PropertyId.FeederInventoryData_FeederType, this);
                                        _fieldFeederType = value;
                                        ((ObjectBase)_fieldFeederType).SetParent(this, false, true);
                                        ((ObjectBase)_fieldFeederType).AddToServerObjectSubObjectCache(this);
                                    }
                                    else
                                    {
                                        // A null OID tells the server to clear the reference; the
                                        // old reference is still recorded so Undo can restore it.
                                        GetChannel().set_FeederType_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                        RollbackManager.Set(_fieldFeederType, PropertyId.FeederInventoryData_FeederType, this);
                                        _fieldFeederType = null;
                                    }
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("FeederInventoryData:ProxyBizi.IFeederType FeederType: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Same write order as Quantity: server call, then rollback record, then field. Setting the
        /// value already cached makes no call.
        /// </summary>
        [DefaultValue(false)]
        [Documentation("True if and only if the feeder type is allowed to have alternatives (in the same group) as well as to serve as alternative")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Boolean UseAsAlternativeFeederType
        {
            get
            {   
                return _fieldUseAsAlternativeFeederType;
            }

            set
            {
                if (_fieldUseAsAlternativeFeederType.Equals(value))
                    return;

                using (var scope = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int nRetryCount = 0;
                    lock (LockObject)
                    {
                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                else
                                {
                                    GetChannel().set_UseAsAlternativeFeederType_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldUseAsAlternativeFeederType, PropertyId.FeederInventoryData_UseAsAlternativeFeederType, this);
                                    _fieldUseAsAlternativeFeederType = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;  
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("FeederInventoryData:bool UseAsAlternativeFeederType: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Not cached: every read makes a remote call. With no session it returns null without a
        /// call, and it also returns null if the retries run out before a call succeeds.
        /// </summary>
        [Model(false)]
        public String FeederTypeName
        {   
            get
            {
                String value = null;

                int nRetryCount = 0;
                if (SessionInstance != null)
                    lock (LockObject)
                    {
                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                else
                                {
                                    value = GetChannel().get_FeederTypeName_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("FeederInventoryData:string FeederTypeName: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                return value;
            }
        }

        /// <summary>
        /// Read from the server on every access, with the same fallbacks as FeederTypeName: null
        /// without a session or when the retries run out.
        /// </summary>
        [Model(false)]
        public String Group
        {   
            get
            {
                String value = null;

                int nRetryCount = 0;
                if (SessionInstance != null)
                    lock (LockObject)
                    {
                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                else
                                {
                                    value = GetChannel().get_Group_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("FeederInventoryData:string Group: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                return value;
            }
        }

        /// <summary>
        /// Read from the server on every access. The result is 0 without a session or when the
        /// retries run out, which callers cannot tell apart from a real priority of 0.
        /// </summary>
        [Model(false)]
        public Int32 Priority
        {   
            get
            {
                Int32 value = 0;

                int nRetryCount = 0;
                if (SessionInstance != null)
                    lock (LockObject)
                    {
                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                else
                                {
                                    value = GetChannel().get_Priority_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("FeederInventoryData:int Priority: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                return value;
            }
        }

        /// <summary>
        /// Asks the server to turn a group id into a name for this object. Only communication and
        /// socket errors are retried inside the loop; any other exception leaves the loop and is
        /// logged and rethrown by the outer catch.
        /// </summary>
        public string ToGroupName(int nGroupId)
        {
            try
            {
            	 int  nGroupId_ = nGroupId;

                String value = null;

                int nRetryCount = 0;
				lock (LockObject)
				{
					while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							else
							{
								value = GetChannel().ToGroupName_Long(OID_Long, ParentId_Long, ServerObjectId, nGroupId_);
								SessionInstance.IsServiceAlive = true;
								break;  
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
						}
					}
				}
                // Stays null if the retry limit is reached before a call succeeds.
                return value;
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederInventoryData.ToGroupName(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }    
        #endregion

        // *****************************************
        // Internal Overriden Methods
        // *****************************************

        #region Internal Overridden Methods

        //
        // This function is called after reading an association.  This method must tell the the
        // server to keep track of the changed association.
        //
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting FeederInventoryData.OnUpdatedAssociation()");

            int nRetryCount = 0;
            lock (LockObject)
            {
                while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                        else
                        {
                            // The association id is sent as an Int32 together with the object's
                            // identifiers. The call is retried like the others, and a failure that
                            // is neither a communication nor a socket error is logged and
                            // rethrown.
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (Int32)_aid);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("FeederInventoryData.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        #endregion

        // *****************************************
        // Internal Methods
        // *****************************************
        #region Private Internal Methods

		private Contracts.Service.Business.Objects.IFeederInventoryData GetChannel()
		{
			// The channel is looked up by contract name for the session on every call, so each
			// retry pass gets the channel the session currently holds.
			return SessionManager.GetChannel<Contracts.Service.Business.Objects.IFeederInventoryData>("IFeederInventoryData", SessionInstance);
		}

		/// <summary>
		/// Returns the raw service channel for code that needs it directly, bypassing the retry
		/// logic of this class.
		/// </summary>
		object IProxy.GetProxy()
		{
			return this.GetChannel();
		}

		#endregion Private Internal Methods

        /// <summary>
        /// Handle any notifications for creating subobjects of this object.
        /// </summary>
        /// <param name="notificationCreate">The notification contract that contains the subobject created information. </param>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // Create notifications are passed on to the custom hook; the AID read above is not
            // used on this path.
            Int32 nStatic = notificationCreate.AID_Int;
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Handles the notification that a subobject has been deleted.
        /// </summary>
        /// <param name="nDeleteSubObjectOid">OID of subobject which is to be deleted</param>
        /// <returns>true if processing notification is success</returns>
        internal override Boolean ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // The feeder type is the only sub-object this class tracks. If the deleted OID matches
            // it, the type is removed from the named server parent when there is one, the field is
            // cleared and true is returned. Any other OID goes to the custom hook.
            if ((_fieldFeederType != null) && (_fieldFeederType.OID_Long == nDeleteSubObjectOid))
            {
                if (ServerParentNamed != null)
                    ServerParentNamed.RemoveSubObject(_fieldFeederType);
                _fieldFeederType = null;
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Packets are applied in order, each with its own version, and the Set helpers receive
            // that version. The feeder type arrives as an Int64 OID and is resolved to a proxy by
            // SetVersionAndUpdateInterface. Property ids this class does not own are sent to the
            // custom hook.
            foreach (NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
            {
                int nVersion = notificationUpdatePacket.Version;
                switch ((PropertyId)notificationUpdatePacket.PropertyId_Int)
                {
                    case PropertyId.FeederInventoryData_Quantity:
                        SetVersionAndUpdate(PropertyId.FeederInventoryData_Quantity, nVersion, ref _fieldQuantity, (Int32)(notificationUpdatePacket.NewValue));
                        break;
                    case PropertyId.FeederInventoryData_FeederType:
                        SetVersionAndUpdateInterface(PropertyId.FeederInventoryData_FeederType, nVersion, ref _fieldFeederType, (Int64)(notificationUpdatePacket.NewValue));
                        break;
                    case PropertyId.FeederInventoryData_UseAsAlternativeFeederType:
                        SetVersionAndUpdate(PropertyId.FeederInventoryData_UseAsAlternativeFeederType, nVersion, ref _fieldUseAsAlternativeFeederType, (Boolean)(notificationUpdatePacket.NewValue));
                        break;

                    default:
                        OnCustomProcessUpdateNotification(notificationUpdatePacket);
                        break;
                }
            }
        }

        #region IObject methods

        /// <summary>
        /// Searches for the proxy-object of this object with a specific OID
        /// </summary>
        /// <param name="nOid">the OID of the object searched for</param>
        /// <returns>returns the proxy-object using the specified OID or null when not found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(Int32 nOid)
        {
            // Int32 overloads here and below widen the id to long and call the long overload, so
            // both give the same result.
            return this.FindObject((long)nOid);
        }

        /// <summary>
        /// Searches for the proxy-object of this object with a specific OID
        /// </summary>
        /// <param name="nOid">the OID of the object searched for</param>
        /// <returns>returns the proxy-object using the specified OID or null when not found</returns>
        public override IObject FindObject(long nOid)
        {
            // Wraps InternalFindObject with logging. The finally block logs even when the search
            // throws; value is still null then, so the log says nothing was found before the
            // exception is rethrown.
            IObject value = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting FeederInventoryData[{1}]:FindObject({0})", nOid, OID_Long);
            try
            {
            	value = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederInventoryData.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (value != null)
                    Logger.DoLog("FeederInventoryData[{2}].FindObject({0}) found object type: {1}", nOid, value.GetType().Name, OID_Long);
                else
                    Logger.DoLog("FeederInventoryData[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
            }
            return value;
        }

        /// <summary>
        /// Searches for the proxy-object of this object with a specific OID
        /// </summary>
        /// <param name="nOid">the OID of the object searched for</param>
        /// <returns>returns the proxy-object using the specified OID or null when not found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(Int32 nOid)
        {
            return this.FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Searches for the proxy-object of this object with a specific OID
        /// </summary>
        /// <param name="nOid">the OID of the object searched for</param>
        /// <returns>returns the proxy-object using the specified OID or null when not found</returns>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject value = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting FeederInventoryData[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            try
            {
            	// Same flow as FindObject, but the search below the feeder type uses the deep
            	// variant.
            	value = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederInventoryData.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (value != null)
                    Logger.DoLog("FeederInventoryData[{2}].FindObjectDeep({0}) found object type: {1}", nOid, value.GetType().Name, OID_Long);
                else
                    Logger.DoLog("FeederInventoryData[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
            }
            return value;
        }

        /// <summary>
        /// Gets the list of direct and indirect child ServerObjects of this object.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">true: only includes loaded (in memory) objects; false: also creates unloaded objects</param>
        /// <param name="nHierarchyLevel">direct child objects have hierarchy level 0, subobjects are hierarchy level 1 etc.</param>
        /// <param name="dictServerObjects">the out-parameter used to return the retrieved objects. Duplicates are removed automatically because it is a Dictionary.</param>
        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            // The dictionary is required because results are added to it and its count is logged
            // in the finally block.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting FeederInventoryData[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            try
            {
            	 // Starts collecting at the hierarchy level passed in;
            	 // InternalGetChildServerObjects raises it by one before handing it on.
            	 InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederInventoryData.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("FeederInventoryData[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Gets the list of direct and indirect child subobjects of this object.
        /// </summary>
        /// <param name="childObjects">used for returning the retrieved objects</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Fails fast on a null list, because InternalGetChildSubObjects adds this object to it
            // first.
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");
            try
            {
            	 InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederInventoryData.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Searches for the proxy-object of a object of this object with a specific OID
        /// </summary>
        /// <param name="nServerObjectId">the OID of the object searched for</param>
        /// <returns>returns the proxy-object using the specified OID or null when not found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(Int32 nServerObjectId)
        {
            return this.FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Searches for the proxy-object of a object of this object with a specific OID
        /// </summary>
        /// <param name="nServerObjectId">the OID of the object searched for</param>
        /// <returns>returns the proxy-object using the specified OID or null when not found</returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject value = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting FeederInventoryData[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            try
            {
            	// Logs the type of a found object or a not-found message. The search itself only
            	// looks below the feeder type and into the hook.
            	value = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederInventoryData.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (value != null)
                    Logger.DoLog("FeederInventoryData[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, value.GetType().Name, OID_Long);
                else
                    Logger.DoLog("FeederInventoryData[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
            }
            return value;
        }
        
        /// <summary>
        /// Check if a object is used in any hierarchy below this Feeder.
        /// This is needed when certain objects are deleted in the server that should
        /// not be accessible anymore from this one.
        /// </summary>
        /// <param name="nOid">the OID of the object searched for</param>
        /// <returns>true when found. false otherwise</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(Int32 nOid)
        {
            return this.IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Check if a object is used in any hierarchy below this Feeder.
        /// This is needed when certain objects are deleted in the server that should
        /// not be accessible anymore from this one.
        /// </summary>
        /// <param name="nOid">the OID of the object searched for</param>
        /// <returns>true when found. false otherwise</returns>
        public override Boolean IsReferencedInHierarchy(long nOid)
        {
            Boolean value = false;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting FeederInventoryData[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            try
            {
            	// True if the OID is this object, its feeder type, or anything below them; the
            	// finally block logs the result even when the check throws.
            	value = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederInventoryData.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("FeederInventoryData[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, value, OID_Long);
            }
            return value;
        }

        #endregion IObject methods

        #region IUndo methods

        /// <summary>
        /// Restores one property from the first entry of the undo operation. The entry's id picks
        /// the field, and the stored value, recorded by a setter as the old value, is cast back to
        /// that field's type.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty undoProperty = operation[0];
            PropertyId propertyId  = undoProperty.Id;
            object value = undoProperty.Value;

            switch (propertyId)
            {
                case PropertyId.FeederInventoryData_Quantity:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() +
                        "] Value ] [" + _fieldQuantity.ToString() + "] Orig Value = [" + ((value == null) ? null : value.ToString()) + "].", "Undo");
        			 object oFieldQuantity = _fieldQuantity;
                    _fieldQuantity = (Int32)value;
                    value = oFieldQuantity;
                    break;
                case PropertyId.FeederInventoryData_FeederType:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() +
                        "] Value ] [" + ((_fieldFeederType == null) ? null : _fieldFeederType.ToString()) + "] Orig Value = [" + ((value == null) ? null : value.ToString()) + "].", "Undo");
                    // Restoring the feeder type mirrors the setter: a different old instance is
                    // detached first, and the restored type, if not null, is parented to this
                    // object and added back to the sub-object cache.
                    if (_fieldFeederType != null && !object.ReferenceEquals(_fieldFeederType, (IFeederType)value)) ((ObjectBase)_fieldFeederType).RemoveFromSubObjectCacheAndSetParentNull();
        			 IFeederType oFieldFeederType = _fieldFeederType;
                    _fieldFeederType = (IFeederType)value;
                    if (_fieldFeederType != null) { ((ObjectBase)_fieldFeederType).SetParent(this, false, true); ((ObjectBase)_fieldFeederType).AddToServerObjectSubObjectCache(this); }
                    value = oFieldFeederType;
                    break;
                case PropertyId.FeederInventoryData_UseAsAlternativeFeederType:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() +
                        "] Value ] [" + _fieldUseAsAlternativeFeederType.ToString() + "] Orig Value = [" + ((value == null) ? null : value.ToString()) + "].", "Undo");
        			 object oFieldUseAsAlternativeFeederType = _fieldUseAsAlternativeFeederType;
                    _fieldUseAsAlternativeFeederType = (Boolean)value;
                    value = oFieldUseAsAlternativeFeederType;
                    break;

                default:
                    // Property ids that are not one of the three fields go to the custom undo
                    // hook.
                    value = OnCustomUndo(propertyId, value);
                    break;
            }
        }
        #endregion IUndo methods
        #region Internal IObject methods

        /// <summary>
        /// Internal routine used by PjxyObjectFind.
        /// Check if one of the internal properties is the right one and return it.
        /// If one of the child objects is the right one let it search further
        /// </summary>
        /// <param name="nOid">the OID of the object searched for</param>
        /// <returns>returns the proxy-object using the specified OID or null when not found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(Int32 nOid)
        {
            return this.InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Internal routine used by PjxyObjectFind.
        /// Check if one of the internal properties is the right one and return it.
        /// If one of the child objects is the right one let it search further
        /// </summary>
        /// <param name="nOid">the OID of the object searched for</param>
        /// <returns>returns the proxy-object using the specified OID or null when not found</returns>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // Search order: this object, then the feeder type itself, then a search inside the
                // feeder type, then the hook. The first match wins; null means nothing was found.
                if (this.OID_Long == nOid)
                    return this;

                IObject foundObjectInChild = null;

                if (_fieldFeederType != null)
                {
                    if (_fieldFeederType.OID_Long == nOid)
                        return _fieldFeederType;
                    foundObjectInChild = ((InternalIObject)_fieldFeederType).InternalFindObject(nOid);
                    if (foundObjectInChild != null) return foundObjectInChild;
                }
                foundObjectInChild = OnInternalFindObject(nOid);
                return foundObjectInChild;
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederInventoryData.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Recursive version of FindObject. Used internally.
        /// </summary>
        /// <param name="nOid">the OID of the object searched for</param>
        /// <returns>returns the proxy-object using the specified OID or null when not found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(Int32 nOid)
        {
            return this.InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Recursive version of FindObject. Used internally.
        /// </summary>
        /// <param name="nOid">the OID of the object searched for</param>
        /// <returns>returns the proxy-object using the specified OID or null when not found</returns>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject foundObjectInChild = null;

                // Same order as InternalFindObject, but the search inside the feeder type uses its
                // deep variant, so it can reach further into its hierarchy.
                if (this.OID_Long == nOid)
                    return this;

                if (_fieldFeederType != null)
                {
                    if (_fieldFeederType.OID_Long == nOid)
                        return _fieldFeederType;
                    foundObjectInChild = ((InternalIObject)_fieldFeederType).InternalFindObjectDeep(nOid);
                    if (foundObjectInChild != null) return foundObjectInChild;
                }
                foundObjectInChild = OnInternalFindObjectDeep(nOid);
                return foundObjectInChild;
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederInventoryData.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Internal routine used by PjxyObjectFind.
        /// Check if one of the internal properties is the right one and return it.
        /// If one of the child objects is the right one let it search further
        /// </summary>
        /// <param name="nServerObjectId">the OID of the object searched for</param>
        /// <returns>returns the proxy-object using the specified OID or null when not found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            return this.InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Internal routine used by PjxyObjectFind.
        /// Check if one of the internal properties is the right one and return it.
        /// If one of the child objects is the right one let it search further
        /// </summary>
        /// <param name="nServerObjectId">the OID of the object searched for</param>
        /// <returns>returns the proxy-object using the specified OID or null when not found</returns>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject foundObjectInChild = null;

                // Neither this object's OID nor the feeder type's OID is compared here; the id is
                // only looked for inside the feeder type and then through the hook.
                if (_fieldFeederType != null)
                {
                    foundObjectInChild = ((InternalIObject)_fieldFeederType).InternalFindServerObject(nServerObjectId);
                    if (foundObjectInChild != null) return foundObjectInChild;
                }
                foundObjectInChild = OnInternalFindServerObject(nServerObjectId);
                return foundObjectInChild;
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederInventoryData.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            try
            {
                // The level is raised before descending, so a call with level 0 hands level 1 to
                // the feeder type and to the hook. Resource feeder types are skipped.
                nHierarchyLevel++;

                if (_fieldFeederType != null && !_fieldFeederType.IsResourceObject)
                    ((InternalIObject)_fieldFeederType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederInventoryData.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before its children, so the list is built parent first.
                // Feeder types that are resource or named objects are not walked.
                childObjects.Add(this);

                if (_fieldFeederType != null && !_fieldFeederType.IsResourceObject && !_fieldFeederType.IsNamedObject)
                    ((InternalIObject)_fieldFeederType).InternalGetChildSubObjects(childObjects);

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederInventoryData.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Check if a object is used in any hierarchy below this Proxy.
        /// This is needed when certain objects are deleted in the server that should
        /// not be accessible anymore from this one.
        /// </summary>
        /// <param name="nOid">the OID of the object searched for</param>
        /// <returns>true when found. false otherwise</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
        {
            return this.InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Check if a object is used in any hierarchy below this Proxy.
        /// This is needed when certain objects are deleted in the server that should
        /// not be accessible anymore from this one.
        /// </summary>
        /// <param name="nOid">the OID of the object searched for</param>
        /// <returns>true when found. false otherwise</returns>
        public override Boolean InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // Checks this object, then the feeder type, then the feeder type's own hierarchy,
                // and finally the hook. It returns true at the first hit.
                if (this.OID_Long == nOid)
                    return true;
                    
                if (_fieldFeederType != null)
                {
                    if (_fieldFeederType.OID_Long == nOid)
                        return true;
                    if (((InternalIObject)_fieldFeederType).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederInventoryData.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion Internal IObject methods
    }
}

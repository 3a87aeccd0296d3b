#region

using System;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Utilities;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

#endregion

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Client proxy for one printer cleaning option. Both values are stored locally and pushed to
    /// the server one property at a time. Every server call sits inside the same retry loop, and
    /// undo swaps the stored values back.
    /// </summary>
    [Serializable]
    public sealed class AvailablePrinterCleaning : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Written by the setter only after the server call succeeds, and also by update
        /// notifications and undo. Notifications and undo never contact the server.
        /// </summary>
        private PrinterCleanerBaseType _fieldCleanerBaseType;
        private bool _fieldDuo;

        /// <summary>
        /// Callback when de-serialization of object is complete.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            // The session must be set before the cache lookup below, because `_session` and the
            // resource check depend on it.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Static Non-Server Object
            if (_session != null && IsResourceObject)
            {
                // Resource objects are registered again under their OID so lookups by well-known
                // OID resolve to this deserialized instance.
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            // Parent links are restored last, once the session and cache entry exist.
            SetParentsAfterDeserialization();
        }

        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use AvailablePrinterCleaning(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public AvailablePrinterCleaning()
        {
            // Same flow as the session constructor but uses the default session. The obsolete
            // message limits it to a single adapter.
            using (new Log4NetRuntimeContextScope("AvailablePrinterCleaning()"))
            {
                if (Logger.IsDebugEnabled) { Logger.DoLog("Starting AvailablePrinterCleaning()"); } // Only output if debug logging is enabled.

                // The counter is passed by ref to the helpers so they can advance it. The loop
                // ends when a call succeeds, when the counter reaches MaxNumberOfRetryAttempts, or
                // when a non-communication exception is rethrown.
                int nRetry = 0;

                // The lock is held for every retry, so other calls on this object wait until the
                // whole sequence finishes.
                lock (LockObject)
                {
                    while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {

                        try
                        {

                            // While the service is marked dead, no call is made. The helper probes
                            // the connection, and `continue` restarts the loop with the updated
                            // counter. During session initialization the call is attempted anyway.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // Force the check alive - but do not synchronize caches....
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                // Skips the Create call for this pass. The loop condition is
                                // rechecked with the counter the helper may have changed.
                                continue;
                            }

                            // Call the service after exception handling is in place.
                            LoadData(GetChannel().Create());

                            // Turn off force check alive.
                            SessionInstance.IsServiceAlive = true;

                            // Leaves the loop after the first successful Create. Further passes
                            // would create more server objects.
                            break;
                        }

                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            // Communication failures are not rethrown here. The helper decides,
                            // through the counter, whether another pass happens.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                        }

                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, se, SessionInstance);
                        }

                        catch (Exception e)
                        {
                            // Any other exception is logged and rethrown unchanged, ending the
                            // loop without a retry.
                            Logger.DoLog("AvailablePrinterCleaning(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }

                    // Returns whether Create succeeded or the retries ran out. The caller gets no
                    // signal of which one happened.
                    return;

                }
            }
        }

        /// <summary>
        /// Asks the server to create a new object through this session's channel, then fills the
        /// proxy from the returned data.
        /// </summary>
        public AvailablePrinterCleaning(Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("AvailablePrinterCleaning(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled) { Logger.DoLog("Starting AvailablePrinterCleaning()"); } // Only output if debug logging is enabled.

                // The retry counter starts at zero for each construction. See the loop rules in
                // the parameterless constructor.
                int nRetry = 0;

                lock (LockObject)
                {
                    while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {

                        try
                        {

                            // With the service marked dead and no initialization under way, only a
                            // liveness probe runs on this pass.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // Force the check alive - but do not synchronize caches....
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                continue;
                            }

                            // Call the service after exception handling is in place.
                            var data = GetChannel().Create();

                            // LoadData also registers the new object in the session cache as newly
                            // created.
                            LoadData(data);

                            // Turn off force check alive.
                            SessionInstance.IsServiceAlive = true;

                            // One successful Create is enough. Breaking here prevents a duplicate
                            // server object.
                            break;
                        }

                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            // Network-level failures are handled the same way as WCF communication
                            // failures.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                        }

                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, se, SessionInstance);
                        }

                        catch (Exception e)
                        {
                            // Unexpected errors are logged with the constructor's signature and
                            // passed on.
                            Logger.DoLog("AvailablePrinterCleaning(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }

                    // Reached after success or when the retry count is used up.
                    return;

                }
            }
        }

        /// <summary>
        /// Builds the proxy from data already fetched, as a child of `parent`. No server call is
        /// made. This overload passes true as the second SetParent argument, while the other
        /// internal constructors pass false.
        /// </summary>
        internal AvailablePrinterCleaning(Contracts.Data.Business.Objects.AvailablePrinterCleaning data, IObject parent, Session session)
            : base(session)
        {
            // The parent is set before LoadData, so any parent-dependent logic during loading
            // already sees it.
            SetParent(parent, true, true);

            // Data is loaded before the sub-object cache entry is added, so the cached object is
            // fully populated.
            LoadData(data);

            // Registers the object in the parent's sub-object cache last, once its OID is known
            // from LoadData.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Like the data constructor, but also records the association id that OnUpdatedAssociation
        /// later sends to the server.
        /// </summary>
        internal AvailablePrinterCleaning(Contracts.Data.Business.Objects.AvailablePrinterCleaning data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            // The parent is set first, so the following steps run with the parent already known.
            SetParent(parent, false, true);

            // The OID comes from the data here, so it must be loaded before the cache registration
            // below.
            LoadData(data);

            // Stored after loading. LoadData does not touch `_aid`.
            _aid = aid;

            // Cache registration happens only after parent, data and association id are all set.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a server create notification rather than a data object. The base
        /// constructor takes the notification.
        /// </summary>
        internal AvailablePrinterCleaning(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            // The parent must be known before the update packets below are applied.
            SetParent(parent, false, true);

            // The type is set explicitly because no data object is loaded on this path.
            UpdateObjectType(ObjectType.AvailablePrinterCleaning);

            // The notification may have no initial values. In that case the fields keep their
            // defaults: `Blue` and `false`, per the DefaultValue attributes.
            if (notificationCreate.NotificationUpdate != null)
            {
                // Applies each packet through the same versioned update used for later
                // notifications.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // Marks the object as loaded even if no update packet arrived.
            IsLoaded = true;

            // Registered after its values are applied, so readers of the cache never see it
            // half-filled.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty proxy with only a parent and association id. Fields stay at their
        /// defaults and no server call is made.
        /// </summary>
        internal AvailablePrinterCleaning(IObject parent, AssociationId aid, Session session)
            : base(session)
        {

            // Set before everything else in this constructor, as in the other internal
            // constructors.
            SetParent(parent, false, true);

            // Needed because no data or notification supplies the object type.
            UpdateObjectType(ObjectType.AvailablePrinterCleaning);

            // The association id is kept for the server call made in OnUpdatedAssociation.
            _aid = aid;

            // Flagged as loaded so it is treated as populated despite holding only defaults.
            IsLoaded = true;

            // The object becomes findable through the parent's cache only after the steps above.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Load the data into an non-server object.
        /// Overrides the base method.
        /// </summary>
        /// <param name="data"></param>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Data of any other type is silently ignored and leaves this object unchanged.
            var dataComponent = data as Contracts.Data.Business.Objects.AvailablePrinterCleaning;
            // A null or mismatched argument gives a null `dataComponent` and no load.
            if (dataComponent != null)
            {
                // Delegates to the typed load so the resource-object and OID mapping rules apply.
                LoadData(dataComponent);
            }
        }

        /// <summary>
        /// Load the data.
        /// Logic accounts for "Resource" objects - ones created by SiPlace server in response to a client command.
        /// </summary>
        /// <param name="data"></param>
        internal void LoadData(Contracts.Data.Business.Objects.AvailablePrinterCleaning data)
        {
            // Held for the whole load, so readers locking the same object never see a half-loaded
            // state.
            lock (LockObject)
            {
                // We already have been populated with the Resource data.
                // Don't reload it Static Non-Server Objects.
                if (IsLoaded && IsResourceObject)
                {
                    // Loaded resource objects keep their first data. Later reloads and server data
                    // are ignored.
                    return;
                }

                // The OID is logged before mapping, so a temporary negative OID can appear here.
                Logger.DoLog("Loading AvailablePrinterCleaning with OID: {0}", data.OID_Long);
                // Cleared while the fields are rewritten and set again at the end. If an exception
                // escapes, the object stays marked unloaded.
                IsLoaded = false;

                // Check if the temporary OID is mapped to another one in this session.
                // This will be the case if we are loading a object with a static OID, e.g. something below the ProdMgr base line.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // Rewrites the OID inside the passed data object itself. For example, if the
                    // map holds -7 → 1234, both `data` and this proxy end up with 1234.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // Set our OID.
                SetOid(data.OID_Long);

                // Load attribute DataServerObject
                base.LoadData(data);

                // Temporary object.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // Direct cast from the transmitted int. Any int value is accepted, including ones
                // with no named enum member.
                _fieldCleanerBaseType = (PrinterCleanerBaseType) data.CleanerBaseType_Int;
                // Copied straight from the data with no server call and no rollback entry.
                _fieldDuo = data.Duo;

                // Static Non-Server Objects - resource objects which uses well-known OID numbers, e.g. static objects.
                if (IsResourceObject)
                {
                    // Resource objects also go into the static cache under their final, possibly
                    // mapped, OID.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                // Make sure the type is correct! Rollbacks, etc, can mess up the type.
                UpdateObjectType(ObjectType.AvailablePrinterCleaning);

                // Runs after all fields and cache entries are set, but before IsLoaded becomes
                // true.
                OnLoadDataComplete(data);

                // Set last, so the resource early return above only applies once a full load has
                // finished.
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Reload all AvailablePrinterCleaning data from server.
        /// </summary>
        public override void Reload()
        {
            // Fetches this object again by OID, parent id and server object id, and overwrites the
            // local fields.
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled) { Logger.DoLog("Starting AvailablePrinterCleaning.Reload()"); } // Only output if debug logging is enabled.

                // Counter for this reload only. It follows the same loop rules as the
                // constructors.
                int nRetry = 0;
                // The lock spans the server call and the load, so a concurrent setter cannot
                // interleave its value.
                lock (LockObject)
                {
                    while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {

                            // While the service is marked dead, this pass only probes the
                            // connection.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // Force the check alive - but do not synchronize caches....
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                // The reload is not attempted on this pass.
                                continue;
                            }

                            // Call the service after exception handling is in place.
                            var data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);

                            // For a loaded resource object this returns without changing anything,
                            // so Reload has no effect on it.
                            LoadData(data);

                            // Turn off force check alive.
                            SessionInstance.IsServiceAlive = true;

                            // Stops after the first successful fetch.
                            break;
                        }

                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            // Retries are left to the helper through the shared counter.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                        }

                        catch (System.Net.Sockets.SocketException se)
                        {
                            // Socket errors take the same retry path as WCF errors.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, se, SessionInstance);
                        }

                        catch (Exception e)
                        {
                            // Any other exception aborts the reload without retry.
                            Logger.DoLog("AvailablePrinterCleaning.Reload(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }

                    // Reached after success or when the retries are used up. Nothing tells the
                    // caller which.
                    return;

                }
            }
        }

        /// <summary>
        /// CleanerBaseType (ReadWrite)
        /// </summary>	
        [System.ComponentModel.DefaultValue(PrinterCleanerBaseType.Blue)]
        [Documentation(@"")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public PrinterCleanerBaseType CleanerBaseType
        {
            // Returns the local copy. No server round trip is made.
            get { return _fieldCleanerBaseType; }

            set
            {
                // Setting the current value does nothing: no server call, no rollback entry, no
                // transaction.
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.PrinterCleanerBaseType CleanerBaseType"))
                {
                    // ReSharper disable RedundantCheckBeforeAssignment
                    // This is required - in case of notifications.
                    if (_fieldCleanerBaseType.Equals(value))
                    {
                        // Skipping here keeps a no-op assignment out of the rollback history and
                        // avoids a redundant server call.
                        return;
                    }

                    // The server call and the rollback entry belong to this scope. An exception
                    // thrown out of the loop skips Commit below.
                    using (var ts = new TransactionScope(SessionInstance))
                    {

                        // The retry counter is fresh for each assignment.
                        int nRetry = 0;

                        // The lock covers the server call and the local write together.
                        lock (LockObject)
                        {
                            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {

                                    // No value is sent while the service is marked dead. The
                                    // helper probes and the loop restarts.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // Force the check alive - but do not synchronize caches....
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                        // Nothing was sent on this pass, so no rollback entry or
                                        // field change happens either.
                                        continue;
                                    }

                                    // Send to the SiPlace Server
                                    GetChannel().set_CleanerBaseType_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int) value);

                                    // Set Roll back for property CleanerBaseType.
                                    RollbackManager.Set(_fieldCleanerBaseType, PropertyId.AvailablePrinterCleaning_CleanerBaseType, this);

                                    // Set backing field after successful call to the proxy.
                                    _fieldCleanerBaseType = value;
                                    // Turn off force check alive.
                                    SessionInstance.IsServiceAlive = true;

                                    // Leaves after a successful send, so the value is sent once.
                                    break;
                                }

                                catch (System.ServiceModel.CommunicationException ce)
                                {
                                    // A failed send leaves the field and rollback untouched. The
                                    // helper decides whether to try again.
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                                }

                                catch (System.Net.Sockets.SocketException se)
                                {
                                    // Socket errors follow the same path as WCF errors.
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, se, SessionInstance);
                                }

                                catch (Exception e)
                                {
                                    // Logged and rethrown. The transaction is then disposed
                                    // without Commit.
                                    Logger.DoLog("AvailablePrinterCleaning:ProxyBizTypes.PrinterCleanerBaseType CleanerBaseType: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }

                        }

                        // Runs once the loop ends, after a successful send or after the retries
                        // are used up.
                        ts.Commit();

                        // ReSharper restore RedundantCheckBeforeAssignment
                    }
                }
            }
        }

        /// <summary>
        /// Duo (ReadWrite)
        /// </summary>	
        [System.ComponentModel.DefaultValue(false)]
        [Documentation(@"")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool Duo
        {
            // Returns the local copy only.
            get { return _fieldDuo; }

            set
            {
                // Assigning the current value returns early, so nothing is sent or recorded.
                using (new Log4NetRuntimeContextScope("set_bool Duo"))
                {
                    // ReSharper disable RedundantCheckBeforeAssignment
                    // This is required - in case of notifications.
                    if (_fieldDuo.Equals(value))
                    {
                        // Avoids an empty rollback entry and a needless server call.
                        return;
                    }

                    // Groups the send and its rollback entry. An exception escaping the loop
                    // prevents Commit.
                    using (var ts = new TransactionScope(SessionInstance))
                    {

                        // The retry counter is fresh per assignment.
                        int nRetry = 0;

                        // Keeps the send and the local update atomic with respect to other locked
                        // callers.
                        lock (LockObject)
                        {
                            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {

                                    // While the service is marked dead, only a liveness probe runs
                                    // on this pass.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // Force the check alive - but do not synchronize caches....
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                        // Nothing is sent, recorded or changed on this pass.
                                        continue;
                                    }

                                    // Send to the SiPlace Server
                                    GetChannel().set_Duo_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    // Set Roll back for property Duo.
                                    RollbackManager.Set(_fieldDuo, PropertyId.AvailablePrinterCleaning_Duo, this);

                                    // Set backing field after successful call to the proxy.
                                    _fieldDuo = value;
                                    // Turn off force check alive.
                                    SessionInstance.IsServiceAlive = true;

                                    // One successful send ends the loop.
                                    break;
                                }

                                catch (System.ServiceModel.CommunicationException ce)
                                {
                                    // On failure nothing local changes. Retrying is up to the
                                    // helper.
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                                }

                                catch (System.Net.Sockets.SocketException se)
                                {
                                    // Socket errors are retried the same way.
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, se, SessionInstance);
                                }

                                catch (Exception e)
                                {
                                    // Logged and rethrown, so Commit below is skipped.
                                    Logger.DoLog("AvailablePrinterCleaning:bool Duo: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }

                        }

                        // Reached after success or after the retries are used up.
                        ts.Commit();

                        // ReSharper restore RedundantCheckBeforeAssignment
                    }
                }
            }
        }

        /// <summary>
        /// Callback when adding or removing this object to or from a collection (List)
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // Tells the server that this object's association changed, using the `_aid` stored at
            // construction.
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled) { Logger.DoLog("Starting AvailablePrinterCleaning.OnUpdatedAssociation()"); } // Only output if debug logging is enabled.

                // The counter follows the same loop rules as the other server calls.
                int nRetry = 0;

                // The lock spans all attempts of this notification call.
                lock (LockObject)
                {
                    while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {

                            // While the service is marked dead, only a liveness probe runs on this
                            // pass.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // Force the check alive - but do not synchronize caches....
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                // The association call is not made on this pass.
                                continue;
                            }

                            // Send to the SiPlace Server
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);

                            // Turn off force check alive.
                            SessionInstance.IsServiceAlive = true;

                            // The change is reported once.
                            break;
                        }

                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            // Communication failures are retried through the helper.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                        }

                        catch (System.Net.Sockets.SocketException se)
                        {
                            // Socket failures are retried through the helper.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, se, SessionInstance);
                        }

                        catch (Exception e)
                        {
                            // Other errors are logged and rethrown.
                            Logger.DoLog("AvailablePrinterCleaning.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }

                    // Returns after success or after the retries are used up.
                    return;

                }
            }
        }

        /// <summary>
        /// Get the service channel.
        /// </summary>
        /// <returns></returns>
        private IAvailablePrinterCleaning GetChannel()
        {
            // Looked up on every call, so each server call uses the channel the session holds at
            // that moment.
            return SessionManager.GetChannel<IAvailablePrinterCleaning>("IAvailablePrinterCleaning", SessionInstance);
        }

        /// <summary>
        /// Required if an object is not persisted on the server.
        /// </summary>
        /// <returns></returns>
        object IProxy.GetProxy()
        {
            // Exposes the service channel instead of a server-side object.
            return GetChannel();
        }

        /// <summary>
        /// Process the create notification.
        /// </summary>
        /// <param name="notificationCreate"></param>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // This class adds nothing of its own here. All handling goes to the custom hook.
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Delete
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // The result comes from the custom hook unchanged.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Update the class object based upon the 'NotificationUpdate' sent by SiPlace server.
        /// </summary>
        /// <param name="notificationUpdate">Sent by SiPlace server.</param>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Packets are applied in order. For a packet carrying a given property, the later one
            // is applied last.
            foreach (NotificationUpdatePacket sUpdatePacket in notificationUpdate.Packets)
            {
                // Passed with each value, so the versioned update can decide whether to apply it.
                var version = sUpdatePacket.Version;

                // Property ids this class does not know go to the custom hook instead of being
                // dropped.
                switch ((PropertyId)sUpdatePacket.PropertyId_Int)
                {
                    case PropertyId.AvailablePrinterCleaning_CleanerBaseType:
                        // Unboxing cast. An int payload converts to the enum, but a payload boxed
                        // as another numeric type such as long throws InvalidCastException.
                        SetVersionAndUpdate(PropertyId.AvailablePrinterCleaning_CleanerBaseType, version, ref _fieldCleanerBaseType, (PrinterCleanerBaseType)sUpdatePacket.NewValue);
                        break;
                    case PropertyId.AvailablePrinterCleaning_Duo:
                        // The payload must be a boxed bool. Any other type throws
                        // InvalidCastException.
                        SetVersionAndUpdate(PropertyId.AvailablePrinterCleaning_Duo, version, ref _fieldDuo, (bool)sUpdatePacket.NewValue);
                        break;
                    default:
                        // Unknown property ids are forwarded to the custom hook.
                        OnCustomProcessUpdateNotification(sUpdatePacket);
                        break;
                }
            }
        }

        /// <summary>
        /// Find an object recursively, searching sub-objects and static objects.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // Widens the int OID to long and uses the long overload.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Find an object recursively, searching sub-objects and static objects.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        public override IObject FindObject(long nOid)
        {
            IObject subObject = null;

            // The debug-only start line is logged before the search.
            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting AvailablePrinterCleaning[{1}]:FindObject({0})", nOid, OID_Long); } // Only output if debug logging is enabled.

            try
            {
                // This calls InternalFindObject
                subObject = InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("AvailablePrinterCleaning.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (subObject != null)
                {
                    // Logs the concrete type of the object found.
                    Logger.DoLog("AvailablePrinterCleaning[{2}].FindObject({0}) found object type: {1}", nOid, subObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("AvailablePrinterCleaning[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }

            return subObject;
        }

        /// <summary>
        /// Find an object recursively, searching sub-objects and static objects.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            // Widens the int OID to long.
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Find an object recursively, searching sub-objects and static objects.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        public override IObject FindObjectDeep(long nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject subObject = null;

                if (Logger.IsDebugEnabled) { Logger.DoLog("Starting AvailablePrinterCleaning[{1}]:FindObjectDeep({0})", nOid, OID_Long); } // Only output if debug logging is enabled.

                try
                {
                    // This calls InternalFindObjectDeep
                    subObject = InternalFindObjectDeep(nOid);
                }
                catch (Exception e)
                {
                    Logger.DoLog("AvailablePrinterCleaning.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    if (subObject != null)
                    {
                        Logger.DoLog("AvailablePrinterCleaning[{2}].FindObjectDeep({0}) found object type: {1}", nOid, subObject.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("AvailablePrinterCleaning[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }

                return subObject;
            }
        }

        /// <summary>
        /// Get child server objects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded"></param>
        /// <param name="nHierarchyLevel"></param>
        /// <param name="dictServerObjects"></param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // Checked first, because the finally block below reads `dictServerObjects.Count`.
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }

                if (Logger.IsDebugEnabled) { Logger.DoLog("Starting AvailablePrinterCleaning[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long); } // Only output if debug logging is enabled.

                try
                {
                    // This calls InternalGetChildServerObjects
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception e)
                {
                    Logger.DoLog("AvailablePrinterCleaning.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    // Runs even if the search throws, and reports how many entries the dictionary
                    // holds at that point.
                    Logger.DoLog("AvailablePrinterCleaning[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Get all the child sub-objects of this object.
        /// </summary>
        /// <param name="childObjects"></param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // The list must be supplied by the caller. This object and its children are appended
            // to it.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                // This calls InternalGetChildSubObjects
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("AvailablePrinterCleaning.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Insert Static Non-Server Objects.
        /// </summary>
        /// <param name="nServerObjectId"></param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Widens the int server object id to long.
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Insert Static Non-Server Objects.
        /// </summary>
        /// <param name="nServerObjectId"></param>
        /// <returns></returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject subObject = null;

            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting AvailablePrinterCleaning[{1}]:FindServerObject({0})", nServerObjectId, OID_Long); } // Only output if debug logging is enabled.

            try
            {
                // This calls InternalFindServerObject
                subObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("AvailablePrinterCleaning.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (subObject != null)
                {
                    Logger.DoLog("AvailablePrinterCleaning[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, subObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("AvailablePrinterCleaning[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }

            return subObject;
        }

        /// <summary>
        /// Is the OID referenced in the AvailablePrinterCleaning hierarchy?
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Widens the int OID to long.
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Is the OID referenced in the AvailablePrinterCleaning hierarchy?
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                // Stays false if the search throws. That default value is what the finally block
                // logs.
                var bReturn = false;

                if (Logger.IsDebugEnabled) { Logger.DoLog("Starting AvailablePrinterCleaning[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long); } // Only output if debug logging is enabled.

                try
                {
                    // This calls InternalIsReferencedInHierarchy
                    bReturn = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception e)
                {
                    Logger.DoLog("AvailablePrinterCleaning.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    // Logged on every exit, including after an exception.
                    Logger.DoLog("AvailablePrinterCleaning[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReturn, OID_Long);
                }

                return bReturn;
            }
        }

        /// <summary>
        /// Undo the property set.
        /// </summary>
        /// <param name="operation"></param>
        void IUndo.Undo(UndoOperation operation)
        {
            // Rollback should only contain one property if not a create operation.
            var undoProperty = operation[0];

            // Only the first entry of the operation is read. Any further entries are ignored here.
            var propertyId = undoProperty.Id;
            object val = undoProperty.Value;

            switch (propertyId)
            {
                case PropertyId.AvailablePrinterCleaning_CleanerBaseType:
                    // The log shows the current value and the value being restored.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldCleanerBaseType + "] " + "Orig Value = [" + val + "].", "Undo");
                    // The current value is kept so the swap below can run in place.
                    var tempVar = _fieldCleanerBaseType;

                    // Restored directly, with no server call and no new rollback entry. The stored
                    // value must be a boxed PrinterCleanerBaseType.
                    _fieldCleanerBaseType = (PrinterCleanerBaseType)val;
                    val = tempVar;
                    break;
                case PropertyId.AvailablePrinterCleaning_Duo:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldDuo + "] " + "Orig Value = [" + val + "].", "Undo");
                    var fieldDuo = _fieldDuo;

                    // Restored locally only. The stored value must be a boxed bool.
                    _fieldDuo = (bool)val;
                    val = fieldDuo;
                    break;
                default:
                    // Property ids this class does not own go to the custom undo hook.
                    val = OnCustomUndo(propertyId, val);
                    break;
            }
        }

        /// <summary>
        /// Find an object locally.
        /// Does not check child objects!
        /// </summary>
        /// <param name="nOid">OID of local object.</param>
        /// <returns>Sub object.  If not found "null" will be returned.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // Widens the int OID to long.
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Find an object locally.
        /// Does not check child objects!
        /// </summary>
        /// <param name="nOid">OID of local object.</param>
        /// <returns>Sub object.  If not found "null" will be returned.</returns>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // Local object OID?
                if (OID_Long == nOid)
                {
                    // This object's own OID matches first, so the hook is only asked for other
                    // OIDs.
                    return this;
                }

                // Returns null from here when the hook finds nothing.
                return OnInternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("AvailablePrinterCleaning.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Find an object locally.
        /// Checks child objects recursively.
        /// </summary>
        /// <param name="nOid">OID of a sub object.</param>
        /// <returns>Sub object.  If not found "null" will be returned.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            // Widens the int OID to long.
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Find an object locally.
        /// Checks child objects recursively.
        /// </summary>
        /// <param name="nOid">OID of a sub object.</param>
        /// <returns>Sub object.  If not found "null" will be returned.</returns>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                // Local object OID?
                if (OID_Long == nOid)
                {
                    // This object is returned before any child is searched.
                    return this;
                }

                // Child objects are searched only through the hook.
                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("AvailablePrinterCleaning.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Insert Static Non-Server Objects.
        /// </summary>
        /// <param name="nServerObjectId"></param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            // Widens the int server object id to long.
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Insert Static Non-Server Objects.
        /// </summary>
        /// <param name="nServerObjectId"></param>
        /// <returns></returns>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // There is no local match to check here. The result is whatever the hook returns.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("AvailablePrinterCleaning.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Insert static non-server objects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded"></param>
        /// <param name="nHierarchyLevel"></param>
        /// <param name="dictServerObjects"></param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // Children are reported one level deeper than the caller. For example, a call with
                // 0 passes 1 to the hook.
                nHierarchyLevel++;

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("AvailablePrinterCleaning.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Get the list of child sub-objects.
        /// By default the *only* child sub-object that is returned is this object.
        /// </summary>
        /// <param name="childObjects">List of child sub-objects</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is always added before its children, so the list never comes back
                // without it.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("AvailablePrinterCleaning.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Check if this OID is referenced in this object (recursively!).
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Widens the int OID to long.
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Check if this OID is referenced in this object (recursively!).
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // Local object OID?
                if (OID_Long == nOid)
                {
                    // Its own OID counts as referenced, without asking the hook.
                    return true;
                }

                // For any other OID, the answer comes from the hook.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("AvailablePrinterCleaning.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
    }
}

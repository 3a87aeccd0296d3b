/*
 * Client-side proxy for a placing-area object held by a remote service. Each instance mirrors the
 * service's data contract in local fields and sends changes made through its setters and lane
 * dictionaries to the service, over a channel fetched from SessionManager on every call.
 * Constructors either create the remote object or wrap contract data, notifications or an
 * association that are already at hand, and every data-bearing path ends in LoadData. Remote calls
 * share one pattern: under LockObject, with a liveness check and retries on communication or
 * socket failures up to the session limit. Setters record old values with RollbackManager so
 * IUndo.Undo can restore them.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
#region Using Directives

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    using AssociationId = Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId;
    using ObjectStereotype = Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype;
    using PropertyId = Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId;
    using PropertyType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType;

#endregion

    /// <summary>
    /// Implements IProxy to expose its service channel, IUndo to restore properties recorded in
    /// RollbackManager, and IDeserializationCallback to rebind to a session after deserialization.
    /// StopEdge has only a getter, so it is replaced only by LoadData, update notifications or
    /// delete notifications. PlacementMode and CustomPlacementRangeLimit are written through the
    /// remote service first and then stored locally.
    /// </summary>
    [Serializable]
    public sealed class SPIPlacingArea : NonServerObjectBase, IProxy, IUndo, IDeserializationCallback
    {
        /// <summary>
        /// Composite child returned by StopEdge; null when the last loaded data carried none.
        /// LoadData keeps the same instance and reloads it when OID and object type both match, so
        /// references held elsewhere stay attached to live data.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StopEdge _fieldStopEdge;
        /// <summary>
        /// Aggregate reference set from loaded data, from update notifications, by the setter or by
        /// Undo. The setter and Undo detach an outgoing instance from the sub-object cache and
        /// clear its parent before replacing it.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacementRangeLimit _fieldCustomPlacementRangeLimit;
        /// <summary>
        /// Starts at Alternating, matching the DefaultValue attribute on PlacementMode, until
        /// LoadData, the setter or a notification overwrites it. LoadData casts the contract
        /// integer straight to the enum, so an integer with no named member is stored as it is.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementAreaPlacementMode _fieldPlacementMode = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementAreaPlacementMode.Alternating;
        /// <summary>
        /// Maps a lane number key to a vacuum tool setup proxy. It is created either by the
        /// notification and association constructors or by the first LoadData, and it stays null
        /// until one of them runs.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VacuumToolSetup> _fieldConveyorLaneVacuumToolSetup;
        /// <summary>
        /// Same shape and life cycle as the vacuum dictionary, but holding conveyor support tool
        /// setups under their own association id and handlers.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorSupportToolSetup> _fieldConveyorLaneSupportToolSetup;

        /// <summary>
        /// Creates the area on the service with optional initial values and loads the returned
        /// contract into this proxy. No session is passed to the base, so SessionInstance comes
        /// from whatever the base parameterless constructor provides. The whole creation runs
        /// inside a TransactionScope that commits once the retry loop has ended without an
        /// exception.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use SPIPlacingArea(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public SPIPlacingArea(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementAreaPlacementMode? objPlacementMode, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacementRangeLimit objCustomPlacementRangeLimit)
        {
            // The debug message is a fixed string; it does not include the argument values, so the
            // log does not show which mode or limit was requested.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting SPIPlacingArea((DataContractBizTypes.PlacementAreaPlacementMode)(int)objPlacementMode,objCustomPlacementRangeLimit==null?0:objCustomPlacementRangeLimit.OID)");
            }

            // The transaction opens before LockObject is taken, so it spans the remote create. An
            // exception rethrown from inside the loop leaves the using block before Commit runs.
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                // Retry counter handed by reference to ReliableChannelHelper, so the helper, not
                // this loop, advances it. With a limit of 3, the loop body runs while the counter
                // is 0, 1 or 2.
                Int32 nNbOfRetryAttempts = 0;
                // LockObject serializes remote calls and field updates on this instance. LoadData
                // takes the same lock again, and because C# lock is re-entrant on the owning
                // thread this nesting does not block.
                lock (LockObject)
                {
                    // The loop ends on success through break, when the counter reaches the limit,
                    // or when an unexpected exception is rethrown. If the limit is reached with no
                    // success, this code raises nothing and construction completes without
                    // LoadData having run.
                    while (nNbOfRetryAttempts < (UInt32)SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the service is marked dead and the session is not initializing,
                            // this pass only runs a liveness check and skips the create. During
                            // initialization the create goes ahead even if the service is not
                            // marked alive.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNbOfRetryAttempts);
                            }
                            else
                            {
                                // The contract object carries only the values the caller supplied;
                                // a null mode leaves PlacementMode_Int at whatever the contract
                                // type starts with.
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SPIPlacingArea proxyDataObject = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SPIPlacingArea();
                                if (objPlacementMode != null)
                                {
                                    // The enum's integer value is what goes to the service, and
                                    // LoadData casts the returned integer back to the enum.
                                    proxyDataObject.PlacementMode_Int = (Int32)objPlacementMode;
                                }
                                if (objCustomPlacementRangeLimit != null)
                                {
                                    // Only the OID of the given limit is sent, inside a fresh
                                    // contract object, so the service identifies the limit by OID
                                    // alone and none of its other values travel with it.
                                    proxyDataObject.CustomPlacementRangeLimit = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementRangeLimit
                                    {
                                        OID_Long = objCustomPlacementRangeLimit.OID_Long
                                    };
                                }
                                // The service returns the created object's contract, and LoadData
                                // turns it into this proxy's state, including the OID that all
                                // later remote calls pass.
                                LoadData(GetChannel().CreateWithInitialData(proxyDataObject));
                                // A successful call marks the service alive, so later loop passes
                                // and other proxies on the session skip the liveness check.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException exception)
                        {
                            // Communication and socket failures both go to the helper with the
                            // counter by reference; the loop then tries again only while the
                            // counter is still below the limit.
                            ReliableChannelHelper.HandleCommunicationError(ref nNbOfRetryAttempts, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNbOfRetryAttempts, exception, SessionInstance);
                        }
                        catch (System.Exception exception)
                        {
                            // Any other exception is logged at error level and rethrown unchanged,
                            // which abandons the remaining retries and skips the transaction
                            // commit.
                            Logger.DoLog("SPIPlacingArea(ProxyBizTypes.PlacementAreaPlacementMode? objPlacementMode,ProxyBiz.PlacementRangeLimit objCustomPlacementRangeLimit): Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                }

                // Reached only when the loop ended without an exception, which includes the case
                // where every attempt failed and the counter hit the limit.
                transaction.Commit();
            }
        }

            /// <summary>
            /// Same creation sequence as the single-session overload, but the caller's session goes
            /// to the base constructor. SessionInstance, the retry limit, the liveness flags and
            /// the channel lookup then all refer to that session.
            /// </summary>
            public SPIPlacingArea(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementAreaPlacementMode? objPlacementMode, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacementRangeLimit objCustomPlacementRangeLimit, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
                : base(session)
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting SPIPlacingArea((DataContractBizTypes.PlacementAreaPlacementMode)(int)objPlacementMode,objCustomPlacementRangeLimit==null?0:objCustomPlacementRangeLimit.OID)");
                }

                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    Int32 nNbOfRetryAttempts = 0;
                    lock (LockObject)
                    {
                        while (nNbOfRetryAttempts < (UInt32)SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNbOfRetryAttempts);
                                }
                                else
                                {
                                    // From here on the steps match the other overload: only
                                    // supplied values are put into the contract, and the limit is
                                    // passed by OID.
                                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SPIPlacingArea proxyDataObject = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SPIPlacingArea();
                                    if (objPlacementMode != null)
                                    {
                                        proxyDataObject.PlacementMode_Int = (Int32)objPlacementMode;
                                    }
                                    if (objCustomPlacementRangeLimit != null)
                                    {
                                        proxyDataObject.CustomPlacementRangeLimit = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementRangeLimit
                                        {
                                            OID_Long = objCustomPlacementRangeLimit.OID_Long
                                        };
                                    }
                                    // LoadData also registers this proxy in the session's object
                                    // cache as newly created, under the OID the service assigned.
                                    LoadData(GetChannel().CreateWithInitialData(proxyDataObject));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNbOfRetryAttempts, exception, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNbOfRetryAttempts, exception, SessionInstance);
                            }
                            catch (System.Exception exception)
                            {
                                Logger.DoLog("SPIPlacingArea(ProxyBizTypes.PlacementAreaPlacementMode? objPlacementMode,ProxyBiz.PlacementRangeLimit objCustomPlacementRangeLimit, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }

                    transaction.Commit();
                }
            }
        #region IDeserializationCallback Members

        /// <summary>
        /// Runs after binary deserialization has rebuilt the object graph. It binds the proxy to
        /// Session.InitializingSessionForDeserialization, registers resource objects in that
        /// session's static non-server cache under their current OID, and then restores parent
        /// links. Because _session is tested for null, a missing initializing session skips the
        /// cache registration but still runs SetParentsAfterDeserialization.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            SetParentsAfterDeserialization();
        }

        #endregion

        /// <summary>
        /// Creates an area on the service with no initial values. Unlike the overloads that take
        /// initial values, this one uses no TransactionScope; the create is a single retried remote
        /// call under the lock.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use SPIPlacingArea(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public SPIPlacingArea()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting SPIPlacingArea()");
            }

            Int32 nNbOfRetryAttempts = 0;
            lock (LockObject)
            {
                while (nNbOfRetryAttempts < (UInt32)SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNbOfRetryAttempts);
                        }
                        else
                        {
                            // Create takes no arguments, so the service chooses every initial
                            // value and returns them for LoadData to copy.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nNbOfRetryAttempts, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nNbOfRetryAttempts, exception, SessionInstance);
                    }
                    catch (System.Exception exception)
                    {
                        Logger.DoLog(@"SPIPlacingArea(): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
            }
        }



        /// <summary>
        /// Session-aware counterpart of the parameterless constructor. The session goes to the
        /// base, then the same retried Create and LoadData run, also without a transaction.
        /// </summary>
        public SPIPlacingArea(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting SPIPlacingArea()");
            }

            Int32 nNbOfRetryAttempts = 0;
            lock (LockObject)
            {
                while (nNbOfRetryAttempts < (UInt32)SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNbOfRetryAttempts);
                        }
                        else
                        {
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nNbOfRetryAttempts, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nNbOfRetryAttempts, exception, SessionInstance);
                    }
                    catch (System.Exception exception)
                    {
                        Logger.DoLog(@"SPIPlacingArea(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Wraps contract data already received as part of a parent's graph, so no remote call is
        /// made. The parent is set before LoadData, with true for the parent-OID-only flag, and
        /// afterwards the proxy is added to the parent's server-object sub-object cache.
        /// </summary>
        internal SPIPlacingArea(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SPIPlacingArea data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Like the previous overload but for data reached through a known association: the
        /// parent-OID-only flag is false, and the association id is stored in _aid after LoadData.
        /// OnUpdatedAssociation later sends that id to the service.
        /// </summary>
        internal SPIPlacingArea(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SPIPlacingArea data, IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a create notification instead of contract data, so LoadData never
        /// runs here. The base receives the notification and the object type is set explicitly. Any
        /// update packets bundled with the create are applied next; they touch only the scalar and
        /// reference members. Then both lane dictionaries are created empty with their handlers,
        /// and the proxy is marked loaded.
        /// </summary>
        internal SPIPlacingArea(IObject parent, NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.SPIPlacingArea);
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // A one-element list holding false is passed as the dictionary's multiple-assignment
            // setting; the same shape is used for both dictionaries here and in LoadData.
            List<bool> vacuumMultipleAssignment = new List<bool> { false };
            // Giving the association id and subscribing the three events ties the dictionary's
            // adding, removing and clearing to the handlers below, which forward each change to
            // the service.
            this._fieldConveyorLaneVacuumToolSetup = new DictionaryProxy<int, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VacuumToolSetup>(this.SessionInstance, this, AssociationId.SPIPlacingArea_m_spConveyorLaneVacuumToolSetup, false, vacuumMultipleAssignment);
            this._fieldConveyorLaneVacuumToolSetup.DictionaryAdding += new DictionaryChangeEvent(this.OnConveyorLaneVacuumToolSetupAdding);
            this._fieldConveyorLaneVacuumToolSetup.DictionaryRemoving += new DictionaryChangeEvent(this.OnConveyorLaneVacuumToolSetupRemoving);
            this._fieldConveyorLaneVacuumToolSetup.DictionaryClearing += new DictionaryChangeEvent(this.OnConveyorLaneVacuumToolSetupClearing);

            List<bool> supportMultipleAssignment = new List<bool> { false };
            this._fieldConveyorLaneSupportToolSetup = new DictionaryProxy<int, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorSupportToolSetup>(this.SessionInstance, this, AssociationId.SPIPlacingArea_m_spConveyorLaneSupportToolSetup, false, supportMultipleAssignment);
            this._fieldConveyorLaneSupportToolSetup.DictionaryAdding += new DictionaryChangeEvent(this.OnConveyorLaneSupportToolSetupAdding);
            this._fieldConveyorLaneSupportToolSetup.DictionaryRemoving += new DictionaryChangeEvent(this.OnConveyorLaneSupportToolSetupRemoving);
            this._fieldConveyorLaneSupportToolSetup.DictionaryClearing += new DictionaryChangeEvent(this.OnConveyorLaneSupportToolSetupClearing);

            // From this point a LoadData call on a resource object returns immediately, because
            // LoadData tests IsLoaded together with IsResourceObject.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty proxy for a sub-object under a known association without contract data
        /// or a notification. No update packets are applied and no remote call is made; only the
        /// dictionaries are wired, the association id is stored, and the proxy is marked loaded.
        /// </summary>
        internal SPIPlacingArea(IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.SPIPlacingArea);

            List<bool> vacuumMultipleAssignment = new List<bool> { false };
            this._fieldConveyorLaneVacuumToolSetup = new DictionaryProxy<int, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VacuumToolSetup>(this.SessionInstance, this, AssociationId.SPIPlacingArea_m_spConveyorLaneVacuumToolSetup, false, vacuumMultipleAssignment);
            this._fieldConveyorLaneVacuumToolSetup.DictionaryAdding += new DictionaryChangeEvent(this.OnConveyorLaneVacuumToolSetupAdding);
            this._fieldConveyorLaneVacuumToolSetup.DictionaryRemoving += new DictionaryChangeEvent(this.OnConveyorLaneVacuumToolSetupRemoving);
            this._fieldConveyorLaneVacuumToolSetup.DictionaryClearing += new DictionaryChangeEvent(this.OnConveyorLaneVacuumToolSetupClearing);

            List<bool> supportMultipleAssignment = new List<bool> { false };
            this._fieldConveyorLaneSupportToolSetup = new DictionaryProxy<int, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorSupportToolSetup>(this.SessionInstance, this, AssociationId.SPIPlacingArea_m_spConveyorLaneSupportToolSetup, false, supportMultipleAssignment);
            this._fieldConveyorLaneSupportToolSetup.DictionaryAdding += new DictionaryChangeEvent(this.OnConveyorLaneSupportToolSetupAdding);
            this._fieldConveyorLaneSupportToolSetup.DictionaryRemoving += new DictionaryChangeEvent(this.OnConveyorLaneSupportToolSetupRemoving);
            this._fieldConveyorLaneSupportToolSetup.DictionaryClearing += new DictionaryChangeEvent(this.OnConveyorLaneSupportToolSetupClearing);

            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        #region IProxy methods

        /// <summary>
        /// Copies a contract snapshot into this proxy. Every data-bearing constructor, Reload and
        /// LoadDataFromBase end here. Scalars are overwritten, single references are reused when
        /// OID and type match, and each lane dictionary is either built on first load or reconciled
        /// key by key against the data. IsLoaded is false while this runs and true again at the
        /// end, unless an exception escapes.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SPIPlacingArea data)
        {
            lock (LockObject)
            {
                // A resource object that is already loaded ignores any later data completely, so
                // even Reload cannot change it.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                // Unlike the constructor messages, this log call is not guarded by IsDebugEnabled,
                // so it runs on every load.
                Logger.DoLog(@"Loading SPIPlacingArea with OID: {0}", data.OID_Long);

                // Indicate that object is being loaded!
                IsLoaded = false;
                // A negative OID that appears in the session's MapOids is replaced by its mapped
                // value before use. For example, if the map holds -5 mapped to 1200, data carrying
                // -5 is rewritten in place to 1200, and the caller's contract object is changed
                // too.
                if ((data.OID_Long < 0) && (SessionInstance.MapOids.ContainsKey(data.OID_Long)))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // SetOid and base.LoadData run before the cache insert, because the insert keys on
                // OID_Long.
                SetOid(data.OID_Long);
                base.LoadData(data);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                #region Load own properties

                this._fieldPlacementMode = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementAreaPlacementMode) data.PlacementMode_Int;

                // The current StopEdge proxy is reloaded in place when both OID and object type
                // match. Otherwise ObjectInstanceHelper fetches or builds a proxy with
                // bCreateObject false, parented to this area under the StopEdge association.
                // Absent data clears the reference.
                if (data.StopEdge != null)
                {
                    if (this._fieldStopEdge != null && this._fieldStopEdge.OID_Long == data.StopEdge.OID_Long && ((int) this._fieldStopEdge.ObjectType) == data.StopEdge.ObjectType_Int)
                    {
                        this._fieldStopEdge.LoadData(data.StopEdge);
                    }
                    else
                    {
                        this._fieldStopEdge = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopEdge, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StopEdge>(this.SessionInstance, data.StopEdge, this, AssociationId.SPIPlacingArea_m_spStopEdge, false /*bCreateObject*/);
                    }
                }
                else
                {
                    this._fieldStopEdge = null;
                }

                // Same reuse-or-replace rule as StopEdge, keyed on OID and object type, under the
                // custom range limit association.
                if (data.CustomPlacementRangeLimit != null)
                {
                    if (this._fieldCustomPlacementRangeLimit != null && this._fieldCustomPlacementRangeLimit.OID_Long == data.CustomPlacementRangeLimit.OID_Long && ((int) this._fieldCustomPlacementRangeLimit.ObjectType) == data.CustomPlacementRangeLimit.ObjectType_Int)
                    {
                        this._fieldCustomPlacementRangeLimit.LoadData(data.CustomPlacementRangeLimit);
                    }
                    else
                    {
                        this._fieldCustomPlacementRangeLimit = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementRangeLimit, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacementRangeLimit>(this.SessionInstance, data.CustomPlacementRangeLimit, this, AssociationId.SPIPlacingArea_m_spCustomPlacementRangeLimit, false /*bCreateObject*/);
                    }
                }
                else
                {
                    this._fieldCustomPlacementRangeLimit = null;
                }

                // When no dictionary exists yet, it is built here. Resource objects get a plain
                // dictionary with neither association id nor handlers, so this class sends no
                // service calls for edits to it. Other objects get the association-bound
                // dictionary with the three handlers.
                if (this._fieldConveyorLaneVacuumToolSetup == null)
                {
                    List<bool> multipleAssignment = new List<bool> { false };
                    if (this.IsResourceObject)
                    {
                        this._fieldConveyorLaneVacuumToolSetup = new DictionaryProxy<int, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VacuumToolSetup>(this.SessionInstance, this, false, multipleAssignment);
                    }
                    else
                    {
                        this._fieldConveyorLaneVacuumToolSetup = new DictionaryProxy<int, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VacuumToolSetup>(this.SessionInstance, this, AssociationId.SPIPlacingArea_m_spConveyorLaneVacuumToolSetup, false, multipleAssignment);
                        this._fieldConveyorLaneVacuumToolSetup.DictionaryAdding += new DictionaryChangeEvent(this.OnConveyorLaneVacuumToolSetupAdding);
                        this._fieldConveyorLaneVacuumToolSetup.DictionaryRemoving += new DictionaryChangeEvent(this.OnConveyorLaneVacuumToolSetupRemoving);
                        this._fieldConveyorLaneVacuumToolSetup.DictionaryClearing += new DictionaryChangeEvent(this.OnConveyorLaneVacuumToolSetupClearing);
                    }

                    // Each incoming value is resolved to a proxy whose parent is the dictionary
                    // rather than this area, then added with AddInternal. A null dictionary in the
                    // data leaves the new dictionary empty.
                    if (data.ConveyorLaneVacuumToolSetup != null)
                    {
                        foreach (KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolSetup> dataDictConveyorLaneVacuumToolSetup in data.ConveyorLaneVacuumToolSetup)
                        {
                            int key = dataDictConveyorLaneVacuumToolSetup.Key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolSetup value = dataDictConveyorLaneVacuumToolSetup.Value;
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VacuumToolSetup valueProxyObject =
                            ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolSetup
                            , Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VacuumToolSetup>(this.SessionInstance, value, this._fieldConveyorLaneVacuumToolSetup
                            , AssociationId.SPIPlacingArea_m_spConveyorLaneVacuumToolSetup, false /*bCreateObject*/);
                            this._fieldConveyorLaneVacuumToolSetup.AddInternal(key, valueProxyObject, -1);
                        }
                    }
                }
                else
                {
                    // Later loads reconcile instead of rebuilding. The helper returns the current
                    // entries to delete and fills dictItemsToLoadFromData through its out
                    // parameter, both worked out against the incoming data.
                    if (data.ConveyorLaneVacuumToolSetup != null)
                    {
                        Dictionary<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolSetup> dictItemsToLoadFromData;
                        Dictionary<int, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VacuumToolSetup> dictItemsToDelete =
                            CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType
                            <int, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VacuumToolSetup, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolSetup>
                            (this._fieldConveyorLaneVacuumToolSetup, data.ConveyorLaneVacuumToolSetup, out dictItemsToLoadFromData);

                        // For each incoming entry, a new key is added, a present key that is
                        // listed for reload is removed and re-added with the resolved proxy, and
                        // any other present key is left alone. Example: current {1: A, 2: B}, data
                        // {2: B', 3: C}, with 2 listed for reload and 1 for delete; then 3 is
                        // added, 2 becomes B', and 1 is removed below.
                        foreach (KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolSetup> dataDictConveyorLaneVacuumToolSetup in data.ConveyorLaneVacuumToolSetup)
                        {
                            int key = dataDictConveyorLaneVacuumToolSetup.Key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolSetup value = dataDictConveyorLaneVacuumToolSetup.Value;
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VacuumToolSetup valueProxyObject =
                            ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolSetup, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VacuumToolSetup>(this.SessionInstance, value, this._fieldConveyorLaneVacuumToolSetup
                            , AssociationId.SPIPlacingArea_m_spConveyorLaneVacuumToolSetup, false /*bCreateObject*/);

                            if (!this._fieldConveyorLaneVacuumToolSetup.ContainsKey(key))
                            {
                                this._fieldConveyorLaneVacuumToolSetup.AddInternal(key, valueProxyObject, -1);
                            }
                            else if (dictItemsToLoadFromData.ContainsKey(key))
                            {
                                this._fieldConveyorLaneVacuumToolSetup.RemoveInternal(key);
                                this._fieldConveyorLaneVacuumToolSetup.AddInternal(key, valueProxyObject, -1);
                            }
                            else
                            {
                                // Reached only for keys already present and not listed for reload;
                                // the assertion restates what the first test already established.
                                Debug.Assert(this._fieldConveyorLaneVacuumToolSetup.ContainsKey(key));
                            }
                        }

                        // Removals happen only after all additions and replacements, and only for
                        // keys the helper listed.
                        foreach (KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VacuumToolSetup> obj in dictItemsToDelete)
                        {
                            this._fieldConveyorLaneVacuumToolSetup.RemoveInternal(obj.Key);
                        }

                        // In a second pass after all removals, each non-null removed value is
                        // parented to the dictionary again and added back to its server-object
                        // sub-object cache.
                        foreach (KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VacuumToolSetup> obj in dictItemsToDelete)
                        {
                            if (obj.Value != null)
                            {
                                obj.Value.SetParent(this._fieldConveyorLaneVacuumToolSetup, false /*bSetParentOidOnly*/, true /*bSetParentObject*/);
                                obj.Value.AddToServerObjectSubObjectCache(_fieldConveyorLaneVacuumToolSetup);
                            }
                        }
                    }
                    else
                    {
                        // Null data for an existing dictionary empties it with ClearInternal.
                        this._fieldConveyorLaneVacuumToolSetup.ClearInternal();
                    }
                }

                // The support tool dictionary goes through the same create-or-reconcile steps,
                // with its own association id and handlers.
                if (this._fieldConveyorLaneSupportToolSetup == null)
                {
                    List<bool> multipleAssignment = new List<bool> { false };
                    if (this.IsResourceObject)
                    {
                        this._fieldConveyorLaneSupportToolSetup = new DictionaryProxy<int, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorSupportToolSetup>(this.SessionInstance, this, false, multipleAssignment);
                    }
                    else
                    {
                        this._fieldConveyorLaneSupportToolSetup = new DictionaryProxy<int, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorSupportToolSetup>(this.SessionInstance, this, AssociationId.SPIPlacingArea_m_spConveyorLaneSupportToolSetup, false, multipleAssignment);
                        this._fieldConveyorLaneSupportToolSetup.DictionaryAdding += new DictionaryChangeEvent(this.OnConveyorLaneSupportToolSetupAdding);
                        this._fieldConveyorLaneSupportToolSetup.DictionaryRemoving += new DictionaryChangeEvent(this.OnConveyorLaneSupportToolSetupRemoving);
                        this._fieldConveyorLaneSupportToolSetup.DictionaryClearing += new DictionaryChangeEvent(this.OnConveyorLaneSupportToolSetupClearing);
                    }

                    if (data.ConveyorLaneSupportToolSetup != null)
                    {
                        foreach (KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorSupportToolSetup> dataDictConveyorLaneSupportToolSetup in data.ConveyorLaneSupportToolSetup)
                        {
                            int key = dataDictConveyorLaneSupportToolSetup.Key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorSupportToolSetup value = dataDictConveyorLaneSupportToolSetup.Value;
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorSupportToolSetup valueProxyObject =
                            ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorSupportToolSetup
                            , Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorSupportToolSetup>(this.SessionInstance, value, this._fieldConveyorLaneSupportToolSetup
                            , AssociationId.SPIPlacingArea_m_spConveyorLaneSupportToolSetup, false /*bCreateObject*/);
                            this._fieldConveyorLaneSupportToolSetup.AddInternal(key, valueProxyObject, -1);
                        }
                    }
                }
                else
                {
                    if (data.ConveyorLaneSupportToolSetup != null)
                    {
                        Dictionary<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorSupportToolSetup> dictItemsToLoadFromData;
                        Dictionary<int, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorSupportToolSetup> dictItemsToDelete =
                            CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType
                            <int, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorSupportToolSetup, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorSupportToolSetup>
                            (this._fieldConveyorLaneSupportToolSetup, data.ConveyorLaneSupportToolSetup, out dictItemsToLoadFromData);

                        foreach (KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorSupportToolSetup> dataDictConveyorLaneSupportToolSetup in data.ConveyorLaneSupportToolSetup)
                        {
                            int key = dataDictConveyorLaneSupportToolSetup.Key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorSupportToolSetup value = dataDictConveyorLaneSupportToolSetup.Value;
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorSupportToolSetup valueProxyObject =
                            ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorSupportToolSetup, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorSupportToolSetup>(this.SessionInstance, value, this._fieldConveyorLaneSupportToolSetup
                            , AssociationId.SPIPlacingArea_m_spConveyorLaneSupportToolSetup, false /*bCreateObject*/);

                            // Same per-key rule as the vacuum dictionary: add new keys, replace
                            // keys listed for reload, keep every other key.
                            if (!this._fieldConveyorLaneSupportToolSetup.ContainsKey(key))
                            {
                                this._fieldConveyorLaneSupportToolSetup.AddInternal(key, valueProxyObject, -1);
                            }
                            else if (dictItemsToLoadFromData.ContainsKey(key))
                            {
                                this._fieldConveyorLaneSupportToolSetup.RemoveInternal(key);
                                this._fieldConveyorLaneSupportToolSetup.AddInternal(key, valueProxyObject, -1);
                            }
                            else
                            {
                                Debug.Assert(this._fieldConveyorLaneSupportToolSetup.ContainsKey(key));
                            }
                        }

                        foreach (KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorSupportToolSetup> obj in dictItemsToDelete)
                        {
                            this._fieldConveyorLaneSupportToolSetup.RemoveInternal(obj.Key);
                        }

                        foreach (KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorSupportToolSetup> obj in dictItemsToDelete)
                        {
                            if (obj.Value != null)
                            {
                                obj.Value.SetParent(this._fieldConveyorLaneSupportToolSetup, false /*bSetParentOidOnly*/, true /*bSetParentObject*/);
                                obj.Value.AddToServerObjectSubObjectCache(_fieldConveyorLaneSupportToolSetup);
                            }
                        }
                    }
                    else
                    {
                        this._fieldConveyorLaneSupportToolSetup.ClearInternal();
                    }
                }

                #endregion

                // Resource objects are also registered in the session's static non-server cache,
                // the same cache OnDeserialization fills.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                UpdateObjectType(ObjectType.SPIPlacingArea);
                // The completion hook runs before IsLoaded turns true, so code in
                // OnLoadDataComplete still sees the proxy as loading.
                OnLoadDataComplete(data);

                IsLoaded = true;
            }
        }

        /// <summary>
        /// Entry point for callers that hold only the base contract type. Data of any other derived
        /// type is ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SPIPlacingArea derivedObject = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SPIPlacingArea;
            if (derivedObject != null)
            {
                LoadData(derivedObject);
            }
        }

        /// <summary>
        /// Fetches the current contract by OID, parent id and server object id and passes it to
        /// LoadData, with the same retry loop but no transaction. For a loaded resource object
        /// LoadData returns at once, so the fetched data is dropped.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting SPIPlacingArea.Reload()");
            }

            Int32 nNbOfRetryAttempts = 0;
            lock (LockObject)
            {
                while (nNbOfRetryAttempts < (UInt32)SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNbOfRetryAttempts);
                        }
                        else
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SPIPlacingArea contractData = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            LoadData(contractData);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nNbOfRetryAttempts, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nNbOfRetryAttempts, exception, SessionInstance);
                    }
                    catch (System.Exception exception)
                    {
                        Logger.DoLog(@"SPIPlacingArea.Reload(): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Runs when an entry is added to the association-bound vacuum dictionary. It checks that
        /// the value belongs to this session, then sends the lane key and the value's OID to the
        /// service inside a transaction. There is no retry loop, so a communication failure reaches
        /// the dictionary caller and the transaction is not committed.
        /// </summary>
        private Int64 OnConveyorLaneVacuumToolSetupAdding(object sender, DictionaryChangeArgs args)
        {
            // Every handler in this group returns -1 whatever the service does.
            Int64 newValueOidLong = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Value);

                lock (LockObject)
                {
                    // The key is cast to int and the value to VacuumToolSetup; a value of another
                    // type throws InvalidCastException, and a null value reaching this line throws
                    // NullReferenceException at OID_Long.
                    GetChannel().ConveyorLaneVacuumToolSetupAdd_Long(OID_Long, ParentId_Long, ServerObjectId, (int)args.Key, ((VacuumToolSetup)args.Value).OID_Long);
                }

                transaction.Commit();
            }
            return newValueOidLong;
        }

        /// <summary>
        /// Unlike the add handler, there is no session check here, and only the lane key is sent to
        /// the service.
        /// </summary>
        private Int64 OnConveyorLaneVacuumToolSetupRemoving(object sender, DictionaryChangeArgs args)
        {
            Int64 newValueOidLong = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().ConveyorLaneVacuumToolSetupRemove_Long(OID_Long, ParentId_Long, ServerObjectId, (int)args.Key);
                }

                transaction.Commit();
            }
            return newValueOidLong;
        }

        /// <summary>
        /// Clears the whole remote dictionary in one call; the event arguments are not read.
        /// </summary>
        private Int64 OnConveyorLaneVacuumToolSetupClearing(object sender, DictionaryChangeArgs args)
        {
            Int64 newValueOidLong = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().ConveyorLaneVacuumToolSetupClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                }

                transaction.Commit();
            }
            return newValueOidLong;
        }

        /// <summary>
        /// Same as the vacuum add handler, but for support tool setups: it checks the value's
        /// session and sends the key with the ConveyorSupportToolSetup OID.
        /// </summary>
        private Int64 OnConveyorLaneSupportToolSetupAdding(object sender, DictionaryChangeArgs args)
        {
            Int64 newValueOidLong = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Value);

                lock (LockObject)
                {
                    GetChannel().ConveyorLaneSupportToolSetupAdd_Long(OID_Long, ParentId_Long, ServerObjectId, (int)args.Key, ((ConveyorSupportToolSetup)args.Value).OID_Long);
                }

                transaction.Commit();
            }
            return newValueOidLong;
        }

        /// <summary>
        /// Sends only the lane key for the support dictionary, inside its own transaction and
        /// without retries.
        /// </summary>
        private Int64 OnConveyorLaneSupportToolSetupRemoving(object sender, DictionaryChangeArgs args)
        {
            Int64 newValueOidLong = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().ConveyorLaneSupportToolSetupRemove_Long(OID_Long, ParentId_Long, ServerObjectId, (int)args.Key);
                }

                transaction.Commit();
            }
            return newValueOidLong;
        }

        /// <summary>
        /// Clears the remote support dictionary in one call; the arguments are not read.
        /// </summary>
        private Int64 OnConveyorLaneSupportToolSetupClearing(object sender, DictionaryChangeArgs args)
        {
            Int64 newValueOidLong = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().ConveyorLaneSupportToolSetupClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                }

                transaction.Commit();
            }
            return newValueOidLong;
        }
        #endregion                
        #region Methods of Interface IProxy

        /// <summary>
        /// Returns the service channel for this proxy's session, fetched anew on each call like
        /// every other use of GetChannel.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion


        #region Properties

        /// <summary>
        /// Composite child exposed read-only; it is replaced only by LoadData, update notifications
        /// or delete notifications, and it may be null.
        /// </summary>
        [DocumentationAttribute("Contains information about all stoppers of the placing area.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StopEdge StopEdge
        {
            get
            {
                return _fieldStopEdge;
            }
        }

        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementAreaPlacementMode.Alternating)]
        [DocumentationAttribute("Specifies the placement mode of the placement area.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementAreaPlacementMode PlacementMode
        {
            get
            {
                return _fieldPlacementMode;
            }
            // Assigning the current value does nothing. Otherwise the service is updated first,
            // and only after that succeeds is the old value recorded in RollbackManager and the
            // field changed, all in one transaction. A rethrown failure or exhausted retries leave
            // the field unchanged.
            set
            {
                if (_fieldPlacementMode.Equals(value))
                {
                    return;
                }

                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    Int32 nNbOfRetryAttempts = 0;
                    lock (LockObject)
                    {
                        while (nNbOfRetryAttempts < (UInt32)SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNbOfRetryAttempts);
                                }
                                else
                                {
                                    GetChannel().set_PlacementMode_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (Int32) value);
                                    // The value is recorded before it is overwritten; IUndo.Undo
                                    // later receives it back as the value to restore.
                                    RollbackManager.Set(_fieldPlacementMode, PropertyId.SPIPlacingArea_PlacementMode, this);
                                    _fieldPlacementMode = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNbOfRetryAttempts, exception, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNbOfRetryAttempts, exception, SessionInstance);
                            }
                            catch (System.Exception exception)
                            {
                                Logger.DoLog("SPIPlacingArea:ProxyBizTypes.PlacementAreaPlacementMode PlacementMode: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }

                    transaction.Commit();
                }
            }
        }

        [DocumentationAttribute("Defines a custom setting of the placement range limits which overrides the settings of the station type")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Aggregate)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacementRangeLimit CustomPlacementRangeLimit
        {
            get
            {
                return _fieldCustomPlacementRangeLimit;
            }
            // Returns early only when a current limit exists and equals the new one, so with no
            // current limit even a null assignment reaches the service. The new value must share
            // this proxy's session. On success the old limit is detached, the service gets the new
            // OID or null, the old value is recorded for rollback, and a new limit is attached as
            // a child.
            set
            {
                if (_fieldCustomPlacementRangeLimit != null && _fieldCustomPlacementRangeLimit.Equals(value))
                {
                    return;
                }

                ValidateObjectSessionInstances(value);

                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    Int32 nNbOfRetryAttempts = 0;
                    lock (LockObject)
                    {
                        while (nNbOfRetryAttempts < (UInt32)SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNbOfRetryAttempts);
                                }
                                else
                                {
                                    // The outgoing limit is removed from the sub-object cache and
                                    // loses its parent only when it differs from the incoming one.
                                    if (_fieldCustomPlacementRangeLimit != null && (_fieldCustomPlacementRangeLimit != value))
                                    {
                                        _fieldCustomPlacementRangeLimit.RemoveFromSubObjectCacheAndSetParentNull();
                                    }

                                    if (value != null)
                                    {
                                        GetChannel().set_CustomPlacementRangeLimit_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                        RollbackManager.Set(_fieldCustomPlacementRangeLimit, PropertyId.SPIPlacingArea_CustomPlacementRangeLimit, this);
                                        _fieldCustomPlacementRangeLimit = value;
                                        // The new limit is parented to this area and cached under
                                        // it, the same steps Undo takes when it puts a limit back.
                                        _fieldCustomPlacementRangeLimit.SetParent(this, false, true);
                                        _fieldCustomPlacementRangeLimit.AddToServerObjectSubObjectCache(this);
                                    }
                                    else
                                    {
                                        // Null clears the link on the service; the old limit is
                                        // still recorded, so Undo can reattach it.
                                        GetChannel().set_CustomPlacementRangeLimit_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                        RollbackManager.Set(_fieldCustomPlacementRangeLimit, PropertyId.SPIPlacingArea_CustomPlacementRangeLimit, this);
                                        _fieldCustomPlacementRangeLimit = null;
                                    }
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNbOfRetryAttempts, exception, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNbOfRetryAttempts, exception, SessionInstance);
                            }
                            catch (System.Exception exception)
                            {
                                Logger.DoLog("SPIPlacingArea:ProxyBiz.PlacementRangeLimit CustomPlacementRangeLimit: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }

                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Returns the live dictionary itself, which is null until a constructor or LoadData
        /// creates it; for non-resource objects it carries the service handlers defined above.
        /// </summary>
        [DocumentationAttribute("Setup of the vacuum tools per conveyor lane.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType(@"int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.VacuumToolSetupCollection_Token1)]
        [CollectionType(@"VacuumToolSetup", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.VacuumToolSetupCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VacuumToolSetup> ConveyorLaneVacuumToolSetup
        {
            get
            {
                return _fieldConveyorLaneVacuumToolSetup;
            }
        }

        /// <summary>
        /// Returns the live support dictionary, with the same null and handler rules as the vacuum
        /// dictionary.
        /// </summary>
        [DocumentationAttribute("Maps the conveyor lane (1, 2)  to a setup of an conveyor support tool.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType(@"int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.ConveyorSupportToolSetupCollection_Token1)]
        [CollectionType(@"ConveyorSupportToolSetup", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ConveyorSupportToolSetupCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorSupportToolSetup> ConveyorLaneSupportToolSetup
        {
            get
            {
                return _fieldConveyorLaneSupportToolSetup;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Tells the service that this object's association changed, sending the stored _aid with
        /// the usual retry loop and no transaction. In this class _aid is assigned only by the
        /// constructors that take an association id.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting SPIPlacingArea.OnUpdatedAssociation()");
            }

            Int32 nNbOfRetryAttempts = 0;
            lock (LockObject)
            {
                while (nNbOfRetryAttempts < (UInt32)SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNbOfRetryAttempts);
                        }
                        else
                        {
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int) _aid);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nNbOfRetryAttempts, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nNbOfRetryAttempts, exception, SessionInstance);
                    }
                    catch (System.Exception exception)
                    {
                        Logger.DoLog(@"SPIPlacingArea.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the ISPIPlacingArea service contract for this proxy's session by name. Every
        /// remote call in the class goes through here, so a change to the name string affects all
        /// of them.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ISPIPlacingArea GetChannel()
        {
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ISPIPlacingArea>("ISPIPlacingArea", SessionInstance);
        }

        #endregion
        
        #region Methods of Interface IDealWithNotification

        /// <summary>
        /// Dispatches a create notification by its association id. Single references are filled
        /// only when absent or still at OID 0, dictionary associations go to the matching
        /// dictionary, and any other id goes to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            switch ((AssociationId) notificationCreate.AID_Int)
            {
                case AssociationId.SPIPlacingArea_m_spStopEdge:
                    // A null reference, or one whose OID is still 0, is replaced by the object
                    // from the notification; an existing one with a real OID is kept.
                    if (this._fieldStopEdge == null || this._fieldStopEdge.OID_Long == 0)
                    {
                        this._fieldStopEdge = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<StopEdge>(SessionInstance, notificationCreate, this);
                    }
                    else
                    {
                        // The object has already been created locally
                        // Nothing to do!
                        Debug.Assert(_fieldStopEdge.SessionInstance != null);
                        Debug.Assert(_fieldStopEdge.OID_Long != 0);
                        Debug.Assert(_fieldStopEdge.Parent == this);
                        Debug.Assert(_fieldStopEdge.ServerParent == this);
                    }
                    break;
                case AssociationId.SPIPlacingArea_m_spCustomPlacementRangeLimit:
                    if (this._fieldCustomPlacementRangeLimit == null || this._fieldCustomPlacementRangeLimit.OID_Long == 0)
                    {
                        this._fieldCustomPlacementRangeLimit = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<PlacementRangeLimit>(SessionInstance, notificationCreate, this);
                    }
                    else
                    {
                        // The object has already been created locally
                        // Nothing to do!
                        Debug.Assert(_fieldCustomPlacementRangeLimit.SessionInstance != null);
                        Debug.Assert(_fieldCustomPlacementRangeLimit.OID_Long != 0);
                        Debug.Assert(_fieldCustomPlacementRangeLimit.Parent == this);
                        Debug.Assert(_fieldCustomPlacementRangeLimit.ServerParent == this);
                    }

                    break;
                case AssociationId.SPIPlacingArea_m_spConveyorLaneVacuumToolSetup:
                        // The dictionary must already exist here, because it is used without a
                        // null check.
                        this._fieldConveyorLaneVacuumToolSetup.ProcessCreateNotification((NotificationCreateSubObject)notificationCreate);
                    break;
                case AssociationId.SPIPlacingArea_m_spConveyorLaneSupportToolSetup:
                        this._fieldConveyorLaneSupportToolSetup.ProcessCreateNotification((NotificationCreateSubObject)notificationCreate);
                    break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Checks the two single references first, then each dictionary, then the custom hook, and
        /// returns true at the first member that held the deleted OID. For a matching reference,
        /// the sub-object is also removed from the named server parent when one exists, and the
        /// field is cleared. Both dictionaries are used without null checks.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if (_fieldStopEdge != null && _fieldStopEdge.OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldStopEdge);
                }

                _fieldStopEdge = null;
                return true;
            }

            if (_fieldCustomPlacementRangeLimit != null && _fieldCustomPlacementRangeLimit.OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldCustomPlacementRangeLimit);
                }

                _fieldCustomPlacementRangeLimit = null;
                return true;
            }

            if (_fieldConveyorLaneVacuumToolSetup.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldConveyorLaneSupportToolSetup.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }

            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        /// <exclude />
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Applies each packet in order; the property id picks the field, and
            // SetVersionAndUpdate gets the packet's version together with the new value. The
            // dictionary properties have no case here and fall through to the custom hook.
            foreach (var packet in notificationUpdate.Packets)
            {
                int nNewVersion = packet.Version;

                switch ((PropertyId) packet.PropertyId_Int)
                {
                    case PropertyId.SPIPlacingArea_StopEdge:
                        SetVersionAndUpdate(PropertyId.SPIPlacingArea_StopEdge, nNewVersion, ref this._fieldStopEdge, (StopEdge) packet.NewValue);
                        break;
                    case PropertyId.SPIPlacingArea_PlacementMode:
                        // The enum case unboxes NewValue, so it must hold a boxed
                        // PlacementAreaPlacementMode or its underlying integer type; a null value
                        // throws.
                        SetVersionAndUpdate(PropertyId.SPIPlacingArea_PlacementMode, nNewVersion, ref this._fieldPlacementMode, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementAreaPlacementMode)packet.NewValue);
                        break;
                    case PropertyId.SPIPlacingArea_CustomPlacementRangeLimit:
                        SetVersionAndUpdate(PropertyId.SPIPlacingArea_CustomPlacementRangeLimit, nNewVersion, ref this._fieldCustomPlacementRangeLimit, (PlacementRangeLimit) packet.NewValue);
                        break;
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        #endregion

        #region Methods of Interface IServerObject

        /// <summary>
        /// The int overload widens to long and delegates, so negative values keep their sign.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Public wrapper around InternalFindObject. It logs failures at error level and rethrows
        /// them, and in finally it logs the outcome. After an exception, that outcome is logged as
        /// not found.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting SPIPlacingArea[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                foundObject = InternalFindObject(nOid);
            }
            catch (System.Exception exception)
            {
                Logger.DoLog(@"SPIPlacingArea.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog(@"SPIPlacingArea[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog(@"SPIPlacingArea[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }

            return foundObject;
        }
        /// <summary>
        /// The int overload widens to long and delegates to the deep search.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same wrapper shape as FindObject, around InternalFindObjectDeep, with the outcome logged
        /// in finally.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting SPIPlacingArea[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            try
            {
                foundObject = InternalFindObjectDeep(nOid);
            }
            catch (System.Exception exception)
            {
                Logger.DoLog(@"SPIPlacingArea.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog(@"SPIPlacingArea[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog(@"SPIPlacingArea[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
            return foundObject;
        }

        /// <summary>
        /// A null dictionary is rejected before anything is logged. Results accumulate in the
        /// caller's dictionary, so the count logged at the end includes entries that were there
        /// before the call.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting SPIPlacingArea[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception exception)
            {
                Logger.DoLog( @"SPIPlacingArea.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                Logger.DoLog(  @"SPIPlacingArea[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Collects this area and its eligible children through InternalGetChildSubObjects. Unlike
        /// the other wrappers, nothing is logged on success.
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
            catch (System.Exception exception)
            {
                Logger.DoLog(@"SPIPlacingArea.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// The int overload widens to long and delegates to the server-object search.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Same wrapper shape as FindObject, around InternalFindServerObject.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting SPIPlacingArea[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                foundObject = InternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception exception)
            {
                Logger.DoLog(@"SPIPlacingArea.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog(@"SPIPlacingArea[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog(@"SPIPlacingArea[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }

            return foundObject;
        }
        /// <summary>
        /// The int overload widens to long and delegates.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Wrapper around InternalIsReferencedInHierarchy. The finally block logs the result, so
        /// after an exception it reports false before the exception is rethrown.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            var isReferencedInHierarchy = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting SPIPlacingArea[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }

            try
            {
                isReferencedInHierarchy = InternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception exception)
            {
                Logger.DoLog(@"SPIPlacingArea.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                Logger.DoLog(@"SPIPlacingArea[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, isReferencedInHierarchy, OID_Long);
            }

            return isReferencedInHierarchy;
        }
        #endregion

        #region IUndo Members

        /// <summary>
        /// Restores one property from the first UndoProperty of the operation, changing only the
        /// local field and calling no service. PlacementMode is assigned back directly. For the
        /// range limit, the current limit is detached if it differs, and a non-null restored limit
        /// is parented and cached again. Any other id goes to OnCustomUndo.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty undoProperty = operation[0];
            PropertyId nPropertyId = undoProperty.Id;
            object objOriginalValue = undoProperty.Value;
            switch (nPropertyId)
            {
                case PropertyId.SPIPlacingArea_PlacementMode:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldPlacementMode + "] Orig Value = [" + (objOriginalValue != null ? objOriginalValue.ToString() : null) + "].", "Undo");
                    object oldValue = _fieldPlacementMode;
                    // Unboxing cast: the recorded value must be a boxed PlacementAreaPlacementMode
                    // or its underlying integer type, which is what the setter hands to
                    // RollbackManager.Set.
                    _fieldPlacementMode = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementAreaPlacementMode)objOriginalValue;
                    objOriginalValue = oldValue;
                    break;
                case PropertyId.SPIPlacingArea_CustomPlacementRangeLimit:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldCustomPlacementRangeLimit + "] Orig Value = [" + (objOriginalValue != null ? objOriginalValue.ToString() : null) + "].", "Undo");
                    // The current limit is detached only when it is not the instance being
                    // restored, so undoing back to the same instance leaves it attached.
                    if (_fieldCustomPlacementRangeLimit != null && (_fieldCustomPlacementRangeLimit != (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacementRangeLimit) objOriginalValue))
                    {
                        _fieldCustomPlacementRangeLimit.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacementRangeLimit oldObjectValue = _fieldCustomPlacementRangeLimit;
                    _fieldCustomPlacementRangeLimit = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacementRangeLimit)objOriginalValue;
                    if (_fieldCustomPlacementRangeLimit != null)
                    {
                        _fieldCustomPlacementRangeLimit.SetParent(this, false, true);
                        _fieldCustomPlacementRangeLimit.AddToServerObjectSubObjectCache(this);
                    }
                    objOriginalValue = oldObjectValue;
                    break;
                default:
                    objOriginalValue = OnCustomUndo(nPropertyId, objOriginalValue);
                    break;
            }
        }

        #endregion

        #region Methods of MarkupObjectBase

        /// <summary>
        /// The int overload widens to long and delegates.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }
        /// <summary>
        /// Checks this area's own OID, then each child in a fixed order (StopEdge, range limit,
        /// vacuum dictionary, support dictionary): first its OID, then a search inside it. Null
        /// children are skipped, the first hit is returned, and the custom hook is asked last.
        /// Example: if both the StopEdge subtree and the support dictionary hold OID 42, the
        /// StopEdge match is returned.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }

                IObject tmpFoundObject = null;
                if (_fieldStopEdge != null)
                {
                    if (_fieldStopEdge.OID_Long == nOid)
                    {
                        return _fieldStopEdge;
                    }
                    else
                    {
                        tmpFoundObject = ((InternalIObject) _fieldStopEdge).InternalFindObject(nOid);
                        if (tmpFoundObject != null)
                        {
                            return tmpFoundObject;
                        }
                    }
                }
                if (_fieldCustomPlacementRangeLimit != null)
                {
                    if (_fieldCustomPlacementRangeLimit.OID_Long == nOid)
                    {
                        return _fieldCustomPlacementRangeLimit;
                    }
                    else
                    {
                        tmpFoundObject = ((InternalIObject) _fieldCustomPlacementRangeLimit).InternalFindObject(nOid);
                        if (tmpFoundObject != null)
                        {
                            return tmpFoundObject;
                        }
                    }
                }
                if (_fieldConveyorLaneVacuumToolSetup != null)
                {
                    if (_fieldConveyorLaneVacuumToolSetup.OID_Long == nOid)
                    {
                        return _fieldConveyorLaneVacuumToolSetup;
                    }
                    else
                    {
                        tmpFoundObject = ((InternalIObject) _fieldConveyorLaneVacuumToolSetup).InternalFindObject(nOid);
                        if (tmpFoundObject != null)
                        {
                            return tmpFoundObject;
                        }
                    }
                }
                if (_fieldConveyorLaneSupportToolSetup != null)
                {
                    if (_fieldConveyorLaneSupportToolSetup.OID_Long == nOid)
                    {
                        return _fieldConveyorLaneSupportToolSetup;
                    }
                    else
                    {
                        tmpFoundObject = ((InternalIObject) _fieldConveyorLaneSupportToolSetup).InternalFindObject(nOid);
                        if (tmpFoundObject != null)
                        {
                            return tmpFoundObject;
                        }
                    }
                }
                tmpFoundObject = OnInternalFindObject(nOid);

                return tmpFoundObject;
            }
            catch (System.Exception exception)
            {
                Logger.DoLog(@"SPIPlacingArea.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        /// <summary>
        /// The int overload widens to long and delegates.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Same order and early return as InternalFindObject, but each child is searched with its
        /// own InternalFindObjectDeep.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject foundObject = null;
                if (OID_Long == nOid)
                {
                    return this;
                }
                if (_fieldStopEdge != null)
                {
                    if (_fieldStopEdge.OID_Long == nOid)
                    {
                        return _fieldStopEdge;
                    }
                    else
                    {
                        foundObject = ((InternalIObject)_fieldStopEdge).InternalFindObjectDeep(nOid);
                        if (foundObject != null)
                            return foundObject;
                    }
                }
                if (_fieldCustomPlacementRangeLimit != null)
                {
                    if (_fieldCustomPlacementRangeLimit.OID_Long == nOid)
                    {
                        return _fieldCustomPlacementRangeLimit;
                    }
                    else
                    {
                        foundObject = ((InternalIObject)_fieldCustomPlacementRangeLimit).InternalFindObjectDeep(nOid);
                        if (foundObject != null)
                            return foundObject;
                    }
                }
                if (_fieldConveyorLaneVacuumToolSetup != null)
                {
                    if (_fieldConveyorLaneVacuumToolSetup.OID_Long == nOid)
                    {
                        return _fieldConveyorLaneVacuumToolSetup;
                    }
                    else
                    {
                        foundObject = ((InternalIObject)_fieldConveyorLaneVacuumToolSetup).InternalFindObjectDeep(nOid);
                        if (foundObject != null)
                            return foundObject;
                    }
                }
                if (_fieldConveyorLaneSupportToolSetup != null)
                {
                    if (_fieldConveyorLaneSupportToolSetup.OID_Long == nOid)
                    {
                        return _fieldConveyorLaneSupportToolSetup;
                    }
                    else
                    {
                        foundObject = ((InternalIObject)_fieldConveyorLaneSupportToolSetup).InternalFindObjectDeep(nOid);
                        if (foundObject != null)
                            return foundObject;
                    }
                }
                foundObject = OnInternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (System.Exception exception)
            {
                Logger.DoLog(@"SPIPlacingArea.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        /// <summary>
        /// The int overload widens to long and delegates.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        } 
        /// <summary>
        /// Compares no OID itself, not even this area's; it asks each non-null child in the fixed
        /// order and then the custom hook, so a match can only come from inside the children.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject foundObject = null;
                if (_fieldStopEdge != null)
                {
                    foundObject = ((InternalIObject)_fieldStopEdge).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                        return foundObject;
                }
                if (_fieldCustomPlacementRangeLimit != null)
                {
                    foundObject = ((InternalIObject)_fieldCustomPlacementRangeLimit).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                        return foundObject;
                }
                if (_fieldConveyorLaneVacuumToolSetup != null)
                {
                    foundObject = ((InternalIObject)_fieldConveyorLaneVacuumToolSetup).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                        return foundObject;
                }
                if (_fieldConveyorLaneSupportToolSetup != null)
                {
                    foundObject = ((InternalIObject)_fieldConveyorLaneSupportToolSetup).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                        return foundObject;
                }
                foundObject = OnInternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (System.Exception exception)
            {
                Logger.DoLog(@"SPIPlacingArea.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        /// <summary>
        /// The hierarchy level is raised once before the children are visited, so all four children
        /// and the custom hook get the same level. For example, a call with level 2 passes 3 to
        /// each of them. Children that are resource objects are skipped with their subtrees.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            try
            {
                nHierarchyLevel++;
                if (_fieldStopEdge != null && !_fieldStopEdge.IsResourceObject)
                {
                    ((InternalIObject) _fieldStopEdge).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldCustomPlacementRangeLimit != null && !_fieldCustomPlacementRangeLimit.IsResourceObject)
                {
                    ((InternalIObject) _fieldCustomPlacementRangeLimit).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldConveyorLaneVacuumToolSetup != null && !_fieldConveyorLaneVacuumToolSetup.IsResourceObject)
                {
                    ((InternalIObject) _fieldConveyorLaneVacuumToolSetup).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldConveyorLaneSupportToolSetup != null && !_fieldConveyorLaneSupportToolSetup.IsResourceObject)
                {
                    ((InternalIObject) _fieldConveyorLaneSupportToolSetup).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception exception)
            {
                Logger.DoLog( @"SPIPlacingArea.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Always adds this area first, then recurses only into children that are neither resource
        /// nor named objects, so those children and their subtrees are left out of the list.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                childObjects.Add(this);

                if (_fieldStopEdge != null && (!_fieldStopEdge.IsResourceObject && !_fieldStopEdge.IsNamedObject))
                {
                    ((InternalIObject)_fieldStopEdge).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldCustomPlacementRangeLimit != null && (!_fieldCustomPlacementRangeLimit.IsResourceObject && !_fieldCustomPlacementRangeLimit.IsNamedObject))
                {
                    ((InternalIObject)_fieldCustomPlacementRangeLimit).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldConveyorLaneVacuumToolSetup != null && (!_fieldConveyorLaneVacuumToolSetup.IsResourceObject && !_fieldConveyorLaneVacuumToolSetup.IsNamedObject))
                {
                    ((InternalIObject)_fieldConveyorLaneVacuumToolSetup).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldConveyorLaneSupportToolSetup != null && (!_fieldConveyorLaneSupportToolSetup.IsResourceObject && !_fieldConveyorLaneSupportToolSetup.IsNamedObject))
                {
                    ((InternalIObject)_fieldConveyorLaneSupportToolSetup).InternalGetChildSubObjects(childObjects);
                }

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception exception)
            {
                Logger.DoLog(@"SPIPlacingArea.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        /// <summary>
        /// The int overload widens to long and delegates.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// True when the OID belongs to this area, to a direct child, or to anything inside a
        /// child's hierarchy, checked in the fixed child order. Otherwise the custom hook decides.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }
                if (_fieldStopEdge != null)
                {
                    if (_fieldStopEdge.OID_Long == nOid)
                    {
                        return true;
                    }
                    else
                    {
                        if (((InternalIObject)_fieldStopEdge).InternalIsReferencedInHierarchy(nOid))
                            return true;
                    }
                }
                if (_fieldCustomPlacementRangeLimit != null)
                {
                    if (_fieldCustomPlacementRangeLimit.OID_Long == nOid)
                    {
                        return true;
                    }
                    else
                    {
                        if (((InternalIObject)_fieldCustomPlacementRangeLimit).InternalIsReferencedInHierarchy(nOid))
                            return true;
                    }
                }
                if (_fieldConveyorLaneVacuumToolSetup != null)
                {
                    if (_fieldConveyorLaneVacuumToolSetup.OID_Long == nOid)
                    {
                        return true;
                    }
                    else
                    {
                        if (((InternalIObject)_fieldConveyorLaneVacuumToolSetup).InternalIsReferencedInHierarchy(nOid))
                            return true;
                    }
                }
                if (_fieldConveyorLaneSupportToolSetup != null)
                {
                    if (_fieldConveyorLaneSupportToolSetup.OID_Long == nOid)
                    {
                        return true;
                    }
                    else
                    {
                        if (((InternalIObject)_fieldConveyorLaneSupportToolSetup).InternalIsReferencedInHierarchy(nOid))
                            return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception exception)
            {
                Logger.DoLog( @"SPIPlacingArea.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        #endregion
    }
}

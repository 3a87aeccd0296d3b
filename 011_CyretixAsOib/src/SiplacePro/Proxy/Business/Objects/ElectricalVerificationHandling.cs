/*
 * Keeps a client-side copy of one electrical verification settings object: four flags, a period
 * count and an integer list, all mirrored from a server reached through the
 * IElectricalVerificationHandling channel. Values arrive through LoadData, which the
 * server-creating constructors, Reload and LoadDataFromBase all call, and through update
 * notifications that write the fields directly. Property writes go to the server first, inside a
 * TransactionScope and a bounded retry loop, and are then recorded with RollbackManager so that
 * IUndo.Undo can put the old value back. Edits to the list raise events whose handlers forward
 * each change to the server. The search and enumeration methods visit this object, then the list,
 * then the OnInternal/OnCustom hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region Namespaces

    using System;
    using System.Collections.Generic;

    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    using Cyretix.As.Oib.Common.Proxy.Logging;

    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;

    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;

    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    #endregion Namespaces

    [Serializable]
    public sealed partial class ElectricalVerificationHandling : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region private_members
        /// <summary>
        /// The list proxy that mirrors the server-side verification sequence. The notification and
        /// reference constructors create it, and so does the first LoadData call. Its change events
        /// are wired to the OnVerificationSequence handlers only when the list is created with an
        /// association id, so edits to it reach the server only in that case.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<int> _fieldVerificationSequence;
        /// <summary>
        /// The initializers on this and the following fields match the DefaultValue attributes on
        /// the properties. Every field is overwritten by LoadData or by an update notification
        /// before normal use, except in objects built from a reference, which keep these defaults.
        /// </summary>
        private bool _fieldVerifyPeriodically = true;
        /// <summary>
        /// The raw period count that the VerificationPeriod setter sends, that the rollback
        /// records, and that Undo and update packets restore.
        /// </summary>
        private int _fieldVerificationPeriod = 10000;
        private bool _fieldVerifySequential = false;
        private bool _fieldDiscardGrayZoneComponents = false;
        private bool _fieldDisposeGrayZoneComponentsInRejectBin = false;
        #endregion private_members

        #region IDeserializationCallback
        /// <summary>
        /// Runs once the runtime has rebuilt the object graph. The serialized fields are back, but
        /// the session link is not, so the object is first bound to the session reserved for
        /// deserialization. Only then can it register in the cache and fix up parent references.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // Do some initialization here...
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);

            // Plug into the session object's object cache, if this is a Resource Object.
            if ((_session != null) && (IsResourceObject))
            {
                // Resource objects are keyed by OID in the static non-server cache. This needs the
                // session set on the line above; with no session the registration is skipped.
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }

            // Parent links are restored last, after the session and cache are in place.
            SetParentsAfterDeserialization();
        }

        #endregion IDeserializationCallback

#pragma warning disable 612

        #region Constructors
        /// <summary>
        /// Version of constructor required for serialization.
        /// Creates a new ElectricalVerificationHandling.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ElectricalVerificationHandling(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ElectricalVerificationHandling()
        {
            // The start-up log line is written only when debug logging is on. Failures are logged
            // below whatever the level.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalVerificationHandling()");
            }

            // Each pass either waits for the service through ForceCheckAlive or creates the object
            // on the server. nRetryAttempt changes only inside the helper calls, which take it by
            // ref. If the helpers let it reach MaxNumberOfRetryAttempts without throwing, the loop
            // ends and the constructor returns without LoadData having run.
            int nRetryAttempt = 0;
            while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // When the session is reinitializing, it is treated as alive and the create
                    // call goes ahead even if IsServiceAlive is false.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) // If we are currently reinitializing this session, we ASSUME that we are alive
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                    }
                    else
                    {
                        // Create returns the new server-side data, and LoadData copies it in: OID
                        // mapping, cache registration, fields and the list. The session is marked
                        // alive only after both have succeeded, and break leaves the retry loop.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException commEx)
                {
                    // Communication and socket failures go to the shared helper, which decides
                    // whether to count another attempt. Any other exception type is logged and
                    // rethrown, which ends the loop at once.
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, commEx, SessionInstance);
                }
                catch (SocketException socketEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketEx, SessionInstance);
                }
                catch (Exception exception)
                {
                    // Unexpected exceptions are not retried; the rethrow keeps the original stack
                    // trace.
                    Logger.DoLog("ElectricalVerificationHandling(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }

        /// <summary>
        /// Creates a new ElectricalVerificationHandling.
        /// </summary>
        public ElectricalVerificationHandling(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
              : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalVerificationHandling()");
            }

            // Same create-and-load retry loop as the parameterless overload, but the limits and
            // liveness flags come from the session passed to the base constructor rather than from
            // a default one.
            int nRetryAttempt = 0;
            while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) // If we are currently reinitializing this session, we ASSUME that we are alive
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                    }
                    else
                    {
                        // On success the server assigns the OID, and LoadData maps it and caches
                        // this instance before the loop breaks.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException commEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, commEx, SessionInstance);
                }
                catch (SocketException socketEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketEx, SessionInstance);
                }
                catch (Exception exception)
                {
                    // Logged with a message naming this overload so that failures from the two
                    // public constructors can be told apart.
                    Logger.DoLog("ElectricalVerificationHandling(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }

#pragma warning restore 612

        /// <summary>
        /// Creates a new ElectricalVerificationHandling from existing data.
        /// </summary>
        internal ElectricalVerificationHandling(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalVerificationHandling data,
                         Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent,
                         Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // Wraps data that already exists rather than creating it on the server. This overload
            // passes true as the second SetParent argument, where the overload that also takes an
            // AssociationId passes false.
            SetParent(parent, true, true);

            // LoadData runs before the cache registration below, so the object is registered with
            // its OID already set and mapped and its fields already filled.
            LoadData(data);

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates a new ElectricalVerificationHandling from existing data.
        /// </summary>
        internal ElectricalVerificationHandling(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalVerificationHandling data,
                                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent,
                                                AssociationId aid,
                                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // Same flow as the overload above, with false as the second SetParent argument, plus
            // the association id stored after loading.
            SetParent(parent, false, true);

            LoadData(data);

            // Stored after LoadData and kept for OnUpdatedAssociation, which sends it to the
            // server as an int.
            _aid = aid;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates a new ElectricalVerificationHandling from a CreateNotification.
        /// </summary>
        internal ElectricalVerificationHandling(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent,
                                                        NotificationCreateSubObject notificationCreate,
                                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
              : base(session, notificationCreate)
        {
            // Builds the object from a create notification instead of from a data contract, so no
            // channel call is made and LoadData does not run.
            SetParent(parent, false, true);

            // The object type is set here because LoadData, which normally sets it, is not called
            // on this path.
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ElectricalVerificationHandling);

            if (notificationCreate.NotificationUpdate != null)
            {
                // Property packets carried by the notification are applied first, through the same
                // SetVersionAndUpdate path used for later updates. Packets without a matching case
                // go to the custom hook.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // The list is created empty after the packets, with the sequence association id, so
            // that later create notifications for that id can be routed to it.
            _fieldVerificationSequence = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<int>(SessionInstance, this, AssociationId.ElectricalVerificationHandling_m_spVerificationSequence, false, false);
            // These five subscriptions turn add, remove, clear, swap and move on the list into
            // channel calls, each committed in its own TransactionScope.
            _fieldVerificationSequence.ListAdding += OnVerificationSequenceAdding;
            _fieldVerificationSequence.ListRemoving += OnVerificationSequenceRemoving;
            _fieldVerificationSequence.ListClearing += OnVerificationSequenceClearing;
            _fieldVerificationSequence.ListSwapping += OnVerificationSequenceSwapping;
            _fieldVerificationSequence.ListMoving += OnVerificationSequenceMoving;

            // Marked loaded directly, because this path fills the object from the notification and
            // not from LoadData.
            IsLoaded = true;
            // Registered with the parent's cache only after the list and the loaded flag are in
            // place.
            AddToServerObjectSubObjectCache(parent);

        }

        /// <summary>
        /// Creates a new ElectricalVerificationHandling from a NamedObjectReference.
        /// </summary>
        internal ElectricalVerificationHandling(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
              : base(session)
        {
            // Builds an object known only by reference. No data contract or notification is
            // applied, so the scalar fields keep their initializer defaults.
            SetParent(parent, false, true);

            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ElectricalVerificationHandling);

            // Created empty and wired exactly as in the notification constructor, so edits through
            // VerificationSequence are forwarded to the server.
            _fieldVerificationSequence = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<int>(SessionInstance, this, AssociationId.ElectricalVerificationHandling_m_spVerificationSequence, false, false);
            _fieldVerificationSequence.ListAdding += OnVerificationSequenceAdding;
            _fieldVerificationSequence.ListRemoving += OnVerificationSequenceRemoving;
            _fieldVerificationSequence.ListClearing += OnVerificationSequenceClearing;
            _fieldVerificationSequence.ListSwapping += OnVerificationSequenceSwapping;
            _fieldVerificationSequence.ListMoving += OnVerificationSequenceMoving;

            // The association id is kept for OnUpdatedAssociation, as in the data overload that
            // takes one.
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);

        }

        #endregion Constructors

        #region (Base) private methods

        /// <summary>
        /// Entry point for base-class reloads. Data of any other contract type fails the as-cast
        /// and is ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalVerificationHandling data2 = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalVerificationHandling;
            if (data2 != null)
            {
                LoadData(data2);
            }
        }

        /// <summary>
        /// Loads itself with the supplied data.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalVerificationHandling data)
        {
            // Holding LockObject keeps two loads from interleaving their writes to the fields and
            // the list.
            lock (LockObject)
            {
                // A resource object that is already loaded is never reloaded, so Reload and
                // LoadDataFromBase do not change its fields.
                if ((IsLoaded) && (IsResourceObject))
                    return;

                Logger.DoLog("Loading ElectricalVerificationHandling with OID: {0}", data.OID);
                // IsLoaded stays false while loading. If any step below throws, the lock is
                // released with the flag still false.
                IsLoaded = false;
				// See if OID needs to be mapped
				if (data.OID < 0)
				{
					// A negative OID found in the session's MapOids table is replaced in the
					// incoming data object itself. For example, -5 mapped to 1234 makes both
					// data.OID and this object's OID 1234. A negative OID with no entry is kept as
					// it is.
					if (this.SessionInstance.MapOids.ContainsKey(data.OID))
					{
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}

                // The OID is set before base.LoadData and the cache calls so that they all use the
                // mapped value.
                SetOid(data.OID);

                base.LoadData(data);
                // Registration as newly created happens on every load that passes the early
                // return, reloads included.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

                // Fields are written directly rather than through the property setters, so loading
                // makes no server call and leaves no rollback entry.
                _fieldVerifyPeriodically = (bool)data.VerifyPeriodically;
                _fieldVerificationPeriod = (int)data.VerificationPeriod;
                _fieldVerifySequential = (bool)data.VerifySequential;
                _fieldDiscardGrayZoneComponents = (bool)data.DiscardGrayZoneComponents;
                _fieldDisposeGrayZoneComponentsInRejectBin = (bool)data.DisposeGrayZoneComponentsInRejectBin;
                // The list is built only on the first load; later loads synchronize the existing
                // instance so that references and event subscriptions survive.
                if (_fieldVerificationSequence == null)
                {
                    if (IsResourceObject)
                    {
                        // Resource objects get a list with no association id and no handlers, so
                        // changes made to it are not forwarded to the server by this class.
                        _fieldVerificationSequence = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<int>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldVerificationSequence = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<int>(SessionInstance, this, AssociationId.ElectricalVerificationHandling_m_spVerificationSequence, false, false);
                        _fieldVerificationSequence.ListAdding += OnVerificationSequenceAdding;
                        _fieldVerificationSequence.ListRemoving += OnVerificationSequenceRemoving;
                        _fieldVerificationSequence.ListClearing += OnVerificationSequenceClearing;
                        _fieldVerificationSequence.ListSwapping += OnVerificationSequenceSwapping;
                        _fieldVerificationSequence.ListMoving += OnVerificationSequenceMoving;
                    }

                    if (data.VerificationSequence != null)
                    {
                        // Each pair in the incoming sequence is read as key = list index and value
                        // = element. For example, {0:5, 1:3} adds 5 at index 0 and 3 at index 1.
                        foreach (KeyValuePair<int, int> kvp in data.VerificationSequence)
                        {
                            int nListIndex = kvp.Key;
                            _fieldVerificationSequence.AddInternal(kvp.Value, nListIndex);
                        }
                    }
                }
                else
                {
                    if (data.VerificationSequence != null)
                    {
                        // The pairs are re-keyed by enumeration order and each one is flipped to
                        // (element, original index). For example, {0:7, 2:9} becomes {0:(7,0),
                        // 1:(9,2)}, which is the form SyncInternalSimple takes.
                        Dictionary<int, KeyValuePair<int, int>> dict = new Dictionary<int, KeyValuePair<int, int>>(data.VerificationSequence.Count);
                        int i = 0;
                        foreach (KeyValuePair<int, int> kvp in data.VerificationSequence)
                        {
                            dict.Add(i, new KeyValuePair<int, int>(kvp.Value, kvp.Key));
                            i++;
                        }
                        _fieldVerificationSequence.SyncInternalSimple(dict);
                    }
                    else
                    {
                        // A null sequence on reload empties the existing list; on a first load it
                        // leaves the new list empty.
                        _fieldVerificationSequence.ClearInternal();
                    }
                }

                if (IsResourceObject)
                {
                    // Resource objects also go into the static cache, the same cache
                    // OnDeserialization uses for them.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }

                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ElectricalVerificationHandling);
                OnLoadDataComplete(data);
                // The loaded flag is set last, after the type update and the OnLoadDataComplete
                // hook have run.
                IsLoaded = true;
            }
        }

        #endregion (Base) private methods

        #region (Base) public methods
        /// <summary>
        /// Reloads this object with the supplied data from the server.
        /// Is called implicitly by the ModelProxy whenever the underlying data which
        /// is represented by this object should change.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalVerificationHandling.Reload()");
            }

            // Fetches fresh data by OID, parent and server object and feeds it to LoadData. For an
            // already loaded resource object LoadData returns at once, so the fetched data is
            // dropped.
            int nRetryAttempt = 0;
            while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) // If we are currently reinitializing this session, we ASSUME that we are alive
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                    }
                    else
                    {
                        // All three ids identify the object to the server; the returned contract
                        // is loaded under the lock in LoadData.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalVerificationHandling data = GetChannel().Reload(OID, ParentId, ServerObjectId);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException commEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, commEx, SessionInstance);
                }
                catch (SocketException socketEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketEx, SessionInstance);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("ElectricalVerificationHandling.Reload(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }
        #endregion (Base) public methods

        #region Event handlers

        #region VerificationSequence

        /// <summary>
        /// Sends the added item to the server inside its own transaction and returns the channel's
        /// result to the list.
        /// </summary>
        private int OnVerificationSequenceAdding(object sender, ListChangeArgs args)
        {
            int ret = -1;
            // Commit is reached only when the channel call returns; an exception leaves the using
            // block before it.
            using (TransactionScope sessionscope = new TransactionScope(SessionInstance))
            {
                ret = GetChannel().VerificationSequenceAdd2(OID, ParentId, ServerObjectId, (int)args.Item);
                sessionscope.Commit();
            }

            return ret;
        }

        /// <summary>
        /// The server is given a position rather than the value. The position comes from
        /// VerificationSequence.IndexOf on the item at the moment the event is raised. The handler
        /// returns -1 whatever the server does.
        /// </summary>
        private int OnVerificationSequenceRemoving(object sender, ListChangeArgs args)
        {
            int ret = -1;
            using (TransactionScope sessionscope = new TransactionScope(SessionInstance))
            {
                GetChannel().VerificationSequenceRemove(OID, ParentId, ServerObjectId, VerificationSequence.IndexOf((int)args.Item));
                sessionscope.Commit();
            }

            return ret;
        }

        /// <summary>
        /// Asks the server to empty its copy of the sequence in one call, inside a transaction that
        /// is committed only if that call returns.
        /// </summary>
        private int OnVerificationSequenceClearing(object sender, ListChangeArgs args)
        {
            int ret = -1;
            using (TransactionScope sessionscope = new TransactionScope(SessionInstance))
            {
                GetChannel().VerificationSequenceClear(OID, ParentId, ServerObjectId);
                sessionscope.Commit();
            }

            return ret;
        }

        /// <summary>
        /// Passes the two values from the event arguments to the server unchanged; no range check
        /// is made here.
        /// </summary>
        private int OnVerificationSequenceSwapping(object sender, ListChangeArgs args)
        {
            int ret = -1;
            using (TransactionScope sessionscope = new TransactionScope(SessionInstance))
            {
                GetChannel().VerificationSequenceSwap(OID, ParentId, ServerObjectId, args.Value1, args.Value2);
                sessionscope.Commit();
            }

            return ret;
        }

        /// <summary>
        /// Like the swap handler, forwards Value1 and Value2 as given and returns -1.
        /// </summary>
        private int OnVerificationSequenceMoving(object sender, ListChangeArgs args)
        {
            int ret = -1;
            using (TransactionScope sessionscope = new TransactionScope(SessionInstance))
            {
                GetChannel().VerificationSequenceMove(OID, ParentId, ServerObjectId, args.Value1, args.Value2);
                sessionscope.Commit();
            }

            return ret;
        }

        #endregion VerificationSequence

        #endregion Event handlers

        #region Properties

        /// <summary>
        /// Switches the periodical verification on and off. Uses the count in VerificationPeriod.
        /// </summary>
        [Documentation("Switches the periodical verification on and off. Uses the count in VerificationPeriod.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(true)]
        public bool VerifyPeriodically
        {
            get
            {
                return _fieldVerifyPeriodically;
            }
            set
            {
                // Assigning the current value returns at once, with no server call and no rollback
                // entry.
                if (_fieldVerifyPeriodically == value)
                {
                    return;
                }

                // The transaction covers the whole retry loop. Commit runs once the loop ends,
                // whether it ended by break or by reaching the attempt limit.
                using (TransactionScope sessionscope = new TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) // If we are currently reinitializing this session, we ASSUME that we are alive
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            }
                            else
                            {
                                // The order matters: the server is updated first, then the
                                // rollback records the old value still in the field, and only then
                                // is the field changed. If the server call throws, neither the
                                // field nor the rollback is touched.
                                GetChannel().set_VerifyPeriodically(OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldVerifyPeriodically, PropertyId.ElectricalVerificationHandling_VerifyPeriodically, this);
                                _fieldVerifyPeriodically = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, commEx, SessionInstance);
                        }
                        catch (SocketException socketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketEx, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("ElectricalVerificationHandling:bool VerifyPeriodically: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }

                    sessionscope.Commit();
                }
            }
        }

        /// <summary>
        /// Determines after which pickup count, the next verification will be executed.
        /// </summary>
        [Documentation("Determines after which pickup count, the next verification will be executed.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [RangeValue(1, 9999999)]
        [System.ComponentModel.DefaultValue(10000)]
        public int VerificationPeriod
        {
            get
            {
                return _fieldVerificationPeriod;
            }
            set
            {
                // Equal values skip the server round trip and the rollback entry.
                if (_fieldVerificationPeriod == value)
                {
                    return;
                }

                using (TransactionScope sessionscope = new TransactionScope(SessionInstance))
                {
                    // The RangeValue attribute above is metadata; the setter sends whatever
                    // integer it is given.
                    int nRetryAttempt = 0;
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) // If we are currently reinitializing this session, we ASSUME that we are alive
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            }
                            else
                            {
                                // For example, changing 10000 to 500 sends 500, records 10000
                                // under the VerificationPeriod id, and then stores 500. A later
                                // Undo puts 10000 back in the field.
                                GetChannel().set_VerificationPeriod(OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldVerificationPeriod, PropertyId.ElectricalVerificationHandling_VerificationPeriod, this);
                                _fieldVerificationPeriod = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, commEx, SessionInstance);
                        }
                        catch (SocketException socketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketEx, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("ElectricalVerificationHandling:int VerificationPeriod: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }

                    sessionscope.Commit();
                }
            }
        }

        /// <summary>
        /// Switches the Verification on and off for 
        /// the components following a specified sequence,
        /// which is stored in VerificationSequence.
        /// </summary>
        [Documentation("Switches the Verification on and off for  the components following a specified sequence, which is stored in VerificationSequence.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(false)]
        public bool VerifySequential
        {
            get
            {
                return _fieldVerifySequential;
            }
            set
            {
                // Same server-first, rollback-then-field sequence as the other flag setters, keyed
                // by the VerifySequential property id.
                if (_fieldVerifySequential == value)
                {
                    return;
                }

                using (TransactionScope sessionscope = new TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) // If we are currently reinitializing this session, we ASSUME that we are alive
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            }
                            else
                            {
                                // The rollback has to be recorded before the field assignment, or
                                // it would capture the new value instead of the old one.
                                GetChannel().set_VerifySequential(OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldVerifySequential, PropertyId.ElectricalVerificationHandling_VerifySequential, this);
                                _fieldVerifySequential = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, commEx, SessionInstance);
                        }
                        catch (SocketException socketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketEx, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("ElectricalVerificationHandling:bool VerifySequential: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }

                    sessionscope.Commit();
                }
            }
        }

        /// <summary>
        /// Stores the count of pickups after which a verification will be executed.
        /// </summary>
        [Documentation("Stores the count of pickups after which a verification will be executed.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Collection)]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [CollectionType("int", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Int)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<int> VerificationSequence
        {
            // Returns the live list instance. For lists created with handlers, adding, removing,
            // clearing, swapping or moving through it calls the server.
            get { return _fieldVerificationSequence; }
        }

        /// <summary>
        /// Determines if the components in the gray zone (after the package change, in between two packages)  should be used for placing..  e.g.on 
        /// tape feeders the tape will be stepped without picking the components.
        /// </summary>
        [Documentation("Determines if the components in the gray zone (after the package change, in between two packages) should be used for placing.. e.g.on  tape feeders the tape will be stepped without picking the components.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(false)]
        public bool DiscardGrayZoneComponents
        {
            get
            {
                return _fieldDiscardGrayZoneComponents;
            }
            set
            {
                // Skips the server and the rollback when the flag already has this value.
                if (_fieldDiscardGrayZoneComponents == value)
                {
                    return;
                }

                using (TransactionScope sessionscope = new TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) // If we are currently reinitializing this session, we ASSUME that we are alive
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            }
                            else
                            {
                                // Server first, then the old value goes to the rollback, then the
                                // field is assigned, so a failed call changes nothing locally.
                                GetChannel().set_DiscardGrayZoneComponents(OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldDiscardGrayZoneComponents, PropertyId.ElectricalVerificationHandling_DiscardGrayZoneComponents, this);
                                _fieldDiscardGrayZoneComponents = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, commEx, SessionInstance);
                        }
                        catch (SocketException socketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketEx, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("ElectricalVerificationHandling:bool DiscardGrayZoneComponents: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }

                    sessionscope.Commit();
                }
            }
        }

        /// <summary>
        /// Determines whether the components in the gray zone have to be picked and thrown away in 
        /// the reject bin. Needed for tantals which might cause 
        /// the tape to catch fire.
        /// </summary>
        [Documentation("Determines whether the components in the gray zone have to be picked and thrown away in the reject bin. Needed for tantals which might cause the tape to catch fire.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(false)]
        public bool DisposeGrayZoneComponentsInRejectBin
        {
            get
            {
                return _fieldDisposeGrayZoneComponentsInRejectBin;
            }
            set
            {
                // The same pattern as the other boolean setters, applied to the reject-bin flag.
                if (_fieldDisposeGrayZoneComponentsInRejectBin == value)
                {
                    return;
                }

                using (TransactionScope sessionscope = new TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) // If we are currently reinitializing this session, we ASSUME that we are alive
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            }
                            else
                            {
                                // The rollback entry is keyed by this property's id, which Undo
                                // uses to choose the field to restore.
                                GetChannel().set_DisposeGrayZoneComponentsInRejectBin(OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldDisposeGrayZoneComponentsInRejectBin, PropertyId.ElectricalVerificationHandling_DisposeGrayZoneComponentsInRejectBin, this);
                                _fieldDisposeGrayZoneComponentsInRejectBin = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, commEx, SessionInstance);
                        }
                        catch (SocketException socketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketEx, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("ElectricalVerificationHandling:bool DisposeGrayZoneComponentsInRejectBin: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }

                    sessionscope.Commit();
                }
            }
        }

        /// <summary>
        /// Has no backing field. Each read and each write is a server call, and the local
        /// VerificationSequence list is not touched here.
        /// </summary>
        [Model(false)]
        public string VerificationSequenceString
        {
            get
            {
                // Stays null if the retry loop ends without a successful call, so a null result
                // can mean the server could not be reached.
                string val = null;
                int nRetryAttempt = 0;
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) // If we are currently reinitializing this session, we ASSUME that we are alive
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                        }
                        else
                        {
                            val = GetChannel().get_VerificationSequenceString(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException commEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, commEx, SessionInstance);
                    }
                    catch (SocketException socketEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketEx, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("ElectricalVerificationHandling:string VerificationSequenceString: Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                return val;
            }
            set
            {
                // Unlike the other setters, there is no equality check and no rollback entry, so
                // every assignment is sent and Undo has nothing to restore for it.
                using (TransactionScope sessionscope = new TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) // If we are currently reinitializing this session, we ASSUME that we are alive
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            }
                            else
                            {
                                GetChannel().set_VerificationSequenceString(OID, ParentId, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, commEx, SessionInstance);
                        }
                        catch (SocketException socketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketEx, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("ElectricalVerificationHandling:string VerificationSequenceString: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    sessionscope.Commit();
                }
            }
        }
        #endregion Properties

        #region (Base) private methods

        /// <summary>
        /// Is called after this object has been set canged its object association
        /// (e.g. from Associated to Aggregated).
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalVerificationHandling.OnUpdatedAssociation()");
            }

            // Reports the stored association id to the server after the association changes, using
            // the same retry rules as the property calls but with no transaction.
            int nRetryAttempt = 0;
            while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) // If we are currently reinitializing this session, we ASSUME that we are alive
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                    }
                    else
                    {
                        // Sends ServerObjectId as the first and third arguments, ParentId as the
                        // second, and _aid converted to an int.
                        GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException commEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, commEx, SessionInstance);
                }
                catch (SocketException socketEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketEx, SessionInstance);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("ElectricalVerificationHandling.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }

        /// <summary>
        /// Asks SessionManager for a channel by contract name and session on every call; no channel
        /// is kept on the object.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IElectricalVerificationHandling GetChannel()
        {
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IElectricalVerificationHandling>("IElectricalVerificationHandling", SessionInstance);
        }

        #endregion (Base) private methods

        #region IProxy
        /// <summary>
        /// Exposes the same channel that the property and list calls use.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion IProxy

        #region (Base) internal methods

        /// <summary>
        /// Processes a creation notification and creates a new subobject of this object.
        /// </summary>
        /// <param name="notificationCreate">Internal. Do not use.</param>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // Check exact AID first!
            AssociationId aid = (AssociationId)notificationCreate.AID_Int;
            // Only create notifications carrying the sequence association id are handled here, by
            // passing them to the list; all other ids go to the custom hook.
            switch (aid)
            {
                case AssociationId.ElectricalVerificationHandling_m_spVerificationSequence:
                    _fieldVerificationSequence.ProcessCreateNotification(notificationCreate);
                    return;
            }

            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Processes a delete subobject notification caused by removal of a subobject
        /// (may be referenced by this object in a UniqueReference) of this object.
        /// </summary>
        /// <returns>true, if this object contains the referenced subobject.</returns>
        /// <param name="nDeleteSubObjectOid">Internal. Do not use.</param>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            // The list is checked first; true means it held the deleted subobject, and the custom
            // hook is then not consulted.
            if (_fieldVerificationSequence.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }

            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Each packet's property id selects the field, and its version is passed to
            // SetVersionAndUpdate with the field by ref. The write bypasses the setters, so there
            // is no server call and no rollback entry.
            foreach (NotificationUpdatePacket p in notificationUpdate.Packets)
            {
                int nVersionNumber = p.Version;
                switch ((PropertyId)p.PropertyId_Int)
                {

                    case PropertyId.ElectricalVerificationHandling_VerifyPeriodically:
                        // bool
                        this.SetVersionAndUpdate(PropertyId.ElectricalVerificationHandling_VerifyPeriodically, nVersionNumber, ref _fieldVerifyPeriodically, (bool)p.NewValue);
                        break;

                    case PropertyId.ElectricalVerificationHandling_VerificationPeriod:
                        // int
                        this.SetVersionAndUpdate(PropertyId.ElectricalVerificationHandling_VerificationPeriod, nVersionNumber, ref _fieldVerificationPeriod, (int)p.NewValue);
                        break;

                    case PropertyId.ElectricalVerificationHandling_VerifySequential:
                        // bool
                        this.SetVersionAndUpdate(PropertyId.ElectricalVerificationHandling_VerifySequential, nVersionNumber, ref _fieldVerifySequential, (bool)p.NewValue);
                        break;

                    case PropertyId.ElectricalVerificationHandling_DiscardGrayZoneComponents:
                        // bool
                        this.SetVersionAndUpdate(PropertyId.ElectricalVerificationHandling_DiscardGrayZoneComponents, nVersionNumber, ref _fieldDiscardGrayZoneComponents, (bool)p.NewValue);
                        break;

                    case PropertyId.ElectricalVerificationHandling_DisposeGrayZoneComponentsInRejectBin:
                        // bool
                        this.SetVersionAndUpdate(PropertyId.ElectricalVerificationHandling_DisposeGrayZoneComponentsInRejectBin, nVersionNumber, ref _fieldDisposeGrayZoneComponentsInRejectBin, (bool)p.NewValue);
                        break;


                    // Packets for ids without a case, including anything about the sequence list,
                    // go to the custom hook.
                    default:
                        OnCustomProcessUpdateNotification(p);
                        break;
                }
            }
        }

        /// <summary>
        /// Wraps InternalFindObject with logging. The finally block logs the outcome even when the
        /// search throws, in which case it reports that nothing was found.
        /// </summary>
        public override IObject FindObject(int nOid)
        {
            IObject retObj = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalVerificationHandling[{1}]:FindObject({0})", nOid, OID);
            }
            try
            {
                retObj = InternalFindObject(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("ElectricalVerificationHandling.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (retObj != null)
                {
                    Logger.DoLog("ElectricalVerificationHandling[{2}].FindObject({0}) found object type: {1}", nOid, retObj.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("ElectricalVerificationHandling[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
            return retObj;
        }

        /// <summary>
        /// Same wrapper as FindObject, around the deep search.
        /// </summary>
        public override IObject FindObjectDeep(int nOid)
        {
            IObject retObj = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalVerificationHandling[{1}]:FindObjectDeep({0})", nOid, OID);
            }
            try
            {
                retObj = InternalFindObjectDeep(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("ElectricalVerificationHandling.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (retObj != null)
                {
                    Logger.DoLog("ElectricalVerificationHandling[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retObj.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("ElectricalVerificationHandling[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
            return retObj;
        }

        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The argument check comes before the try, because the finally block reads
            // dictServerObjects.Count and would fail on null.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalVerificationHandling[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("ElectricalVerificationHandling.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                Logger.DoLog("ElectricalVerificationHandling[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }

        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Null is rejected before InternalGetChildSubObjects, which adds to the list without
            // checking it.
            if (childObjects == null) throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("ElectricalVerificationHandling.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }

        }

        /// <summary>
        /// Wrapper with logging around InternalFindServerObject, which searches the list and the
        /// hook but not this object itself.
        /// </summary>
        public override IObject FindServerObject(int nServerObjectId)
        {
            IObject retObj = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalVerificationHandling[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }
            try
            {
                retObj = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception exception)
            {
                Logger.DoLog("ElectricalVerificationHandling.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (retObj != null)
                {
                    Logger.DoLog("ElectricalVerificationHandling[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retObj.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("ElectricalVerificationHandling[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }
            return retObj;
        }

        /// <summary>
        /// found stays false if the inner call throws, so the finally log reports false before the
        /// exception propagates.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool found = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalVerificationHandling[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }

            try
            {
                found = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("ElectricalVerificationHandling.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                Logger.DoLog("ElectricalVerificationHandling[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, found, OID);

            }

            return found;
        }

        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first entry of the operation is read, since each setter records a single
            // property per rollback entry.
            UndoProperty up = operation[0];  // there is one and only one property that is affected!
            PropertyId pid = up.Id;
            object orig = up.Value;
            // The stored value is written straight into the matching field. For example,
            // VerificationPeriod at 500 with a stored 10000 becomes 10000 locally, with no server
            // call.
            switch (pid)
            {
                case PropertyId.ElectricalVerificationHandling_VerifyPeriodically:
                    {
                        // storing NewValue
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldVerifyPeriodically + "] Orig Value = [" + orig + "].", "Undo");
                        object originalValue = _fieldVerifyPeriodically;
                        // applying RollbackValue
                        _fieldVerifyPeriodically = (bool)orig;
                        // store the NewValue
                        orig = originalValue;
                        break;
                    }
                case PropertyId.ElectricalVerificationHandling_VerificationPeriod:
                    {
                        // storing NewValue
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldVerificationPeriod + "] Orig Value = [" + orig + "].", "Undo");
                        object originalValue = _fieldVerificationPeriod;
                        // applying RollbackValue
                        _fieldVerificationPeriod = (int)orig;
                        // store the NewValue
                        orig = originalValue;
                        break;
                    }
                case PropertyId.ElectricalVerificationHandling_VerifySequential:
                    {
                        // storing NewValue
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldVerifySequential + "] Orig Value = [" + orig + "].", "Undo");
                        object originalValue = _fieldVerifySequential;
                        // applying RollbackValue
                        _fieldVerifySequential = (bool)orig;
                        // store the NewValue
                        orig = originalValue;
                        break;
                    }
                case PropertyId.ElectricalVerificationHandling_DiscardGrayZoneComponents:
                    {
                        // storing NewValue
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldDiscardGrayZoneComponents + "] Orig Value = [" + orig + "].", "Undo");
                        object originalValue = _fieldDiscardGrayZoneComponents;
                        // applying RollbackValue
                        _fieldDiscardGrayZoneComponents = (bool)orig;
                        // store the NewValue
                        orig = originalValue;
                        break;
                    }
                case PropertyId.ElectricalVerificationHandling_DisposeGrayZoneComponentsInRejectBin:
                    {
                        // storing NewValue
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldDisposeGrayZoneComponentsInRejectBin + "] Orig Value = [" + orig + "].", "Undo");
                        object originalValue = _fieldDisposeGrayZoneComponentsInRejectBin;
                        // applying RollbackValue
                        _fieldDisposeGrayZoneComponentsInRejectBin = (bool)orig;
                        // store the NewValue
                        orig = originalValue;
                        break;
                    }

                // Property ids without a case are handed to OnCustomUndo along with the stored
                // value.
                default:
                    orig = OnCustomUndo(pid, orig);
                    break;
            }
        }

        /// <summary>
        /// Searches for a subobject related to this object by an object specific reference chain.
        /// </summary>
        /// <param name="nOid">the oid of the object to search for.</param>
        /// <returns>an IObject or null.</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            // Search order: this object's OID, then the list's own search, then the list's OID,
            // then the custom hook. The first match wins.
            try
            {
                if (OID == nOid)
                {
                    return this;
                }

                IObject res = null;

                if (_fieldVerificationSequence != null)
                {
                    res = ((InternalIObject)_fieldVerificationSequence).InternalFindObject(nOid);
                    if (res != null)
                    {
                        return res;
                    }
					else if (((IObject)_fieldVerificationSequence).OID == nOid)
					{
						return _fieldVerificationSequence;
					}
                }

                res = OnInternalFindObject(nOid);
                return res;
            }
            catch (Exception exception)
            {
                Logger.DoLog("ElectricalVerificationHandling.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Same order as InternalFindObject, but using the list's deep search.
        /// </summary>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject res = null;
                if (OID == nOid)
                {
                    return this;
                }


                if (_fieldVerificationSequence != null)
                {
                    res = ((InternalIObject)_fieldVerificationSequence).InternalFindObjectDeep(nOid);
                    if (res != null)
                    {
                        return res;
                    }
					else if (((IObject)_fieldVerificationSequence).OID == nOid)
					{
						return _fieldVerificationSequence;
					}
                }

                res = OnInternalFindObjectDeep(nOid);
                return res;
            }
            catch (Exception exception)
            {
                Logger.DoLog("ElectricalVerificationHandling.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Does not compare this object's id; only the list and the custom hook are searched for a
        /// server object.
        /// </summary>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                IObject res = null;

                if (_fieldVerificationSequence != null)
                {
                    res = ((InternalIObject)_fieldVerificationSequence).InternalFindServerObject(nServerObjectId);
                    if (res != null)
                    {
                        return res;
                    }
                }
                res = OnInternalFindServerObject(nServerObjectId);
                return res;
            }
            catch (Exception exception)
            {
                Logger.DoLog("ElectricalVerificationHandling.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            try
            {
                // The level is raised before recursing, so children are reported one level deeper;
                // a call with 2 passes 3 to the list and the hook.
                nHierarchyLevel++;

                // Resource lists are left out of the server-object walk.
                if ((_fieldVerificationSequence != null) && (!((IObject)_fieldVerificationSequence).IsResourceObject))
                {
                    ((InternalIObject)_fieldVerificationSequence).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("ElectricalVerificationHandling.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before its children, so it comes ahead of the list's
                // entries in the result.
                childObjects.Add(this);

                // The list's subobjects are added only if the list is neither a resource object
                // nor a named object; the custom hook runs in every case.
                if ((_fieldVerificationSequence != null) && (!((IObject)_fieldVerificationSequence).IsResourceObject) && (!((IObject)_fieldVerificationSequence).IsNamedObject))
                {
                    ((InternalIObject)_fieldVerificationSequence).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);

            }
            catch (Exception exception)
            {
                Logger.DoLog("ElectricalVerificationHandling.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Returns true for this object's own OID or for any match inside or on the list, and
        /// otherwise leaves the decision to the custom hook.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                if (OID == nOid)
                {
                    return true;
                }

                if (_fieldVerificationSequence != null)
                {
                    if (((InternalIObject)_fieldVerificationSequence).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    else if (((IObject)_fieldVerificationSequence).OID == nOid)
                    {
                        return true;
                    }
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("ElectricalVerificationHandling.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        #endregion (Base) internal methods
    }
}

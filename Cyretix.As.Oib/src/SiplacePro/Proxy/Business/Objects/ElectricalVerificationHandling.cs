/*
 * Keeps a local copy of an electrical verification settings object held by a remote service, and
 * sends every change back to that service through a channel obtained from the session. The object
 * holds five scalar settings and a list of integers. Data comes in through LoadData, which the
 * public and data constructors, Reload and the base-class LoadDataFromBase all use: it copies a
 * data contract into the fields and then either builds the sequence list or brings it in line with
 * the contract. The scalar setters, the collection callbacks and the string property each lock
 * LockObject and call the service. Setters and string reads also retry through
 * ReliableChannelHelper, and the scalar setters record the old value with RollbackManager so that
 * IUndo.Undo can swap it back. Server notifications change fields directly through the Process
 * methods, and the Find and GetChild methods check this object, then its sequence list, then the
 * On hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using ElectricalVerificationHandlingData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalVerificationHandling;
    using ObjectBaseData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;

    /// <summary>
    /// Sealed, serializable proxy that derives from NonServerObjectBase. It talks to the service
    /// only through GetChannel, and it guards every change to its state with LockObject, which
    /// loading, reloading, property setters, collection callbacks and the association update all
    /// share.
    /// </summary>
    [Serializable]
    public sealed class ElectricalVerificationHandling
        : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase,
            IDeserializationCallback,
            IProxy,
            IUndo
    {
        /// <summary>
        /// Cached copy of VerifySequential. It is written by LoadData, by the setter only after the
        /// service call succeeds, by update notifications and by Undo; the getter never contacts
        /// the service.
        /// </summary>
        private bool _fieldVerifySequential;

        /// <summary>
        /// Sequence list. It stays null until a constructor or LoadData creates it, which is why
        /// every find and child method tests it for null first. When the handlers are attached,
        /// list edits turn into service calls through the OnVerificationSequence callbacks.
        /// </summary>
        private ListProxy<int> _fieldVerificationSequence;
        /// <summary>
        /// Cached gray-zone flag. It follows the same write paths as the other scalar fields:
        /// LoadData, its setter, update notifications and Undo.
        /// </summary>
        private bool _fieldDiscardGrayZoneComponents;
        /// <summary>
        /// Cached reject-bin flag. Its default comes from field initialization (false), which
        /// LoadData or an update notification can overwrite.
        /// </summary>
        private bool _fieldDisposeGrayZoneComponentsInRejectBin;

        #region [ IDeserializationCallback Members ]

        /// <summary>
        /// Runs after the object graph has been deserialized. SetSessionInstance is called before
        /// _session is tested, so the session exists before the object is registered in the cache.
        /// Parent links are restored last, once registration has been decided.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // As a ResourceObject we can not be dependent on the session.
            if ((_session != null) && (IsResourceObject))
            {
                // Only resource objects are registered again here, keyed by OID_Long in the static
                // non-server cache. Other objects are not put into any cache at this point.
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // Parent links are restored after the session is bound, so the restore runs against
            // the deserialization session.
            SetParentsAfterDeserialization();
        }

        #endregion

        /// <summary>
        /// These initial values match the DefaultValue attributes on the properties, true and
        /// 10000. They last only until LoadData or an update notification overwrites them, and they
        /// remain in effect for objects built by the association-only constructor.
        /// </summary>
        private bool _fieldVerifyPeriodically = true;
        private int _fieldVerificationPeriod = 10000;

        #region [ Constructors ]

        /// <summary>
        /// Obsolete public constructor. It relies on the parameterless base constructor for
        /// SessionInstance, asks the service to Create a new object, and loads the returned data
        /// contract into this proxy.
        /// </summary>
        [Obsolete(
            @"This constructor only works when connecting to one SPI adapter. Please use ElectricalVerificationHandling(ProxyArch.Session session) if you are connecting to more than one adapter."
            )]
        public ElectricalVerificationHandling()
        {
            // The start message is written only when debug logging is on, whereas the error path
            // below always logs.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting ElectricalVerificationHandling()");
            }

            // Counts attempts. Nothing in this method changes nAttempt directly; ForceCheckAlive
            // and HandleCommunicationError receive it by ref and are the only things that move it
            // toward MaxNumberOfRetryAttempts.
            int nAttempt = 0;

            // The lock covers the whole retry loop, so no other operation on this proxy that uses
            // LockObject can interleave with creation and loading.
            lock (LockObject)
            {
                // The loop ends in one of three ways: it returns after a successful Create, a
                // non-communication exception propagates, or nAttempt reaches the maximum. In the
                // last case construction finishes without LoadData, leaving the field defaults and
                // a null sequence list.
                while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // A dead service is probed instead of called, unless the session is still
                        // initializing; during initialization the real call is tried regardless of
                        // IsServiceAlive.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                        }
                        else
                        {
                            // Create returns the data contract for the newly created server-side
                            // object, and LoadData copies it into the fields and the sequence
                            // list.
                            LoadData(GetChannel().Create());

                            // The session is flagged alive only after a successful round trip, so
                            // later calls skip the ForceCheckAlive probe.
                            SessionInstance.IsServiceAlive = true;

                            return;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException comEx)
                    {
                        // WCF communication failures go to the helper with the attempt counter and
                        // the session, and the loop then tries again.
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempt, comEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockEx)
                    {
                        // Socket failures are treated exactly like communication failures: they
                        // are handed to the helper, and the loop retries.
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempt, sockEx, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        // Any other exception is logged at error level and rethrown unchanged. No
                        // retry is attempted, and the lock is released as the exception leaves the
                        // block.
                        Logger.DoLog(
                            @"ElectricalVerificationHandling(): Got exception!",
                            Logger.LogLevel.Error,
                            ex
                            );
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Same create-and-load flow as the obsolete constructor, but bound to the given session
        /// through the base constructor, so several sessions can each own instances.
        /// </summary>
        public ElectricalVerificationHandling(Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting ElectricalVerificationHandling()");
            }

            int nAttempt = 0;

            lock (LockObject)
            {
                // Same loop exit rules as the obsolete constructor: if attempts run out, the
                // object is left unloaded, with a null sequence list.
                while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                        }
                        else
                        {
                            // The new object is created on the channel belonging to this session,
                            // because GetChannel looks the channel up with SessionInstance.
                            LoadData(GetChannel().Create());

                            SessionInstance.IsServiceAlive = true;

                            return;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException comEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempt, comEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempt, sockEx, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog(
                            @"ElectricalVerificationHandling(ProxyArch.Session session): Got exception!",
                            Logger.LogLevel.Error,
                            ex
                            );
                        throw;
                    }
                }
            }
        }

        #region [ Internal Constructors ]

        /// <summary>
        /// Builds a proxy from data the caller already has, under the given parent. Parent first,
        /// then LoadData, which sets the OID, then the subobject-cache registration that runs after
        /// the OID is known. No service call is made.
        /// </summary>
        internal ElectricalVerificationHandling(
            ElectricalVerificationHandlingData data,
            IObject parent,
            Session session
            )
            : base(session)
        {
            // Both flags are passed as true here; the association-based constructors pass false as
            // the second argument.
            SetParent(parent, true, true);

            LoadData(data);

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the data constructor, but it also keeps the association id. OnUpdatedAssociation
        /// later sends that id to the service.
        /// </summary>
        internal ElectricalVerificationHandling(
            ElectricalVerificationHandlingData data,
            IObject parent,
            AssociationId aid,
            Session session
            )
            : base(session)
        {
            SetParent(parent, false, true);

            LoadData(data);

            // _aid is assigned after LoadData, so LoadData never sees the association id of this
            // instance.
            _aid = aid;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a server create notification rather than a data contract. LoadData
        /// is never called, so the object type, the update packet, the list and IsLoaded are each
        /// set up explicitly here.
        /// </summary>
        internal ElectricalVerificationHandling(
            IObject parent,
            NotificationCreateSubObject notificationCreate,
            Session session
            )
            : base(session, notificationCreate)
        {
            // Parent is set before the update notification is applied, so the notification
            // handling runs with the parent already in place.
            SetParent(parent, false, true);

            UpdateObjectType(ObjectType.ElectricalVerificationHandling);

            // The embedded update packet is optional; without it the scalar fields keep their
            // initial values (true, 10000, false, false, false).
            if (notificationCreate.NotificationUpdate != null)
            {
                // Runs before the sequence list exists. Packets here can therefore only reach the
                // scalar fields or the custom update hook, never the list.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // Unlike LoadData, this path always creates the list with the association id and
            // attaches the forwarding handlers, whatever IsResourceObject says.
            _fieldVerificationSequence = new ListProxy<int>(
                SessionInstance,
                this,
                AssociationId.ElectricalVerificationHandling_m_spVerificationSequence,
                false,
                false
                );
            // With these five handlers attached, adding, removing, clearing, swapping or moving
            // list entries triggers the matching service call through the callbacks below.
            _fieldVerificationSequence.ListAdding += OnVerificationSequenceAdding;
            _fieldVerificationSequence.ListRemoving += OnVerificationSequenceRemoving;
            _fieldVerificationSequence.ListClearing += OnVerificationSequenceClearing;
            _fieldVerificationSequence.ListSwapping += OnVerificationSequenceSwapping;
            _fieldVerificationSequence.ListMoving += OnVerificationSequenceMoving;

            // Marked loaded by hand, because LoadData, which normally sets this flag, is skipped
            // on this path.
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds an empty proxy tied to an association, with no data and no service call. The
        /// scalar fields keep their initial values and the list starts empty, with the forwarding
        /// handlers attached.
        /// </summary>
        internal ElectricalVerificationHandling(
            IObject parent,
            AssociationId aid,
            Session session
            )
            : base(session)
        {
            SetParent(parent, false, true);

            UpdateObjectType(ObjectType.ElectricalVerificationHandling);

            _fieldVerificationSequence = new ListProxy<int>(
                SessionInstance,
                this,
                AssociationId.ElectricalVerificationHandling_m_spVerificationSequence,
                false,
                false
                );
            _fieldVerificationSequence.ListAdding += OnVerificationSequenceAdding;
            _fieldVerificationSequence.ListRemoving += OnVerificationSequenceRemoving;
            _fieldVerificationSequence.ListClearing += OnVerificationSequenceClearing;
            _fieldVerificationSequence.ListSwapping += OnVerificationSequenceSwapping;
            _fieldVerificationSequence.ListMoving += OnVerificationSequenceMoving;

            // Stored for OnUpdatedAssociation, which sends it to the service cast to int.
            _aid = aid;

            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        #endregion

        #endregion

        #region [ Private and internal member functions ]

        /// <summary>
        /// Entry point used by the base class. The as cast gives null for any other data type, and
        /// that case is ignored silently.
        /// </summary>
        internal override void LoadDataFromBase(ObjectBaseData data)
        {
            var castedData = data as ElectricalVerificationHandlingData;
            if (castedData != null)
            {
                LoadData(castedData);
            }
        }

        /// <summary>
        /// Copies a data contract into this proxy under LockObject. The steps run in order: resolve
        /// a temporary OID, set the OID, base loading, cache registration, scalar copy, then create
        /// or sync the sequence list, static registration, type update and the completion hook.
        /// </summary>
        internal void LoadData(ElectricalVerificationHandlingData data)
        {
            lock (LockObject)
            {
                // A resource object that has already loaded returns here without touching
                // anything. Reload on such an object still calls the service, but the result is
                // thrown away.
                if (IsLoaded && IsResourceObject)
                {
                    // If it's a resource object, then is loaded only once normally during constructor time
                    return;
                }

                // Written at the default log level on every load, not only when debug logging is
                // on.
                Logger.DoLog(
                    @"Loading ElectricalVerificationHandling with OID: {0}",
                    data.OID_Long
                    );

                // Cleared for the duration of the load. If anything below throws, IsLoaded stays
                // false, so the resource-object guard will not block a later retry.
                IsLoaded = false;

                // A negative OID marks an object the adapter has not yet assigned a real id to. If
                // MapOids holds it (for example -3 mapped to 1500), the real id replaces it. An
                // unmapped negative OID is kept as is.
                if (data.OID_Long < 0)
                {
                    //this object isn't known by the adapter yet, so we need to map the temporary oid to the real one
                    if (SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    {
                        // The mapping is written back into the caller's data object itself, not
                        // just into this proxy.
                        data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                    }
                }

                // The OID is set before base.LoadData, before the cache registration and before
                // AddToServerObjectSubObjectCache in the constructors, because they all use
                // OID_Long.
                SetOid(data.OID_Long);

                base.LoadData(data);

                //register the object in the upper cache
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // The scalar fields are overwritten unconditionally, including values changed
                // locally through setters; no RollbackManager entry is made for them here.
                _fieldVerifyPeriodically = data.VerifyPeriodically;
                _fieldVerificationPeriod = data.VerificationPeriod;
                _fieldVerifySequential = data.VerifySequential;
                _fieldDiscardGrayZoneComponents = data.DiscardGrayZoneComponents;
                _fieldDisposeGrayZoneComponentsInRejectBin = data.DisposeGrayZoneComponentsInRejectBin;

                {
                    #region [ Collection: VerificationSequence ]

                    // The first load creates the list. Later loads keep the same list instance and
                    // change its contents, so anyone holding the VerificationSequence reference
                    // sees the update.
                    if (_fieldVerificationSequence == null)
                    {
                        // A resource object gets a list with no association id and no handlers
                        // attached, so local edits to its list make no service calls from this
                        // class.
                        if (IsResourceObject)
                        {
                            _fieldVerificationSequence = new ListProxy<int>(SessionInstance, this, false, false);
                        }
                        else
                        {
                            _fieldVerificationSequence = new ListProxy<int>(
                                SessionInstance,
                                this,
                                AssociationId.ElectricalVerificationHandling_m_spVerificationSequence,
                                false,
                                false
                                );
                            _fieldVerificationSequence.ListAdding += OnVerificationSequenceAdding;
                            _fieldVerificationSequence.ListRemoving += OnVerificationSequenceRemoving;
                            _fieldVerificationSequence.ListClearing += OnVerificationSequenceClearing;
                            _fieldVerificationSequence.ListSwapping += OnVerificationSequenceSwapping;
                            _fieldVerificationSequence.ListMoving += OnVerificationSequenceMoving;
                        }

                        // A null collection in the data leaves the new list empty.
                        if (data.VerificationSequence_Long != null)
                        {
                            // The dictionary key is the entry OID and the value is the integer.
                            // Entries are added in enumeration order: for {701:4, 702:9}, 4 is
                            // added with OID 701, then 9 with OID 702.
                            foreach (KeyValuePair<Int64, int> item in data.VerificationSequence_Long)
                            {
                                Int64 oid = item.Key;
                                _fieldVerificationSequence.AddInternal(item.Value, oid);
                            }
                        }
                    }
                    else
                    {
                        // When the list already exists, the incoming entries are matched by
                        // position rather than rebuilt, using SyncInternalSimple.
                        if (data.VerificationSequence_Long != null)
                        {
                            // Sized to the incoming count. The key is the zero-based position in
                            // enumeration order.
                            var updates = new Dictionary<int, KeyValuePair<int, Int64>>(
                                data.VerificationSequence_Long.Count
                                );
                            int i = 0;
                            foreach (KeyValuePair<Int64, int> item in data.VerificationSequence_Long)
                            {
                                // The pair order is swapped from (OID, value) to (value, OID). For
                                // example, {701:4, 702:9} becomes {0:(4,701), 1:(9,702)}.
                                updates.Add(i, new KeyValuePair<int, Int64>(item.Value, item.Key));
                                i++;
                            }

                            _fieldVerificationSequence.SyncInternalSimple(updates);
                        }
                        else
                        {
                            // A reload with a null collection empties the existing list.
                            _fieldVerificationSequence.ClearInternal();
                        }
                    }

                    #endregion

                    #region [ Static members handling ]

                    // Resource objects are put into the static cache on every load that gets past
                    // the early-return guard, keyed by the OID set above.
                    if (IsResourceObject)
                    {
                        SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                    }

                    #endregion
                }

                // The type is set again on every load, and the hook then runs while IsLoaded is
                // still false.
                UpdateObjectType(ObjectType.ElectricalVerificationHandling);

                OnLoadDataComplete(data);

                // The load counts as complete only after the hook returns, so an exception in
                // OnLoadDataComplete leaves the object marked as not loaded.
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Fetches fresh data for this object from the service by OID, parent id and server object
        /// id, then loads it. It uses the same retry and liveness rules as the constructors.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting ElectricalVerificationHandling.Reload()");
            }

            int nAttempt = 0;

            lock (LockObject)
            {
                // If attempts run out, Reload returns normally without loading, so the proxy keeps
                // its previous values.
                while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                        }
                        else
                        {
                            //get the data via the service
                            ElectricalVerificationHandlingData data = GetChannel().Reload_Long(
                                OID_Long,
                                ParentId_Long,
                                ServerObjectId
                                );
                            //and fill in the members
                            LoadData(data);

                            SessionInstance.IsServiceAlive = true;

                            return;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException comEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempt, comEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempt, sockEx, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog(
                            @"ElectricalVerificationHandling.Reload(): Got exception!",
                            Logger.LogLevel.Error,
                            ex
                            );
                        throw;
                    }
                }
            }
        }

        /// <summary>Implements the callback function for collection functions</summary>
        private long OnVerificationSequenceAdding(object sender, ListChangeArgs args)
        {
            // Called by the list when an item is added. There is no retry loop here: a
            // communication failure propagates out of the using block, the scope is disposed
            // without Commit, and the exception reaches the list operation.
            long lResult = -1;

            using (var scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // args.Item is unboxed as int, so anything other than a boxed int throws
                    // InvalidCastException. Whatever the service returns becomes this callback's
                    // return value.
                    lResult = GetChannel().VerificationSequenceAdd2_Long(OID_Long, ParentId_Long, ServerObjectId, (int)args.Item);
                }
                // Commit is reached only if the service call did not throw.
                scope.Commit();
            }

            return lResult;
        }

        /// <summary>Implements the callback function for collection functions</summary>
        private long OnVerificationSequenceRemoving(object sender, ListChangeArgs args)
        {
            // This callback always returns -1; unlike Adding, the service result is not used.
            long lResult = -1;

            using (var scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // The position sent is found by IndexOf on the list as it stands when the
                    // callback runs. If the value appears more than once, say [5,8,5], removing 5
                    // sends the first position, 0.
                    GetChannel().VerificationSequenceRemove_Long(
                        OID_Long,
                        ParentId_Long,
                        ServerObjectId,
                        VerificationSequence.IndexOf((int)args.Item)
                        );
                }
                scope.Commit();
            }

            return lResult;
        }

        /// <summary>Implements the callback function for collection functions</summary>
        private long OnVerificationSequenceClearing(object sender, ListChangeArgs args)
        {
            // Clear sends no item data at all; only the three ids identify the list on the server.
            long lResult = -1;

            using (var scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().VerificationSequenceClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                }
                scope.Commit();
            }

            return lResult;
        }

        /// <summary>Implements the callback function for collection functions</summary>
        private long OnVerificationSequenceSwapping(object sender, ListChangeArgs args)
        {
            // Always returns -1.
            long lResult = -1;

            using (var scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // Value1 and Value2 are passed through exactly as the list supplied them; this
                    // callback neither checks nor adjusts them.
                    GetChannel().VerificationSequenceSwap_Long(
                        OID_Long,
                        ParentId_Long,
                        ServerObjectId,
                        args.Value1,
                        args.Value2
                        );
                }
                scope.Commit();
            }

            return lResult;
        }

        /// <summary>Implements the callback function for collection functions</summary>
        private long OnVerificationSequenceMoving(object sender, ListChangeArgs args)
        {
            // Always returns -1. It uses the same transaction, lock and commit order as the other
            // callbacks and has no retry.
            long lResult = -1;

            using (var scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // Value1 and Value2 go to the service unchanged, in the order the list gave
                    // them.
                    GetChannel().VerificationSequenceMove_Long(
                        OID_Long,
                        ParentId_Long,
                        ServerObjectId,
                        args.Value1,
                        args.Value2
                        );
                }
                scope.Commit();
            }

            return lResult;
        }

        #endregion

        #region [ Property handling ]

        /// <summary>Gets/Sets the value of Property</summary>
        /// <summary>Switches the periodical verification on and off. Uses the count in VerificationPeriod.</summary>
        [Documentation(@"Switches the periodical verification on and off. Uses the count in VerificationPeriod.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(true)]
        public bool VerifyPeriodically
        {
            get
            {
                // The getter reads only the cached field and never contacts the service.
                return _fieldVerifyPeriodically;
            }
            set
            {
                // Setting the value it already has does nothing: no transaction, no service call
                // and no rollback entry.
                if (_fieldVerifyPeriodically.Equals(value))
                {
                    return;
                }

                // The transaction scope wraps the whole retry loop. Commit runs after the loop
                // even when the attempts ran out without the value being set.
                using (var scope = new TransactionScope(SessionInstance))
                {
                    int nAttempt = 0;

                    lock (LockObject)
                    {
                        while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                }
                                else
                                {
                                    // The service is called first. If it throws, neither the
                                    // rollback entry nor the local field is touched, so the proxy
                                    // keeps its old value.
                                    GetChannel().set_VerifyPeriodically_Long(
                                        OID_Long,
                                        ParentId_Long,
                                        ServerObjectId,
                                        value
                                        );
                                    // The old value is recorded before the field is overwritten.
                                    // IUndo.Undo later receives it through the operation and swaps
                                    // it back in.
                                    RollbackManager.Set(
                                        _fieldVerifyPeriodically,
                                        PropertyId.ElectricalVerificationHandling_VerifyPeriodically,
                                        this
                                        );
                                    _fieldVerifyPeriodically = value;

                                    SessionInstance.IsServiceAlive = true;

                                    // break rather than return, so that execution reaches
                                    // scope.Commit below.
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException comEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttempt, comEx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttempt, sockEx, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Logger.DoLog(
                                    @"ElectricalVerificationHandling:bool VerifyPeriodically: Got exception!",
                                    Logger.LogLevel.Error,
                                    ex
                                    );
                                throw;
                            }
                        }
                    }

                    // Commits the transaction opened above. On a non-communication exception this
                    // line is skipped, because the exception leaves the using block first.
                    scope.Commit();
                }
            }
        }

        /// <summary>Gets/Sets the value of Property</summary>
        /// <summary>Determines after which pickup count, the next verification will be executed.</summary>
        [RangeValue(1, 9999999)]
        [DefaultValue(10000)]
        [Documentation(@"Determines after which pickup count, the next verification will be executed.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int VerificationPeriod
        {
            get
            {
                return _fieldVerificationPeriod;
            }
            set
            {
                // Equal values return early. The setter itself does not check the RangeValue
                // bounds of 1 to 9999999; any int is sent to the service as given.
                if (_fieldVerificationPeriod.Equals(value))
                {
                    return;
                }

                // Opens the transaction before taking the lock, the same order every scalar setter
                // uses.
                using (var scope = new TransactionScope(SessionInstance))
                {
                    int nAttempt = 0;

                    lock (LockObject)
                    {
                        while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                }
                                else
                                {
                                    // Only after the service accepts the value (for example 500)
                                    // is the old value, such as the default 10000, recorded for
                                    // undo and the field set to 500.
                                    GetChannel().set_VerificationPeriod_Long(
                                        OID_Long,
                                        ParentId_Long,
                                        ServerObjectId,
                                        value
                                        );
                                    RollbackManager.Set(
                                        _fieldVerificationPeriod,
                                        PropertyId.ElectricalVerificationHandling_VerificationPeriod,
                                        this
                                        );
                                    _fieldVerificationPeriod = value;

                                    SessionInstance.IsServiceAlive = true;

                                    // Leaves the retry loop on success, so the commit below runs.
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException comEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttempt, comEx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttempt, sockEx, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Logger.DoLog(
                                    @"ElectricalVerificationHandling:int VerificationPeriod: Got exception!",
                                    Logger.LogLevel.Error,
                                    ex
                                    );
                                throw;
                            }
                        }
                    }

                    scope.Commit();
                }
            }
        }

        /// <summary>Gets/Sets the value of Property</summary>
        /// <summary>Switches the Verification on and off for  the components following a specified sequence, which is stored in VerificationSequence.</summary>
        [Documentation(
            @"Switches the Verification on and off for  the components following a specified sequence, which is stored in VerificationSequence."
            )]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(false)]
        public bool VerifySequential
        {
            get
            {
                return _fieldVerifySequential;
            }
            set
            {
                // As with the other flags, a no-op assignment avoids the service round trip
                // entirely.
                if (_fieldVerifySequential.Equals(value))
                {
                    return;
                }

                using (var scope = new TransactionScope(SessionInstance))
                {
                    int nAttempt = 0;

                    lock (LockObject)
                    {
                        while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                }
                                else
                                {
                                    // The new flag goes to the service first; the local field
                                    // changes only if this call returns.
                                    GetChannel().set_VerifySequential_Long(
                                        OID_Long,
                                        ParentId_Long,
                                        ServerObjectId,
                                        value
                                        );
                                    // This entry lets Undo restore the previous VerifySequential
                                    // value.
                                    RollbackManager.Set(
                                        _fieldVerifySequential,
                                        PropertyId.ElectricalVerificationHandling_VerifySequential,
                                        this
                                        );
                                    _fieldVerifySequential = value;

                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException comEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttempt, comEx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttempt, sockEx, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Logger.DoLog(
                                    @"ElectricalVerificationHandling:bool VerifySequential: Got exception!",
                                    Logger.LogLevel.Error,
                                    ex
                                    );
                                throw;
                            }
                        }
                    }

                    // Commits even when the loop ended because the attempts ran out; in that case
                    // the field still holds the old value.
                    scope.Commit();
                }
            }
        }

        /// <summary>Gets the value of Property</summary>
        /// <summary>Stores the count of pickups after which a verification will be executed.</summary>
        [Documentation(@"Stores the count of pickups after which a verification will be executed.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [CollectionType(
            @"int",
            CollectionTypeAttribute.PartType.Key,
            1,
            ObjectStereotype.Int,
            PropertyId.VectorOfLongCollection_Token1
            )]
        [Model(true)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<int> VerificationSequence
        {
            get
            {
                // Returns the live list instance, which is null until a constructor or LoadData
                // has created it. Edits go through the handlers when they are attached.
                return _fieldVerificationSequence;
            }
        }

        /// <summary>Gets/Sets the value of Property</summary>
        /// <summary>Determines if the components in the gray zone (after the package change, in between two packages) should be used for placing.. e.g.on  tape feeders the tape will be stepped without picking the components.</summary>
        [Documentation(
            @"Determines if the components in the gray zone (after the package change, in between two packages) should be used for placing.. e.g.on  tape feeders the tape will be stepped without picking the components."
            )]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(false)]
        public bool DiscardGrayZoneComponents
        {
            get
            {
                return _fieldDiscardGrayZoneComponents;
            }
            set
            {
                // Skips the transaction and the service when the flag is unchanged.
                if (_fieldDiscardGrayZoneComponents.Equals(value))
                {
                    return;
                }

                using (var scope = new TransactionScope(SessionInstance))
                {
                    int nAttempt = 0;

                    lock (LockObject)
                    {
                        while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                }
                                else
                                {
                                    // Service first, then rollback record, then field: the same
                                    // order as every scalar setter, so a failed call leaves no
                                    // trace locally.
                                    GetChannel().set_DiscardGrayZoneComponents_Long(
                                        OID_Long,
                                        ParentId_Long,
                                        ServerObjectId,
                                        value
                                        );
                                    RollbackManager.Set(
                                        _fieldDiscardGrayZoneComponents,
                                        PropertyId.ElectricalVerificationHandling_DiscardGrayZoneComponents,
                                        this
                                        );
                                    _fieldDiscardGrayZoneComponents = value;

                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException comEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttempt, comEx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttempt, sockEx, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Logger.DoLog(
                                    @"ElectricalVerificationHandling:bool DiscardGrayZoneComponents: Got exception!",
                                    Logger.LogLevel.Error,
                                    ex
                                    );
                                throw;
                            }
                        }
                    }

                    scope.Commit();
                }
            }
        }

        /// <summary>Gets/Sets the value of Property</summary>
        /// <summary>Determines whether the components in the gray zone have to be picked and thrown away in the reject bin. Needed for tantals which might cause the tape to catch fire.</summary>
        [Documentation(
            @"Determines whether the components in the gray zone have to be picked and thrown away in the reject bin. Needed for tantals which might cause the tape to catch fire."
            )]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(false)]
        public bool DisposeGrayZoneComponentsInRejectBin
        {
            get
            {
                return _fieldDisposeGrayZoneComponentsInRejectBin;
            }
            set
            {
                // No-op check identical to the other boolean setters.
                if (_fieldDisposeGrayZoneComponentsInRejectBin.Equals(value))
                {
                    return;
                }

                using (var scope = new TransactionScope(SessionInstance))
                {
                    int nAttempt = 0;

                    lock (LockObject)
                    {
                        while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                }
                                else
                                {
                                    // The reject-bin flag is stored by the service independently
                                    // of DiscardGrayZoneComponents; this setter neither reads nor
                                    // changes that other flag.
                                    GetChannel().set_DisposeGrayZoneComponentsInRejectBin_Long(
                                        OID_Long,
                                        ParentId_Long,
                                        ServerObjectId,
                                        value
                                        );
                                    RollbackManager.Set(
                                        _fieldDisposeGrayZoneComponentsInRejectBin,
                                        PropertyId.ElectricalVerificationHandling_DisposeGrayZoneComponentsInRejectBin,
                                        this
                                        );
                                    _fieldDisposeGrayZoneComponentsInRejectBin = value;

                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException comEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttempt, comEx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttempt, sockEx, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Logger.DoLog(
                                    @"ElectricalVerificationHandling:bool DisposeGrayZoneComponentsInRejectBin: Got exception!",
                                    Logger.LogLevel.Error,
                                    ex
                                    );
                                throw;
                            }
                        }
                    }

                    // Commits after the retry loop, with the same exhausted-attempt behaviour as
                    // the other setters.
                    scope.Commit();
                }
            }
        }

        /// <summary>Gets/Sets the value of Property</summary>
        [Model(false)]
        public string VerificationSequenceString
        {
            // The string has no local field: every read is a service round trip, made under the
            // lock with the same retry rules as the setters, and no transaction is opened.
            get
            {
                string result = null;

                int nAttempt = 0;

                // With no session the getter returns null without any service call.
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                }
                                else
                                {
                                    result = GetChannel().get_VerificationSequenceString_Long(
                                        OID_Long,
                                        ParentId_Long,
                                        ServerObjectId
                                        );

                                    SessionInstance.IsServiceAlive = true;

                                    // Returns straight from inside the loop and the lock once the
                                    // service has answered.
                                    return result;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException comEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttempt, comEx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttempt, sockEx, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Logger.DoLog(
                                    @"ElectricalVerificationHandling:string VerificationSequenceString: Got exception!",
                                    Logger.LogLevel.Error,
                                    ex
                                    );
                                throw;
                            }
                        }
                    }
                }

                // Reached only when there is no session or the attempts ran out; the result is
                // then null.
                return result;
            }
            set
            {
                // Unlike the scalar setters, there is no equality short-circuit, no
                // RollbackManager entry and no local field to update. The value is only sent to
                // the service inside a transaction.
                using (var scope = new TransactionScope(SessionInstance))
                {
                    int nAttempt = 0;

                    lock (LockObject)
                    {
                        while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                }
                                else
                                {
                                    GetChannel().set_VerificationSequenceString_Long(
                                        OID_Long,
                                        ParentId_Long,
                                        ServerObjectId,
                                        value
                                        );

                                    SessionInstance.IsServiceAlive = true;

                                    // break rather than return, so the commit below still runs.
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException comEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttempt, comEx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttempt, sockEx, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Logger.DoLog(
                                    @"ElectricalVerificationHandling:string VerificationSequenceString: Got exception!",
                                    Logger.LogLevel.Error,
                                    ex
                                    );
                                throw;
                            }
                        }
                    }

                    scope.Commit();
                }
            }
        }

        #endregion

        /// <summary>
        /// Tells the service that this object's association changed, passing the stored association
        /// id cast to int. It uses the same retry loop as the other service calls and opens no
        /// transaction.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting ElectricalVerificationHandling.OnUpdatedAssociation()");
            }

            int nAttempt = 0;

            lock (LockObject)
            {
                while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                        }
                        else
                        {
                            // _aid is set only by the association-based constructors; on other
                            // instances it keeps whatever value it was given elsewhere.
                            GetChannel().AssociationChanged_Int_Long(
                                ServerObjectId,
                                ParentId_Long,
                                ServerObjectId,
                                (int)_aid
                                );

                            SessionInstance.IsServiceAlive = true;

                            return;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException comEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempt, comEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempt, sockEx, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog(
                            @"ElectricalVerificationHandling.OnUpdatedAssociation(): Got exception!",
                            Logger.LogLevel.Error,
                            ex
                            );
                        throw;
                    }
                }
            }
        }

        #region [ WCF Proxy handling ]

        /// <summary>
        /// Looks the typed channel up from SessionManager on every call, keyed by the interface
        /// name string and this proxy's session. All service access in this class goes through it.
        /// </summary>
        private IElectricalVerificationHandling GetChannel()
        {
            return SessionManager.GetChannel<IElectricalVerificationHandling>(
                @"IElectricalVerificationHandling",
                SessionInstance
                );
        }

        /// <summary>
        /// Explicit IProxy implementation that exposes the same channel GetChannel returns.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion

        #region [ Event processing ]

        /// <summary>
        /// Routes a child create notification by its AID number. 830 goes to the sequence list and
        /// every other AID goes to the custom hook. The list must already exist, or the call throws
        /// NullReferenceException.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            switch (notificationCreate.AID_Int)
            {
                case 830:
                    _fieldVerificationSequence.ProcessCreateNotification(notificationCreate);
                    break;

                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// The sequence list gets the first chance to claim the deleted subobject OID; only if it
        /// returns false does the custom hook see it.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if (_fieldVerificationSequence.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }

            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies server-pushed property changes packet by packet. Each packet's version goes to
        /// SetVersionAndUpdate together with the field reference. No service call is made and no
        /// rollback entry is recorded.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int nVersion = packet.Version;

                // The integer property id is cast to PropertyId, and unknown ids fall through to
                // the custom hook. Casting NewValue to the wrong type (bool or int) throws
                // InvalidCastException.
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.ElectricalVerificationHandling_VerifyPeriodically:
                        {
                            SetVersionAndUpdate(
                                PropertyId.ElectricalVerificationHandling_VerifyPeriodically,
                                nVersion,
                                ref _fieldVerifyPeriodically,
                                (bool)packet.NewValue
                                );
                            break;
                        }
                    case PropertyId.ElectricalVerificationHandling_VerificationPeriod:
                        {
                            SetVersionAndUpdate(
                                PropertyId.ElectricalVerificationHandling_VerificationPeriod,
                                nVersion,
                                ref _fieldVerificationPeriod,
                                (int)packet.NewValue
                                );
                            break;
                        }
                    case PropertyId.ElectricalVerificationHandling_VerifySequential:
                        {
                            SetVersionAndUpdate(
                                PropertyId.ElectricalVerificationHandling_VerifySequential,
                                nVersion,
                                ref _fieldVerifySequential,
                                (bool)packet.NewValue
                                );
                            break;
                        }
                    case PropertyId.ElectricalVerificationHandling_DiscardGrayZoneComponents:
                        {
                            SetVersionAndUpdate(
                                PropertyId.ElectricalVerificationHandling_DiscardGrayZoneComponents,
                                nVersion,
                                ref _fieldDiscardGrayZoneComponents,
                                (bool)packet.NewValue
                                );
                            break;
                        }
                    case PropertyId.ElectricalVerificationHandling_DisposeGrayZoneComponentsInRejectBin:
                        {
                            SetVersionAndUpdate(
                                PropertyId.ElectricalVerificationHandling_DisposeGrayZoneComponentsInRejectBin,
                                nVersion,
                                ref _fieldDisposeGrayZoneComponentsInRejectBin,
                                (bool)packet.NewValue
                                );
                            break;
                        }
                    default:
                        {
                            OnCustomProcessUpdateNotification(packet);
                            break;
                        }
                }
            }
        }

        #endregion

        #region [ Find functions ]

        /// <summary>
        /// The obsolete int overload widens the value to long without loss and forwards to the long
        /// version.
        /// </summary>
        [Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Public wrapper around InternalFindObject. It adds logging and rethrows any exception
        /// after logging it at error level.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject result = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting ElectricalVerificationHandling[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try
            {
                result = InternalFindObject(nOid);
            }
            catch (System.Exception exc)
            {
                Logger.DoLog(@"ElectricalVerificationHandling.FindObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                // The finally block runs on the exception path too, when result is still null, so
                // a failed search is also logged as "did not find Object".
                if (result != null)
                {
                    Logger.DoLog(
                        @"ElectricalVerificationHandling[{2}].FindObject({0}) found object type: {1}",
                        nOid,
                        result.GetType().Name,
                        OID_Long
                        );
                }
                else
                {
                    Logger.DoLog(
                        @"ElectricalVerificationHandling[{1}].FindObject({0}) did not find Object",
                        nOid,
                        OID_Long
                        );
                }
            }

            return result;
        }

        [Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Public wrapper around InternalFindObjectDeep, with the same log-and-rethrow and finally
        /// logging as FindObject.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject result = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(
                    @"Starting ElectricalVerificationHandling[{1}]:FindObjectDeep({0})",
                    nOid,
                    OID_Long
                    );
            }

            try
            {
                result = InternalFindObjectDeep(nOid);
            }
            catch (System.Exception exc)
            {
                Logger.DoLog(
                    @"ElectricalVerificationHandling.FindObjectDeep(): Got exception!",
                    Logger.LogLevel.Error,
                    exc
                    );
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog(
                        @"ElectricalVerificationHandling[{2}].FindObjectDeep({0}) found object type: {1}",
                        nOid,
                        result.GetType().Name,
                        OID_Long
                        );
                }
                else
                {
                    Logger.DoLog(
                        @"ElectricalVerificationHandling[{1}].FindObjectDeep({0}) did not find Object",
                        nOid,
                        OID_Long
                        );
                }
            }

            return result;
        }

        /// <summary>
        /// Collects server objects below this one into the caller's dictionary through
        /// InternalGetChildServerObjects.
        /// </summary>
        public override void GetChildServerObjects(
            bool bOnlyIncludeLoaded,
            int nHierarchyLevel,
            Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects
            )
        {
            // Checked before any logging or work, so a null dictionary is never reached by the
            // finally block below.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException(@"dictServerObjects");
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(
                    @"Starting ElectricalVerificationHandling[{2}]:GetChildServerObjects({0},{1})",
                    bOnlyIncludeLoaded,
                    nHierarchyLevel,
                    OID_Long
                    );
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception exc)
            {
                Logger.DoLog(
                    @"ElectricalVerificationHandling.GetChildServerObjects(): Got exception!",
                    Logger.LogLevel.Error,
                    exc
                    );
                throw;
            }
            finally
            {
                // The count logged is the size of the whole dictionary, including entries the
                // caller put in before this call, and it is logged even when an exception
                // occurred.
                Logger.DoLog(
                    @"ElectricalVerificationHandling[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",
                    bOnlyIncludeLoaded,
                    nHierarchyLevel,
                    OID_Long,
                    dictServerObjects.Count
                    );
            }
        }

        /// <summary>
        /// Collects this object and its reachable subobjects into the caller's list; a null list
        /// throws ArgumentNullException before anything is added.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException(@"childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception exc)
            {
                Logger.DoLog(
                    @"ElectricalVerificationHandling.GetChildSubObjects(): Got exception!",
                    Logger.LogLevel.Error,
                    exc
                    );
                throw;
            }
        }

        [Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Public wrapper around InternalFindServerObject, with the same logging pattern as
        /// FindObject.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject result = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(
                    @"Starting ElectricalVerificationHandling[{1}]:FindServerObject({0})",
                    nServerObjectId,
                    OID_Long
                    );
            }

            try
            {
                result = InternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception exc)
            {
                Logger.DoLog(
                    @"ElectricalVerificationHandling.FindServerObject(): Got exception!",
                    Logger.LogLevel.Error,
                    exc
                    );
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog(
                        @"ElectricalVerificationHandling[{2}].FindServerObject({0}) found object type: {1}",
                        nServerObjectId,
                        result.GetType().Name,
                        OID_Long
                        );
                }
                else
                {
                    Logger.DoLog(
                        @"ElectricalVerificationHandling[{1}].FindServerObject({0}) did not find Object",
                        nServerObjectId,
                        OID_Long
                        );
                }
            }

            return result;
        }

        [Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Public wrapper around InternalIsReferencedInHierarchy. When the internal call throws,
        /// the finally block logs false before the exception is rethrown.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool result = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(
                    @"Starting ElectricalVerificationHandling[{1}]:IsReferencedInHierarchy({0})",
                    nOid,
                    OID_Long
                    );
            }

            try
            {
                result = InternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception exc)
            {
                Logger.DoLog(
                    @"ElectricalVerificationHandling.IsReferencedInHierarchy(): Got exception!",
                    Logger.LogLevel.Error,
                    exc
                    );
                throw;
            }
            finally
            {
                Logger.DoLog(
                    @"ElectricalVerificationHandling[{2}].IsReferencedInHierarchy({0}) returning: {1}",
                    nOid,
                    result,
                    OID_Long
                    );
            }

            return result;
        }

        #endregion

        #region [ IUndo Members ]

        /// <summary>
        /// Reverses a single recorded property change. Only the first entry of the operation is
        /// read. Each known property swaps its current value with the recorded one: for example,
        /// with VerificationPeriod at 500 and a recorded value of 10000, the field becomes 10000.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Entries after index 0 in the operation are not read by this method.
            var undoProperty = operation[0];
            var propId = undoProperty.Id;
            var orig = undoProperty.Value;
            switch (propId)
            {
                case PropertyId.ElectricalVerificationHandling_VerifyPeriodically:
                    // The log line shows both the current and the recorded value, in the category
                    // "Undo". Nothing is sent to the service here; only the local field changes.
                    Logger.DoLog(
                        @"Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId + "] Value ] [" + _fieldVerifyPeriodically + "] Orig Value = [" + orig + "].",
                        "Undo"
                        );

                    var tempVar = _fieldVerifyPeriodically;
                    // orig is unboxed to the field's type, so it must hold a bool for this case.
                    _fieldVerifyPeriodically = (bool)orig;
                    orig = tempVar;
                    break;
                case PropertyId.ElectricalVerificationHandling_VerificationPeriod:
                    Logger.DoLog(
                        @"Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId + "] Value ] [" + _fieldVerificationPeriod + "] Orig Value = [" + orig + "].",
                        "Undo"
                        );

                    var fieldVerificationPeriod = _fieldVerificationPeriod;
                    // This case needs a boxed int, matching the value recorded by the
                    // VerificationPeriod setter.
                    _fieldVerificationPeriod = (int)orig;
                    orig = fieldVerificationPeriod;
                    break;
                case PropertyId.ElectricalVerificationHandling_VerifySequential:
                    Logger.DoLog(
                        @"Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId + "] Value ] [" + _fieldVerifySequential + "] Orig Value = [" + orig + "].",
                        "Undo"
                        );

                    var fieldVerifySequential = _fieldVerifySequential;
                    _fieldVerifySequential = (bool)orig;
                    orig = fieldVerifySequential;
                    break;
                case PropertyId.ElectricalVerificationHandling_DiscardGrayZoneComponents:
                    Logger.DoLog(
                        @"Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId + "] Value ] [" + _fieldDiscardGrayZoneComponents + "] Orig Value = [" + orig + "].",
                        "Undo"
                        );

                    var fieldDiscardGrayZoneComponents = _fieldDiscardGrayZoneComponents;
                    _fieldDiscardGrayZoneComponents = (bool)orig;
                    orig = fieldDiscardGrayZoneComponents;
                    break;
                case PropertyId.ElectricalVerificationHandling_DisposeGrayZoneComponentsInRejectBin:
                    Logger.DoLog(
                        @"Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId + "] Value ] [" + _fieldDisposeGrayZoneComponentsInRejectBin + "] Orig Value = [" + orig + "].",
                        "Undo"
                        );

                    var fieldDisposeGrayZoneComponentsInRejectBin = _fieldDisposeGrayZoneComponentsInRejectBin;
                    _fieldDisposeGrayZoneComponentsInRejectBin = (bool)orig;
                    orig = fieldDisposeGrayZoneComponentsInRejectBin;
                    break;
                default:
                    // Property ids this class does not handle go to the custom undo hook, and its
                    // return value replaces orig.
                    orig = OnCustomUndo(propId, orig);
                    break;
            }
        }

        #endregion

        #region [ Internal Find functions ]

        [Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Searches in this order: this object's OID, the list's own OID, a search inside the list,
        /// and finally the OnInternalFindObject hook. The first match wins.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }

                IObject result = null;

                // The cast to object makes this a plain reference check against null, so any
                // equality operator defined for the list type plays no part.
                if ((object)_fieldVerificationSequence != null)
                {
                    if (_fieldVerificationSequence.OID_Long == nOid)
                    {
                        return _fieldVerificationSequence;
                    }
                    else
                    {
                        result = ((InternalIObject)_fieldVerificationSequence).InternalFindObject(nOid);
                        if (result != null)
                        {
                            return result;
                        }
                    }
                }

                result = OnInternalFindObject(nOid);
                return result;
            }
            catch (System.Exception exc)
            {
                Logger.DoLog(
                    @"ElectricalVerificationHandling.InternalFindObject(): Got exception!",
                    Logger.LogLevel.Error,
                    exc
                    );
                throw;
            }
        }

        [Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same search order as InternalFindObject, but it calls the deep search inside the list.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject result = null;

                if (OID_Long == nOid)
                {
                    return this;
                }

                if ((object)_fieldVerificationSequence != null)
                {
                    if (_fieldVerificationSequence.OID_Long == nOid)
                    {
                        return _fieldVerificationSequence;
                    }

                    result = ((InternalIObject)_fieldVerificationSequence).InternalFindObjectDeep(nOid);
                    if (result != null)
                    {
                        return result;
                    }
                }

                result = OnInternalFindObjectDeep(nOid);
                return result;
            }
            catch (System.Exception exc)
            {
                Logger.DoLog(
                    @"ElectricalVerificationHandling.InternalFindObjectDeep(): Got exception!",
                    Logger.LogLevel.Error,
                    exc
                    );
                throw;
            }
        }

        [Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Unlike the OID searches, this never compares the server object id with this object or
        /// with the list's own id. It only asks the list, then the hook.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject result = null;

                if ((object)_fieldVerificationSequence != null)
                {
                    result = ((InternalIObject)_fieldVerificationSequence).InternalFindServerObject(nServerObjectId);
                    if (result != null)
                    {
                        return result;
                    }
                }

                result = OnInternalFindServerObject(nServerObjectId);
                return result;
            }
            catch (System.Exception exc)
            {
                Logger.DoLog(
                    @"ElectricalVerificationHandling.InternalFindServerObject(): Got exception!",
                    Logger.LogLevel.Error,
                    exc
                    );
                throw;
            }
        }

        /// <summary>
        /// Forwards the server-object collection to the list and the hook one hierarchy level
        /// deeper.
        /// </summary>
        public override void InternalGetChildServerObjects(
            bool bOnlyIncludeLoaded,
            int nHierarchyLevel,
            Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects
            )
        {
            try
            {
                // The increment changes only the local copy: a caller passing 2 still holds 2,
                // while the list and the hook receive 3.
                nHierarchyLevel++;

                // A list that is a resource object is skipped, so its server objects are not
                // collected from this branch.
                if (((object)_fieldVerificationSequence != null) && (!_fieldVerificationSequence.IsResourceObject))
                {
                    ((InternalIObject)_fieldVerificationSequence).InternalGetChildServerObjects(
                        bOnlyIncludeLoaded,
                        nHierarchyLevel,
                        dictServerObjects
                        );
                }

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception exc)
            {
                Logger.DoLog(
                    @"ElectricalVerificationHandling.InternalGetChildServerObjects(): Got exception!",
                    Logger.LogLevel.Error,
                    exc
                    );
                throw;
            }
        }

        /// <summary>
        /// Adds this object first, then the list's subobjects unless the list is a resource or
        /// named object, then whatever the hook adds.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                childObjects.Add(this);

                if ((((object)_fieldVerificationSequence != null)
                     && (!_fieldVerificationSequence.IsResourceObject))
                    && (!_fieldVerificationSequence.IsNamedObject))
                {
                    ((InternalIObject)_fieldVerificationSequence).InternalGetChildSubObjects(childObjects);
                }

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception exc)
            {
                Logger.DoLog(
                    @"ElectricalVerificationHandling.InternalGetChildSubObjects(): Got exception!",
                    Logger.LogLevel.Error,
                    exc
                    );
                throw;
            }
        }

        [Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Returns true as soon as the OID matches this object, the list itself or anything inside
        /// the list; otherwise the hook decides.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }

                if ((object)_fieldVerificationSequence != null)
                {
                    if (_fieldVerificationSequence.OID_Long == nOid)
                    {
                        return true;
                    }

                    if (((InternalIObject)_fieldVerificationSequence).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception exc)
            {
                Logger.DoLog(
                    @"ElectricalVerificationHandling.InternalIsReferencedInHierarchy(): Got exception!",
                    Logger.LogLevel.Error,
                    exc
                    );
                throw;
            }
        }

        #endregion
    }
}

/*
 * Keeps a client-side copy of a profile object, holding two numeric offsets and an ordered list of
 * child sweep objects, in step with a remote service. Data flows in through LoadData, reached from
 * the constructors, Reload and LoadDataFromBase, and through create, delete and update
 * notifications routed to the list or the fields. Edits flow out: the property setters and the
 * list's change events call the service channel under LockObject inside a TransactionScope, and
 * the setters record old values so IUndo.Undo can restore them. Most searches check this object
 * first, then the list, then an overridable hook.
 */
using System;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.ComponentModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyObj = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ServerData = Cyretix.As.Oib.SiplacePro.Contracts.Data;
using IBO = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// PrinterCleaningProfileTQ
    /// </summary>
    [Serializable()]
    public sealed class PrinterCleaningProfileTQ : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Fields

        /// <summary>
        /// Local copy of the start offset. The initial 20 matches the DefaultValue attribute on
        /// CleanSweepOffsetStart and stays until LoadData or an update notification overwrites it.
        /// The setter changes it only after the service call has returned, and Undo writes it back
        /// directly without any service call.
        /// </summary>
        private double _fieldCleanSweepOffsetStart = 20;
        private double _fieldCleanSweepOffsetEnd = 20;
        /// <summary>
        /// Created lazily by LoadData on the first load, or eagerly by the notification and
        /// nonserver constructors. Later loads reuse the same instance and synchronize its
        /// contents, so handlers attached once stay attached. Resource objects loaded through
        /// LoadData get a list with no association id and no change handlers, so edits to that list
        /// reach none of the OnSequence methods.
        /// </summary>
        private ListProxy<PrinterCleanSweepTQ> _fieldSequence; // child collection property

        #endregion Fields

        #region IDeserializationCallback implementation

        /// <summary>
        /// restores the session and the parents after deserialization
        /// </summary>
        /// <param name="sender"></param>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session comes from the one the framework exposes for the deserialization in
            // progress. _session is checked afterwards because that source may yield none, and a
            // resource object can be registered in the object cache under its OID only when a
            // session exists.
            SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }

        #endregion IDeserializationCallback implementation

        #region constructors

        /// <summary>
        /// the default constructor
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterCleaningProfileTQ(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterCleaningProfileTQ()
        {
            // Asks the service to create a fresh object and loads the returned data. The base
            // constructor runs without an explicit session, so SessionInstance resolves to
            // whatever the base class supplies. The Obsolete text ties that to a single adapter
            // connection. Everything runs under LockObject, so no other locked member of this
            // instance can interleave with the load.
            using (new Log4NetRuntimeContextScope("PrinterCleaningProfileTQ()"))
            {
                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting PrinterCleaningProfileTQ()");

                int i = 0;
                lock (LockObject)
                {
                    // This is the retry loop shared by every retried service call in this class.
                    // The attempt counter i is advanced only through the helpers, which receive it
                    // by reference. When the session is marked dead and is not initializing, the
                    // helper checks liveness instead of making the call. Otherwise the call runs,
                    // the session is marked alive and break ends the loop. If i reaches
                    // MaxNumberOfRetryAttempts first, the loop just ends and this code throws
                    // nothing, so no data is loaded.
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else
                            {
                                // create a new instance of the object
                                LoadData(GetChannel().Create());

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            // Channel and socket failures count as transient. The helper receives
                            // the counter and the session, and the loop runs again while attempts
                            // remain.
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            // Any other exception is not retried. It is logged and rethrown with a
                            // bare throw, which keeps the original stack trace, and it leaves both
                            // the lock and the constructor.
                            Logger.DoLog("PrinterCleaningProfileTQ(): Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// the other constructor
        /// </summary>
        /// <param name="session">the session to use</param>
        public PrinterCleaningProfileTQ(ProxyArch.Objects.Session session)
            : base(session)
        {
            // Runs the same create-and-load sequence as the parameterless constructor, but against
            // the session handed to the base constructor. Use this one when more than one session
            // or adapter is in play.
            using (new Log4NetRuntimeContextScope("PrinterCleaningProfileTQ(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting PrinterCleaningProfileTQ()");

                int i = 0;
                lock (LockObject)
                {
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else
                            {
                                // create a new instance of the object
                                LoadData(GetChannel().Create());

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("PrinterCleaningProfileTQ(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// the internal data constructor
        /// </summary>
        /// <param name="data">the data</param>
        internal PrinterCleaningProfileTQ(ServerData.Business.Objects.PrinterCleaningProfileTQ data, IObject parent, ProxyArch.Objects.Session session)
            : base(session)
        {
            // Builds a proxy from data the service already returned as part of a parent, so no
            // channel call or retry is involved. The parent is set before LoadData, so the load
            // already runs with it in place. The object is added to the parent's sub-object cache
            // only after LoadData has assigned its OID.
            SetParent(parent, true, true);
            LoadData(data);

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// the internal data constructor
        /// </summary>
        /// <param name="data">the data</param>
        internal PrinterCleaningProfileTQ(ServerData.Business.Objects.PrinterCleaningProfileTQ data, IObject parent, AssociationId aid, ProxyArch.Objects.Session session)
            : base(session)
        {
            // Variant that also records which association of the parent holds this object. It
            // passes false as the first SetParent flag where the other data constructor passes
            // true. It assigns _aid only after the load, so _aid is not yet set while LoadData
            // runs.
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// the notification constructor
        /// </summary>
        /// <param name="notificationCreate">the create notification</param>
        internal PrinterCleaningProfileTQ(IObject parent, ServerData.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session)
            : base(session, notificationCreate)
        {
            // proxy preset data
            SetParent(parent, false, true);
            // Built from a server create notification: the base constructor takes the
            // notification, and the object type is fixed here. Any update packets bundled with the
            // notification are applied through ProcessUpdateNotification before the list exists.
            // The packets handled in this class touch only the two offset fields, and every other
            // packet goes to the custom hook.
            UpdateObjectType(ObjectType.PrinterCleaningProfileTQ);

            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // preset a default value - needed by resource objects because they are loaded async
            _fieldSequence = new ListProxy<PrinterCleanSweepTQ>(SessionInstance, this, AssociationId.PrinterCleaningProfileTQ_m_spSequence, false, false);
            // Unlike LoadData, this wiring does not depend on IsResourceObject. List changes on a
            // notification-created object are therefore routed to the service handlers.
            _fieldSequence.ListAdding += new ListChangeEvent(this.OnSequenceAdding);
            _fieldSequence.ListRemoving += new ListChangeEvent(this.OnSequenceRemoving);
            _fieldSequence.ListClearing += new ListChangeEvent(this.OnSequenceClearing);
            _fieldSequence.ListSwapping += new ListChangeEvent(this.OnSequenceSwapping);
            _fieldSequence.ListMoving += new ListChangeEvent(this.OnSequenceMoving);

            // IsLoaded is set here without any LoadData call. Because LoadData returns early for
            // loaded resource objects, a later load or Reload leaves such an object unchanged.
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// nonserver creation constructor
        /// </summary>
        internal PrinterCleaningProfileTQ(IObject parent, AssociationId aid, ProxyArch.Objects.Session session)
            : base(session)
        {
            // Creates a new local object with no server data. Both offsets keep their field
            // initializers of 20, and the sequence starts empty with handlers attached. No OID is
            // assigned here, so the cache registration below uses whatever OID the base class
            // holds.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.PrinterCleaningProfileTQ);

            // preset a default value - needed by resource objects because they are loaded async
            _fieldSequence = new ListProxy<PrinterCleanSweepTQ>(SessionInstance, this, AssociationId.PrinterCleaningProfileTQ_m_spSequence, false, false);
            _fieldSequence.ListAdding += new ListChangeEvent(this.OnSequenceAdding);
            _fieldSequence.ListRemoving += new ListChangeEvent(this.OnSequenceRemoving);
            _fieldSequence.ListClearing += new ListChangeEvent(this.OnSequenceClearing);
            _fieldSequence.ListSwapping += new ListChangeEvent(this.OnSequenceSwapping);
            _fieldSequence.ListMoving += new ListChangeEvent(this.OnSequenceMoving);

            _aid = aid;
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }
        #endregion constructors

        #region ObjectBase implementation

        /// <summary>
        /// load the object data (define from old LoadData)
        /// </summary>
        /// <param name="data">the object data</param>
        internal override void LoadDataFromBase(ServerData.Architecture.BaseClasses.ObjectBase data)
        {
            // Type-checked entry point for base-class loaders. Data of any other server type is
            // ignored without an error.
            ServerData.Business.Objects.PrinterCleaningProfileTQ objTemp = data as ServerData.Business.Objects.PrinterCleaningProfileTQ;
            if (objTemp != null)
            {
                LoadData(objTemp);
            }
        }

        /// <summary>
        /// load the private data
        /// </summary>
        /// <param name="data"></param>
        internal void LoadData(ServerData.Business.Objects.PrinterCleaningProfileTQ data)
        {
            // Runs entirely under LockObject, so field updates, list synchronization and the
            // IsLoaded flag change as one unit relative to other locked members. IsLoaded is false
            // while the load runs and becomes true only at the end. An exception partway through
            // leaves it false.
            lock (LockObject)
            {
                // Preventing the loading of a nonserver object if already loaded.
                // Method 'ObjectInstanceHelper.LoadNonserverObject' is at the moment called from lambda expressions only at some places and it is also called 
                // from the inherited methods of the base class 'CollectionProxyBase', when datas of the collections are collected. By actively preventing the loading at this place
                // it guaranties, that this won't happen, when the object has already been loaded. > There's a danger of data-loss otherwise.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                Logger.DoLog("Loading PrinterCleaningProfileTQ with OID: {0}", data.OID_Long);
                IsLoaded = false;

                // new actions due to handling of new created objects
                if (data.OID_Long < 0)
                {
                    // Only negative OIDs are looked up in the session's MapOids. When a mapping
                    // exists, the server data object itself is rewritten in place before SetOid,
                    // so the caller's data carries the mapped id afterwards. Example:
                    // data.OID_Long -7 with MapOids[-7] = 4012 gives this proxy the OID 4012. A
                    // negative id with no mapping is kept as it is.
                    if (SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    {
                        data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                    }
                }

                SetOid(data.OID_Long);

                // The base class loads its share of the data after the OID is set. The object is
                // then recorded as newly created in the cache under that final OID.
                base.LoadData(data);

                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);


                    // Both offsets are copied straight from the server data with no range check
                    // and no RollbackManager entry. Undo therefore cannot return to the values
                    // held before the load.
                    _fieldCleanSweepOffsetStart = data.CleanSweepOffsetStart;
               
                    _fieldCleanSweepOffsetEnd = data.CleanSweepOffsetEnd;
               
                // child collection implementation

                if (_fieldSequence == null)
                {
                    // create the child collection
                   if (IsResourceObject)
                    {
                        // create without notifications
                        _fieldSequence = new ListProxy<PrinterCleanSweepTQ>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        // Non-resource objects get a list bound to the sequence association, with
                        // all five change events wired to the OnSequence handlers. The resource
                        // branch just above builds a list with neither, so changes to it trigger
                        // no service call from this class.
                        _fieldSequence = new ListProxy<PrinterCleanSweepTQ>(SessionInstance, this, AssociationId.PrinterCleaningProfileTQ_m_spSequence, false, false);
                        _fieldSequence.ListAdding += new ListChangeEvent(this.OnSequenceAdding);
                        _fieldSequence.ListRemoving += new ListChangeEvent(this.OnSequenceRemoving);
                        _fieldSequence.ListClearing += new ListChangeEvent(this.OnSequenceClearing);
                        _fieldSequence.ListSwapping += new ListChangeEvent(this.OnSequenceSwapping);
                        _fieldSequence.ListMoving += new ListChangeEvent(this.OnSequenceMoving);
                    }

                    // fill with data
                    if (data.Sequence != null)
                    {
                        // First load: each child is taken in the order of data.Sequence and
                        // resolved through GetOrCreateNonserver, which may hand back a proxy that
                        // already exists for that child. It is then given to AddInternal with
                        // index -1. Null server data leaves the new list empty.
                        foreach (ServerData.Business.Objects.PrinterCleanSweepTQ childData in data.Sequence)
                        {
                            PrinterCleanSweepTQ childProxy = ObjectInstanceHelper.GetOrCreateNonserver<ServerData.Business.Objects.PrinterCleanSweepTQ, PrinterCleanSweepTQ>(SessionInstance, childData, _fieldSequence, AssociationId.PrinterCleaningProfileTQ_m_spSequence, false);
                            _fieldSequence.AddInternal(childProxy, -1);
                        }
                    }
                }
                else
                {
                    // synchronize the source collection
                    // first load the new data into the old old collection
                    if (data.Sequence != null)
                    {

                        // loop the new data
                        Dictionary<long, PrinterCleanSweepTQ> dictNewIndexOldObject = CollectionHelper.GetNewIndexesAndObjects<ServerData.Business.Objects.PrinterCleanSweepTQ, PrinterCleanSweepTQ>(_fieldSequence, data.Sequence);
                        // Later loads keep existing child proxies where possible. The helper
                        // yields a map from a position in the new server list to an existing
                        // proxy. Mapped positions reuse and reload that proxy, and unmapped ones
                        // get a proxy from GetOrCreateNonserver. Example: for three server
                        // children with the map {0: A, 2: C}, listSync becomes [A reloaded, new
                        // proxy, C reloaded]. SyncInternal then brings the collection into line
                        // with listSync.
                        List<PrinterCleanSweepTQ> listSync = new List<PrinterCleanSweepTQ>(data.Sequence.Count);

                        int i = 0;
                        foreach (ServerData.Business.Objects.PrinterCleanSweepTQ childData in data.Sequence)
                        {
                            PrinterCleanSweepTQ childProxy = null;
                            if (dictNewIndexOldObject.ContainsKey(i))
                            {
                                childProxy = dictNewIndexOldObject[i];
                                childProxy.LoadData(childData);
                            }
                            else
                            {
                                childProxy = ObjectInstanceHelper.GetOrCreateNonserver<ServerData.Business.Objects.PrinterCleanSweepTQ, PrinterCleanSweepTQ>(SessionInstance, childData, _fieldSequence, AssociationId.PrinterCleaningProfileTQ_m_spSequence, false);
                            }
                            listSync.Add(childProxy);

                            ++i;
                        }

                        _fieldSequence.SyncInternal(listSync);
                    }
                    else
                    {
                        // On a reload, a null server sequence empties the existing collection
                        // through ClearInternal. On a first load the same case only leaves the new
                        // list empty.
                        _fieldSequence.ClearInternal();
                    }
                }

                // add resource objects to cache
                if (IsResourceObject)
                {
                    // Resource objects are registered under their OID as static non-server entries
                    // in the session cache. This is the same registration the deserialization
                    // callback performs.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                // finalize the object
                UpdateObjectType(ObjectType.PrinterCleaningProfileTQ);
                // The finishing hook receives the raw server data while IsLoaded is still false.
                // IsLoaded turns true only after the hook returns.
                OnLoadDataComplete(data);

                IsLoaded = true;
            }
        }

        /// <summary>
        /// reload the data
        /// </summary>
        public override void Reload()
        {
            // Fetches the current server state by OID, parent id and server object id through the
            // retry loop, then feeds it to LoadData. A resource object that is already loaded is
            // left untouched, because LoadData returns at its guard before reading the fetched
            // data.
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting PrinterCleaningProfileTQ.Reload()");

                int i = 0;
                lock (LockObject)
                {
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else
                            {
                                ServerData.Business.Objects.PrinterCleaningProfileTQ data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                                LoadData(data);

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("PrinterCleaningProfileTQ.Reload(): Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                }
            }
        }
        #endregion

        #region child collection events

        /// <summary>
        /// adds the item to the sequence on the server
        /// </summary>
        private long OnSequenceAdding(object sender, ListChangeArgs args)
        {
            // Mirrors an addition to the local list on the service. The item's session is
            // validated before the call, and only the item's OID is sent; no position is passed.
            // Unlike the setters, these list handlers have no retry loop, so communication errors
            // propagate to whatever raised the event and Commit is skipped. The handler returns -1
            // in every case.
            using (new Log4NetRuntimeContextScope("OnSequenceAdding"))
            {
                long nRet = -1;
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    ValidateObjectSessionInstances(args.Item);
                    lock (LockObject)
                    {
                        GetChannel().SequenceAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((PrinterCleanSweepTQ)args.Item).OID_Long);
                    }
                    scope.Commit();
                }
                return nRet;
            }
        }

        /// <summary>
        /// removes the item from the sequence on the server
        /// </summary>
        private long OnSequenceRemoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnSequenceRemoving"))
            {
                long nRet = -1;
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // The removal is sent as a position, read from Sequence when this handler
                        // runs. The index sent therefore depends on where the item sits in the
                        // list at that moment.
                        GetChannel().SequenceRemove_Long(OID_Long, ParentId_Long, ServerObjectId, Sequence.IndexOf((PrinterCleanSweepTQ)args.Item));
                    }
                    scope.Commit();
                }
                return nRet;
            }
        }

        /// <summary>
        /// clears the sequence on the server
        /// </summary>
        private long OnSequenceClearing(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnSequenceClearing"))
            {
                long nRet = -1;
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Clears the whole server-side sequence in one call. Only the identifiers
                        // of this object are sent, and nothing from the event args is used.
                        GetChannel().SequenceClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                    }
                    scope.Commit();
                }
                return nRet;
            }
        }

        /// <summary>
        /// swaps two items of the sequence on the server
        /// </summary>
        private long OnSequenceSwapping(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnSequenceSwapping"))
            {
                long nRet = -1;
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Value1 and Value2 are forwarded unchanged, and no bounds check happens
                        // in this handler.
                        GetChannel().SequenceSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }
                    scope.Commit();
                }
                return nRet;
            }
        }

        /// <summary>
        /// moves an item of the sequence on the server
        /// </summary>
        private long OnSequenceMoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnSequenceMoving"))
            {
                long nRet = -1;
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Same pattern as swapping: the two values from the event args go to
                        // SequenceMove_Long as given.
                        GetChannel().SequenceMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }
                    scope.Commit();
                }
                return nRet;
            }
        }

        #endregion child collection events

        #region persistent properties

        /// <summary>
        /// The attributes declare a default of 20 and a range of -235 to 40 as metadata only. The
        /// setter below does not check that range, so values outside it still reach the service
        /// call.
        /// </summary>
        [DefaultValue(20)]
        [RangeValue(-235,40)]
        [Model(true)]
        [Documentation("")]
        [PropertyStereoType(PropertyType.Primitive)]
        public double CleanSweepOffsetStart
		{
			get
			{
				return _fieldCleanSweepOffsetStart;
			}
            set
            {
                using (new Log4NetRuntimeContextScope("set_double CleanSweepOffsetStart"))
                {
                    // double.Equals compares exactly and treats NaN as equal to NaN. Setting the
                    // current value, including NaN over NaN, therefore returns without a
                    // transaction, service call or rollback entry. Example: with 20 stored,
                    // assigning 20 does nothing, while assigning 20.0000001 goes to the service.
                    if (_fieldCleanSweepOffsetStart.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int i = 0;
                        lock (LockObject)
                        {
                            while (i < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                    }
                                    else
                                    {
                                        // The order of steps matters: the service is called first,
                                        // and only after it returns is the old value recorded for
                                        // rollback and the field overwritten. If the call throws,
                                        // neither the field nor the rollback record changes.
                                        // Example: stored 20, set to -5: the service receives -5,
                                        // RollbackManager stores 20 under this property id, and
                                        // the getter then returns -5.
                                        GetChannel().set_CleanSweepOffsetStart_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                        RollbackManager.Set(_fieldCleanSweepOffsetStart, PropertyId.PrinterCleaningProfileTQ_CleanSweepOffsetStart, this);
                                        _fieldCleanSweepOffsetStart = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("PrinterCleaningProfileTQ:double CleanSweepOffsetStart: Got exception!", Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                        // Commit runs after the loop has ended. An exception thrown inside the
                        // loop leaves the scope through Dispose without Commit.
                        scope.Commit();
                    }
                }
            }
        }


        [DefaultValue(20)]
        [RangeValue(-235,40)]
        [Model(true)]
        [Documentation("")]
        [PropertyStereoType(PropertyType.Primitive)]
        public double CleanSweepOffsetEnd
		{
			get
			{
				return _fieldCleanSweepOffsetEnd;
			}
            // Performs the same compare, service call, rollback record and assignment as the start
            // offset setter. It is keyed by the end-offset property id, so Undo restores the right
            // field.
            set
            {
                using (new Log4NetRuntimeContextScope("set_double CleanSweepOffsetEnd"))
                {
                    if (_fieldCleanSweepOffsetEnd.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int i = 0;
                        lock (LockObject)
                        {
                            while (i < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                    }
                                    else
                                    {
                                        GetChannel().set_CleanSweepOffsetEnd_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                        RollbackManager.Set(_fieldCleanSweepOffsetEnd, PropertyId.PrinterCleaningProfileTQ_CleanSweepOffsetEnd, this);
                                        _fieldCleanSweepOffsetEnd = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("PrinterCleaningProfileTQ:double CleanSweepOffsetEnd: Got exception!", Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                        scope.Commit();
                    }
                }
            }
        }




        #endregion persistent properties

        #region child collection properties
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [Documentation("")]
        [CollectionType("PrinterCleanSweepTQ", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.PrinterCleanSweepTQCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
		public ListProxy<PrinterCleanSweepTQ> Sequence
		{
			// Returns the single list instance this object keeps. There is no setter, so callers
			// change the server through the list's events instead of replacing the list. It is
			// null only until a constructor or LoadData has created it.
			get
			{
				return _fieldSequence;
            // unfortunately the collection cannot be loaded lazy because there is no fetch available
            }
        }

        #endregion child collection properties
        #region override methods
        /// <summary>
        /// reset/reassociate updated associations (only child associations)
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // Tells the service that the association stored in _aid changed, sending its numeric
            // value through the same retry loop as the setters. Apart from the session's alive
            // flag, no local state changes here.
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting PrinterCleaningProfileTQ.OnUpdatedAssociation()");

                int i = 0;
                lock (LockObject)
                {
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else
                            {
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("PrinterCleaningProfileTQ.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                }
            }
        }

        #endregion override methods
        #region service interface

        /// <summary>
        /// get the server service channel interface
        /// </summary>
        private IBO.IPrinterCleaningProfileTQ GetChannel()
        {
            // A channel is requested on every call, looked up by interface name and this object's
            // session. This class keeps no channel reference of its own, so each service operation
            // uses whatever channel SessionManager returns at that moment.
            return SessionManager.GetChannel<IBO.IPrinterCleaningProfileTQ>("IPrinterCleaningProfileTQ", SessionInstance);
        }

        /// <summary>
        /// used by reflection to get the service proxy
        /// </summary>
        /// <returns></returns>
        object IProxy.GetProxy()
        {
            // Returns the same channel GetChannel would, typed as object, for callers that reach
            // it through IProxy.
            return this.GetChannel();
        }

        #endregion service interface
        #region handling notifications
        /// <summary>
        /// the method processes a create notification
        /// this method is already locked by another method!!! (ObjectCache.Append(notification))
        /// therefore no locks or calls of other process methods
        /// </summary>
        /// <param name="notificationCreate"></param>
        internal override void ProcessCreateNotification(ServerData.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // Only notifications for the sequence association are handled here, and the list
            // processes them itself. Any other association id goes to the custom hook, so a new
            // child association needs its own branch ahead of that call.
            if (notificationCreate.AID_Int == (int)AssociationId.PrinterCleaningProfileTQ_m_spSequence)
            {
                this._fieldSequence.ProcessCreateNotification(notificationCreate);
                return;
            }


            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// the method processes a delete notification
        /// </summary>
        /// <param name="nDeleteSubObjectOid"></param>
        internal override bool ProcessDeleteSubObjectNotification (long nDeleteSubObjectOid)
        {
            // The delete is offered to the sequence first, and a true result ends the search
            // there. Only when the sequence returns false does the custom hook decide the return
            // value.
            if (_fieldSequence.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }

            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// the method processes an update notification
        /// </summary>
        /// <param name="notificationUpdate"></param>
        internal override void ProcessUpdateNotification(ServerData.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Each packet carries a property id, a version and a boxed new value, and
            // SetVersionAndUpdate receives the field by ref together with that version. The
            // unboxing cast needs the value to be a boxed double exactly; a boxed float or int
            // would throw InvalidCastException. Packets for other properties go to the custom hook
            // one by one, in packet order.
            foreach (ServerData.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int nCurrentVersion = packet.Version;

                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.PrinterCleaningProfileTQ_CleanSweepOffsetStart:
                        this.SetVersionAndUpdate(PropertyId.PrinterCleaningProfileTQ_CleanSweepOffsetStart, nCurrentVersion, ref _fieldCleanSweepOffsetStart, (double)packet.NewValue);
                        break;
                    case PropertyId.PrinterCleaningProfileTQ_CleanSweepOffsetEnd:
                        this.SetVersionAndUpdate(PropertyId.PrinterCleaningProfileTQ_CleanSweepOffsetEnd, nCurrentVersion, ref _fieldCleanSweepOffsetEnd, (double)packet.NewValue);
                        break;
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        #endregion handling notifications
        #region IObject implementation

        /// <summary>
        /// obsolete - use method with type long instead.
        /// </summary>
        /// <param name="nOid">the object id to find</param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // An int id widens to long without loss, so each obsolete int overload in this class
            // behaves exactly like its long counterpart.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// used to find a query
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        public override IObject FindObject(long nOid)
        {
            // Logging wrapper around InternalFindObject: errors are logged and rethrown. The
            // finally block logs the outcome in every case, so a failing search also writes the
            // did-not-find line, because objFound is still null.
            IObject objFound = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting PrinterCleaningProfileTQ[{1}]:FindObject({0})", nOid, this.OID_Long);

            try
            {
                objFound = InternalFindObject(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("PrinterCleaningProfileTQ.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (objFound != null)
                {
                    Logger.DoLog("PrinterCleaningProfileTQ[{2}].FindObject({0}) found object type: {1}", nOid, objFound.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("PrinterCleaningProfileTQ[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
                }
            }

            return objFound;
        }

        /// <summary>
        /// obsolete - use method with type long instead.
        /// </summary>
        /// <param name="nOid">the object id to find</param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// used to find a query
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        public override IObject FindObjectDeep(long nOid)
        {
            // Same wrapper pattern as FindObject, but around InternalFindObjectDeep and inside a
            // named logging context scope.
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject objFound = null;

                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting PrinterCleaningProfileTQ[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);

                try
                {
                    objFound = InternalFindObjectDeep(nOid);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("PrinterCleaningProfileTQ.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
                finally
                {
                    if (objFound != null)
                    {
                        Logger.DoLog("PrinterCleaningProfileTQ[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objFound.GetType().Name, this.OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("PrinterCleaningProfileTQ[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
                    }
                }

                return objFound;
            }
        }


        /// <summary>
        /// the implementation gets all child server objects
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">load only loaded objects</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // The null check comes before any logging or traversal, so a null dictionary fails
                // at once with ArgumentNullException. Otherwise the finally block reports the
                // dictionary's count, which includes any entries the caller put there beforehand.
                if (dictServerObjects == null)
                    throw new ArgumentNullException("dictServerObjects");

                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting PrinterCleaningProfileTQ[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);

                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("PrinterCleaningProfileTQ.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
                finally
                {
                    Logger.DoLog("PrinterCleaningProfileTQ[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",
                        bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
                }
            }
        }


        /// <summary>
        /// Get all child sub objects, including resource objects
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Unlike the other wrappers, this one logs nothing on success. It only checks for
            // null, delegates, and logs and rethrows failures.
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("PrinterCleaningProfileTQ.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }


        /// <summary>
        /// used to find a server object
        /// </summary>
        /// <param name="nServerObjectId"></param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// used to find a server object
        /// </summary>
        /// <param name="nServerObjectId"></param>
        /// <returns></returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            // Same log-and-rethrow wrapper with finally logging as FindObject, applied to the
            // server-object search.
            IObject objFound = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting PrinterCleaningProfileTQ[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);

            try
            {
                objFound = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception exception)
            {
                Logger.DoLog("PrinterCleaningProfileTQ.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (objFound != null)
                {
                    Logger.DoLog("PrinterCleaningProfileTQ[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objFound.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("PrinterCleaningProfileTQ[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
                }
            }

            return objFound;
        }


        /// <summary>
        /// obsolete - use method with type long instead.
        /// </summary>
        /// <param name="nOid">the object id to check</param>
        /// <returns>true if referenced</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// is the object referenced in object hierachy
        /// </summary>
        /// <param name="nOid">the object id to check</param>
        /// <returns>true if referenced</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // Returns the result of InternalIsReferencedInHierarchy. The finally block logs the
            // flag, which still reads false if the inner call threw.
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool bRet = false;

                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting PrinterCleaningProfileTQ[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);

                try
                {
                    bRet = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("PrinterCleaningProfileTQ.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
                finally
                {
                    Logger.DoLog("PrinterCleaningProfileTQ[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRet, this.OID_Long);
                }

                return bRet;
            }
        }

        #endregion IObject implementation
        #region IUndo implementation

        /// <summary>
        /// client interface method called be rollback manager
        /// </summary>
        /// <param name="operation"></param>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first UndoProperty of the operation is read. The matching field is set
            // straight back to the recorded value without any service call, transaction or new
            // rollback entry. Example: after the start setter moved 20 to -5, Undo receives 20 and
            // the field returns to 20. The cast needs oldValue to be a boxed double, and a null
            // value fails when unboxed.
            UndoProperty undoProp = operation[0];
            PropertyId idProp = undoProp.Id;
            object oldValue = undoProp.Value;

            switch (idProp)
            {
                case PropertyId.PrinterCleaningProfileTQ_CleanSweepOffsetStart:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + idProp.ToString() + "] Value ] [" + this._fieldCleanSweepOffsetStart.ToString() + "] Orig Value = [" + ((oldValue != null) ? oldValue.ToString() : null) + "].", "Undo");

                    object oldValue_fieldCleanSweepOffsetStart = _fieldCleanSweepOffsetStart;
                    this._fieldCleanSweepOffsetStart = (double)oldValue;
                    oldValue = oldValue_fieldCleanSweepOffsetStart;
                    break;
                case PropertyId.PrinterCleaningProfileTQ_CleanSweepOffsetEnd:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + idProp.ToString() + "] Value ] [" + this._fieldCleanSweepOffsetEnd.ToString() + "] Orig Value = [" + ((oldValue != null) ? oldValue.ToString() : null) + "].", "Undo");

                    object oldValue_fieldCleanSweepOffsetEnd = _fieldCleanSweepOffsetEnd;
                    this._fieldCleanSweepOffsetEnd = (double)oldValue;
                    oldValue = oldValue_fieldCleanSweepOffsetEnd;
                    break;
                default:
                    // Property ids not handled in this class are passed to the custom undo hook.
                    oldValue = OnCustomUndo(idProp, oldValue);
                    break;
            }
        }

        #endregion IUndo implementation
        #region IInternalFind implementation

        /// <summary>
        /// obsolete - use method with type long instead.
        /// </summary>
        /// <param name="nOid">the object id to find</param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// internal method for the unified query interface
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        public override IObject InternalFindObject(long nOid)
        {
            // The search order is this object, then the sequence list by its own OID, then the
            // list's descendants, and only when none match, the custom hook. Example: with own OID
            // 10, list OID 11 and a child 12, a request for 12 misses the first two checks and is
            // answered by the list's InternalFindObject. A request for 99 ends in
            // OnInternalFindObject, whose result, possibly null, is returned.
            IObject objFound;

            try
            {
                // search direct match
                if (OID_Long == nOid)
                {
                    objFound = this;
                }
                else
                {
                    IObject objectFound = null;


                    if (_fieldSequence != null)
                    {
                        if (_fieldSequence.OID_Long == nOid)
                        {
                            objFound = _fieldSequence;
                        }
                        else
                        {
                            objectFound = ((InternalIObject)_fieldSequence).InternalFindObject(nOid);
                            if (objectFound != null)
                            {
                                objFound = objectFound;
                            }
                            else
                            {
                                objectFound = OnInternalFindObject(nOid);
                                objFound = objectFound;
                            }
                        }
                    }
                    else
                    {
                        objectFound = OnInternalFindObject(nOid);
                        objFound = objectFound;
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("PrinterCleaningProfileTQ.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }

            return objFound;
        }

        /// <summary>
        /// obsolete - use method with type long instead.
        /// </summary>
        /// <param name="nOid">the object id to find</param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// internal method searches the server objects
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            // Uses the same order as InternalFindObject, but each match returns at once. Every
            // miss, including a null sequence, falls through to the single
            // OnInternalFindObjectDeep call at the end.
            try
            {
                IObject objFound = null;

                // search direct match
                if (OID_Long == nOid)
                {
                    return (IObject)this;
                }
                else
                {
                    if (_fieldSequence != null)
                    {
                        if (_fieldSequence.OID_Long == nOid)
                        {
                            return _fieldSequence;
                        }
                        else
                        {
                            objFound = ((InternalIObject)_fieldSequence).InternalFindObjectDeep(nOid);
                            if (objFound != null)
                            {
                                return objFound;
                            }
                        }
                    }
                }

                objFound = OnInternalFindObjectDeep(nOid);
                return objFound;
            }
            catch (Exception exception)
            {
                Logger.DoLog("PrinterCleaningProfileTQ.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }


        /// <summary>
        /// obsolete - use method with type long instead.
        /// </summary>
        /// <param name="nServerObjectId">the object id to find</param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// internal method searches the server objects that reference this object
        /// </summary>
        /// <param name="nServerObjectId"></param>
        /// <returns></returns>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            // Unlike the other searches, this one does not compare the object's own id. Only the
            // sequence and then the custom hook are asked for a server object with that id.
            try
            {
                IObject objFound = null;

                if (_fieldSequence != null)
                {
                    objFound = ((InternalIObject)_fieldSequence).InternalFindServerObject(nServerObjectId);
                    if (objFound != null)
                    {
                        return objFound;
                    }
                }
                objFound = OnInternalFindServerObject(nServerObjectId);
                return objFound;
            }
            catch (Exception exception)
            {
                Logger.DoLog("PrinterCleaningProfileTQ.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }


        /// <summary>
        /// the implementation gets all child server objects (Dictionary stores objects and their hierarchy level)
        /// </summary>
        /// <param name="bOnlyIncludeLoaded"></param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised before descending, so when the caller passes 0, the sequence
                // and the hook work at level 1. The int is passed by value, so the caller's count
                // is unchanged. A resource sequence is skipped, so its children add no entries.
                ++nHierarchyLevel;

                if ((this._fieldSequence != null) && (!this._fieldSequence.IsResourceObject))
                {
                    ((InternalIObject)this._fieldSequence).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("PrinterCleaningProfileTQ.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// internal method gets all child sub objects, including resource objects
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before its descendants, so the list comes out parent first.
                // The sequence is descended into only when it is neither a resource nor a named
                // object, while the custom hook runs in either case.
                childObjects.Add(this);

                if ((this._fieldSequence != null) && (!this._fieldSequence.IsResourceObject) && (!this._fieldSequence.IsNamedObject))
                {
                    ((InternalIObject)this._fieldSequence).InternalGetChildSubObjects(childObjects);
                }

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("PrinterCleaningProfileTQ.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }


        /// <summary>
        /// obsolete - use method with type long instead.
        /// </summary>
        /// <param name="nOid">the object id to check</param>
        /// <returns>true if referenced</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// internal method determines if the object is referenced somewhere (in entire hierachy)
        /// only hierachical: returns true if this object references directly nOid, false in all other cases!
        /// </summary>
        /// <param name="nOid"></param>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            // Returns true for this object's own OID, for the list's OID, or for any match the
            // list's own recursive check finds. Only when all of these miss does the custom hook
            // decide. Example: with own OID 10, a request for 10 returns true without touching the
            // list.
            try
            {
                // search direct match
                if (OID_Long == nOid)
                {
                    return true;
                }
                else
                {
                    if (_fieldSequence != null)
                    {
                        if (_fieldSequence.OID_Long == nOid)
                        {
                            return true;
                        }
                        else
                        {
                            if (((InternalIObject)_fieldSequence).InternalIsReferencedInHierarchy(nOid))
                            {
                                return true;
                            }
                        }
                    }
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("PrinterCleaningProfileTQ.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        #endregion IInternalFind implementation
    }
}

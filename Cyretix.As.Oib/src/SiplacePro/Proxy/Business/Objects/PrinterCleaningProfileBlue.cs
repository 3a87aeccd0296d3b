using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// 
    /// 	Defines Printer Cleaning Profile (Blue).@n
    /// 	@n
    /// 	A profile will primarily be used by the recipe. @n
    /// 	For changeover automatic selection, @n
    /// 	it will need to be defined on Changeover type level @n
    /// 	(see PrinterChangeoverMapping)
    /// </summary>
    [Serializable()]
    public sealed partial class PrinterCleaningProfileBlue : NonServerObjectBase,  IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// The ordered list of cleaning sweeps. Construction and loading must leave it non-null.
        /// The notification, find and child walks assume that, except where they check for null
        /// themselves.
        /// </summary>
        private ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterCleanSweepBlue> _fieldSequence;

        #region IDeserializationCallback
        /// <summary>
        /// Called when deserialization is complete.
        /// </summary>
        /// <param name="sender">Sender</param>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session has to be set first. The cache registration and the parent fix-ups below
            // both read SessionInstance, through _session.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Only resource objects go into the static non-server cache. Other objects are reached
            // through their parent, so they are not registered here.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            // This runs last, so that parents are re-linked only after this object is known to its
            // session cache.
            SetParentsAfterDeserialization();
        }
        #endregion

        #region Ctor/Dtor
        /// <summary>
        /// Constructor - only used when there is just one SPI adapter running.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterCleaningProfileBlue(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterCleaningProfileBlue(): base()
        {
            // This constructor and the session constructor share the same retry shape. Read the
            // comments on the loop below before changing one of them alone.
            using (new Log4NetRuntimeContextScope("PrinterCleaningProfileBlue()"))
            {
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting PrinterCleaningProfileBlue()");

                int nRetryCount = 0;
                lock (LockObject)
                {
                    // The loop is bounded only by nRetryCount. Both ForceCheckAlive and
                    // HandleCommunicationError take it by ref, and only they can move it toward
                    // MaxNumberOfRetryAttempts.
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the service is marked dead, and no initialisation is under
                            // way, no call is made. The liveness check runs instead, and
                            // `continue` starts the next attempt.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                continue;
                            }

                            // Create returns the data contract of a new server-side object.
                            // LoadData then takes its OID and field values.
                            LoadData(GetChannel().Create());
                            // The service is marked alive only after a call has succeeded. A
                            // success therefore clears the dead flag that an earlier failure set.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            // Communication and socket failures count as retryable. Every other
                            // exception is logged and rethrown at once, with no retry.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("PrinterCleaningProfileBlue(): Got exception!", Logger.LogLevel.Error, e);
                            // `throw;` keeps the original stack trace of the error that is not
                            // retryable.
                            throw;
                        }
                    } ////while
                }////lock (LockObject)
            }////using
        }////Ctor

        /// <summary>
        /// Constructor - used if there is more than one SPI adapter running.
        /// </summary>
        /// <param name="session">  Used to identify which SPI adapter we are connecting to. </param>
        public PrinterCleaningProfileBlue(ProxyArch.Session session): base(session)
        {
            using (new Log4NetRuntimeContextScope("PrinterCleaningProfileBlue(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting PrinterCleaningProfileBlue()");

                // The retry loop here is the same as in the parameterless constructor, but it uses
                // the session passed in instead of the default one.
                int nRetryCount = 0;
                lock (LockObject)
                {
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                continue;
                            }

                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("PrinterCleaningProfileBlue(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    } ////while
                }////lock (LockObject)
            }////using
        }////Ctor

        /// <summary>
        /// Internal constructor - Local loading
        /// </summary>
        internal PrinterCleaningProfileBlue(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningProfileBlue data, IObject parent, ProxyArch.Session session): base(session)
        {
            // The parent must be set before LoadData. LoadData registers the object in the session
            // cache, and it reads whether this is a resource object.
            SetParent((IObject)parent, true, true);
            LoadData(data);
            // The cache entry is made after loading, so it carries the OID that LoadData assigned.
            AddToServerObjectSubObjectCache(parent);
        }////Ctor

        /// <summary>
        /// Internal constructor - Local loading
        /// </summary>
        internal PrinterCleaningProfileBlue(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningProfileBlue data, IObject parent, AssociationId aid, ProxyArch.Session session): base(session)
        {
            // This overload passes false where the other local-loading constructor passes true,
            // and it records the association id under which the parent holds this object.
            SetParent((IObject)parent, false, true);
            LoadData(data);
            // _aid is set after LoadData, so nothing inside LoadData can see the new association
            // id.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }////Ctor

        /// <summary>
        /// Internal constructor -  Local create from publisher.
        /// </summary>
        /// <param name="parent">   Parent. </param>
        /// <param name="notificationCreate">   The notification create. </param>
        /// <param name="session">  Used to identify which SPI adapter we are connecting to. </param>
        internal PrinterCleaningProfileBlue(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Session session): base(session, notificationCreate)
        {
            // The parent is set before anything else, because the update processing and the list
            // proxy below both refer back to this object.
            SetParent(parent, false, true);

            // The type is set explicitly. This path builds the object from a notification and does
            // not go through LoadData, which would otherwise set it.
            UpdateObjectType(ObjectType.PrinterCleaningProfileBlue);

            ////Process Update notifications
            if (notificationCreate.NotificationUpdate != null)
            {
                // The speed packets in a create notification are applied before the list exists.
                // This is fine only as long as ProcessUpdateNotification touches nothing but the
                // scalar fields. A packet for any other property falls through to the custom hook.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            ////Initialize Non-primitive Collections
            _fieldSequence = new ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterCleanSweepBlue>(SessionInstance, this, AssociationId.PrinterCleaningProfileBlue_m_spSequence, false, false);

            // Without these subscriptions, changes to the list would stay local and never reach
            // the service. Keep the set of five in step with the LoadData path.
            _fieldSequence.ListAdding += new ListChangeEvent(OnSequenceAdding);
            _fieldSequence.ListRemoving += new ListChangeEvent(OnSequenceRemoving);
            _fieldSequence.ListClearing += new ListChangeEvent(OnSequenceClearing);
            _fieldSequence.ListSwapping += new ListChangeEvent(OnSequenceSwapping);
            _fieldSequence.ListMoving += new ListChangeEvent(OnSequenceMoving);



            // IsLoaded must be true before the cache add. Otherwise a later LoadData would treat
            // this object as not yet populated.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }////CTOR

        /// <summary>
        /// Internal constructor -  Local create.
        /// </summary>
        internal PrinterCleaningProfileBlue(IObject parent, AssociationId aid, ProxyArch.Session session): base(session)
        {
            // This is a local create. No data contract is loaded, so the speeds keep their field
            // defaults of 70 and the sequence starts empty.
            SetParent((IObject)parent, false, true);
            UpdateObjectType(ObjectType.PrinterCleaningProfileBlue);


            ////Initialize Non-primitive Collections
            _fieldSequence = new ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterCleanSweepBlue>(SessionInstance, this, AssociationId.PrinterCleaningProfileBlue_m_spSequence, false, false);

            _fieldSequence.ListAdding += new ListChangeEvent(OnSequenceAdding);
            _fieldSequence.ListRemoving += new ListChangeEvent(OnSequenceRemoving);
            _fieldSequence.ListClearing += new ListChangeEvent(OnSequenceClearing);
            _fieldSequence.ListSwapping += new ListChangeEvent(OnSequenceSwapping);
            _fieldSequence.ListMoving += new ListChangeEvent(OnSequenceMoving);

            // The association id is recorded before IsLoaded is set, so the object is complete
            // before it is marked loaded.
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }////Ctor
        #endregion

        #region Load
        /// <summary>
        /// Loads data into object from data contract.
        /// </summary>
        /// <param name="data">     The business object. </param>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // A contract of any other type is ignored without an error. In that case this object
            // keeps its current state.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningProfileBlue objData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningProfileBlue;

            if (objData != null)
            {
                LoadData(objData);
            }
        }////LoadDataFromBase()
        
        /// <summary>
        /// Loads data into object from data contract.
        /// </summary>
        /// <param name="data">     The proxy. </param>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningProfileBlue data)
        {
            // The whole load runs under the object lock, so that a setter or a list handler cannot
            // see a state that is only half loaded.
            lock (LockObject)
            {
                // A resource object is loaded once only. Later loads of the same data are skipped,
                // so its shared cached instance is not overwritten.
                if (IsLoaded && IsResourceObject)
                    return;

                Logger.DoLog("Loading PrinterCleaningProfileBlue with OID: {0}", data.OID_Long);

                // IsLoaded stays false for the whole load and is set back to true only at the end.
                // If a step throws, the object is left marked as not loaded.
                IsLoaded = false;

                //in case data.OID_Long is negative - check if mapping for old OID to new OID exists in the session and if exists - assign it to the new object
                if(data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];

                // The OID must be fixed before base.LoadData and before the cache add, because
                // both key on OID_Long.
                SetOid(data.OID_Long);
                base.LoadData(data);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // The speeds are copied from the contract as they are. Nothing on this path checks
                // them against the 10–200 range that the properties declare.
                _fieldWetCleanSpeed = data.WetCleanSpeed;
                _fieldDryCleanSpeed = data.DryCleanSpeed;
                _fieldVacuumCleanSpeed = data.VacuumCleanSpeed;

                // A null list means this is the first load. Any later load takes the sync branch
                // below and reuses the same list instance.
                if (_fieldSequence == null)
                {
                    // The list of a resource object gets no association id and no change handlers.
                    // Local edits to it are therefore never sent to the service.
                    if (IsResourceObject)
                    {
                        _fieldSequence = new ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterCleanSweepBlue>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldSequence = new ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterCleanSweepBlue>(SessionInstance, this, AssociationId.PrinterCleaningProfileBlue_m_spSequence, false, false);

                        _fieldSequence.ListAdding += new ListChangeEvent(OnSequenceAdding);
                        _fieldSequence.ListRemoving += new ListChangeEvent(OnSequenceRemoving);
                        _fieldSequence.ListClearing += new ListChangeEvent(OnSequenceClearing);
                        _fieldSequence.ListSwapping += new ListChangeEvent(OnSequenceSwapping);
                        _fieldSequence.ListMoving += new ListChangeEvent(OnSequenceMoving);
                    }

                    // A null Sequence on the first load leaves the list empty. On a later load, a
                    // null Sequence clears the list instead.
                    if (data.Sequence != null)
                    {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleanSweepBlue dataValue in data.Sequence)
                        {
                            // GetOrCreateNonserver can hand back an existing instance for the same
                            // data. That keeps one proxy per sweep across loads.
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterCleanSweepBlue proxyValue = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleanSweepBlue, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterCleanSweepBlue>(
                                SessionInstance, dataValue, (IObject)_fieldSequence, AssociationId.PrinterCleaningProfileBlue_m_spSequence, false);
                            // AddInternal fills the list without raising ListAdding. Loading from
                            // the server must not send an add back to the server.
                            _fieldSequence.AddInternal(proxyValue);
                        }
                    }
                }////if: _fieldSequence == null
                else
                {
                    ////Updating Sequence
                    if (data.Sequence != null)
                    {
                        // Keys are positions in data.Sequence. Each value is the proxy to reuse at
                        // that position.
                        Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterCleanSweepBlue> dictNewValues = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleanSweepBlue, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterCleanSweepBlue>(_fieldSequence, data.Sequence);

                        // The new order is built in full before the list is touched. The list
                        // therefore changes in a single SyncInternal call, not step by step.
                        List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterCleanSweepBlue> listNewOrder = new List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterCleanSweepBlue>(data.Sequence.Count);

                        int nIndex = 0;
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleanSweepBlue dataValue in data.Sequence)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterCleanSweepBlue proxyValue = default(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterCleanSweepBlue);
                            // A position found in the map reuses its proxy and reloads it in
                            // place. Any other position gets a proxy from GetOrCreateNonserver.
                            // For example, with 3 incoming sweeps and keys {0, 2}, positions 0 and
                            // 2 are reloaded and position 1 is looked up or created.
                            if (dictNewValues.ContainsKey(nIndex))
                            {
                                proxyValue = dictNewValues[nIndex];
                                proxyValue.LoadData(dataValue);
                            }
                            else
                            {
                                proxyValue = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleanSweepBlue, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterCleanSweepBlue>(
                                    SessionInstance, dataValue, (IObject)_fieldSequence, AssociationId.PrinterCleaningProfileBlue_m_spSequence, false);
                            }
                            listNewOrder.Add(proxyValue);
                            // nIndex follows the position in data.Sequence, which is the same key
                            // space that dictNewValues uses.
                            nIndex++;
                        }

                        // SyncInternal makes the list match listNewOrder in both content and
                        // order.
                        _fieldSequence.SyncInternal(listNewOrder);
                    }////if: (data.Sequence != null)
                    else
                    {
                        ////Clear out all items
                        _fieldSequence.ClearInternal();
                    }
                }////else: _fieldSequence == null

                // A resource object is registered again in the static cache after every completed
                // load. On a plain object this step is skipped.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                UpdateObjectType(ObjectType.PrinterCleaningProfileBlue);

                // The completion hook runs while IsLoaded is still false and the lock is still
                // held.
                this.OnLoadDataComplete(data);

                IsLoaded = true;
            }////lock: LockObject
        }////LoadData()
        #endregion

        #region Reload
        /// <summary>
        /// Reload data from service
        /// </summary>
         public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting PrinterCleaningProfileBlue.Reload()");

                int nRetryCount = 0;
                lock (LockObject)
                {
                    // This is the same bounded retry as in the constructors. Only communication
                    // and socket errors are retried.
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                continue;
                            }

                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningProfileBlue data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("PrinterCleaningProfileBlue.Reload(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    } ////while
                } ////lock (LockObject)
            } ////using (new Log4NetRuntimeContextScope("Reload()"))
        }////Reload()



        #endregion

        #region Event Handlers for Collections
        /// <summary>
        /// Each list handler returns -1. It is the only value nTransactionId is ever given in this
        /// class.
        /// </summary>
        private long OnSequenceAdding(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnSequenceAdding"))
            {
                long nTransactionId = -1;
                // The service call runs inside a session transaction. The transaction is committed
                // only if the call returns. If the call throws, the scope is disposed without
                // Commit, and the exception goes on to the list.
                using (TransactionScope tran = new TransactionScope(SessionInstance))
                {
                    // The item has to belong to the same session as this profile before its OID is
                    // sent. Its OID means something only within that session.
                    ValidateObjectSessionInstances(args.Item);
                    lock (LockObject)
                    {
                        // An add sends only the OID of the sweep, not a position. Where it lands
                        // in the list is decided by the service.
                        GetChannel().SequenceAdd_Long(OID_Long, ParentId_Long, ServerObjectId,
                                ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterCleanSweepBlue)args.Item).OID_Long
                                );
                    } ////lock (LockObject)
                    tran.Commit();
                }////using: tran
                return nTransactionId;
            } ////using
        }////OnSequenceAdding

        /// <summary>
        /// A remove is sent by position, not by OID. The position is what Sequence.IndexOf reports
        /// at the time the event is raised.
        /// </summary>
        private long OnSequenceRemoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnSequenceRemoving"))
            {
                long nTransactionId = -1;
                using (TransactionScope tran = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().SequenceRemove_Long(OID_Long, ParentId_Long, ServerObjectId,

                                Sequence.IndexOf(((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterCleanSweepBlue)args.Item))
                                );
                    } ////lock (LockObject)
                    tran.Commit();
                }////using: tran
                return nTransactionId;
            } ////using
        }////OnSequenceRemoving

        private long OnSequenceClearing(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnSequenceClearing"))
            {
                long nTransactionId = -1;
                using (TransactionScope tran = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // A clear sends no items. The service empties the whole sequence in one
                        // call.
                        GetChannel().SequenceClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                    } ////lock (LockObject)
                    tran.Commit();
                }////using: tran
                return nTransactionId;
            } ////using
        }////OnSequenceClearing

        /// <summary>
        /// Value1 and Value2 are passed through unchanged. Their meaning as positions is set by
        /// ListProxy, which raises the event.
        /// </summary>
        private long OnSequenceSwapping(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnSequenceSwapping"))
            {
                long nTransactionId = -1;
                using (TransactionScope tran = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().SequenceSwap_Long(OID_Long, ParentId_Long, ServerObjectId,
                                args.Value1, args.Value2);
                    } ////lock (LockObject)
                    tran.Commit();
                }////using: tran
                return nTransactionId;
            } ////using
        }////OnSequenceSwapping

        /// <summary>
        /// A move passes Value1 and Value2 unchanged, in the same way as a swap.
        /// </summary>
        private long OnSequenceMoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnSequenceMoving"))
            {
                long nTransactionId = -1;
                using (TransactionScope tran = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().SequenceMove_Long(OID_Long, ParentId_Long, ServerObjectId,
                                args.Value1, args.Value2);
                    } ////lock (LockObject)
                    tran.Commit();
                }////using: tran
                return nTransactionId;
            } ////using
        }////OnSequenceMoving
        #endregion

        #region Properties
        /// <summary>  
		/// #GENREGION@property,SDK@10459   START  Sequence  
		/// </summary>
		[Documentation("")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("PrinterCleanSweepBlue", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.PrinterCleanSweepBlueCollection_Token1)]
		[PropertyStereoType(PropertyType.Collection)]
		public ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterCleanSweepBlue> Sequence
		{
			// The getter can return null if no constructor or LoadData has created the list. The
			// find and child walks check for that case.
			get
			{     

				return _fieldSequence;
			}
		
		}
		/// <summary>
		/// #GENREGION@property,SDK@10459  END@
		/// </summary>

		#region WetCleanSpeed
		private Int32 _fieldWetCleanSpeed = 70;
		/// <summary>  
		/// #GENREGION@property,SDK@10670   START  WetCleanSpeed  
		/// </summary>
		[DefaultValue(70)]
		[RangeValue(10, 200)]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Int32 WetCleanSpeed
		{
			// The getter reads the cached field and makes no service call.
			get
			{     
			   
			    return _fieldWetCleanSpeed;
			}
			
			set
			{
                using (new Log4NetRuntimeContextScope("set_int WetCleanSpeed"))
                {
                    // Setting the current value does nothing. No call, no undo record and no
                    // transaction are made.
                    if (_fieldWetCleanSpeed.Equals(value)) return;

                    // The transaction wraps the whole retry loop, so a retried call is committed
                    // only once.
                    using (TransactionScope tran = new TransactionScope(SessionInstance))
                    {
                        int nRetryCount = 0;
                        lock (LockObject)
                        {
                            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                        continue;
                                    }

                                    // The service is updated first. If the call throws, the local
                                    // field and the undo record both stay as they were.
                                    GetChannel().set_WetCleanSpeed_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    // The undo record is made before the field is overwritten, so
                                    // it captures the old value. For example, 70 → 120 records 70.
                                    RollbackManager.Set(_fieldWetCleanSpeed, PropertyId.PrinterCleaningProfileBlue_WetCleanSpeed, this);
                                    _fieldWetCleanSpeed = value;

                                    // The alive flag is set only after both the service and the
                                    // local field hold the new value.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("PrinterCleaningProfileBlue:int WetCleanSpeed: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            } ////while
                        } ////lock (LockObject)
                        // Commit is reached whenever the loop exits without a throw.
                        tran.Commit();
                    }////using: tran
                }////using: Log4NetRuntimeContextScope
			}
		}////property
		/// <summary>
		/// #GENREGION@property,SDK@10670  END@
		/// </summary>

		#endregion

		#region DryCleanSpeed
		private Int32 _fieldDryCleanSpeed = 70;
		/// <summary>  
		/// #GENREGION@property,SDK@10458   START  DryCleanSpeed  
		/// </summary>
		[DefaultValue(70)]
		[RangeValue(10, 200)]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Int32 DryCleanSpeed
		{
			get
			{     
			   
			    return _fieldDryCleanSpeed;
			}
			
			set
			{
                // This works the same way as the WetCleanSpeed setter: the service call is made
                // first, then the undo record, then the local field.
                using (new Log4NetRuntimeContextScope("set_int DryCleanSpeed"))
                {
                    // Setting the same value again makes no service call and adds no undo entry.
                    if (_fieldDryCleanSpeed.Equals(value)) return;

                    using (TransactionScope tran = new TransactionScope(SessionInstance))
                    {
                        int nRetryCount = 0;
                        lock (LockObject)
                        {
                            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                        continue;
                                    }

                                    GetChannel().set_DryCleanSpeed_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    RollbackManager.Set(_fieldDryCleanSpeed, PropertyId.PrinterCleaningProfileBlue_DryCleanSpeed, this);
                                    _fieldDryCleanSpeed = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("PrinterCleaningProfileBlue:int DryCleanSpeed: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            } ////while
                        } ////lock (LockObject)
                        tran.Commit();
                    }////using: tran
                }////using: Log4NetRuntimeContextScope
			}
		}////property
		/// <summary>
		/// #GENREGION@property,SDK@10458  END@
		/// </summary>

		#endregion

		#region VacuumCleanSpeed
		private Int32 _fieldVacuumCleanSpeed = 70;
		/// <summary>  
		/// #GENREGION@property,SDK@10457   START  VacuumCleanSpeed  
		/// </summary>
		[DefaultValue(70)]
		[RangeValue(10, 200)]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Int32 VacuumCleanSpeed
		{
			get
			{     
			   
			    return _fieldVacuumCleanSpeed;
			}
			
			set
			{
                // This works the same way as the WetCleanSpeed setter: the service call is made
                // first, then the undo record, then the local field.
                using (new Log4NetRuntimeContextScope("set_int VacuumCleanSpeed"))
                {
                    // Setting the same value again makes no service call and adds no undo entry.
                    if (_fieldVacuumCleanSpeed.Equals(value)) return;

                    using (TransactionScope tran = new TransactionScope(SessionInstance))
                    {
                        int nRetryCount = 0;
                        lock (LockObject)
                        {
                            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                        continue;
                                    }

                                    GetChannel().set_VacuumCleanSpeed_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    RollbackManager.Set(_fieldVacuumCleanSpeed, PropertyId.PrinterCleaningProfileBlue_VacuumCleanSpeed, this);
                                    _fieldVacuumCleanSpeed = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("PrinterCleaningProfileBlue:int VacuumCleanSpeed: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            } ////while
                        } ////lock (LockObject)
                        tran.Commit();
                    }////using: tran
                }////using: Log4NetRuntimeContextScope
			}
		}////property
		/// <summary>
		/// #GENREGION@property,SDK@10457  END@
		/// </summary>

		#endregion

        #endregion Properties

        #region Update Association
        /// <summary>
        /// Global handler to update associations.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // This reports a change of association to the service, with the same bounded retry as
            // the constructors.
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting PrinterCleaningProfileBlue.OnUpdatedAssociation()");

                int nRetryCount = 0;
                lock (LockObject)
                {
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                continue;
                            }

                            // _aid is sent as an int. The service receives the numeric value of
                            // the AssociationId enum.
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("PrinterCleaningProfileBlue.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    } ////while
                } ////lock (LockObject)
            } ////using
        } ////OnUpdatedAssociation()
        #endregion Update Association

        #region Communication with Service
        /// <summary>
        /// Gets the service channel for this object.
        /// </summary>
        /// <returns>   The channel. </returns>
        private IPrinterCleaningProfileBlue GetChannel()
        {
            // The channel is looked up on every call, for this session, under the interface name.
            // Nothing is kept on the object.
            return SessionManager.GetChannel<IPrinterCleaningProfileBlue>("IPrinterCleaningProfileBlue", SessionInstance);
        }////GetChannel()

        /// <summary>
        /// Returned the object behind this proxy.
        /// The returned proxy should have the same interface
        /// as the objects that are created with the DynamicProxy.
        /// </summary>
        /// <returns>   The proxy object. </returns>
        object IProxy.GetProxy()
        {
            // This returns the service channel itself, not this object.
            return GetChannel();
        }////GetProxy()

        #endregion

        #region Process Create Notification
        /// <summary>
        /// Process Create Notification
        /// </summary>
        /// <param name="notificationCreate">   Notification create. </param>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // Only the Sequence association is handled here. A create notification for any other
            // association id goes to the custom hook.
            switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int)
            {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterCleaningProfileBlue_m_spSequence:
                    _fieldSequence.ProcessCreateNotification(notificationCreate);
                    break;

                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        } ////ProcessCreateNotification()
        #endregion

        #region Process Delete SubObject Notification
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // The list gets the first chance to handle a delete. The custom hook runs only if the
            // list reports the OID as not its own.
            if (_fieldSequence.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;

            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        #endregion

        #region Process Update Notification
        /// <summary>
        /// Process Update Notification
        /// </summary>
        /// <param name="notificationUpdate">   The notification update. </param>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Packets are applied in the order they are delivered. Each one carries its own
            // version, so that SetVersionAndUpdate can decide whether to apply it.
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int nEventVersion = packet.Version;
                switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)packet.PropertyId_Int)
                {
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterCleaningProfileBlue_WetCleanSpeed:
                        // NewValue is unboxed as an int. A packet whose value is boxed as some
                        // other type throws InvalidCastException here.
                        SetVersionAndUpdate<Int32>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterCleaningProfileBlue_WetCleanSpeed, nEventVersion, ref _fieldWetCleanSpeed, (int)packet.NewValue);//int
                        break;

                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterCleaningProfileBlue_DryCleanSpeed:
                        SetVersionAndUpdate<Int32>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterCleaningProfileBlue_DryCleanSpeed, nEventVersion, ref _fieldDryCleanSpeed, (int)packet.NewValue);//int
                        break;

                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterCleaningProfileBlue_VacuumCleanSpeed:
                        SetVersionAndUpdate<Int32>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterCleaningProfileBlue_VacuumCleanSpeed, nEventVersion, ref _fieldVacuumCleanSpeed, (int)packet.NewValue);//int
                        break;

                    default:    
                        // Unknown property ids are passed on to the custom hook, not dropped.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }////switch
            }////foreach: NotificationUpdatePacket
        } ////ProcessUpdateNotification()
        #endregion

        #region Find Object

        #region FindObject
        /// <summary>
        /// Finds the sub object corresponding to the ID passed in.
        /// </summary>
        /// <param name="nOid">     The object ID. </param>
        /// <returns>   Found Object. </returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int OID is widened to long, so the conversion cannot lose a value.
            return FindObject((long)nOid);
        }////FindObject() - OBSOLETE
        
        /// <summary>
        /// Finds the sub object corresponding to the ID passed in.
        /// </summary>
        /// <param name="nOid">     The object ID. </param>
        /// <returns>   Found Object. </returns>
        public override IObject FindObject(long nOid)
        {
            // This stays null unless the inner search returns an object. The finally block logs
            // "not found" even when the search throws.
            IObject resultObj = null;

            if (Logger.IsDebugEnabled) Logger.DoLog("Starting PrinterCleaningProfileBlue[{1}]:FindObject({0})", nOid, OID_Long);

            try
            {
                resultObj = InternalFindObject(nOid);
            }////try
            catch (Exception e)
            {
                Logger.DoLog("PrinterCleaningProfileBlue.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }////catch (Exception e)
            finally
            {
                // This always runs, including on the exception path. It logs the outcome at the
                // default level, outside the debug guard.
                if (resultObj != null) Logger.DoLog("PrinterCleaningProfileBlue[{2}].FindObject({0}) found object type: {1}", nOid, resultObj.GetType().Name, OID_Long);
                else Logger.DoLog("PrinterCleaningProfileBlue[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
            }
            return resultObj;
        }////FindObject() - NEW
        #endregion

        #region FindObjectDeep
        /// <summary>
        /// Searches the full hierarchy to find the sub object corresponding to the ID passed in.
        /// </summary>
        /// <param name="nOid">     The object ID. </param>
        /// <returns>   Deep Found Object. </returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }////FindObjectDeep() - OBSOLETE
        
        /// <summary>
        /// Searches the full hierarchy to find the sub object corresponding to the ID passed in.
        /// </summary>
        /// <param name="nOid">     The object ID. </param>
        /// <returns>   Deep Found Object. </returns>
        public override IObject FindObjectDeep(long nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject resultObj = null;

                if (Logger.IsDebugEnabled) Logger.DoLog("Starting PrinterCleaningProfileBlue[{1}]:FindObjectDeep({0})", nOid, OID_Long);

                try
                {
                    resultObj = InternalFindObjectDeep(nOid);
                }////try
                catch (Exception e)
                {
                    Logger.DoLog("PrinterCleaningProfileBlue.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }////catch (Exception e)
                finally
                {
                    if (resultObj != null) Logger.DoLog("PrinterCleaningProfileBlue[{2}].FindObjectDeep({0}) found object type: {1}", nOid, resultObj.GetType().Name, OID_Long);
                    else Logger.DoLog("PrinterCleaningProfileBlue[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
                return resultObj;
            }////using
        }////FindObjectDeep() - NEW
        #endregion

        /// <summary>
        /// Gets the child objects that are server objects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">   (Optional) True to only include, false to include the loadeds. </param>
        /// <param name="nHierarchyLevel">      (Optional) The hierarchy level. </param>
        /// <param name="dictServerObjects">    (Optional) [in,out] Dictionary of hierarchy-ServeObjects pairs. </param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // The argument is checked before the try block, so the finally block never reads
                // Count on null.
                if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

                if (Logger.IsDebugEnabled) Logger.DoLog("Starting PrinterCleaningProfileBlue[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);

                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }////try
                catch (Exception e)
                {
                    Logger.DoLog("PrinterCleaningProfileBlue.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }////catch (Exception e)
                finally
                {
                    // The count logged is the total number of entries in the dictionary, including
                    // any that the caller had added before this call.
                    Logger.DoLog("PrinterCleaningProfileBlue[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }////using
        }////GetChildServerObjects()

        /// <summary>
        /// Gets the child sub objects.
        /// </summary>
        /// <param name="childObjects">         The child objects. </param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // The null check comes before the try block. A null argument therefore throws without
            // the error log entry.
            if (childObjects == null) throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }////try
            catch (Exception e)
            {
                Logger.DoLog("PrinterCleaningProfileBlue.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }////catch (Exception e)
        }////GetChildSubObjects()
        
        #region FindServerObject
        /// <summary>
        /// Finds the server objects corresponding to the ID passed in.
        /// </summary>
        /// <param name="nServerObjectId">  Id of server object. </param>
        /// <returns>   Found Server Object. </returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }////FindServerObject() - OBSOLETE
        
        /// <summary>
        /// Finds the server objects corresponding to the ID passed in.
        /// </summary>
        /// <param name="nServerObjectId">  Id of server object. </param>
        /// <returns>   Found Server Object. </returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject resultObj = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting PrinterCleaningProfileBlue[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);

            try
            {
                resultObj = InternalFindServerObject(nServerObjectId);
            }////try
            catch (Exception e)
            {
                Logger.DoLog("PrinterCleaningProfileBlue.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }////catch (Exception e)
            finally
            {
                if (resultObj != null) Logger.DoLog("PrinterCleaningProfileBlue[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, resultObj.GetType().Name, OID_Long);
                else Logger.DoLog("PrinterCleaningProfileBlue[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
            }
            return resultObj;
        }////FindServerObject() - NEW
        #endregion

        #region IsReferencedInHierarchy
        /// <summary>
        /// Is this OID reference in the current hierarchy.
        /// </summary>
        /// <param name="nOid">     The object ID. </param>
        /// <returns>   True if referenced in hierarchy, false if not. </returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }////IsReferencedInHierarchy() - OBSOLETE
        
        /// <summary>
        /// Is this OID reference in the current hierarchy.
        /// </summary>
        /// <param name="nOid">     The object ID. </param>
        /// <returns>   True if referenced in hierarchy, false if not. </returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool bReferenced = false;
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting PrinterCleaningProfileBlue[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);

                try
                {
                    bReferenced = InternalIsReferencedInHierarchy(nOid);
                }////try
                catch (Exception e)
                {
                    Logger.DoLog("PrinterCleaningProfileBlue.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }////catch (Exception e)
                finally
                {
                    Logger.DoLog("PrinterCleaningProfileBlue[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReferenced, OID_Long);
                }
                return bReferenced;
            }
        }////IsReferencedInHierarchy() - NEW
        #endregion

        #endregion Find Object

        #region IUndo
        /// <summary>
        /// Undo the provided method properties on this object.
        /// </summary>
        /// <param name="operation">Operation.</param>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is undone. Any further entries in it are
            // not read here.
            UndoProperty property = operation[0];
            PropertyId eId = property.Id;
            object undoValue = property.Value;

            // Each case swaps values: the field takes the recorded value, and undoValue is then
            // set to the value being replaced. No service call is made, so only the local copy
            // changes.
            switch (eId)
            {
                case PropertyId.PrinterCleaningProfileBlue_WetCleanSpeed: //Int32
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + eId + "] Value ] [" + _fieldWetCleanSpeed + "] Orig Value = [" + undoValue + "].", "Undo");
                    int intWetCleanSpeed = _fieldWetCleanSpeed; 
                    // The unbox requires an int. The setters always record an Int32, so their
                    // records satisfy this.
                    _fieldWetCleanSpeed = (int)undoValue;
                    undoValue = intWetCleanSpeed;
                    break;

                case PropertyId.PrinterCleaningProfileBlue_DryCleanSpeed: //Int32
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + eId + "] Value ] [" + _fieldDryCleanSpeed + "] Orig Value = [" + undoValue + "].", "Undo");
                    int intDryCleanSpeed = _fieldDryCleanSpeed; 
                    _fieldDryCleanSpeed = (int)undoValue;
                    undoValue = intDryCleanSpeed;
                    break;

                case PropertyId.PrinterCleaningProfileBlue_VacuumCleanSpeed: //Int32
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + eId + "] Value ] [" + _fieldVacuumCleanSpeed + "] Orig Value = [" + undoValue + "].", "Undo");
                    int intVacuumCleanSpeed = _fieldVacuumCleanSpeed; 
                    _fieldVacuumCleanSpeed = (int)undoValue;
                    undoValue = intVacuumCleanSpeed;
                    break;


                default:
                    // Ids that this class does not own go to the custom undo hook.
                    undoValue = OnCustomUndo(eId, undoValue);
                    break;
            } ////switch(eId)
        } ////void IUndo.Undo(UndoOperation operation)
        #endregion

        #region Internal Find Objects
        #region InternalFindObject
		/// <summary>
		/// Finds the sub object corresponding to the ID passed in.
		/// </summary>
		/// <param name="nOid">This is the ID of the sub-object to find.</param>
		/// <returns></returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
            return InternalFindObject((long)nOid);
		}////InternalFindObject() - OBSOLETE
        
        /// <summary>
        /// Finds the sub object corresponding to the ID passed in.
        /// </summary>
        /// <param name="nOid">     The object ID. </param>
        /// <returns>   A ProxyArch.Interfaces.IObject. </returns>
        public override IObject InternalFindObject(long nOid)
        {
			try
			{
				// The search order is this object, then the list, then the list's contents, then
				// the custom hook. The first match wins.
				if (OID_Long  == nOid)
				{
					return this;
				}

				// Try to find object in child sub objects.
				IObject  foundObj = null;
                // A null list is skipped, so the custom hook still runs.
                if (_fieldSequence != null)
                {
                    if (_fieldSequence.OID_Long == nOid)
                    {
                        return _fieldSequence;
                    }
                    else
                    {
                        foundObj = ((InternalIObject)_fieldSequence).InternalFindObject(nOid);
                        if (foundObj != null)
                        {
                            return foundObj;
                        }
                    }
                }

				foundObj = OnInternalFindObject(nOid);
				return foundObj;
			}////try
			catch (Exception e)
			{
                Logger.DoLog("PrinterCleaningProfileBlue.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
           } ////InternalFindObject() - NEW
        #endregion

        #region InternalFindObjectDeep
		/// <summary>
		/// Searches the full hierarchy to find the sub object corresponding to the ID passed in.
		/// </summary>
		/// <param name="nOid">This is the ID of the sub-object to find.</param>
		/// <returns></returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
            return InternalFindObjectDeep((long)nOid);
		}////InternalFindObjectDeep() - OBSOLETE
        
        /// <summary>
        /// Searches the full hierarchy to find the sub object corresponding to the ID passed in.
        /// </summary>
        /// <param name="nOid">     The object ID. </param>
        /// <returns>   A ProxyArch.Interfaces.IObject. </returns>
        public override IObject InternalFindObjectDeep(long nOid)
        {
			try
			{
				IObject  foundObj = null;

				// Deep search checks the same nodes as FindObject, but it asks the list for its
				// deep search.
				if (OID_Long  == nOid)
				{
					return this;
				}

				// Try to find object in child sub objects.
                if (_fieldSequence != null)
                {
                    if (_fieldSequence.OID_Long == nOid)
                    {
                        return _fieldSequence;
                    }
                    else
                    {
                        foundObj = ((InternalIObject)_fieldSequence).InternalFindObjectDeep(nOid);
                        if (foundObj != null)
	                    {
	                        return foundObj;
	                    }
	                }
                }

				foundObj = OnInternalFindObjectDeep(nOid);
				return foundObj;
			}////try
			catch (Exception e)
			{
                Logger.DoLog("PrinterCleaningProfileBlue.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
           } ////InternalFindObjectDeep() - NEW
        #endregion

        #region InternalFindServerObject
		/// <summary>
		/// Finds the sub object corresponding to the ID passed in.
		/// </summary>
		/// <param name="nServerObjectId">This is the ID of the sub-object to find.</param>
		/// <returns></returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
            return InternalFindServerObject((long)nServerObjectId);
		}////InternalFindServerObject() - OBSOLETE
        
        /// <summary>
        /// Finds the sub object corresponding to the ID passed in.
        /// </summary>
        /// <param name="nServerObjectId">  Id of server object. </param>
        /// <returns>   A ProxyArch.Interfaces.IObject. </returns>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
			// Unlike the OID searches, this search never matches this object itself. It matches
			// only server objects found through the list or the hook.
			try
			{
				IObject  foundObj = null;

				// Try to find object in child sub objects.
                if (_fieldSequence != null)
                {
                    foundObj = ((InternalIObject)_fieldSequence).InternalFindServerObject(nServerObjectId);
                    if (foundObj != null)
                    {
                        return foundObj;
                    }
                }

				foundObj = OnInternalFindServerObject(nServerObjectId);
				return foundObj;
			}////try
			catch (Exception e)
			{
                Logger.DoLog("PrinterCleaningProfileBlue.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
        }////InternalFindServerObject() - NEW
        #endregion

        #region InternalGetChildServerObjects
        /// <summary>
        /// This method is used to get all of the child objects of this object.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">   (Optional) True to only include, false to include the loadeds. </param>
        /// <param name="nHierarchyLevel">      (Optional) The hierarchy level. </param>
        /// <param name="dictServerObjects">    (Optional) [in,out] Dictionary of hierarchy-ServeObjects pairs. </param>
        public override void  InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase,int> dictServerObjects)
        {
			try
			{
				// Children are recorded one level below the caller. For example, a call with level
				// 0 passes level 1 to the list.
				nHierarchyLevel++;
                // A list that is a resource object is not walked.
                if (_fieldSequence != null && !_fieldSequence.IsResourceObject)
                {
                    ((InternalIObject)_fieldSequence).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}////try
			catch (Exception e)
			{
                Logger.DoLog("PrinterCleaningProfileBlue.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}////InternalGetChildServerObjects()
        #endregion

        #region InternalGetChildSubObjects
        /// <summary>
        /// Gets the internal child sub objects.
        /// </summary>
        /// <param name="childObjects">         The child objects. </param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
			try
			{
                // This object is added before its children, so a caller gets a list in
                // parent-first order.
                childObjects.Add(this);
                // Resource and named lists are not walked. Their contents are not counted as sub
                // objects of this profile.
                if (_fieldSequence != null && !_fieldSequence.IsResourceObject && !_fieldSequence.IsNamedObject)
                {
                    ((InternalIObject)_fieldSequence).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
			}////try
			catch (Exception e)
			{
                Logger.DoLog("PrinterCleaningProfileBlue.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
        }////InternalGetChildSubObjects()
        #endregion

        #region InternalIsReferencedInHierarchy
        /// <summary>
        /// This method will return a flag indicating if the sub object corresponding to the ID passed in
        /// is referenced anywhere in the hiearchy.
        /// </summary>
        /// <param name="nOid">     The object ID. </param>
        /// <returns>   True if internal object referenced in hierarchy, false if not. </returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
            return InternalIsReferencedInHierarchy((long)nOid);
		}////InternalIsReferencedInHierarchy() - OBSOLETE
        
        /// <summary>
        /// This method will return a flag indicating if the sub object corresponding to the ID passed in
        /// is referenced anywhere in the hiearchy.
        /// </summary>
        /// <param name="nOid">     The object ID. </param>
        /// <returns>   True if internal object referenced in hierarchy, false if not. </returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
			try
			{
				// Check if the sub object is found here.
				if (OID_Long  == nOid)
				{
					return true;
				}

				// Try to find object in child sub objects.
                if (_fieldSequence != null)
                {
                    // The list's own OID counts as referenced, the same way as its contents.
                    if (_fieldSequence.OID_Long == nOid)
                    {
                        return true;
                    }

                    if (((InternalIObject)_fieldSequence).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

				return OnInternalIsReferencedInHierarchy(nOid);
			}////try
			catch (Exception e)
			{
                Logger.DoLog("PrinterCleaningProfileBlue.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
        }////InternalIsReferencedInHierarchy() - NEW
        #endregion


        #endregion Internal Find Objects
    } ////Class - PrinterCleaningProfileBlue
} ////Namespace - Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects

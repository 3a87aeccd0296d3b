/*
 * Builds tray feeder proxies from data the service already holds, keeps their state in step with
 * that data, and sends changes to the carrier list back to the service. The internal constructors
 * set the parent, apply a data contract or a create notification, and then register the object in
 * the parent's sub-object cache. Reload fetches fresh data and passes it to LoadData. LoadData is
 * the one place where fields, the carrier list and the type reference are refreshed from a data
 * contract, and it holds LockObject for the whole load. The OnCarriers handlers are attached to
 * the carrier ListProxy, and each one sends a single channel call inside a transaction.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    
    using System;
    using System.ServiceModel;
    using System.Net.Sockets;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using DataBiz = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using DataBaseBiz = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

    public sealed partial class TrayFeeder
    {
        /// <summary>
        /// This constructor is used when the data contract arrives as part of a parent. SetParent
        /// runs before LoadData, so the parent is already set while the data is loaded.
        /// </summary>
        internal TrayFeeder(DataBiz.TrayFeeder data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);

            // Registration in the sub-object cache comes last, after LoadData has set the final
            // OID through SetOid.
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the previous constructor, but it also stores the association id.
        /// OnUpdatedAssociation later sends that id to the service.
        /// </summary>
        internal TrayFeeder(DataBiz.TrayFeeder data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            this._aid = aid;

            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a create notification instead of a data contract, so LoadData does
        /// not run on this path. Field values come only from an attached update notification, if
        /// there is one.
        /// </summary>
        internal TrayFeeder(IObject parent, NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session, notificationCreate)
        {
            this.SetParent(parent, false, true);
            // The object type is set here explicitly, because LoadData, which would otherwise call
            // UpdateObjectType, is not used on this path.
            UpdateObjectType(ObjectType.TrayFeeder);

            // A create notification may carry no update. In that case the fields keep their
            // initializer values, for example Species stays Tray.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // Initialize Collection and Reference member variables.
            this._fieldCarriers = new ListProxy<Carrier>(SessionInstance, this, AssociationId.TrayFeeder_m_spCarriers, false, false);
            // The five handlers map list events to channel calls. This is the same wiring that
            // LoadData uses for objects that are not resource objects.
            this._fieldCarriers.ListAdding += this.OnCarriersAdding;
            this._fieldCarriers.ListRemoving += this.OnCarriersRemoving;
            this._fieldCarriers.ListClearing += this.OnCarriersClearing;
            this._fieldCarriers.ListSwapping += this.OnCarriersSwapping;
            this._fieldCarriers.ListMoving += this.OnCarriersMoving;

            // IsLoaded is set only once the list exists. LoadData checks this flag and returns
            // early when IsLoaded and IsResourceObject are both true.
            IsLoaded = true;

            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an almost empty proxy with only its parent, object type, carrier list and
        /// association id. No data or notification is applied, so every field keeps its default
        /// until LoadData or an update notification fills it.
        /// </summary>
        internal TrayFeeder(IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            this.SetParent(parent, false, true);
            UpdateObjectType(ObjectType.TrayFeeder);

            // Initialize Collection and Reference member variables.
            this._fieldCarriers = new ListProxy<Carrier>(SessionInstance, this, AssociationId.TrayFeeder_m_spCarriers, false, false);
            this._fieldCarriers.ListAdding += this.OnCarriersAdding;
            this._fieldCarriers.ListRemoving += this.OnCarriersRemoving;
            this._fieldCarriers.ListClearing += this.OnCarriersClearing;
            this._fieldCarriers.ListSwapping += this.OnCarriersSwapping;
            this._fieldCarriers.ListMoving += this.OnCarriersMoving;
            this._aid = aid;
            IsLoaded = true;

            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Reload fetches the current state from the service and passes it to LoadData. Unlike the
        /// constructors and setters, it opens no TransactionScope, only the lock and the retry
        /// loop.
        /// </summary>
        public override void Reload()
        {
            var numRetry = 0;
            lock (LockObject)
            {
                while (numRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry);
                        }
                        else
                        {
                            // Reload_Long identifies this object by OID_Long, ParentId_Long and
                            // ServerObjectId, the same three values that every per-object channel
                            // call in this class sends.
                            var data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            LoadData(data);

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException cx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numRetry, cx, SessionInstance);
                    }
                    catch (SocketException sx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numRetry, sx, SessionInstance);
                    }
                    catch (Exception x)
                    {
                        // Errors other than communication and socket faults are logged and
                        // rethrown, and the object keeps whatever it held before the reload.
                        Logger.DoLog("TrayFeeder.Reload(): Got exception!", Logger.LogLevel.Error, x);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// This is the entry point from the base type. The as-cast gives null for any other data
        /// type, and such data is then ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(DataBaseBiz.ObjectBase data)
        {
            var _data = data as DataBiz.TrayFeeder;
            if (_data != null)
            {
                this.LoadData(_data);
            }
        }

        /// <summary>
        /// LockObject is held for the whole load, so setters and channel calls that take the same
        /// lock never run against a half-loaded object.
        /// </summary>
        internal void LoadData(DataBiz.TrayFeeder data)
        {
            lock (LockObject)
            {
                Logger.DoLog("Loading TrayFeeder with OID: {0}", data.OID_Long);

                //If resource object then validation of events and subscriptions per client needs to be added.
                if (IsLoaded && IsResourceObject)
                {
                    //We have already gotten a notification that this object is loaded.
                    return;
                }

                //Set flag to determine whether any property change in this object should be forwarded to SPI.
                IsLoaded = false;

                // A negative OID that has an entry in MapOids is replaced by the mapped value, and
                // the data contract itself is changed as well. For example, if MapOids maps -5 to
                // 1200, data arriving with OID -5 is loaded as OID 1200.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                SetOid(data.OID_Long);

                base.LoadData(data);
                // The object is added to the session's object cache under its final OID, that is,
                // after the remapping above.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);

                this._fieldStartTrack = data.StartTrack;
                this._fieldFixed = data.Fixed;
                this._fieldOffsetX = data.OffsetX;
                this._fieldOffsetY = data.OffsetY;
                this._fieldCarrierOffsetX = data.CarrierOffsetX;
                this._fieldOffsetZ = data.OffsetZ;
                this._fieldCarrierOffsetY = data.CarrierOffsetY;
                // Species arrives as an int and is cast straight to FeederSpecies.
                this._fieldSpecies = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies)data.Species_Int;
                // Must call here since Composite Aggregation may have to change.
                if (this._fieldCarriers == null)
                {
                    // On the first load the list is created here. A resource object gets a list
                    // with no association id and no event handlers, so the OnCarriers handlers are
                    // never attached to it.
                    if (IsResourceObject)
                    {
                        this._fieldCarriers = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Carrier>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        this._fieldCarriers = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Carrier>(SessionInstance, this, AssociationId.TrayFeeder_m_spCarriers, false, false);
                        this._fieldCarriers.ListAdding += this.OnCarriersAdding;
                        this._fieldCarriers.ListRemoving += this.OnCarriersRemoving;
                        this._fieldCarriers.ListClearing += this.OnCarriersClearing;
                        this._fieldCarriers.ListSwapping += this.OnCarriersSwapping;
                        this._fieldCarriers.ListMoving += this.OnCarriersMoving;
                    }
                    // A null carrier list in the data leaves the newly created list empty.
                    if (data.Carriers != null)
                    {
                        foreach (var _value in data.Carriers)
                        {
                            // GetOrCreateNonserver returns a Carrier proxy for each data entry,
                            // and AddInternal then places it in the list.
                            var _object = ObjectInstanceHelper.GetOrCreateNonserver<DataBiz.Carrier, Carrier>(SessionInstance, _value, this._fieldCarriers, AssociationId.TrayFeeder_m_spCarriers, false);
                            this._fieldCarriers.AddInternal(_object, -1);
                        }
                    }
                }
                else
                {
                    // On later loads the existing list object is kept and synchronised rather than
                    // replaced, so Carrier proxies that already exist are reused where their
                    // position matches.
                    if (data.Carriers != null)
                    {
                        // existingIndexObjects maps a position in data.Carriers to a Carrier proxy
                        // already in the list. The loop below reloads those proxies in place and
                        // gets new proxies only for the other positions.
                        var existingIndexObjects = CollectionHelper.GetNewIndexesAndObjects<DataBiz.Carrier, Carrier>(this._fieldCarriers, data.Carriers);
                        var newObjects = new System.Collections.Generic.List<Carrier>(data.Carriers.Count);

                        // Setup the new list.
                        var index = 0;
                        // For example, with three incoming carriers where only positions 0 and 2
                        // match existing proxies, those two are reloaded and position 1 gets a
                        // proxy from GetOrCreateNonserver. newObjects then holds all three in data
                        // order before SyncInternal runs.
                        foreach (var _value in data.Carriers)
                        {
                            Carrier _object = null;
                            // Did we already have an object of this index.
                            if (existingIndexObjects.ContainsKey(index))
                            {
                                // Exists.
                                _object = existingIndexObjects[index];
                                // A reused carrier is refreshed from its own data, so nested state
                                // is updated without creating a new proxy.
                                _object.LoadData(_value);
                            }
                            else
                            {
                                // New index.
                                _object = ObjectInstanceHelper.GetOrCreateNonserver<DataBiz.Carrier, Carrier>(SessionInstance, _value, this._fieldCarriers, AssociationId.TrayFeeder_m_spCarriers, false);
                            }
                            newObjects.Add(_object);
                            index++;
                        }
                        // Now do the sync of the internal list and we will eliminate any possible hole problems.
                        this._fieldCarriers.SyncInternal(newObjects);
                    }
                    else
                    {
                        // A null carrier list on a reload empties the local list; the old contents
                        // are not kept.
                        this._fieldCarriers.ClearInternal();
                    }
                }
                // Only the type's OID is stored. _fieldType is cleared so that the Type getter
                // resolves the object again from the coupler on its next read.
                this._fieldTypeId.SetOID(data.Type_Long, SessionInstance);
                this._fieldType = null;
                //If resource object then validation of events and subscriptions per client needs to be added.
                if (IsResourceObject)
                {
                    // Resource objects are also registered as static entries in the object cache,
                    // in the same way OnDeserialization does it.
                    SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }

                UpdateObjectType(ObjectType.TrayFeeder);

                // The completion hook runs while IsLoaded is still false, and the flag is set only
                // after it returns.
                OnLoadDataComplete(data);
                //Clear flag to determine whether any property change in this object should be forwarded to SPI.
                IsLoaded = true;
            }    
        }

        /// <summary>
        /// Sends a carrier addition to the service by the carrier's OID. Like the other handlers,
        /// it returns the initial result value of -1.
        /// </summary>
        private long OnCarriersAdding(object sender, ListChangeArgs args)
        {
            long result = -1;
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                // The added item is checked against this object's session before anything is sent.
                // Only the add handler does this, because the others send indexes or nothing about
                // the item.
                ValidateObjectSessionInstances(args.Item);
                lock (LockObject)
                {
                    // The cast to Carrier throws InvalidCastException if the added item is of
                    // another type.
                    GetChannel().CarriersAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((Carrier)args.Item).OID_Long);
                }
                transactionScope.Commit();
            }
            return result;
        }

        private long OnCarriersRemoving(object sender, ListChangeArgs args)
        {
            long result = -1;
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // A removal is sent by position, not by OID: the index the item has in
                    // Carriers when the event runs. IndexOf gives -1 for an item that is not in
                    // the list.
                    GetChannel().CarriersRemove_Long(OID_Long, ParentId_Long, ServerObjectId, Carriers.IndexOf((Carrier)args.Item));
                }
                transactionScope.Commit();
            }
            return result;
        }

        private long OnCarriersClearing(object sender, ListChangeArgs args)
        {
            long result = -1;
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // Clears the whole carrier list on the service with a single call instead of
                    // one removal per item.
                    GetChannel().CarriersClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                }
                transactionScope.Commit();
            }
            return result;
        }

        private long OnCarriersSwapping(object sender, ListChangeArgs args)
        {
            long result = -1;
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // Swap and move pass the two list positions from args.Value1 and args.Value2
                    // through unchanged.
                    GetChannel().CarriersSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                }
                transactionScope.Commit();
            }
            return result;
        }

        private long OnCarriersMoving(object sender, ListChangeArgs args)
        {
            long result = -1;
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // The service performs the move; the local list order is left to the ListProxy
                    // that raised the event.
                    GetChannel().CarriersMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                }
                transactionScope.Commit();
            }
            return result;
        }
    }
}

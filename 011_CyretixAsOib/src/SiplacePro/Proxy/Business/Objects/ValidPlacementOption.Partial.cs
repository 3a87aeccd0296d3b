/*
 * Client-side proxy for a valid placement option object whose only own data is an ordered list of
 * valid head options, mirrored from a remote service channel. Public constructors ask the service
 * to create a new instance through a retry loop. Internal constructors build the proxy from data
 * or a create notification supplied by a parent. LoadData copies a data-contract object into the
 * proxy and creates or resynchronises the head option list; list edits made through that list are
 * forwarded to the service inside a transaction scope. Notification, lookup and hierarchy-walk
 * methods check this object first, then the list, then fall back to the matching On... hook.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Resources;
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Collections.Generic;
    using ToFieldType = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ValidPlacementOption;
    using ToInternalType = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidPlacementOption;
    using ToIntrefaceType = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IValidPlacementOption;
    using ToFieldCollectionType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ValidHeadOption>;
    using ToInternalItemType = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidHeadOption;
    /// <summary>
    /// Serializable proxy that keeps no scalar state of its own beyond the head option list;
    /// identity, parent and session handling come from NonServerObjectBase.
    /// </summary>
    [Serializable]
    public sealed class ValidPlacementOption : Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Architecture.Interfaces.IProxy, Architecture.Interfaces.IUndo
    {
        /// <summary>
        /// Holds the head option proxies. It stays null until LoadData or one of the parent-based
        /// constructors that do not take data creates it. Members that read it either null-check it
        /// or assume one of those paths has already run.
        /// </summary>
        private ToFieldCollectionType _fieldValidHeadOptions;

        #region IDeserializationCallback Implementation
        /// <summary>
        /// Reattaches a deserialised instance to the session used for deserialisation. The session
        /// must be set before the cache call, because the cache is reached through _session.
        /// Parents are restored last.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object sender)
        {
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            if ((_session != null) && IsResourceObject)
            {
                // Resource objects are placed in the session's static non-server cache so later
                // lookups by OID find this instance.
                _session.ObjectCache.AddStaticNonServer(OID,this);
            }
            SetParentsAfterDeserialization();
        }
        #endregion
        #region Construction

        /// <summary>
        /// Retry loop shared by the public constructors, Reload and OnUpdatedAssociation. The
        /// counter is passed by reference to the ReliableChannelHelper methods, so the loop ends on
        /// success, on a rethrown exception, or when those helpers push the counter to
        /// MaxNumberOfRetryAttempts. If the limit is reached first, the constructor returns without
        /// having loaded any data.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ValidPlacementOption(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ValidPlacementOption()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ValidPlacementOption()");
            }
            int nIndex = 0;
            while (nIndex < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // While the service is marked as not alive and the session is not
                    // initialising, the create call is skipped. After the alive check, continue
                    // re-tests the possibly updated counter.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nIndex);
                        continue;
                    }
                    // The service creates the object and returns its data, which is loaded
                    // straight into this proxy. Only after that succeeds is the service marked
                    // alive again.
                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nIndex, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nIndex, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ValidPlacementOption(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            } // While
        } // ValidPlacementOption

        /// <summary>
        /// Same create-with-retry flow as the parameterless constructor, but bound to the given
        /// session instead of the default SessionInstance.
        /// </summary>
        public ValidPlacementOption(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ValidPlacementOption(ProxyArch.Session session)");
            }
            int nIndex = 0;
            while (nIndex < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nIndex);
                        continue;
                    }
                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nIndex, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nIndex, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ValidPlacementOption(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            } // While
        } // ValidPlacementOption

        /// <summary>
        /// Wraps data delivered by a parent. The parent is attached first, then the data is loaded,
        /// and only then is the object registered in the parent's sub-object cache, so the cache
        /// entry already carries the loaded OID.
        /// </summary>
        internal ValidPlacementOption(ToInternalType data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the previous constructor, but also records the association through which the
        /// parent holds this object. OnUpdatedAssociation later reports that id to the service.
        /// </summary>
        internal ValidPlacementOption(ToInternalType data, IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds an object announced by a server create notification, without calling LoadData. An
        /// embedded update notification is applied if present. An empty head option list is then
        /// created with change handlers attached, and the object is marked loaded before it is
        /// added to the parent's cache.
        /// </summary>
        internal ValidPlacementOption(IObject parent, NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base (session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.ValidPlacementOption);
            if(notificationCreate.NotificationUpdate != null)
			{
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
			_fieldValidHeadOptions = new ListProxy<ValidHeadOption>(SessionInstance, this, AssociationId.ValidPlacementOption_m_spValidHeadOptions, false, false);
            _fieldValidHeadOptions.ListAdding += OnValidHeadOptionsAdding;
            _fieldValidHeadOptions.ListRemoving += OnValidHeadOptionsRemoving;
            _fieldValidHeadOptions.ListClearing += OnValidHeadOptionsClearing;
            _fieldValidHeadOptions.ListSwapping += OnValidHeadOptionsSwapping;
            _fieldValidHeadOptions.ListMoving += OnValidHeadOptionsMoving;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        } // ValidPlacementOption

        /// <summary>
        /// Creates an empty, already-loaded object for the given parent association. The list
        /// always gets the association id and change handlers here, even for resource objects,
        /// unlike in LoadData.
        /// </summary>
        internal ValidPlacementOption(IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.ValidPlacementOption);
			_fieldValidHeadOptions = new ListProxy<ValidHeadOption>(SessionInstance, this, AssociationId.ValidPlacementOption_m_spValidHeadOptions, false, false);
            _fieldValidHeadOptions.ListAdding += OnValidHeadOptionsAdding;
            _fieldValidHeadOptions.ListRemoving += OnValidHeadOptionsRemoving;
            _fieldValidHeadOptions.ListClearing += OnValidHeadOptionsClearing;
            _fieldValidHeadOptions.ListSwapping += OnValidHeadOptionsSwapping;
            _fieldValidHeadOptions.ListMoving += OnValidHeadOptionsMoving;
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        } // ValidPlacementOption

        #endregion

        #region Implementation of LoadDataFromBase()

        /// <summary>
        /// Entry point used by shared base code. Data of any other type fails the cast and is
        /// ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(ObjectBase data)
        {
            var spData = data as ToInternalType;
            if (spData != null)
            {
                LoadData(spData);
            }
        } // LoadDataFromBase

        #endregion

        #region LoadData

        /// <summary>
        /// Copies a data-contract object into the proxy under LockObject, so concurrent loads of
        /// the same instance run one at a time. A resource object that is already loaded returns at
        /// once, so later data, including a Reload, never changes it.
        /// </summary>
        internal void LoadData (ToInternalType data)
        {
            lock (LockObject)
            {
                Logger.DoLog("Loading ValidPlacementOption with OID: {0}", data.OID);
                if (IsLoaded && IsResourceObject) return;
                // IsLoaded stays false for the whole load and is set again only as the last step.
                // If any step throws, the object remains marked as not loaded.
                IsLoaded = false;
                // A negative OID is a temporary client id. If the session has mapped it to a
                // server id, the incoming data object itself is rewritten; for example, -5 mapped
                // to 1234 makes both data.OID and this proxy's OID 1234.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                SetOid(data.OID);
                base.LoadData(data);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

                // First load: the list does not exist yet. Resource objects get a list with no
                // association id and no change handlers, so edits to it are not sent to the
                // service. Other objects get a list wired to the five handlers below.
                if(_fieldValidHeadOptions == null)
                {
                    if (IsResourceObject)
                    {
                        _fieldValidHeadOptions = new ListProxy<ValidHeadOption>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldValidHeadOptions = new ListProxy<ValidHeadOption>(SessionInstance, this, AssociationId.ValidPlacementOption_m_spValidHeadOptions, false, false);
                        _fieldValidHeadOptions.ListAdding += OnValidHeadOptionsAdding;
                        _fieldValidHeadOptions.ListRemoving += OnValidHeadOptionsRemoving;
                        _fieldValidHeadOptions.ListClearing += OnValidHeadOptionsClearing;
                        _fieldValidHeadOptions.ListSwapping += OnValidHeadOptionsSwapping;
                        _fieldValidHeadOptions.ListMoving += OnValidHeadOptionsMoving;
                    }
                    // A null incoming collection leaves the new list empty. Each entry is resolved
                    // to a proxy through the session, reusing an existing instance or creating
                    // one, and appended through AddInternal.
                    if (data.ValidHeadOptions != null)
                    {
                        foreach (var spData in data.ValidHeadOptions)
                        {
                            ValidHeadOption spValidHeadOptions = ObjectInstanceHelper.GetOrCreateNonserver<ToInternalItemType,ValidHeadOption>(SessionInstance, spData, _fieldValidHeadOptions, AssociationId.ValidPlacementOption_m_spValidHeadOptions);

                            _fieldValidHeadOptions.AddInternal(spValidHeadOptions);
                        }
                    }
                }
                else
                {
                    #region ValidHeadOptions	CollectionHandling

                    #region Improved Strategy
                    // Later loads resynchronise the existing list in place. The helper returns a
                    // map from positions in the incoming data to proxies to reuse; those proxies
                    // are reloaded from their data, and every other position is resolved through
                    // the session. For example, with three incoming items and only position 1 in
                    // the map, item 1 is reloaded and items 0 and 2 are fetched or created.
                    if (data.ValidHeadOptions != null)
                    {
                        var newItems = CollectionHelper.GetNewIndexesAndObjects<ToInternalItemType, ValidHeadOption>(_fieldValidHeadOptions, data.ValidHeadOptions);
                        var syncCollection = new List<ValidHeadOption>(data.ValidHeadOptions.Count);
                        int index = 0;
                        foreach (var spData in data.ValidHeadOptions )
                        {
                            ValidHeadOption proxyObject = null;
                            if (newItems.ContainsKey(index))
                            {
                                proxyObject = newItems[index];
                                proxyObject.LoadData(spData);
                            }
                            else
                            {
                                proxyObject = ObjectInstanceHelper.GetOrCreateNonserver<ToInternalItemType,ValidHeadOption>(SessionInstance, spData, _fieldValidHeadOptions, AssociationId.ValidPlacementOption_m_spValidHeadOptions);
                            }

                            syncCollection.Add(proxyObject);
                            ++index;
                        }
                        // SyncInternal receives the proxies in incoming order, so the list ends up
                        // matching the server's order and length.
                        _fieldValidHeadOptions.SyncInternal(syncCollection);
                    }
                    else
                    {
                        // A null incoming collection on a reload empties the list.
                        _fieldValidHeadOptions.ClearInternal();
                    }
                    #endregion
                    #endregion
                }
			
                // Resource objects are also kept in the static cache. Every object is then tagged
                // with its type, and the raw data is passed to the completion hook before the
                // object is marked loaded.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID,this);
                }
                UpdateObjectType(ObjectType.ValidPlacementOption);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        } // LoadData

        #endregion

        #region Reload

        /// <summary>
        /// Fetches fresh data for this object from the service, identified by its OID, parent id
        /// and server object id, and feeds it to LoadData. The retry loop is the same as in the
        /// constructors.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ValidPlacementOption.Reload()");
            }
            int nIndex2 = 0;
            while (nIndex2 < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nIndex2);
                        continue;
                    }
                    ToInternalType spData = GetChannel().Reload(OID, ParentId, ServerObjectId);
                    LoadData(spData);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nIndex2, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nIndex2, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ValidPlacementOption.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            } // While
        } // Reload

		#endregion
		
        #region Collections Methods

        /// <summary>
        /// Runs when an item is added through the list. The item must belong to this session, and
        /// the service receives only the item's OID, not a position. Commit is reached only if the
        /// service call returns, so a failing call leaves the transaction scope uncommitted when it
        /// is disposed. Like the other four handlers, it always returns -1.
        /// </summary>
        private int OnValidHeadOptionsAdding(object sender, ListChangeArgs args)
        {
            int nIndex = -1;
            using (var ts = new TransactionScope(SessionInstance))
            {
				ValidateObjectSessionInstances(args.Item);
				GetChannel().ValidHeadOptionsAdd(OID, ParentId, ServerObjectId, ((ValidHeadOption)args.Item).OID);
                ts.Commit();
            }
            return nIndex;
        } // OnValidHeadOptionsAdding

		/// <summary>
		/// Sends the removed item's position in the current list, computed by IndexOf, rather than
		/// its OID, so the service and the list must agree on order.
		/// </summary>
		private int OnValidHeadOptionsRemoving(object sender, ListChangeArgs args)
        {
            int nIndex = -1;
            using (var ts = new TransactionScope(SessionInstance))
            {
				GetChannel().ValidHeadOptionsRemove(OID, ParentId, ServerObjectId, ValidHeadOptions.IndexOf((ValidHeadOption)args.Item));
                ts.Commit();
            }
            return nIndex;
        } // OnValidHeadOptionsRemoving

		/// <summary>
		/// Asks the service to empty its copy of the list inside its own transaction scope.
		/// </summary>
		private int OnValidHeadOptionsClearing(object sender, ListChangeArgs args)
        {
            int nIndex = -1;
            using (var ts = new TransactionScope(SessionInstance))
            {
				GetChannel().ValidHeadOptionsClear(OID, ParentId, ServerObjectId);
                ts.Commit();
            }
            return nIndex;
        } // OnValidHeadOptionsClearing

		/// <summary>
		/// Value1 and Value2 from the event arguments are forwarded unchanged as the two positions
		/// to swap.
		/// </summary>
		private int OnValidHeadOptionsSwapping(object sender, ListChangeArgs args)
        {
            int nIndex = -1;
            using (var ts = new TransactionScope(SessionInstance))
            {
				GetChannel().ValidHeadOptionsSwap(OID, ParentId, ServerObjectId, args.Value1, args.Value2);
                ts.Commit();
            }
            return nIndex;
        } // OnValidHeadOptionsSwapping

		/// <summary>
		/// Value1 and Value2 are forwarded unchanged to the service's move call, in the order the
		/// list supplied them.
		/// </summary>
		private int OnValidHeadOptionsMoving(object sender, ListChangeArgs args)
        {
            int nIndex = -1;
            using (var ts = new TransactionScope(SessionInstance))
            {
				GetChannel().ValidHeadOptionsMove(OID, ParentId, ServerObjectId, args.Value1, args.Value2);
                ts.Commit();
            }
            return nIndex;
        } // OnValidHeadOptionsMoving

        #endregion
		
        #region Proxy Properties

        /// <summary>
        /// Read-only access to the head option list. Callers edit the list itself, and those edits
        /// reach the service through the handlers above. The property is null until the object has
        /// been loaded or built by a parent-based constructor.
        /// </summary>
        [Documentation("Specifies all placement options of a component shape.")]
        [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("ValidHeadOption", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
        [PropertyStereoType(Architecture.Types.PropertyType.Collection)]
        public ToFieldCollectionType ValidHeadOptions
        {
            get { return _fieldValidHeadOptions; }
        } // ValidHeadOptions

        #endregion

        #region UpdateAssociation

        /// <summary>
        /// Tells the service that the association stored in _aid has changed, using the same retry
        /// loop as Reload.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ValidPlacementOption.OnUpdatedAssociation()");
            }
            int nIndex = 0;
            while (nIndex < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nIndex);
                        continue;
                    }
                    GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nIndex, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nIndex, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ValidPlacementOption.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            } // while
        } // OnUpdatedAssociation

        #endregion

        #region Proxy Implementation of IProxy

        /// <summary>
        /// Resolves the service channel by contract name for this session on every call, so each
        /// remote call uses whatever channel the session currently provides.
        /// </summary>
        private ToIntrefaceType GetChannel()
        {
            return SessionManager.GetChannel<ToIntrefaceType>("IValidPlacementOption", SessionInstance);
        } // GetChannel
        /// <summary>
        /// Exposes the same channel through IProxy.
        /// </summary>
        object Architecture.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion

        #region Implementation of AbstractNotification Methods

        /// <summary>
        /// The notification's integer association id is cast to AssociationId. Creations for the
        /// head option association are handed to the list, which must already exist at this point,
        /// or a NullReferenceException follows. Any other association goes to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            var aid = (AssociationId)notificationCreate.AID_Int;
            switch (aid)
            {
				case AssociationId.ValidPlacementOption_m_spValidHeadOptions:
                    _fieldValidHeadOptions.ProcessCreateNotification(notificationCreate);
                    break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    return;
            }
        } // ProcessCreateNotification

        /// <summary>
        /// The list gets the first chance to remove the deleted sub-object. The custom hook is
        /// asked only if the list did not handle it, and the result reports whether either one did.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            if (_fieldValidHeadOptions.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// The class has no properties of its own to update, so every packet in the notification is
        /// passed to the custom hook in order.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (var packet in notificationUpdate.Packets)
            {
                var version = packet.Version;
                var nPropertyId = (PropertyId)packet.PropertyId_Int;

                switch (nPropertyId)
                {
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        } // ProcessUpdateNotification
        #endregion

        #region Implementation of AbstractObject Methods

        #region FindObject

        /// <summary>
        /// Logging wrapper around InternalFindObject. The finally block also runs when the search
        /// throws, and then logs a not-found message before the exception propagates.
        /// </summary>
        public override Architecture.Interfaces.IObject FindObject(int nOid)
        {
            Architecture.Interfaces.IObject spFoundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ValidPlacementOption[{1}]:FindObject({0})", nOid, OID);
            }
            try
            {
                spFoundObject = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ValidPlacementOption.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (spFoundObject != null)
                {
                    Logger.DoLog("ValidPlacementOption[{2}].FindObject({0}) found object type: {1}", nOid, spFoundObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("ValidPlacementOption[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
            return spFoundObject;
        } // FindObject

        /// <summary>
        /// Logging wrapper around InternalFindObjectDeep. It rethrows failures and logs the outcome
        /// in the finally block.
        /// </summary>
        public override Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            Architecture.Interfaces.IObject spFoundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ValidPlacementOption[{1}]:FindObjectDeep({0})", nOid, OID);
            }
            try
            {
                spFoundObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ValidPlacementOption.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (spFoundObject != null)
                {
                    Logger.DoLog("ValidPlacementOption[{2}].FindObjectDeep({0}) found object type: {1}", nOid, spFoundObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("ValidPlacementOption[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
            return spFoundObject;
        } // FindObjectDeep

        #endregion

        #region GetChildServerObjects

        /// <summary>
        /// A null dictionary is rejected before any logging. The object count logged in finally is
        /// the dictionary's total, including entries it held before this call.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
			if (ReferenceEquals(dictServerObjects, null)) throw new ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ValidPlacementOption[{2}]:GetChildServerObjects({0},{1})",bOnlyIncludeLoaded,nHierarchyLevel, OID);
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ValidPlacementOption.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
               Logger.DoLog("ValidPlacementOption[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }  // GetChildServerObjects

        #endregion

        #region GetChildSubObjects
        /// <summary>
        /// Rejects a null list, then delegates to InternalGetChildSubObjects. It only adds error
        /// logging.
        /// </summary>
        public override void GetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
        {
			if (ReferenceEquals(childObjects, null)) throw new ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ValidPlacementOption.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        } // GetChildSubObjects

        #endregion

        #region FindServerObject

        /// <summary>
        /// Logging wrapper around InternalFindServerObject. The not-found message is also written
        /// when the search throws.
        /// </summary>
        public override Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            Architecture.Interfaces.IObject spFoundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ValidPlacementOption[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }
            try
            {
                spFoundObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ValidPlacementOption.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (spFoundObject != null)
                {
                    Logger.DoLog("ValidPlacementOption[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, spFoundObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("ValidPlacementOption[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }
            return spFoundObject;
        } // FindServerObject

        #endregion

        #region IsReferencedInHierarchy

        /// <summary>
        /// Logging wrapper around InternalIsReferencedInHierarchy. It logs false when an exception
        /// escapes, because the flag is never set on that path.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool bReferenced = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ValidPlacementOption[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }
            try
            {
                bReferenced = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ValidPlacementOption.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("ValidPlacementOption[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReferenced, OID);
            }
            return bReferenced;
        } // IsReferencedInHierarchy

        #endregion

        #endregion

        #region Implementation of IUndo

        /// <summary>
        /// Only the first property of the undo operation is used. The class has no undoable
        /// properties of its own, so the custom hook decides the value, and that value is written
        /// back into the UndoProperty.
        /// </summary>
        void Architecture.Interfaces.IUndo.Undo(UndoOperation operation)
        {
            UndoProperty property = operation[0];
            PropertyId propertyId = property.Id;
            Object undoValue = property.Value;

            switch (propertyId)
            {
                default:
                    undoValue = OnCustomUndo(propertyId, undoValue);
                    break;
            }
            property.Value = undoValue;
        } // Undo
        #endregion

        #region Architecture

        #region FindObject(s) in hierarchy

        /// <summary>
        /// Search order: this object, then the items inside the list, then the list object itself
        /// by its own OID, then the custom hook. For example, an OID matching a head option returns
        /// that option before the hook is consulted.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            try
            {
                #region Proxy Code

                if (OID == nOid)
                {
                    return this;
                }
				
                Architecture.Interfaces.IObject spFoundObject = null;
				if (!ReferenceEquals(_fieldValidHeadOptions, null))
                {
                    spFoundObject = ((InternalIObject)_fieldValidHeadOptions).InternalFindObject(nOid);
                    if (spFoundObject != null)
                    {
                        return spFoundObject;
                    }
					
					if (((Architecture.Interfaces.IObject)_fieldValidHeadOptions).OID == nOid)
                    {
                        return _fieldValidHeadOptions;
                    }
                }

                spFoundObject = OnInternalFindObject(nOid);
                return spFoundObject;
                #endregion
            }
            catch (Exception ex)
            {
                Logger.DoLog("ValidPlacementOption.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        } // InternalFindObject

        /// <summary>
        /// Same order as InternalFindObject, but the list is searched with its deep variant.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                #region Proxy Code
                Architecture.Interfaces.IObject spFoundObject = null;

                if (OID == nOid)
                {
                    return this;
                }

				if (!ReferenceEquals(_fieldValidHeadOptions, null))
                {
                    spFoundObject = ((InternalIObject)_fieldValidHeadOptions).InternalFindObjectDeep(nOid);
                    if (spFoundObject != null)
                    {
                        return spFoundObject;
                    }

					if (((Architecture.Interfaces.IObject)_fieldValidHeadOptions).OID == nOid)
                    {
                        return _fieldValidHeadOptions;
                    }
                }

                spFoundObject = OnInternalFindObjectDeep(nOid);
                return spFoundObject;

                #endregion
            }
            catch (Exception ex)
            {
                Logger.DoLog("ValidPlacementOption.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        } // InternalFindObjectDeep

        /// <summary>
        /// Does not compare this object's own id, so only the list's contents and the custom hook
        /// can produce a match.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                #region Proxy Code
                Architecture.Interfaces.IObject spFoundObject = null;
				if (!ReferenceEquals(_fieldValidHeadOptions, null))
                {
                    spFoundObject = ((InternalIObject)_fieldValidHeadOptions).InternalFindServerObject(nServerObjectId);
                    if (spFoundObject != null)
                    {
                        return spFoundObject;
                    }
                }

                spFoundObject = OnInternalFindServerObject(nServerObjectId);
                return spFoundObject;

                #endregion
            }
            catch (Exception ex)
            {
                Logger.DoLog("ValidPlacementOption.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        } // InternalFindServerObject

        /// <summary>
        /// The level is raised before descending, so the list and the hook record children one
        /// level below the caller; called with 2, they receive 3. A resource-object list is not
        /// walked.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                #region Proxy Code
                ++nHierarchyLevel;

				if (!ReferenceEquals(_fieldValidHeadOptions, null) && ! ((Architecture.Interfaces.IObject)_fieldValidHeadOptions).IsResourceObject)
                {
                    ((InternalIObject)_fieldValidHeadOptions).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                #endregion
            }
            catch (Exception ex)
            {
                Logger.DoLog("ValidPlacementOption.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        } // InternalGetChildServerObjects

        /// <summary>
        /// This object is added before its children, giving a parent-first order. The list is
        /// skipped when it is a resource or named object; otherwise it adds its own entries, and
        /// the hook runs last.
        /// </summary>
        public override void InternalGetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                #region Proxy Code

                childObjects.Add(this);

				if (!ReferenceEquals(_fieldValidHeadOptions, null) && ! ((Architecture.Interfaces.IObject)_fieldValidHeadOptions).IsResourceObject && ! ((Architecture.Interfaces.IObject)_fieldValidHeadOptions).IsNamedObject)
                {
                    ((InternalIObject)_fieldValidHeadOptions).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
                #endregion
            }
            catch (Exception ex)
            {
                Logger.DoLog("ValidPlacementOption.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        } // InternalGetChildSubObjects

        /// <summary>
        /// Uses the same order as InternalFindObject, returning true at the first match on this
        /// object, the list's contents or the list itself. Otherwise the hook decides.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                #region Proxy Code

                if (OID == nOid)
                {
                    return true;
                }
                if (_fieldValidHeadOptions != null)
                {
                    if (((InternalIObject)_fieldValidHeadOptions).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
					
					if (((Architecture.Interfaces.IObject)_fieldValidHeadOptions).OID == nOid)
                    {
                        return true;
                    }
                }
                return (OnInternalIsReferencedInHierarchy(nOid));
                #endregion
            }
            catch (Exception ex)
            {
                Logger.DoLog("ValidPlacementOption.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        } // InternalIsReferencedInHierarchy

        #endregion

        #endregion
    }

}

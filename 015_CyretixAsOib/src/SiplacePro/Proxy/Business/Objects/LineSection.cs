/*
 * Keeps a client-side proxy for a server-held line section: a name, a description and a list of
 * LineSlot proxies, reached through an ILineSection service channel. Public constructors create
 * the object on the server inside a bounded retry loop. Internal constructors build it from data,
 * from a create notification or empty from an association. LoadData copies incoming data into the
 * fields and reconciles the slot list, reusing existing slot proxies where it can. Setters and
 * slot-list event handlers forward each change to the server, and setters record the old value for
 * rollback. Notifications, Undo and the traversal methods work on the same fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

using Cyretix.As.Oib.Common.Extensions;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Represents Object LineSection
    /// </summary>
    [Serializable]
    public sealed class LineSection : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Fields

        /// <summary>
        /// Stays null until LoadData or one of the notification/association constructors builds it.
        /// How it is built decides whether list edits reach the server: only the association-bound
        /// form gets the five change handlers attached.
        /// </summary>
        private ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LineSlot> _fieldLineSlots;
        /// <summary>
        /// Name and description start as empty strings rather than null, so the setters' Equals
        /// check has an instance to call on before any data has been loaded.
        /// </summary>
        private string _fieldName = "";
        private string _fieldDescription = "";

        #endregion

        #region Constructors/Destructors

        /// <summary>
        /// LineSection Constructor with the given strName and strDescription
        /// </summary>
        /// <param name="strName"></param>
        /// <param name="strDescription"></param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use LineSection(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LineSection(string strName, string strDescription)
        {
            // This overload passes no session to the base class, so SessionInstance is whatever
            // the base class's parameterless constructor provides; the logging context scope wraps
            // the whole creation so every log line below carries it.
            using (new Log4NetRuntimeContextScope("LineSection"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting LineSection(strName,strDescription)");
                }

                // The transaction scope is opened before the lock and committed only after the
                // lock is released. An exception rethrown from the catch leaves the scope to be
                // disposed without Commit.
                using (var tx = new TransactionScope(SessionInstance))
                {
                    var retryAttempt = 0;

                    // LoadData also locks LockObject; because C# monitors are re-entrant for the
                    // same thread, calling it from inside this lock does not block.
                    lock (LockObject)
                    {
                        // Bounded retry loop: it keeps trying until a server call succeeds and
                        // breaks, or until retryAttempt reaches the session maximum. For example,
                        // with a maximum of 3, once the helpers have raised the counter to 3 the
                        // while test fails and the loop stops.
                        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // When the session marks the service as down and is not in its
                                // initializing phase, no server call is made. The helper is asked
                                // to re-check liveness instead, and because the counter is passed
                                // by ref, the helper is what moves it toward the limit on this
                                // path.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                    continue;
                                }

                                // A fresh contract object carries the initial values to the
                                // server; it is distinct from this proxy type despite sharing the
                                // name.
                                var data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSection();

                                // Only non-null arguments are copied, so passing null for either
                                // leaves that field at whatever the contract object's own
                                // initialization gives it.
                                if (null != strName)
                                {
                                    data.Name = strName;
                                }
                                if (null != strDescription)
                                {
                                    data.Description = strDescription;
                                }


                                // The server creates the object from the initial data and returns
                                // its full state, which LoadData then maps onto this proxy,
                                // including OID and slot list.
                                LoadData(
                                    GetChannel().CreateWithInitialData(
                                        data));
                                // A successful round trip marks the session's service as alive
                                // again, so later calls in any proxy of this session skip the
                                // liveness check.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                // Communication and socket failures are treated as retryable: the
                                // helper receives the counter by ref and the loop goes round again
                                // unless the helper throws or the limit is reached.
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                            }

                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                            }

                            catch (Exception ex)
                            {
                                // Any other exception is logged at error level and rethrown
                                // unchanged, ending the retry loop immediately and skipping the
                                // transaction commit.
                                Logger.DoLog("LineSection(string strName,string strDescription): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit is reached once the lock and loop are left without an exception
                    // escaping.
                    tx.Commit();                
                }

            }


        }
        /// <summary>
        /// LineSection Constructor with the given strName and strDescription
        /// </summary>
        /// <param name="strName"></param>
        /// <param name="strDescription"></param>
        public LineSection(string strName, string strDescription, Session session)
            : base(session)
        {
            // Same creation sequence as the session-less overload, but the session passed to the
            // base constructor decides which channel and object cache are used. This is the form
            // to choose when more than one adapter session exists.
            using (new Log4NetRuntimeContextScope("LineSection"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting LineSection(strName,strDescription)");
                }

                using (var tx = new TransactionScope(SessionInstance))
                {
                    var retryAttempt = 0;

                    lock (LockObject)
                    {
                        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Liveness is checked on each pass, so a service that comes back
                                // mid-loop is used on the next iteration without restarting the
                                // constructor.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                    continue;
                                }

                                var data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSection();

                                if (null != strName)
                                {
                                    data.Name = strName;
                                }
                                if (null != strDescription)
                                {
                                    data.Description = strDescription;
                                }


                                // CreateWithInitialData both creates the server object and returns
                                // its state in one call, so the proxy is fully loaded before the
                                // constructor returns.
                                LoadData(
                                    GetChannel().CreateWithInitialData(
                                        data));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                            }

                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                            }

                            catch (Exception ex)
                            {
                                // The log text names the three-argument overload so errors from
                                // the two creation paths can be told apart.
                                Logger.DoLog("LineSection(string strName,string strDescription, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    tx.Commit();                
                }

            }


        }


        #region Deserialization
        /// <summary>
        /// This is called when the session is being initialized while
        /// deserializing the object from a remoting channel.
        /// </summary>
        /// <param name="sender">The sender.</param>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // Binary deserialization does not run constructors, so the session is taken from the
            // one the framework marks as currently initializing for deserialization.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Resource objects are registered in the session's static cache under their long OID
            // only when a session was found; otherwise the object stays out of the cache.
            if (_session != null)
                if (IsResourceObject)
                    _session.ObjectCache.AddStaticNonServer(OID_Long, this);

            // Parent links are restored last, after the session and cache entry are in place.
            SetParentsAfterDeserialization();
        }
        #endregion


        /// <summary>
        /// New constructor that creates the object through the Create() function. 
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use LineSection(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LineSection() 
        {
            // Unlike the name/description overloads, this path opens no transaction scope; the
            // server creation runs under the lock and retry loop alone.
            using (new Log4NetRuntimeContextScope("LineSection()"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting LineSection()");
                }

                var retryAttempt = 0;

                lock (LockObject)
                {
                    while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                continue;
                            }
                            // Create takes no initial data, so name and description come back with
                            // whatever values the server assigns.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                        }

                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                        }

                        catch (Exception ex)
                        {
                            Logger.DoLog("LineSection(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

            }


        }
        /// <summary>
        /// New constructor that creates the object through the Create() function. 
        /// </summary>
        /// <param name="Session"></param>
        public LineSection(Session session)
            : base(session)
        {
            // Session-bound variant of the parameterless creation; the retry loop, liveness check
            // and error handling follow the same pattern as above.
            using (new Log4NetRuntimeContextScope("LineSection(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting LineSection()");
                }

                var retryAttempt = 0;

                lock (LockObject)
                {
                    while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                continue;
                            }
                            // The returned data goes through LoadData, which also registers the
                            // new proxy in the session's newly-created cache under its OID.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                        }

                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                        }

                        catch (Exception ex)
                        {
                            Logger.DoLog("LineSection(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

            }


        }

        /// <summary>
        /// This constructor is used when initializing a proxy based on the data passed from the proxy dll's service handling.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="parent"></param>
        /// <param name="Session"></param>

        internal LineSection(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSection data, IObject parent, Session session)
            : base(session)
        {
            // The parent is set before LoadData so the data load runs with the parent link already
            // in place; this overload passes true to SetParent where the other internal
            // constructors pass false.
            SetParent(parent, true);
            LoadData(data);
            // After loading, the proxy is added to the owning server object's sub-object cache
            // keyed through the parent.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor called by proxy service library to initialize proxy for certain associations.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="parent"></param>
        /// <param name="aid"></param>
        /// <param name="Session"></param>
        internal LineSection(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSection data, IObject parent, AssociationId aid,
            Session session)
            : base(session)
        {
            // Used for association-based proxies: besides loading the data, it stores the
            // association id in _aid, which OnUpdatedAssociation later sends to the server as an
            // int.
            SetParent(parent, false);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// This constructor is used when initializing a proxy based on the data passed from the proxy dll's notification handling.
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="notificationCreate"></param>
        /// <param name="Session"></param>
        internal LineSection(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            // No LoadData call here; instead the object type is set explicitly and state comes
            // from the notification.
            SetParent(parent, false);
            UpdateObjectType(ObjectType.LineSection);

            // An attached update notification carries property packets; applying it now fills name
            // and description before the proxy is marked loaded.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // The slot list is always created association-bound here, with change handlers
            // attached, so later edits through LineSlots are forwarded to the server. It starts
            // empty; slots arrive through later create notifications.
            _fieldLineSlots =
                new ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LineSlot>(SessionInstance, this,
                    AssociationId.LineSection_m_spLineSlots);
            _fieldLineSlots.ListAdding += OnLineSlotsAdding;
            _fieldLineSlots.ListRemoving += OnLineSlotsRemoving;
            _fieldLineSlots.ListClearing += OnLineSlotsClearing;
            _fieldLineSlots.ListSwapping += OnLineSlotsSwapping;
            _fieldLineSlots.ListMoving += OnLineSlotsMoving;

            // IsLoaded is set before caching, so a resource-object LoadData call arriving
            // afterwards would return early without reloading.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor used when Object is proxified from a Notification. It does not contain any data.
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="aid"></param>
        /// <param name="Session"></param>
        internal LineSection(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            // Builds an empty proxy for an association: no data is loaded, name and description
            // keep their empty-string defaults, and only the object type, slot list and
            // association id are set.
            SetParent(parent, false);
            UpdateObjectType(ObjectType.LineSection);

            _fieldLineSlots =
                new ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LineSlot>(SessionInstance, this,
                    AssociationId.LineSection_m_spLineSlots);
            _fieldLineSlots.ListAdding += OnLineSlotsAdding;
            _fieldLineSlots.ListRemoving += OnLineSlotsRemoving;
            _fieldLineSlots.ListClearing += OnLineSlotsClearing;
            _fieldLineSlots.ListSwapping += OnLineSlotsSwapping;
            _fieldLineSlots.ListMoving += OnLineSlotsMoving;

            // _aid identifies the association this proxy hangs from; OnUpdatedAssociation reports
            // it back to the server.
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion


        /// <summary>
        /// Load Data from base class. Used for transacted create where the creation data from the transaction
        /// is returned by the method Create. This is used to create a proxy object for the wrapper object.
        /// </summary>
        /// <param name="data">the object containing the new state returned by the Create method.</param>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Data that is not a LineSection contract object yields null from the as-cast and is
            // ignored without any error.
            var castData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSection;
            if (castData != null)
                LoadData(castData);
        }
        /// <summary>
        /// This method is called from this proxy itself, from a subobject or from a notification subsystem.
        /// </summary>
        /// <param name="data">the data to load.</param>
        ///        
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSection data)
        {
            // The whole load runs under LockObject so setters, Reload and notification handlers
            // cannot see a half-loaded object.
            lock (LockObject)
            {
                // Resource objects are loaded once: after the first complete load, later calls,
                // including Reload, return here without touching any field.
                if (IsLoaded && IsResourceObject)
                    return;

                Logger.DoLog("Loading LineSection with OID: {0}", data.OID_Long);

                // IsLoaded is cleared for the duration of the load and set again only at the end.
                // If anything throws midway, it stays false.
                IsLoaded = false;

                // Negative OIDs are remapped through the session when a mapping exists. For
                // example, data arriving with OID -5 while MapOids holds -5 to 1234 is rewritten
                // to 1234 before SetOid, and the incoming data object itself is changed. A
                // negative OID without a mapping is kept as is.
                if (data.OID_Long < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    {
                        data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                    }
                }

                // The OID must be set before base.LoadData and the cache registration, both of
                // which work with OID_Long.
                SetOid(data.OID_Long);
                base.LoadData(data);


                // Every load registers the proxy in the newly-created non-server cache under the
                // final, possibly remapped, OID.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                // Name and description are taken straight from the data, replacing local values
                // without going through the setters, so no server call or rollback entry is made.
                _fieldName = data.Name;
                _fieldDescription = data.Description;


                #region LineSlots
                // First load: the slot list does not exist yet, so it is built and filled from the
                // incoming data in order.
                if (_fieldLineSlots == null)
                {
                    // For resource objects the list is built with a false flag and no handlers are
                    // attached, so edits to it are not forwarded to the server by this class.
                    if (IsResourceObject)
                    {
                        _fieldLineSlots = new ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LineSlot>(SessionInstance, this,
                            false);
                    }
                    else
                    {
                        // Non-resource objects get an association-bound list whose Adding,
                        // Removing, Clearing, Swapping and Moving events call the handlers further
                        // down, each of which sends the matching change to the server.
                        _fieldLineSlots = new ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LineSlot>(SessionInstance, this,
                            AssociationId.LineSection_m_spLineSlots);
                        _fieldLineSlots.ListAdding += OnLineSlotsAdding;
                        _fieldLineSlots.ListRemoving += OnLineSlotsRemoving;
                        _fieldLineSlots.ListClearing += OnLineSlotsClearing;
                        _fieldLineSlots.ListSwapping += OnLineSlotsSwapping;
                        _fieldLineSlots.ListMoving += OnLineSlotsMoving;
                    }

                    // A null LineSlots collection on first load leaves the new list empty.
                    if (data.LineSlots != null)
                    {
                        foreach (var@object in data.LineSlots)
                        {
                            // Each slot's data is resolved to a proxy through the session's
                            // helper, which returns an existing proxy or creates one bound to this
                            // list and association.
                            var newObject = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSlot, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LineSlot>(
                                SessionInstance,
                                @object, _fieldLineSlots, AssociationId.LineSection_m_spLineSlots);
                            // AddInternal with -1 is used for each slot in turn, so the list ends
                            // up in the same order as the incoming data.
                            _fieldLineSlots.AddInternal(newObject, -1);
                        }
                    }
                }
                else
                {
                    // Later loads reconcile the existing list instead of rebuilding it, so proxies
                    // already held by callers stay valid where the helper can match them.
                    if (data.LineSlots != null)
                    {
                        // The helper returns a map from incoming index to an existing slot proxy.
                        // For example, with three incoming slots and a map holding only index 1,
                        // position 1 reuses that proxy while positions 0 and 2 are resolved
                        // through GetOrCreateNonserver.
                        var insertItems = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSlot, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LineSlot>(_fieldLineSlots, data.LineSlots);

                        // Preallocated to the incoming count; it collects the proxies in the
                        // incoming order for the final sync.
                        var lines = new List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LineSlot>(data.LineSlots.Count);

                        var idx = 0;

                        foreach (var@object in data.LineSlots)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LineSlot newObject;

                            // idx counts positions in the incoming data, so lookups in the map
                            // line up with the order the server sent.
                            if (insertItems.ContainsKey(idx))
                            {
                                newObject = insertItems[idx];
                                // A reused proxy is reloaded with the new data so its fields match
                                // the server, not just its identity.
                                newObject.LoadData(@object);
                            }
                            else
                            {
                                newObject = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LineSlot)ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSlot, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LineSlot>(
                                    SessionInstance,
                                    @object, _fieldLineSlots, AssociationId.LineSection_m_spLineSlots);
                            }

                            lines.Add(newObject);
                            ++idx;
                        }

                        // SyncInternal brings the list in line with the collected proxies in one
                        // step, in the server's order.
                        _fieldLineSlots.SyncInternal(lines);
                    }
                    else
                    {
                        // A null LineSlots collection on a later load empties the existing list.
                        _fieldLineSlots.ClearInternal();
                    }

                }
                #endregion LineSlots


                // Resource objects are also placed in the static cache, matching what
                // deserialization does for them.
                if (IsResourceObject)
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);


                UpdateObjectType(ObjectType.LineSection);

                // The completion hook receives the raw data after all fields and the slot list are
                // populated, but before IsLoaded is set back to true.
                OnLoadDataComplete(data);

                IsLoaded = true;
            }

        }
        #region Reload

        /// <summary>
        /// This causes Object to be retrieved from the server again thereby updating the client of any changes made server-side.
        /// </summary>
        public override void Reload()
        {
            // Fetches the current server state and feeds it through LoadData under the same lock
            // and retry loop as creation. There is no transaction scope here.
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting LineSection.Reload()");
                }

                var retryAttempt = 0;

                lock (LockObject)
                {
                    while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                continue;
                            }

                            // The object is addressed on the server by its own OID, its parent's
                            // OID and the owning server object's id; the same triple is used by
                            // every per-object call below.
                            var ret = GetChannel().Reload_Long(OID_Long, ParentId_Long,
                                                               ServerObjectId);

                            // For a resource object that is already loaded, LoadData returns
                            // immediately, so a reload does not change its fields.
                            LoadData(ret);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                        }

                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                        }

                        catch (Exception ex)
                        {
                            Logger.DoLog("LineSection.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

            }


        }
        #endregion
        #region Notify and Validate Clients

        #region LineSlots
        /// <summary>
        /// Forwards an add to the server by the slot's OID; the server call is made once, without
        /// the retry loop, so a communication error propagates out of the list operation.
        /// </summary>
        private long OnLineSlotsAdding(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnLineSlotsAdding"))
            {
                long orderingIndex = -1;
                using (var tx = new TransactionScope(SessionInstance))
                {
                    // The added item's session is checked against this object's session before
                    // anything is sent.
                    ValidateObjectSessionInstances(args.Item);
                    lock (LockObject)
                    {
                        // The event item is cast to the LineSlot proxy type; an item of another
                        // type would make this cast throw.
                        GetChannel().LineSlotsAdd_Long(OID_Long, ParentId_Long,
                                                                        ServerObjectId,
                                                                        ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LineSlot)args.Item).OID_Long);
                    }
                    tx.Commit(); 
                }
                // Each of the five list handlers returns -1 as the ordering index.
                return orderingIndex;
            }
        }

        /// <summary>
        /// Unlike adding, removal identifies the slot by its position in LineSlots at the time the
        /// handler runs, not by its OID.
        /// </summary>
        private long OnLineSlotsRemoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnLineSlotsRemoving"))
            {
                long orderingIndex = -1;
                using (var tx = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                                                GetChannel().LineSlotsRemove_Long(OID_Long, ParentId_Long,
                                                                           ServerObjectId,
                                                                           LineSlots.IndexOf(((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LineSlot)args.Item)));
                    }
                    tx.Commit();
                }                

                return orderingIndex;
            }
        }

        /// <summary>
        /// Clearing sends a single clear call for the whole list; the event arguments are not read.
        /// </summary>
        private long OnLineSlotsClearing(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnLineSlotsClearing"))
            {
                long orderingIndex = -1;
                using (var tx = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().LineSlotsClear_Long(OID_Long, ParentId_Long,
                                                                ServerObjectId);
                    }
                    tx.Commit();
                } 
                return orderingIndex;
            }
        }

        /// <summary>
        /// Swap sends the two values carried by the event arguments unchanged to the server.
        /// </summary>
        private long OnLineSlotsSwapping(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnLineSlotsSwapping"))
            {
                long orderingIndex = -1;
                using (var tx = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().LineSlotsSwap_Long(OID_Long, ParentId_Long,
                                                                    ServerObjectId,
                                                                    args.Value1, args.Value2);
                    }
                    tx.Commit();
                } 
                return orderingIndex;
            }
        }
        /// <summary>
        /// Move forwards the event's two values the same way as swap, under its own transaction
        /// scope.
        /// </summary>
        private long OnLineSlotsMoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnLineSlotsMoving"))
            {
                long orderingIndex = -1;
                using (var tx = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().LineSlotsMove_Long(OID_Long, ParentId_Long,
                                                                    ServerObjectId,
                                                                    args.Value1, args.Value2);
                    }
                    tx.Commit();
                } 
                return orderingIndex;
            }
        }
        #endregion



        #endregion

        #region Attributes

        #region Attribute accessor: Name

        /// <summary>
        /// Name of the section
        /// </summary>
        [Model(true)]
        [Documentation("Name of the section")]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue("")]
        [RangeValue(125)]
        public string Name
        {
            // The getter returns the cached field with no server round trip; the value is only as
            // fresh as the last load, setter call or update notification.
            get { return _fieldName; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_string Name"))
                {
                    // Setting the current value does nothing: no server call, no rollback entry. A
                    // null value never equals the current string, so it goes through to the
                    // server.
                    if (_fieldName.Equals(value))
                        return;

                    // The transaction scope wraps the server call and the rollback record, and is
                    // committed after the retry loop releases the lock.
                    using (var tx = new TransactionScope(SessionInstance))
                    {
                        var retryAttempt = 0;

                        lock (LockObject)
                        {
                            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                        continue;
                                    }

                                    // The server is updated first. If that call throws, the
                                    // rollback entry and the local field are left untouched, so
                                    // local and server state stay in step.
                                    GetChannel().set_Name_Long(OID_Long, ParentId_Long,
                                                                              ServerObjectId, value);

                                    // The old value is handed to the rollback manager before the
                                    // field is overwritten; Undo later receives it under this
                                    // property id.
                                    RollbackManager.Set(_fieldName, PropertyId.LineSection_Name, this);

                                    _fieldName = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                                }

                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                                }

                                catch (Exception ex)
                                {
                                    Logger.DoLog("LineSection:string Name: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        tx.Commit();                
                    }                
                }

            }


        }
        #endregion


        #region Attribute accessor: Description

        /// <summary>
        /// Description of the section
        /// </summary>
        [Model(true)]
        [Documentation("Description of the section")]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue("")]
        [RangeValue(256)]
        public string Description
        {
            get { return _fieldDescription; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_string Description"))
                {
                    // Same rules as the Name setter: unchanged values are skipped, and a null
                    // value is sent on.
                    if (_fieldDescription.Equals(value))
                        return;

                    using (var tx = new TransactionScope(SessionInstance))
                    {
                        var retryAttempt = 0;

                        lock (LockObject)
                        {
                            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                        continue;
                                    }

                                    // Server first, then rollback record, then local field; the
                                    // order is what keeps a failed server call from leaving the
                                    // local value changed.
                                    GetChannel().set_Description_Long(OID_Long, ParentId_Long,
                                                                              ServerObjectId, value);

                                    // The pre-change description is what the rollback manager
                                    // keeps, so undoing restores exactly the value held before
                                    // this set.
                                    RollbackManager.Set(_fieldDescription, PropertyId.LineSection_Description, this);

                                    _fieldDescription = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                                }

                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                                }

                                catch (Exception ex)
                                {
                                    Logger.DoLog("LineSection:string Description: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        tx.Commit();                
                    }                
                }

            }


        }
        #endregion


        #region Attribute accessor: LineSlots

        /// <summary>
        /// A list of all LineSlots
        /// </summary>
        [Model(true)]
        [Documentation("A list of all LineSlots")]
        [CollectionType("LineSlot", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.LineSlotCollection_Token1
            )]
        [PropertyStereoType(PropertyType.Collection)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LineSlot> LineSlots
        {
            // Read-only: callers change slots through the list itself, whose events reach the
            // server only when the list was built association-bound. Before the first load this is
            // null.
            get { return _fieldLineSlots; }
        }
        #endregion


        #endregion Attributes


        #region Associations

        /// <summary>
        /// This method is called by the framework after an Association value is changed. Associations are Object links in the UML model. 
        /// This method can be overridden by subclasses of proxy objects if association validation and notification code is to be added.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // Reports to the server that this object's association changed, using the stored _aid;
            // runs under the lock with the same retry loop as creation but no transaction scope.
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting LineSection.OnUpdatedAssociation()");
                }

                var retryAttempt = 0;

                lock (LockObject)
                {
                    while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                continue;
                            }

#pragma warning disable 612
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long,
                                                                     ServerObjectId,
                                                                     (int) _aid);
#pragma warning restore 612
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                        }

                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                        }

                        catch (Exception ex)
                        {
                            Logger.DoLog("LineSection.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

            }


        }
        #endregion

        #region Proxy Architecture

        /// <summary>
        /// Returns the service channel ('proxy').
        /// </summary>
        private ILineSection GetChannel()
        {
            // The channel is looked up from the session manager by its contract name for this
            // object's session on each call, so every server operation uses the session's current
            // channel.
            return SessionManager.GetChannel<ILineSection>("ILineSection", SessionInstance);
        }
        /// <summary>
        /// This implements the GetProxy method in the IProxy API. 
        /// It will return the internal communication channel object used by the current proxy object. 
        /// </summary>
        /// <returns></returns>
        object IProxy.GetProxy()
        {
            // Exposes the same channel that every server call in this class uses.
            return GetChannel();
        }
        #endregion

        #region Notify and Validate Clients

        /// <summary>
        /// Method called for creating sub object.
        /// </summary>
        /// <param name="notificationCreate">Information data about the new object to be created.</param>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {

            // Create notifications carrying association id 687 are handed to the slot list; every
            // other id goes to the custom hook.
            if (notificationCreate.AID_Int == 687)
            {
                _fieldLineSlots.ProcessCreateNotification(notificationCreate);
            }
            else
            {
                OnCustomProcessCreateNotification(notificationCreate);
            }

        }


        /// <summary>
        /// Method called from notification that a sub object is to be deleted.
        /// </summary>
        /// <param name="nDeleteSubObjectOid">Sub object to be deleted.</param>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // The slot list gets the first chance to handle a delete; only if it reports false
            // does the custom hook run, and its result is returned as is.
            if (_fieldLineSlots.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }


            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);


        }

        /// <summary>
        /// Each packet is applied in order. Name and description go through SetVersionAndUpdate
        /// with the packet's version, and the new value is cast to string.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (var packet in notificationUpdate.Packets)
            {
                var version = packet.Version;
                // Packets for any other property id are passed to the custom update hook, so
                // unknown properties are not lost.
                switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)packet.PropertyId_Int)
                {
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LineSection_Description:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LineSection_Description, version, ref _fieldDescription, (string)packet.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LineSection_Name:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LineSection_Name, version, ref _fieldName, (string)packet.NewValue);
                        break;
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }


        #endregion



        #region Object Traversing Functions

        /// <summary>
        /// This method returns that object given the oid.
        /// </summary>
        /// <param nServerObjectId="oid"></param>
        /// <returns>IObject instance of the object found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int overload widens to long, which is always exact, and delegates.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// This method returns that object given the oid.
        /// </summary>
        /// <param nServerObjectId="oid"></param>
        /// <returns>IObject instance of the object found.</returns>
        public override IObject FindObject(long nOid)
        {
            // obj is declared outside the try so the finally block can report it. If
            // InternalFindObject throws, obj is still null and the not-found line is logged after
            // the error.
            IObject obj = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LineSection[{1}]:FindObject({0})",
                             nOid, OID_Long);
            }

            try
            {
                // Search order: this object, then the slot list object, then inside the list, then
                // the subclass hook.
                obj = InternalFindObject(nOid);
                return obj;
            }
            catch (Exception ex)
            {
                Logger.DoLog("LineSection.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The result line is logged in finally for each call, even when debug logging is
                // off, since only the start message is guarded.
                if (obj != null)
                {
                    Logger.DoLog("LineSection[{2}].FindObject({0}) found object type: {1}",
                                 nOid, obj.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("LineSection[{1}].FindObject({0}) did not find Object",
                                 nOid, OID_Long);
                }
            }
        }

        /// <summary>
        /// This method returns that object given the oid. It also searches through subobjects
        /// that are not loaded in this proxy.
        /// </summary>
        /// <param nServerObjectId="oid"></param>
        /// <returns>IObject instance of the object found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Deep search differs from FindObject by walking into subobjects that are not loaded in
        /// this proxy; this wrapper only adds logging around InternalFindObjectDeep.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject obj = null;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting LineSection[{1}]:FindObjectDeep({0})",
                                 nOid, OID_Long);
                }

                try
                {
                    obj = InternalFindObjectDeep(nOid);
                    return obj;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("LineSection.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    if (obj != null)
                    {
                        Logger.DoLog("LineSection[{2}].FindObjectDeep({0}) found object type: {1}",
                                     nOid, obj.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("LineSection[{1}].FindObjectDeep({0}) did not find Object",
                                     nOid, OID_Long);
                    }
                }
            }
        }



        /// <summary>
        /// Collects server objects below this one into the caller's dictionary, keyed by object
        /// with its hierarchy level as the value.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
            Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // The null check runs before logging, because the finally block reads
                // dictServerObjects.Count.
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting LineSection[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded,
                                 nHierarchyLevel, OID_Long);
                }

                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("LineSection.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    // Reports the dictionary's total count, which includes entries that were
                    // present before this call.
                    Logger.DoLog("LineSection[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",
                                 bOnlyIncludeLoaded,
                                 nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Return the immediate sub objects of Object. This method must return all related sub objects
        /// even if they are not currently loaded in this Object.
        /// This method is used when performing transacted deletes. All subobjects of the object being deleted
        /// must be enlisted in the transaction.
        /// </summary>
        /// <param name="childObjects">A list of IObject that will receive the subobjects.</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // The caller owns the list, and results are appended to it; it is never cleared here.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LineSection.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// This method returns the server object if the object is a server object or is a sub object of a server 
        /// object.
        /// </summary>
        /// <param nServerObjectId="nServerObjectId"></param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Widening int to long is exact; the long overload does the search.
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// This method returns the server object if the object is a server object or is a sub object of a server 
        /// object.
        /// </summary>
        /// <param nServerObjectId="nServerObjectId"></param>
        /// <returns></returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            // Same reporting pattern as FindObject: obj is read in finally, so a thrown search
            // logs not-found.
            IObject obj = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LineSection[{1}]:FindServerObject({0})",
                             nServerObjectId, OID_Long);
            }

            try
            {
                obj = InternalFindServerObject(nServerObjectId);
                return obj;
            }
            catch (Exception ex)
            {
                Logger.DoLog("LineSection.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (obj != null)
                {
                    Logger.DoLog("LineSection[{2}].FindServerObject({0}) found object type: {1}",
                                 nServerObjectId, obj.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("LineSection[{1}].FindServerObject({0}) did not find Object",
                                 nServerObjectId, OID_Long);
                }
            }
        }

        /// <summary>
        /// This determines whether an object is referenced in the server objects parent hiearchy. 
        /// </summary>
        /// <param nServerObjectId="nOid"></param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Delegates through an exact int-to-long widening.
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// This determines whether an object is referenced in the server objects parent hiearchy. 
        /// </summary>
        /// <param nServerObjectId="nOid"></param>
        /// <returns></returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // Answers whether the OID is this object, its slot list, something inside the list, or
            // something the subclass hook reports.
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                var found = false;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting LineSection[{1}]:IsReferencedInHierarchy({0})",
                                 nOid, OID_Long);
                }

                try
                {
                    found = InternalIsReferencedInHierarchy(nOid);
                    return found;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("LineSection.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    // The result is logged for each call, and is false when the inner search
                    // threw.
                    Logger.DoLog("LineSection[{2}].IsReferencedInHierarchy({0}) returning: {1}",
                                 nOid, found, OID_Long);
                }
            }
        }

        #endregion Object Traversing Functions



        #region IProxy API

        /// <summary>
        /// This method is called from the UndoManager when it is necessary to restore a property to its 
        /// previous value.
        /// </summary>
        /// <param name="operation">This object contains information about the property to update.</param>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first entry of the undo operation is read; its id picks the field and its
            // value is the one to restore.
            var undoInfo = operation[0];
            var propId = undoInfo.Id;
            var origValue = undoInfo.Value;
            switch (propId)
            {
                // The current value is logged before being replaced, so the log shows both sides
                // of the undo.
                case PropertyId.LineSection_Description:
                    Logger.DoLog(
                        "Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId.ToString() +
                        "] Value ] [" + _fieldDescription + "] Orig Value = [" + (origValue == null ? null : origValue.ToString()) +
                        "].", "Undo");
                    var tmpDescription = _fieldDescription;
                    // The field is set directly from the stored value; no server call is made, so
                    // this restores only local state.
                    _fieldDescription = (string)origValue;
                    origValue = tmpDescription;
                    return;
                case PropertyId.LineSection_Name:
                    Logger.DoLog(
                        "Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId.ToString() +
                        "] Value ] [" + _fieldName + "] Orig Value = [" + (origValue == null ? null : origValue.ToString()) +
                        "].", "Undo");
                    var tmpName = _fieldName;
                    _fieldName = (string)origValue;
                    origValue = tmpName;
                    return;
            }

            // Property ids not handled above are passed to the custom undo hook.
            origValue = OnCustomUndo(propId, origValue);
        }

        #region Find Object

        #region InternalFindObject

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Returns this object, the slot list object, or a match inside the list, in that order;
        /// only if none matches is the subclass hook asked, and its result, possibly null, is
        /// returned.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // If we find this object then return it.
                if (OID_Long == nOid)
                {
                    return this;
                }
                IObject foundObject = null;
                if (_fieldLineSlots != null)
                {
                    // The list proxy has its own OID, so it can be found directly as well as
                    // searched.
                    if (_fieldLineSlots.OID_Long == nOid)
                    {
                        return (_fieldLineSlots);
                    }

                    // The cast to InternalIObject reaches the list's internal search.
                    foundObject = ((InternalIObject)_fieldLineSlots).InternalFindObject(nOid);
                    if (foundObject != null)
                    {
                        return (foundObject);
                    }
                }
                foundObject = OnInternalFindObject(nOid);
                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("LineSection.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion InternalFindObject


        #region InternalFindObjectDeep

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same order as InternalFindObject, but the list is asked for a deep search that includes
        /// unloaded subobjects.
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

                if (_fieldLineSlots != null)
                {
                    if (_fieldLineSlots.OID_Long == nOid)
                    {
                        return (_fieldLineSlots);
                    }

                    foundObject = ((InternalIObject)_fieldLineSlots).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return (foundObject);
                    }
                }
                foundObject = (OnInternalFindObjectDeep(nOid));
                return foundObject;
            }
            catch (Exception ex)

            {
                Logger.DoLog("LineSection.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }


        }
        #endregion InternalFindObjectDeep


        #region InternalFindServerObject

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// This object's own OID is not compared here; the search goes straight to the slot list
        /// and then to the hook.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject foundObject = null;

                // A null slot list, before the first load, skips straight to the subclass hook.
                if (_fieldLineSlots != null)
                {
                    foundObject = ((InternalIObject)_fieldLineSlots).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        return (foundObject);
                    }
                }
                foundObject = (OnInternalFindServerObject(nServerObjectId));
                return foundObject;
            }
            catch (Exception ex)

            {
                Logger.DoLog("LineSection.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion FindServerObject

        #endregion Find Object

        /// <summary>
        /// nHierarchyLevel is a value parameter, so incrementing it affects only what is passed
        /// down. Called with 2, the slot list and the hook both receive 3.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                nHierarchyLevel++;


                // Resource-object slot lists are skipped, so their server objects are not
                // collected.
                if (_fieldLineSlots != null && !_fieldLineSlots.IsResourceObject)
                {
                    ((InternalIObject)_fieldLineSlots).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }


                // The hook runs whether or not the slot list was visited, with the already
                // incremented level.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

            }
            catch (Exception ex)
            {
                Logger.DoLog("LineSection.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Fills the list used for transacted deletes: this object comes first, then its slot
        /// list's subobjects, then anything the hook adds.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // Add myself.
                childObjects.Add(this);


                // The slot list is walked only when it exists and is neither a resource object nor
                // a named object; otherwise its contents are left out of the delete set.
                if (_fieldLineSlots != null && !_fieldLineSlots.IsResourceObject && !_fieldLineSlots.IsNamedObject)
                {
                    ((InternalIObject)_fieldLineSlots).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);

            }
            catch (Exception ex)
            {
                Logger.DoLog("LineSection.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Returns true on the first match in the order: this object, the slot list object, inside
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
                if (_fieldLineSlots != null)
                {
                    if (_fieldLineSlots.OID_Long == nOid)
                    {
                        return true;
                    }
                    // The cast lets the list run its own internal hierarchy check over its slots.
                    if (((InternalIObject)_fieldLineSlots).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)

            {
                Logger.DoLog("LineSection.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }

        }

        #endregion IProxy API
    }
}

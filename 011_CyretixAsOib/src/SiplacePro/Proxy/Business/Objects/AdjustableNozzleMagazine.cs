/*
 * Client-side proxy for a nozzle magazine object that lives on a remote service, reached through a
 * channel obtained from SessionManager. Constructors and Reload fetch a contract data object from
 * the service and feed it to LoadData, which fills the local fields: the Fixed flag, the Nozzles
 * dictionary proxy and the type coupler. Property setters and methods send each change or query
 * over the channel inside the same retry loop, and several of them then run a business-rule reload
 * hook. Incoming server notifications update the cached fields with version checks, while the
 * IUndo implementation swaps cached values back from the rollback data. The Find and GetChild
 * methods walk the magazine, its nozzle dictionary and its type object for hierarchy searches.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Serializable proxy whose state is split in two. Fixed, Type and Nozzles are cached locally
    /// and kept in step by LoadData, notifications and undo. MagazineTray, MagazineType,
    /// NozzleSortList, AssignedNozzleToMagazine, FixedEmpty and Invalid are read from the service
    /// on every access and never cached. Most service calls use the same retry loop and raise
    /// CommunicationException or SocketException handling through ReliableChannelHelper. Any other
    /// exception is logged and rethrown.
    /// </summary>
    [Serializable]
    public sealed class AdjustableNozzleMagazine : NonServerObjectBase, IDeserializationCallback , IProxy , IUndo 
    {
        /// <summary>
        /// Receptacle-to-location map. It stays null until LoadData or one of the internal
        /// sub-object constructors creates it. Non-resource instances wire its add, remove and
        /// clear events to the service, so a change made through the proxy is sent on to the
        /// server.
        /// </summary>
        private DictionaryProxy<ReceptacleNC, NozzleLocation> _fieldNozzles = null;

        /// <summary>
        /// Lazily resolved type object. Null means either that no type is set or that the coupler
        /// below holds an OID which has not yet been turned into an object.
        /// </summary>
        private NozzleMagazineType _fieldType = null;

        /// <summary>
        /// Holds the type's OID as sent by the server. LoadData, the Type setter, notifications and
        /// undo all keep it in step with _fieldType, and clearing the type sets it to 0. The
        /// getters rely on IsLoaded to tell whether a type exists at all.
        /// </summary>
        private readonly Coupler _fieldTypeId = new Coupler();

        /// <summary>
        /// Local copy of the Fixed flag. LoadData, the Fixed setter, update notifications and undo
        /// write it. The getter never contacts the service.
        /// </summary>
        private bool _fieldFixed = default(bool);


        /// <summary>
        /// Creates a new magazine on the service with an optional type and Fixed flag. It runs
        /// against whatever session the parameterless base constructor provides, which is why the
        /// attribute points to the session overload. A null objType or a null bFixed leaves that
        /// field unset in the request data, so the service's defaults apply.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use AdjustableNozzleMagazine(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public AdjustableNozzleMagazine(ProxyBiz.NozzleMagazineType objType, bool? bFixed)
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting AdjustableNozzleMagazine(objType==null?0:objType.OID,bFixed)");
            }

            // The create call and the commit share one transaction scope. If the loop throws, the
            // using block disposes the scope without reaching Commit.
            using (TransactionScope oTransactionScope = new TransactionScope(SessionInstance))
            {
                int retryAttempt = 0;
                // Retry loop used throughout the class. When the session is marked dead and not
                // initializing, ForceCheckAlive gets the counter by ref instead of the real call.
                // Communication and socket failures go to HandleCommunicationError, also by ref,
                // so both helpers can advance retryAttempt toward MaxNumberOfRetryAttempts. A
                // successful call marks the service alive and breaks out of the loop. If the limit
                // is reached first, execution simply continues after the loop without any data
                // having been loaded.
                while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                        }
                        else
                        {
                            global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdjustableNozzleMagazine data = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdjustableNozzleMagazine();
                            if (objType != null)
                            {
                                data.Type = objType.OID;
                            }
                            if (bFixed.HasValue)
                            {
                                data.Fixed = bFixed.Value;
                            }
                            // The service creates the object from the partial data and returns the
                            // full record. LoadData then assigns the OID and builds the nozzle
                            // dictionary from that record.
                            LoadData(GetChannel().CreateWithInitialData(data));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // Anything other than a communication or socket failure is not retried. It
                        // is logged with the constructor's signature and rethrown, which leaves
                        // the retry loop and skips Commit.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AdjustableNozzleMagazine(ProxyBiz.NozzleMagazineType objType,bool? bFixed): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                // Reached either after a successful create or after the retry counter ran out. In
                // the second case the commit runs even though no object data was loaded.
                oTransactionScope.Commit();
            }
        }

        /// <summary>
        /// Same creation path as the obsolete overload, but bound to an explicit session through
        /// the base constructor. All channel calls, retry limits and the liveness flag then come
        /// from that session.
        /// </summary>
        public AdjustableNozzleMagazine(ProxyBiz.NozzleMagazineType objType, bool? bFixed, ProxyArch.Session session) : base(session)
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting AdjustableNozzleMagazine(objType==null?0:objType.OID,bFixed)");
            }

            using (TransactionScope oTransactionScope = new TransactionScope(SessionInstance))
            {
                int retryAttempt = 0;
                while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                        }
                        else
                        {
                            global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdjustableNozzleMagazine data = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdjustableNozzleMagazine();
                            if (objType != null)
                            {
                                data.Type = objType.OID;
                            }
                            if (bFixed.HasValue)
                            {
                                data.Fixed = bFixed.Value;
                            }
                            LoadData(GetChannel().CreateWithInitialData(data));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AdjustableNozzleMagazine(ProxyBiz.NozzleMagazineType objType,bool? bFixed, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                oTransactionScope.Commit();
            }
        }

        /// <summary>
        /// Runs after PutNozzleType has committed. The receptacle and nozzle type arguments are not
        /// used; the hook only triggers BusinessRuleReload.
        /// </summary>
        private void OnPutNozzleTypeBusinessRuleCheck(ReceptacleNC receptacleNC, NozzleType nozzleType)
        {
            BusinessRuleReload();
        }

        /// <summary>
        /// Called after CanSwap commits. It reloads business-rule state and passes the service's
        /// answer through unchanged, so the reload cannot alter the result the caller sees.
        /// </summary>
        private bool OnCanSwapBusinessRuleCheck(bool proxyReturn, AdjustableNozzleMagazine magazine)
        {
            BusinessRuleReload();
            return proxyReturn;
        }

        /// <summary>
        /// Same pass-through as the CanSwap hook, applied to the result of SwapMagazines once its
        /// transaction has committed.
        /// </summary>
        private bool OnSwapMagazinesBusinessRuleCheck(bool proxyReturn, AdjustableNozzleMagazine magazine)
        {
            BusinessRuleReload();
            return proxyReturn;
        }

        /// <summary>
        /// Invoked only from the MagazineType setter, after its transaction has committed.
        /// </summary>
        private void OnBusinessRuleCheckSetMagazineType()
        {
            BusinessRuleReload();
        }

        /// <summary>
        /// Invoked only from the AssignedNozzleToMagazine setter, after its transaction has
        /// committed and only when the value actually changed.
        /// </summary>
        private void OnBusinessRuleCheckSetAssignedNozzleToMagazine()
        {
            BusinessRuleReload();
        }

        /// <summary>
        /// Deserialization bypasses the constructors. This callback therefore attaches the instance
        /// to the deserialization session, registers resource objects in the static cache under
        /// their OID, and restores parent links.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // Must run before the cache step below, which reads _session and IsResourceObject.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            if (_session != null && IsResourceObject)
            {
                //We are adding this object to the cache as we deserialized it (instead of the default constructor being called)
                //Note that deserializing static objects is normally symptomatic of a bug, but could happen in rare circumstances (massive refactor)
                _session.ObjectCache.AddStaticNonServer(this.OID, this);
            }

            // traverse self, FUD and older decendents (BUT NOT RESOURCES)
            SetParentsAfterDeserialization();
        }


        /// <summary>
        /// Creates an empty magazine on the service using the default session. It has no initial
        /// data and, unlike the data-carrying constructors, no transaction scope around the create
        /// call.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use AdjustableNozzleMagazine(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public AdjustableNozzleMagazine()
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting AdjustableNozzleMagazine()");
            }

            // Same retry loop as the other constructors. If every attempt fails, the object is
            // left without loaded data, and _fieldNozzles and the type coupler stay unset.
            int retryAttempt = 0;
            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                    }
                    else
                    {
                        // The service allocates the object and returns its record. LoadData is the
                        // only place this constructor sets the OID and the nozzle dictionary.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, SessionInstance);
                }
                catch (Exception e)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AdjustableNozzleMagazine(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Session-bound version of the empty-create constructor. The service calls go through the
        /// given session, with the same retry handling and no transaction scope.
        /// </summary>
        public AdjustableNozzleMagazine(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting AdjustableNozzleMagazine()");
            }

            int retryAttempt = 0;
            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                    }
                    else
                    {
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, SessionInstance);
                }
                catch (Exception e)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AdjustableNozzleMagazine(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Wraps server data that arrives as a sub-object of a parent. The parent is set before
        /// LoadData so the object is already attached when its fields load. It is then added to the
        /// parent's server-object sub-object cache.
        /// </summary>
        internal AdjustableNozzleMagazine(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdjustableNozzleMagazine data, IObject parent, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // Set the parent and message it that we are loading
            SetParent(parent, true, true);

            LoadData(data);

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Like the previous constructor, but SetParent receives false as its second flag and the
        /// association id is stored. OnUpdatedAssociation later sends _aid to the service.
        /// </summary>
        internal AdjustableNozzleMagazine(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdjustableNozzleMagazine data, IObject parent, AssociationId aid, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // Set the parent and message it that we are loading
            SetParent(parent, false, true);

            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a create notification pushed by the server rather than from a data
        /// record. Base setup from the notification is followed by an optional update payload; then
        /// the nozzle dictionary is created empty and the object is marked loaded.
        /// </summary>
        internal AdjustableNozzleMagazine(IObject parent, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session, notificationCreate)
        {
            // Set the parent and message it that we are loading
            SetParent(parent, false, true);

            UpdateObjectType(ObjectType.AdjustableNozzleMagazine);

            // A create notification may carry initial property values. These go through the same
            // path as a later update, so the Type and Fixed versions are recorded as well.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // A single true entry, passed into the dictionary proxy, is given to every nozzle
            // dictionary created in this class, in the constructors and in LoadData alike.
            var isResourceObject = new List<bool>();
            isResourceObject.Add(true);
            // The dictionary starts empty here. Entries arrive later through
            // ProcessCreateNotification for the nozzle association, which forwards them into this
            // proxy.
            _fieldNozzles = new DictionaryProxy<ReceptacleNC, NozzleLocation>(SessionInstance, this, AssociationId.AdjustableNozzleMagazine_m_spNozzles, false, isResourceObject);
            _fieldNozzles.DictionaryAdding += OnNozzlesAdding;
            _fieldNozzles.DictionaryRemoving += OnNozzlesRemoving;
            _fieldNozzles.DictionaryClearing += new DictionaryChangeEvent(OnNozzlesClearing);

            // Set directly because LoadData never runs on this path. Without it, a later LoadData
            // call on a resource object would not see the object as loaded.
            IsLoaded = true; 
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an unloaded-data sub-object for a parent under a known association. The nozzle
        /// dictionary is wired to the service exactly as in the notification constructor, and
        /// IsLoaded is set without any data.
        /// </summary>
        internal AdjustableNozzleMagazine(IObject parent, AssociationId aid, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // Set the parent and message it that we are loading
            SetParent(parent, false, true);

            UpdateObjectType(ObjectType.AdjustableNozzleMagazine);

            var isResourceObject = new List<bool>();
            isResourceObject.Add(true);
            _fieldNozzles = new DictionaryProxy<ReceptacleNC, NozzleLocation>(SessionInstance, this, AssociationId.AdjustableNozzleMagazine_m_spNozzles, false, isResourceObject);
            _fieldNozzles.DictionaryAdding += OnNozzlesAdding;
            _fieldNozzles.DictionaryRemoving += OnNozzlesRemoving;
            _fieldNozzles.DictionaryClearing += new DictionaryChangeEvent(OnNozzlesClearing);

            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Entry point for callers that only hold a base-typed contract object. Data of any other
        /// contract type is silently ignored, and so is null, since the as-cast yields null.
        /// </summary>
        internal override void LoadDataFromBase(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            if (data as global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdjustableNozzleMagazine != null)
            {
                global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdjustableNozzleMagazine typedData = (global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdjustableNozzleMagazine)data;
                LoadData(typedData);
            }
        }


        /// <summary>
        /// Copies a server record into the proxy under LockObject, so concurrent loads and reloads
        /// cannot interleave with the dictionary update. Order matters here: the OID is fixed
        /// first, then base data, cache registration, Fixed, Nozzles and Type. IsLoaded stays false
        /// until the end.
        /// </summary>
        internal void LoadData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdjustableNozzleMagazine data)
        {
            lock (LockObject)
            {
                // Resource objects load only once. A second call after the first successful load
                // returns at once, whatever the new data contains.
                if ((IsLoaded) && (IsResourceObject))
                    return;

                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading AdjustableNozzleMagazine with OID: {0}", data.OID);

                // Cleared first so that code observing this object during the load sees it as
                // incomplete. If any step below throws, it stays false.
                IsLoaded = false;

                // Negative OIDs come from objects not yet known to the server and are translated
                // through the session's MapOids table when a mapping exists. For example, data.OID
                // = -7 with MapOids[-7] = 1200 makes the proxy and the data use 1200. Without a
                // mapping, the negative value is kept.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                // SetOid runs before base.LoadData and the cache calls, so each of them already
                // uses the mapped OID.
                SetOid(data.OID);

                // load the base class data
                base.LoadData(data);

                // Registers the object under its final OID among newly created non-server objects.
                // Resource objects are also added to the static cache further down.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

                _fieldFixed = data.Fixed;
                // First load: build the dictionary. Later loads: merge the incoming entries into
                // the existing dictionary, so references held by callers stay valid.
                if (_fieldNozzles == null)
                {
                    var isResourceObject = new List<bool>();
                    isResourceObject.Add(true);
                    // A resource object's dictionary gets no association id and no event handlers.
                    // Changes to it are therefore never forwarded to the service by
                    // OnNozzlesAdding, OnNozzlesRemoving or OnNozzlesClearing.
                    if (IsResourceObject)
                    {
                        _fieldNozzles = new DictionaryProxy<ReceptacleNC, NozzleLocation>(SessionInstance, this, false, isResourceObject);

                    }
                    else
                    {
                        // Non-resource dictionaries carry the nozzle association id, which also
                        // lets ProcessCreateNotification route nozzle sub-objects here.
                        _fieldNozzles = new DictionaryProxy<ReceptacleNC, NozzleLocation>(SessionInstance, this, AssociationId.AdjustableNozzleMagazine_m_spNozzles, false, isResourceObject);
                        _fieldNozzles.DictionaryAdding += OnNozzlesAdding;
                        _fieldNozzles.DictionaryRemoving += OnNozzlesRemoving;
                        _fieldNozzles.DictionaryClearing += new DictionaryChangeEvent(OnNozzlesClearing);
                    }

                    // A null Nozzles collection on first load leaves the new dictionary empty.
                    if (data.Nozzles != null)
                    {
                        foreach (KeyValuePair<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ReceptacleNC, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleLocation> kvp in data.Nozzles)
                        {
                            global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ReceptacleNC key = (global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ReceptacleNC)kvp.Key;
                            ReceptacleNC oKey = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ReceptacleNC, ReceptacleNC>(SessionInstance, key, _fieldNozzles);

                            global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleLocation value = (global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleLocation)kvp.Value;
                            NozzleLocation oValue = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleLocation, NozzleLocation>(SessionInstance, value, _fieldNozzles, AssociationId.AdjustableNozzleMagazine_m_spNozzles, false);

                            // Each contract key and value is first mapped to a proxy instance
                            // through ObjectInstanceHelper, so a receptacle or location already
                            // known to the session is reused rather than duplicated. The entries
                            // are added with AddInternal, not through the public add path that is
                            // wired to OnNozzlesAdding.
                            _fieldNozzles.AddInternal(oKey, oValue, -1);
                        }
                    }
                }
                else
                {
                    // When the record has no nozzle collection at all, the existing dictionary is
                    // cleared. With a collection, the dictionary is reconciled against it.
                    if (data.Nozzles != null)
                    {
                        // The keys to remove are computed before anything is added. For example,
                        // if the helper returns A when the current keys are {A, B} and the
                        // incoming keys are {B, C}, then C is added, B is left as it is and A is
                        // removed afterwards.
                        List<ReceptacleNC> oKeysToRemove = CollectionHelper.GetItemsToBeRemoved<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ReceptacleNC, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleLocation, ReceptacleNC, NozzleLocation>(ref _fieldNozzles, data.Nozzles);
                        foreach (KeyValuePair<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ReceptacleNC, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleLocation> kvp in data.Nozzles)
                        {
                            global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ReceptacleNC key = (global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ReceptacleNC)kvp.Key;
                            ReceptacleNC oKey = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ReceptacleNC, ReceptacleNC>(SessionInstance, key, _fieldNozzles);

                            global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleLocation value = (global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleLocation)kvp.Value;
                            NozzleLocation oValue = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleLocation, NozzleLocation>(SessionInstance, value, _fieldNozzles, AssociationId.AdjustableNozzleMagazine_m_spNozzles, false);

                            // A key already present keeps its existing entry. The value object
                            // found for it in this record is not put into the dictionary.
                            if (!_fieldNozzles.ContainsKey(oKey))
                            {
                                _fieldNozzles.AddInternal(oKey, oValue, -1);
                            } 
                        }
                        // Removal runs after the additions so the list computed earlier is applied
                        // exactly once. Keys added in this pass are not affected by it.
                        foreach (ReceptacleNC oKeyToRemove in oKeysToRemove)
                        {
                            _fieldNozzles.RemoveInternal(oKeyToRemove);
                        }
                    }
                    else
                    {
                        // The clear uses ClearInternal, not the public clear path that is wired to
                        // OnNozzlesClearing.
                        _fieldNozzles.ClearInternal();
                    }
                }
                // Only the OID is stored here. The object itself is resolved on demand by the Type
                // getter, InternalFindObjectDeep or InternalFindServerObject.
                _fieldTypeId.SetOID(data.Type, SessionInstance);
                // Dropping the cached object forces the next access to resolve it again from the
                // freshly set coupler. This prevents a type object from an older load from
                // surviving a change of type.
                _fieldType = default(NozzleMagazineType);

                // This happens after SetOid and base.LoadData, so a resource object is cached
                // under its final, possibly negative, OID.
                if (IsResourceObject)
                {

                    //Do this after LoadData() which will set the object id for a resource object i.e. OID < 0
                    SessionInstance.ObjectCache.AddStaticNonServer(this.OID, this);
                }
                UpdateObjectType(ObjectType.AdjustableNozzleMagazine);
                // Runs while IsLoaded is still false, just before the load is marked complete.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Fetches the current record for this OID, parent and server object from the service and
        /// merges it through LoadData under the same retry handling. For a resource object that is
        /// already loaded, LoadData discards the result.
        /// </summary>
        public override void Reload()
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting AdjustableNozzleMagazine.Reload()");
            }

            int retryAttempt = 0;
            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                    }
                    else
                    {
                        // The parent id and server object id are sent so the service can locate
                        // this sub-object within its owning server object.
                        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdjustableNozzleMagazine data = GetChannel().Reload(OID, ParentId, ServerObjectId);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, SessionInstance);
                }
                catch (Exception e)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AdjustableNozzleMagazine.Reload(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Handler for DictionaryAdding on non-resource nozzle dictionaries. It sends the new
        /// receptacle/location pair to the service inside a transaction and always returns -1.
        /// There is no retry loop here, so a communication failure propagates to the code that
        /// modified the dictionary.
        /// </summary>
        private int OnNozzlesAdding(object sender, DictionaryChangeArgs args)
        {
            int returnValue = -1;

            using (TransactionScope oTransactionScope = new TransactionScope(SessionInstance))
            {
                // Both objects must belong to this proxy's session before their OIDs are sent. The
                // validation runs before any service call is made.
                ValidateObjectSessionInstances(args.Key);
                ValidateObjectSessionInstances(args.Value);
                // Key and value are cast to ReceptacleNC and NozzleLocation. Entries of other
                // types raise InvalidCastException before anything is sent.
                GetChannel().NozzlesAdd(OID, ParentId, ServerObjectId, ((ReceptacleNC)args.Key).OID, ((NozzleLocation)args.Value).OID);

                //message all items in the designated transaction.
                oTransactionScope.Commit();
            }

            // The return value is never changed from its initial -1.
            return returnValue;
        }

        /// <summary>
        /// Handler for DictionaryRemoving. It sends only the receptacle key's OID, with the same
        /// transaction handling as the add handler and no retry loop.
        /// </summary>
        private int OnNozzlesRemoving(object sender, DictionaryChangeArgs args)
        {
            int returnValue = -1;

            using (TransactionScope oTransactionScope = new TransactionScope(SessionInstance))
            {
                GetChannel().NozzlesRemove(OID, ParentId, ServerObjectId, ((ReceptacleNC)args.Key).OID);

                //message all items in the designated transaction.
                oTransactionScope.Commit();
            }

            return returnValue;
        }

        /// <summary>
        /// Handler for DictionaryClearing. It asks the service to clear all nozzle entries of this
        /// magazine in one call and always returns -1.
        /// </summary>
        private int OnNozzlesClearing(object sender, DictionaryChangeArgs args)
        {
            int returnValue = -1;

            using (TransactionScope oTransactionScope = new TransactionScope(SessionInstance))
            {
                GetChannel().NozzlesClear(OID, ParentId, ServerObjectId);
                //message all items in the designated transaction.
                oTransactionScope.Commit();
            }

            return returnValue;
        }

        /// <summary>
        /// Link to existing nozzles in a nozzle changer.
        /// </summary>
        [Documentation("Link to existing nozzles in a nozzle changer.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("ReceptacleNC", CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.StaticObject)]
        [CollectionType("NozzleLocation", CollectionTypeAttribute.PartType.Value, 1, ProxyTypes.ObjectStereotype.Object)]
        [PropertyStereoType(Architecture.Types.PropertyType.Collection)]
        public DictionaryProxy<ReceptacleNC, NozzleLocation> Nozzles
        {
            // Returns the live proxy, not a copy. Adding or removing through it on a non-resource
            // magazine triggers the service calls in the three handlers above. It is null until
            // the dictionary has been created.
            get { return _fieldNozzles; }
        }

        /// <summary>
        /// Use Type object property to maintain a connection to a &apos;type&apos; object, which generally defined physical attributes of an object (e.g., INozzleType for Nozzle) as it exists at the time the link is established (e.g., static copy).
        /// </summary>
        [Documentation("Use Type object property to maintain a connection to a 'type' object, which generally defined physical attributes of an object (e.g., INozzleType for Nozzle) as it exists at the time the link is established (e.g., static copy).")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue(null)]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Coupler)]
        public NozzleMagazineType Type
        {
            // Resolves the type object lazily from the coupler on first access and caches it in
            // _fieldType. When the coupler has no OID loaded, the getter returns null without
            // calling the service.
            get
            {
                try
                {
                    // Skipped once _fieldType is set, so repeated reads return the same instance
                    // until LoadData, a notification or undo resets it.
                    if (_fieldType == null)
                        if (_fieldTypeId.IsLoaded)
                            _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleMagazineType>(SessionInstance, _fieldTypeId);

                    return _fieldType;
                }
                catch (Exception e)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AdjustableNozzleMagazine:ProxyBiz.NozzleMagazineType Type: Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
            // Sends the new type to the service, records the old value with RollbackManager and
            // updates both the coupler and the cache. All of this happens inside one transaction
            // with retry.
            set
            {
                // Returns early when the cached object equals the new value, or when no type is
                // set and null is assigned. If the type OID is loaded but the object has not been
                // resolved yet, _fieldType is null, so even an unchanged value goes to the
                // service.
                if (((_fieldType != null) && _fieldType.Equals(value)) ||
                    ((!_fieldTypeId.IsLoaded) && (value == null)))
                    return;

                // Runs before the transaction opens, so a value from another session is refused
                // before any service call.
                ValidateObjectSessionInstances(value);

                using (TransactionScope oTransactionScope = new TransactionScope(SessionInstance))
                {
                    int retryAttempt = 0;
                    while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                            }
                            else
                            {
                                if (value != null)
                                {
                                    // The service is updated first; the coupler and the rollback
                                    // record change only after that call returns without an
                                    // exception.
                                    GetChannel().set_TypeRef(OID, ParentId, ServerObjectId, value.OID);
                                    _fieldTypeId.SetOID(value.OID, SessionInstance);
                                    // The object being replaced is handed to RollbackManager with
                                    // this property id; the Undo switch's TypeRef case restores
                                    // it.
                                    RollbackManager.Set(_fieldType, ProxyTypes.PropertyId.AdjustableNozzleMagazine_TypeRef, this);
                                    _fieldType = value;
                                }
                                else
                                {
                                    // Clearing uses the plain setter with null instead of the
                                    // reference setter, and it resets the coupler OID to 0, which
                                    // is the value Undo also uses for no type.
                                    GetChannel().set_Type(OID, ParentId, ServerObjectId, null);
                                    _fieldTypeId.SetOID(0, SessionInstance);
                                    RollbackManager.Set(_fieldType, ProxyTypes.PropertyId.AdjustableNozzleMagazine_TypeRef, this);
                                    _fieldType = default(NozzleMagazineType);
                                }
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AdjustableNozzleMagazine:ProxyBiz.NozzleMagazineType Type: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }

                    //message all items in the designated transaction.
                    oTransactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// If True, the current feeder/nozzle magazine will not be re-positioned during subsequent optimizations. Default: False.
        /// </summary>
        [DefaultValue(false)]
        [Documentation("If True, the current feeder/nozzle magazine will not be re-positioned during subsequent optimizations. Default: False.")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public bool Fixed
        {
            // Served from the local field, so it reflects the last load, set, notification or undo
            // without a round trip.
            get
            {
                return _fieldFixed;
            }
            set
            {
                // No service call and no rollback entry are made when the value is unchanged.
                if (_fieldFixed.Equals(value))
                    return;

                using (TransactionScope oTransactionScope = new TransactionScope(SessionInstance))
                {
                    int retryAttempt = 0;
                    while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                            }
                            else
                            {
                                GetChannel().set_Fixed(OID, ParentId, ServerObjectId, value);
                                // The old value is recorded only after the service accepted the
                                // change. If the call throws, neither the rollback record nor the
                                // field is touched.
                                RollbackManager.Set(_fieldFixed, ProxyTypes.PropertyId.AdjustableNozzleMagazine_Fixed, this);
                                _fieldFixed = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AdjustableNozzleMagazine:bool Fixed: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    //message all items in the designated transaction.
                    oTransactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Get the Magazine Tray number (starting from 1) in the NozzleChanger
        /// </summary>
        [DefaultValue(1)]
        [Documentation("Get the Magazine Tray number (starting from 1) in the NozzleChanger")]
        [Model(false)]
        public int MagazineTray
        {
            // Queried from the service on every read; nothing is cached. If every retry fails, the
            // getter returns 0, even though the declared default is 1.
            get
            {
                // Keeps 0 unless a service call succeeds.
                int _result_cyretix = 0;

                int retryAttempt = 0;
                while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                        }
                        else
                        {
                            // The channel returns the tray number for this magazine within its
                            // parent.
                            _result_cyretix = GetChannel().get_MagazineTray(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AdjustableNozzleMagazine:int MagazineTray: Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                return _result_cyretix;
            }
        }
        /// <summary>
        /// Get the Magazine Type
        /// </summary>
        [DefaultValue("")]
        [Documentation("Get the Magazine Type")]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Editors.LookupEditor", "Siemens.SiplacePro.Framework")]
        [Lookup("NozzleSortList")]
        [Model(false)]
        public string MagazineType
        {
            // Read from the service each time. It returns null when no call succeeds.
            get
            {
                string _result_cyretix = null;

                int retryAttempt = 0;
                while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                        }
                        else
                        {
                            _result_cyretix = GetChannel().get_MagazineType(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AdjustableNozzleMagazine:string MagazineType: Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                return _result_cyretix;
            }
            // The setter has no equality check and no rollback record, so every assignment reaches
            // the service, even an unchanged value. The business-rule hook runs after the commit.
            set
            {
                using (TransactionScope oTransactionScope = new TransactionScope(SessionInstance))
                {
                    int retryAttempt = 0;
                    while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                            }
                            else
                            {
                                GetChannel().set_MagazineType(OID, ParentId, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AdjustableNozzleMagazine:string MagazineType: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    //message all items in the designated transaction.
                    oTransactionScope.Commit();
                }
                // Runs outside the transaction scope, after the commit, and is also reached when
                // the retry counter ran out without a successful call.
                OnBusinessRuleCheckSetMagazineType();
            }
        }
        /// <summary>
        /// The list is fetched from the service on each access. It is the list named by the Lookup
        /// attribute on MagazineType, and it is null if no call succeeds.
        /// </summary>
        [Model(false)]
        public ArrayList NozzleSortList
        {
            get
            {
                ArrayList _result_cyretix = null;

                int retryAttempt = 0;
                while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                        }
                        else
                        {
                            _result_cyretix = GetChannel().get_NozzleSortList(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AdjustableNozzleMagazine:System.Collections.ArrayList NozzleSortList: Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                return _result_cyretix;
            }
        }

        /// <summary>
        /// Specify the NozzleType for all the Receptacles. Intended to be used when the NozzlePerReceptacle property is false.
        /// </summary>
        [Documentation("Specify the NozzleType for all the Receptacles. Intended to be used when the NozzlePerReceptacle property is false.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue(null)]
        [Model(false)]
        public NozzleType AssignedNozzleToMagazine
        {
            // Asks the service for the assigned nozzle type and maps the returned contract object
            // to a session proxy. A null answer, or an exhausted retry counter, gives null.
            get
            {
                NozzleType _result_cyretix = null;

                int retryAttempt = 0;
                while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                        }
                        else
                        {
                            // This getter reads through get_AssignedNozzleToMagazineNi, while the
                            // setter writes through the set_AssignedNozzleToMagazine pair.
                            global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType resultContract = GetChannel().get_AssignedNozzleToMagazineNi(OID, ParentId, ServerObjectId);
                            if (resultContract != null)
                            {
                                // GetOrCreateServer reuses an existing proxy for the same server
                                // object when the session already has one, so equality checks in
                                // the setter can compare instances from the cache.
                                _result_cyretix = ObjectInstanceHelper.GetOrCreateServer<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType, NozzleType>(SessionInstance, resultContract);
                            }
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AdjustableNozzleMagazine:ProxyBiz.NozzleType AssignedNozzleToMagazine: Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                return _result_cyretix;
            }
            // The setter first reads the current value through the getter, which is a full service
            // round trip. Setting an equal value, or null over null, then returns without opening
            // a transaction.
            set
            {
                // Because this reads through the getter, every assignment costs at least one
                // service call, even when nothing changes.
                NozzleType existingValue = this.AssignedNozzleToMagazine;
                if ((existingValue != null && existingValue.Equals(value)) ||
                    (existingValue == null && value == null))
                {
                    return;
                }
                ValidateObjectSessionInstances(value);

                using (TransactionScope oTransactionScope = new TransactionScope(SessionInstance))
                {
                    int retryAttempt = 0;
                    while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                            }
                            else
                            {
                                // A non-null value is sent by OID through the reference setter,
                                // and null goes through the plain setter. Nothing is stored
                                // locally and no rollback entry is made.
                                if (value != null)
                                {
                                    GetChannel().set_AssignedNozzleToMagazineRef(OID, ParentId, ServerObjectId, value.OID);
                                }
                                else
                                {
                                    GetChannel().set_AssignedNozzleToMagazine(OID, ParentId, ServerObjectId, null);
                                }
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AdjustableNozzleMagazine:ProxyBiz.NozzleType AssignedNozzleToMagazine: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }

                    //message all items in the designated transaction.
                    oTransactionScope.Commit();
                }
                // Reached only when the value differed. It runs after the commit.
                OnBusinessRuleCheckSetAssignedNozzleToMagazine();
            }
        }
        /// <summary>
        /// Another flag computed by the service and fetched on every read. It is false when no call
        /// succeeds.
        /// </summary>
        [Model(false)]
        public bool FixedEmpty
        {
            get
            {
                bool _result_cyretix = false;

                int retryAttempt = 0;
                while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                        }
                        else
                        {
                            _result_cyretix = GetChannel().get_FixedEmpty(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AdjustableNozzleMagazine:bool FixedEmpty: Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                return _result_cyretix;
            }
        }
        /// <summary>
        /// Service-computed validity flag, fetched on every read and never cached. It is false if
        /// every retry fails.
        /// </summary>
        [Model(false)]
        public bool Invalid
        {
            get
            {
                bool _result_cyretix = false;

                int retryAttempt = 0;
                while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                        }
                        else
                        {
                            _result_cyretix = GetChannel().get_Invalid(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AdjustableNozzleMagazine:bool Invalid: Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                return _result_cyretix;
            }
        }
        /// <summary>
        /// Asks the service to set the nozzle type of one receptacle, then runs the business-rule
        /// hook. Any exception, including one from the commit or the hook, is logged by the outer
        /// catch and rethrown.
        /// </summary>
        public void PutNozzleType(ReceptacleNC receptacleNC, NozzleType nozzleType)
        {
            try
            {
#pragma warning disable IDE0031
                // Null arguments become null OIDs, so the service receives the absence explicitly
                // instead of the method throwing on .OID.
                int? receptacleNC_OID = receptacleNC != null ? receptacleNC.OID : (int?)null;
                int? nozzleType_OID = nozzleType != null ? nozzleType.OID : (int?)null;

#pragma warning restore IDE0031
                using (TransactionScope oTransactionScope = new TransactionScope(SessionInstance))
                {
                    int retryAttempt = 0;
                    while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                            }
                            else
                            {
                                GetChannel().PutNozzleType(OID, ParentId, ServerObjectId, receptacleNC_OID, nozzleType_OID);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, SessionInstance);
                        }
                    }

                    //message all items in the designated transaction.
                    oTransactionScope.Commit();
                }
                // Called after the transaction is disposed, so the reload sees the committed
                // state.
                OnPutNozzleTypeBusinessRuleCheck(receptacleNC, nozzleType);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AdjustableNozzleMagazine.PutNozzleType(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        /// <summary>
        /// Asks the service whether this magazine can be swapped with another. A null magazine is
        /// sent as a null OID. The inner loop has no general catch, so other exceptions go to the
        /// outer handler, which logs and rethrows them.
        /// </summary>
        public bool CanSwap(AdjustableNozzleMagazine magazine)
        {
            try
            {
#pragma warning disable IDE0031
                int? magazine_OID = magazine != null ? magazine.OID : (int?)null;
                bool _result_cyretix = false;
#pragma warning restore IDE0031
                bool returnValue = default(bool);
                using (TransactionScope oTransactionScope = new TransactionScope(SessionInstance))
                {
                    int retryAttempt = 0;
                    while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                            }
                            else
                            {
                                _result_cyretix = GetChannel().CanSwap(OID, ParentId, ServerObjectId, magazine_OID);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, SessionInstance);
                        }
                    }
                    // If every retry failed, this copies the initial false, so CanSwap reports
                    // false rather than throwing.
                    returnValue = _result_cyretix;

                    //message all items in the designated transaction.
                    oTransactionScope.Commit();
                }
                // The service answer goes through the hook, which reloads business rules and
                // returns the value unchanged.
                returnValue = OnCanSwapBusinessRuleCheck(returnValue, magazine);
                return returnValue;
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AdjustableNozzleMagazine.CanSwap(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        /// <summary>
        /// Performs the swap on the service and returns its boolean result, with the same retry,
        /// transaction and reload sequence as CanSwap. It returns false if no call got through.
        /// </summary>
        public bool SwapMagazines(AdjustableNozzleMagazine magazine)
        {
            try
            {
#pragma warning disable IDE0031
                int? magazine_OID = magazine != null ? magazine.OID : (int?)null;
                bool _result_cyretix = false;
#pragma warning restore IDE0031
                bool returnValue = default(bool);
                using (TransactionScope oTransactionScope = new TransactionScope(SessionInstance))
                {
                    int retryAttempt = 0;
                    while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                            }
                            else
                            {
                                _result_cyretix = GetChannel().SwapMagazines(OID, ParentId, ServerObjectId, magazine_OID);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, SessionInstance);
                        }
                    }
                    returnValue = _result_cyretix;

                    //message all items in the designated transaction.
                    oTransactionScope.Commit();
                }
                // Runs after the swap's transaction has been disposed.
                returnValue = OnSwapMagazinesBusinessRuleCheck(returnValue, magazine);
                return returnValue;
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AdjustableNozzleMagazine.SwapMagazines(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        /// <summary>
        /// Reports the stored association id _aid to the service under retry. It has no transaction
        /// scope. _aid is the value set by the constructors that accept an AssociationId.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting AdjustableNozzleMagazine.OnUpdatedAssociation()");
            }

            int retryAttempt = 0;
            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                    }
                    else
                    {
                        // Unlike the other channel calls, ServerObjectId is passed as the first
                        // argument in place of OID, and the association id is sent as its integer
                        // value.
                        GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, SessionInstance);
                }
                catch (Exception e)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AdjustableNozzleMagazine.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Asks SessionManager for a channel on every call, keyed by the interface name and this
        /// object's session. Nothing is cached in the proxy itself, and each service call in the
        /// class goes through this method.
        /// </summary>
        private global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IAdjustableNozzleMagazine GetChannel()
        {
            return SessionManager.GetChannel<global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IAdjustableNozzleMagazine>("IAdjustableNozzleMagazine", SessionInstance);
        }

        /// <summary>
        /// Exposes the raw service channel through IProxy, using the same lookup as every other
        /// call.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// Routes a server create notification by association id: nozzle entries go to the
        /// dictionary proxy and any other association to the custom hook. _fieldNozzles must exist
        /// by then, or the nozzle case throws.
        /// </summary>
        internal override void ProcessCreateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
#pragma warning disable IDE0002
            switch ((ProxyTypes.AssociationId)notificationCreate.AID_Int)
            {
                case ProxyTypes.AssociationId.AdjustableNozzleMagazine_m_spNozzles:
                    _fieldNozzles.ProcessCreateNotification(notificationCreate);
                    break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
#pragma warning restore IDE0002
        }

        /// <summary>
        /// The nozzle dictionary is asked first. Only if it reports that it did not own the deleted
        /// sub-object does the custom hook decide. This relies on _fieldNozzles being non-null.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            if (_fieldNozzles.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies each property packet of a server update in turn. Type and Fixed go through
        /// versioned setters, which can compare the packet version with the stored one. Other
        /// property ids are passed to OnCustomProcessUpdateNotification.
        /// </summary>
        internal override void ProcessUpdateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (var packet in notificationUpdate.Packets)
            {
                int version = packet.Version;
#pragma warning disable IDE0002
                switch ((ProxyTypes.PropertyId)packet.PropertyId_Int)
                {
                    case ProxyTypes.PropertyId.AdjustableNozzleMagazine_TypeRef:
                        {
                            // The new value arrives as the type's OID. The cast to int requires
                            // the packet to carry a boxed int. The helper gets both the cached
                            // object and the coupler, so it can update the two together.
                            this.SetVersionAndUpdateReference(ProxyTypes.PropertyId.AdjustableNozzleMagazine_TypeRef, version, ref _fieldType, _fieldTypeId, (int)packet.NewValue);
                            break;
                        }
                    case ProxyTypes.PropertyId.AdjustableNozzleMagazine_Fixed:
                        {
                            // The packet must carry a boxed bool; any other payload type throws
                            // InvalidCastException here.
                            this.SetVersionAndUpdate(ProxyTypes.PropertyId.AdjustableNozzleMagazine_Fixed, version, ref _fieldFixed, (bool)packet.NewValue);
                            break;
                        }
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
#pragma warning restore IDE0002
            }
        }

        /// <summary>
        /// Logging wrapper around InternalFindObject. The start message is written only at debug
        /// level, while the found or not-found message in finally is logged on every call, even
        /// when the search threw.
        /// </summary>
        public override IObject FindObject(int nOid)
        {
            IObject returnObject = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting AdjustableNozzleMagazine[{1}]:FindObject({0})", nOid, OID);
            }
            try
            {
                returnObject = InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AdjustableNozzleMagazine.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Runs in finally, so a failed search is logged as not found in addition to the
                // error logged by the catch.
                if (returnObject != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AdjustableNozzleMagazine[{2}].FindObject({0}) found object type: {1}", nOid, returnObject.GetType().Name, OID);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AdjustableNozzleMagazine[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
            return returnObject;
        }

        /// <summary>
        /// Logging wrapper around InternalFindObjectDeep, which also searches the type object and
        /// may resolve it as a side effect.
        /// </summary>
        public override IObject FindObjectDeep(int nOid)
        {
            IObject returnObject = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting AdjustableNozzleMagazine[{1}]:FindObjectDeep({0})", nOid, OID);
            }
            try
            {
                returnObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AdjustableNozzleMagazine.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (returnObject != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AdjustableNozzleMagazine[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnObject.GetType().Name, OID);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AdjustableNozzleMagazine[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
            return returnObject;
        }

        /// <summary>
        /// Collects the server objects below this magazine into the caller's dictionary. A null
        /// dictionary throws ArgumentNullException before anything is logged.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting AdjustableNozzleMagazine[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AdjustableNozzleMagazine.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Reports the dictionary's total count, including entries the caller put in before
                // this call, not only the objects this magazine added.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AdjustableNozzleMagazine[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Appends this magazine and its nozzle sub-objects to the caller's list. Null is rejected
        /// up front.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AdjustableNozzleMagazine.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Logging wrapper around InternalFindServerObject, which looks in the nozzle dictionary
        /// and at the type reference but not at this object's own id.
        /// </summary>
        public override IObject FindServerObject(int nServerObjectId)
        {
            IObject returnObject = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting AdjustableNozzleMagazine[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }
            try
            {
                returnObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AdjustableNozzleMagazine.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (returnObject != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AdjustableNozzleMagazine[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnObject.GetType().Name, OID);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AdjustableNozzleMagazine[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }
            return returnObject;
        }

        /// <summary>
        /// Logging wrapper that reports whether an OID appears anywhere in this magazine's
        /// hierarchy. The result is logged in finally on every call.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool returnResult = false;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting AdjustableNozzleMagazine[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }
            try
            {
                returnResult = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AdjustableNozzleMagazine.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AdjustableNozzleMagazine[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnResult, OID);
            }
            return returnResult;
        }

        /// <summary>
        /// Reverts one property from a rollback entry by swapping the stored value back into the
        /// cached field. Only the first property of the operation is read. The service is not
        /// contacted, so only local state changes.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Index 0 is the only property this method reads; any further entries in the operation
            // are not applied.
            UndoProperty property = operation[0];
            ProxyTypes.PropertyId propertyId = property.Id;
            object originalValue = property.Value;
#pragma warning disable IDE0002
            switch (propertyId)
            {
                case ProxyTypes.PropertyId.AdjustableNozzleMagazine_TypeRef:
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldType + "] Orig Value = [" + originalValue + "].", "Undo");
                        object existingValue = _fieldType;
                        // The stored value must be a NozzleMagazineType or null. The coupler is
                        // then set to its OID, or to 0 for null, so the getter and the search
                        // methods stay consistent with the restored object.
                        _fieldType = (NozzleMagazineType)originalValue;
                        if (_fieldType != null)
                        {
                            _fieldTypeId.SetOID(_fieldType.OID, SessionInstance);
                        }
                        else
                        {
                            _fieldTypeId.SetOID(0, SessionInstance);
                        }
                        originalValue = existingValue;
                        break;
                    }
                case ProxyTypes.PropertyId.AdjustableNozzleMagazine_Fixed:
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldFixed.ToString() + "] Orig Value = [" + originalValue + "].", "Undo");
                        object existingValue = _fieldFixed;
                        // The stored value must be a boxed bool. For example, after Fixed went
                        // from false to true, the rollback entry holds false and this restores it.
                        _fieldFixed = (bool)originalValue;
                        originalValue = existingValue;
                        break;
                    }
                // Property ids not handled here go to OnCustomUndo, which returns the value that
                // replaces originalValue.
                default:
                    originalValue = OnCustomUndo(propertyId, originalValue);
                    break;
            }
#pragma warning restore IDE0002
        }

        /// <summary>
        /// Shallow search order: this object, then the entries inside the nozzle dictionary, then
        /// the dictionary container itself, then the custom hook. The type object is not searched
        /// here.
        /// </summary>
        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                // The current object we are examining?
                if (OID == nOid)
                {
                    return this;
                }

                IObject returnObject = null;

                //Search within nozzles
                if (_fieldNozzles != null)
                {
                    // Entries are checked before the container's own OID, so an entry and the
                    // container with the same OID resolve to the entry.
                    returnObject = ((InternalIObject)_fieldNozzles).InternalFindObject(nOid);
                    if (returnObject != null)
                    {
                        return returnObject;
                    }
                    // The dictionary proxy has its own OID and can be returned as a match in its
                    // own right.
                    if (((IObject)_fieldNozzles).OID == nOid)
                    {
                        return _fieldNozzles;
                    }
                }

                // Returns the hook's answer, which may be null when nothing matched.
                returnObject = OnInternalFindObject(nOid);
                return returnObject;
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AdjustableNozzleMagazine.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Deep search order: this object, the nozzle dictionary's entries and container, then the
        /// type object, then the custom hook. Unlike the shallow search, it also descends into the
        /// type.
        /// </summary>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject returnObject = null;

                // The current object we are examining?
                if (OID == nOid)
                {
                    return this;
                }

                //Search within nozzles
                if (_fieldNozzles != null)
                {
                    returnObject = ((InternalIObject)_fieldNozzles).InternalFindObjectDeep(nOid);
                    if (returnObject != null)
                    {
                        return returnObject;
                    }
                    if (((IObject)_fieldNozzles).OID == nOid)
                    {
                        return _fieldNozzles;
                    }
                }

                // Materializes the type object from the coupler if needed, so the deep search can
                // look inside it. This leaves _fieldType set as a side effect.
                if ((_fieldType == null) && (_fieldTypeId.IsLoaded))
                    _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleMagazineType>(SessionInstance, _fieldTypeId);

                if (_fieldType != null)
                {
                    returnObject = ((InternalIObject)_fieldType).InternalFindObjectDeep(nOid);
                    if (returnObject != null)
                    {
                        return returnObject;
                    }
                    if (((IObject)_fieldType).OID == nOid)
                    {
                        return _fieldType;
                    }
                }

                returnObject = OnInternalFindObjectDeep(nOid);
                return returnObject;
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AdjustableNozzleMagazine.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Looks for a server object by id: first among the nozzle entries, then at the type
        /// reference by coupler OID. The type is resolved on demand when its id matches; otherwise
        /// the custom hook decides.
        /// </summary>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                IObject returnObject = null;
                //Search within nozzles
                if (_fieldNozzles != null)
                {
                    returnObject = ((InternalIObject)_fieldNozzles).InternalFindServerObject(nServerObjectId);
                    if (returnObject != null)
                    {
                        return returnObject;
                    }
                }

                // The match is made on the coupler's OID, so a type never resolved before is still
                // found and is resolved here before logging.
                if (_fieldTypeId.IsLoaded && _fieldTypeId.OID == nServerObjectId)
                {
                    if (_fieldType == null)
                        _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleMagazineType>(SessionInstance, _fieldTypeId);
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldType.ObjectType);
                    return _fieldType;
                }

                returnObject = OnInternalFindServerObject(nServerObjectId);
                return returnObject;
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AdjustableNozzleMagazine.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Adds the server objects found under the nozzle dictionary to the caller's dictionary,
        /// one hierarchy level deeper, and then runs the custom hook with that same level.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // Children sit one level below this object. For example, a call with level 2 hands
                // 3 to the nozzle dictionary and to the hook.
                nHierarchyLevel++;
                // A resource dictionary is skipped, so its entries are not collected as child
                // server objects.
                if (_fieldNozzles != null && !((IObject)_fieldNozzles).IsResourceObject)
                {
                    ((InternalIObject)_fieldNozzles).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AdjustableNozzleMagazine.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Adds this magazine first, then the dictionary's sub-objects unless the dictionary is a
        /// resource or named object, then whatever the custom hook adds.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // The magazine itself is always the first item this method appends.
                childObjects.Add(this);

                // Named and resource dictionaries are excluded, so their entries are not reported
                // as sub-objects of this magazine.
                if (_fieldNozzles != null && !((IObject)_fieldNozzles).IsResourceObject && !((IObject)_fieldNozzles).IsNamedObject)
                {
                    ((InternalIObject)_fieldNozzles).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AdjustableNozzleMagazine.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Returns true if the OID is this object, anything under the nozzle dictionary, the
        /// dictionary itself or the type object; otherwise it asks the custom hook.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // The current object we are examining?
                if (OID == nOid)
                {
                    return true;
                }

                //Search within nozzles
                if (_fieldNozzles != null)
                {
                    if (((InternalIObject)_fieldNozzles).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (((IObject)_fieldNozzles).OID == nOid)
                    {
                        return true;
                    }
                }

                // Only a type object already held in _fieldType is checked. A type that exists
                // only as a coupler OID is not resolved here, unlike in InternalFindObjectDeep.
                if (_fieldType != null)
                {
                    if (((InternalIObject)_fieldType).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (((IObject)_fieldType).OID == nOid)
                    {
                        return true;
                    }
                }

                // The custom hook gives the final answer when none of the local checks matched.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("AdjustableNozzleMagazine.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

    }
}

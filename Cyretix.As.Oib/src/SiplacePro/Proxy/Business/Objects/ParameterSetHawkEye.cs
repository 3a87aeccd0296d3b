/*
 * Keeps a local copy of one service-side parameter set: four integer settings, a
 * post-print-analysis enum and an ordered list of HawkEyeArea children. Data enters through the
 * constructors, Reload and LoadData, which copy a data contract into the fields and build or
 * resynchronise the list, and later through create, delete and update notifications. Each setter
 * and each list-change handler calls the service first and then updates local state, recording old
 * values so IUndo can swap them back. Service calls run under LockObject and retry up to the
 * session's limit. Lookups walk this object, then the list, then overridable hooks.
 */
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using ProxyArchTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ObjectBase = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;
using ParameterSetHawkEyeData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetHawkEye;
using HawkEyeAreaData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HawkEyeArea;
using IParameterSetHawkEye = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IParameterSetHawkEye;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Sealed, serializable proxy for a non-server object. After deserialization, the callback
    /// below rejoins a session and restores parent links. IUndo lets the rollback machinery restore
    /// the fields that the setters record, and IProxy exposes the service channel to callers that
    /// want it.
    /// </summary>
    [Serializable]

    public sealed class ParameterSetHawkEye
        : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase , IProxy, IUndo, System.Runtime.Serialization.IDeserializationCallback
    {                   
        #region Fields
        /// <summary>
        /// Ordered HawkEyeArea children. This stays null until a constructor or LoadData creates
        /// it, which is why the internal lookup methods test for null before descending. When the
        /// list is created for a non-resource object, its change events are wired to the
        /// OnHawkEyeAreas handlers below, and those handlers forward each local change to the
        /// service.
        /// </summary>
        private ListProxy<HawkEyeArea> _fieldHawkEyeAreas;
        /// <summary>
        /// Holds the enum type's default until LoadData or the setter assigns it. The data contract
        /// carries this value as an int, and LoadData casts it back to the enum.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PostPrintAnalysis _fieldPostPrintAnalysis;
        /// <summary>
        /// The initial values 12, 12, 8 and 8 match the DefaultValue attributes on the four
        /// properties. An object built without LoadData, such as through the notification or
        /// new-object constructor, reports these defaults until an update packet or a setter
        /// changes them. Each property's RangeValue attribute declares 0 to 15.
        /// </summary>
        private int _fieldScreenVertical = 12;
        private int _fieldScreenOblique = 12;
        private int _fieldBoardVertical = 8;
        private int _fieldBoardOblique = 8;
        #endregion

        #region Deserialization
        ///
        /// Deserialization callback interface
        /// 
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // Give the object the session that is used while deserializing.
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);

            // If we are a non-server resource object then we need to add ourselves to the object cache
            if(_session != null && IsResourceObject)
            {
                // Only resource objects are registered in the static non-server cache, keyed by
                // OID_Long. If no session was obtained, registration is skipped, but parent
                // restoration below still runs.
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            // If this non-server object was serialized with a parent, restore backward parent references.
            SetParentsAfterDeserialization();
        }
        #endregion

        //        
        // con/destructors
        //
        #region Constructors...

        ///
        /// Default CTOR for non-initialized but new object
        /// 
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ParameterSetHawkEye(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ParameterSetHawkEye()
        {
            // The context scope is a using block, so it is disposed on every exit path, including
            // the rethrow in the last catch. Without a session argument, this constructor works
            // with whatever SessionInstance the base class supplies.
            using (new Log4NetRuntimeContextScope("ParameterSetHawkEye()"))
            {
                // The start message is written only when debug logging is on. The error path
                // further down logs at Error level unconditionally.
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog(@"Starting ParameterSetHawkEye()");
                }
                
                // nRetries is passed by reference to the helper methods, and those helpers are the
                // only code here that can advance it. The loop ends in one of three ways: by break
                // after a successful Create, when nRetries reaches MaxNumberOfRetryAttempts, or
                // when an exception escapes.
                int nRetries = 0;
                // LockObject is held for the whole retry loop, and LoadData takes the same lock
                // again inside it. C# Monitor locks are re-entrant on the same thread, so the
                // nested acquire does not block.
                lock (LockObject)
                {
                    while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // If the service is down, sends a ping to check whether service is alive now.
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                // This branch is taken only when the session marks the service
                                // down and is not initializing. No Create is attempted on this
                                // pass; Create is tried on a later pass once IsServiceAlive is
                                // true or the session is initializing.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                            }
                            else
                            {
                                // Create returns the new object's data contract, and LoadData
                                // fills this proxy from it. IsServiceAlive is set only after both
                                // succeed, so a failure in either leaves the flag untouched and
                                // falls into the catch blocks.
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commonException)
                        {
                            // Communication failures are handed to the shared helper along with
                            // the retry counter by reference. The loop then tries again while the
                            // counter is under the limit.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetries, commonException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            // Socket failures take the same retry path as communication failures.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetries, socketException, SessionInstance);
                        }
                        catch(Exception ex)
                        {
                            // Any other exception is logged and rethrown unchanged, which ends the
                            // retry loop at once. Only the two network exception types are
                            // retried.
                            Logger.DoLog(@"ParameterSetHawkEye(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        
        ///
        /// Constructor for non-initialized but new object
        /// 
        public ParameterSetHawkEye(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // Runs the same create-and-load sequence as the parameterless constructor. The
            // difference is that the base class receives the given session, so SessionInstance,
            // the channel and MapOids all come from that session.
            using (new Log4NetRuntimeContextScope("ParameterSetHawkEye(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog(@"Starting ParameterSetHawkEye()");
                }

                // The counter is local to this call, so every construction starts with the full
                // number of attempts.
                int nRetries = 0;
                lock (LockObject)
                {
                    while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // If the service is down, sends a ping to check whether service is alive now.
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                            }
                            else
                            {
                                // Create is called on the channel of the supplied session, and the
                                // returned contract goes straight into LoadData while the lock is
                                // held.
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commonException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetries, commonException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetries, socketException, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Logged with this constructor's signature so it can be told apart
                            // from the parameterless constructor in the log.
                            Logger.DoLog(@"ParameterSetHawkEye(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        ///
        /// Other CTOR for partially loaded objects
        /// 
        internal ParameterSetHawkEye(ParameterSetHawkEyeData data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // make the object and its parent alive
            SetParent(parent, true, true);

            // construct all the collections and fill in all the data
            LoadData(data);
            
            // Add the object into the parents membership
            // So that it can be found through the parent.
            AddToServerObjectSubObjectCache(parent);
        }

        ///
        /// Other CTOR for partial load
        /// 
        internal ParameterSetHawkEye(ParameterSetHawkEyeData data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // Passes false as the second argument to SetParent, like the notification and
            // new-object constructors, whereas the partial-load constructor above passes true.
            SetParent(parent, false, true);
            
            // Loads from the given contract with no service call. The OID mapping in LoadData
            // still applies if the incoming OID is negative and present in MapOids.
            LoadData(data);

            // The association id is stored only after LoadData has run. It is the value that
            // OnUpdatedAssociation later casts to int and sends to the service.
            _aid = aid;

            // Add the object into the parents membership
            // So that it can be found through the parent.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Other CTOR for notification
        /// </summary>
        internal ParameterSetHawkEye(IObject parent, NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session, notificationCreate)
        {
            // Since the ParameterSetHawkEye gets loaded fully via a Notification, we don't set the parent to active. 
            // It gets set to active via the Load method.
            // make the object and its parent alive
            SetParent(parent, false, true);

            // Set the object type for easy type recognition.
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ParameterSetHawkEye);

            
            // handle all the properties sent in the create notification.
            if (notificationCreate.NotificationUpdate != null)
            {
                // This runs before the HawkEyeAreas list exists. The named property cases in
                // ProcessUpdateNotification therefore write only the five value fields here, and
                // any packet they do not recognize goes to OnCustomProcessUpdateNotification.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            
            // construct all the collections and fill in all the data
            _fieldHawkEyeAreas = new ListProxy<HawkEyeArea>(SessionInstance, this, ProxyArchTypes.AssociationId.ParameterSetHawkEye_m_spHawkEyeAreas, false, false);
            // The five handlers attached here forward local Add, Remove, Clear, Swap and Move
            // operations on the list to the service. The list starts empty, and its entries arrive
            // through ProcessCreateNotification.
            _fieldHawkEyeAreas.ListAdding += OnHawkEyeAreasAdding;
            _fieldHawkEyeAreas.ListRemoving += OnHawkEyeAreasRemoving;
            _fieldHawkEyeAreas.ListClearing += OnHawkEyeAreasClearing;
            _fieldHawkEyeAreas.ListSwapping += OnHawkEyeAreasSwapping;
            _fieldHawkEyeAreas.ListMoving += OnHawkEyeAreasMoving;

            // we populate the collections, so mark us that way.
            IsLoaded = true;

            // Add the object into the parents membership
            // So that it can be found through the parent.
            AddToServerObjectSubObjectCache(parent);
        }

        ///
        /// Other CTOR for creating a new(unabled) object
        /// 
        internal ParameterSetHawkEye(IObject parent, ProxyArchTypes.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // This constructor makes no service call and does not run LoadData. The object starts
            // with the field defaults and an empty list, and IsLoaded is set to true directly.
            SetParent(parent, false, true);

            // The type is set explicitly because LoadData, which would otherwise call
            // UpdateObjectType, does not run in this constructor.
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ParameterSetHawkEye);

            // initialize us
            _fieldHawkEyeAreas = new ListProxy<HawkEyeArea>(SessionInstance, this, ProxyArchTypes.AssociationId.ParameterSetHawkEye_m_spHawkEyeAreas, false, false);
            // The handlers are attached before IsLoaded is set. Any later change to the list
            // reaches the service through OnHawkEyeAreasAdding and its sibling handlers.
            _fieldHawkEyeAreas.ListAdding += OnHawkEyeAreasAdding;
            _fieldHawkEyeAreas.ListRemoving += OnHawkEyeAreasRemoving;
            _fieldHawkEyeAreas.ListClearing += OnHawkEyeAreasClearing;
            _fieldHawkEyeAreas.ListSwapping += OnHawkEyeAreasSwapping;
            _fieldHawkEyeAreas.ListMoving += OnHawkEyeAreasMoving;
            // Keeps the association through which the parent holds this object, so that
            // OnUpdatedAssociation can report it to the service.
            _aid = aid;
            
            // we "loaded" fully, mark us as such.
            IsLoaded = true;
            
            // Add the object into the parents membership
            // So that it can be found through the parent.
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion
        
        //
        // misc methods
        //
        /// <summary>
        /// Abstract method
        /// Saves all the values from the object data. 
        /// This is done so that we can replace the entire
        /// data object underneath and reload from it.
        /// </summary>
        internal override void LoadDataFromBase(ObjectBase data)
        {
            // The as-cast makes this method ignore contract data of any other type without raising
            // an error. Only a ParameterSetHawkEyeData reaches LoadData.
            ParameterSetHawkEyeData specificData = data as ParameterSetHawkEyeData;
            if(specificData != null)
            {
                LoadData(specificData);
            }
        }

        /// <summary>
        /// Copies a data contract into this proxy while holding LockObject throughout. IsLoaded is
        /// false during the copy and becomes true only after OnLoadDataComplete, so an exception
        /// partway through leaves it false. The first load builds the list from the contract. Later
        /// loads reuse existing proxies by position and sync the list, and a null area list on a
        /// later load clears it.
        /// </summary>
        internal void LoadData(ParameterSetHawkEyeData data)
        {
            lock (LockObject)
            {
                // A resource object that is already loaded is not touched again, so Reload and
                // LoadDataFromBase leave it unchanged. Non-resource objects are overwritten on
                // every call.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                // data.OID_Long is dereferenced here first. A null argument therefore throws
                // NullReferenceException before any field changes, though IsLoaded has not yet
                // been lowered at that point.
                Logger.DoLog(@"Loading ParameterSetHawkEye with OID: {0}", data.OID_Long);
                IsLoaded = false;

                // Test if we're mapping the oid
                if (data.OID_Long < 0L && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // Negative OIDs are looked up in the session's MapOids table, and a hit
                    // rewrites the contract's OID before SetOid runs. Example: with data.OID_Long
                    // = -7 and MapOids[-7] = 4100, this object's OID becomes 4100 and the contract
                    // itself also carries 4100 afterwards. A negative OID with no entry is kept as
                    // it is.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // SetOid must come before AddNonServerNewlyCreated, because that cache entry is
                // keyed by OID_Long.
                SetOid(data.OID_Long);
                base.LoadData(data);
                // Every load, whether first or repeated, registers this object under its current
                // OID in the newly-created non-server cache.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                
                // The four integers are copied as given. The 0 to 15 range on the properties'
                // attributes is not checked at this point.
                _fieldScreenVertical = data.ScreenVertical;
                _fieldScreenOblique = data.ScreenOblique;
                _fieldBoardVertical = data.BoardVertical;
                _fieldBoardOblique = data.BoardOblique;
                // The contract carries the enum as an int. A C# cast to an enum accepts any int,
                // including values that have no named member.
                _fieldPostPrintAnalysis = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PostPrintAnalysis)data.PostPrintAnalysis_Int;
                // A null list means this is the first load, so the list is created here and filled
                // straight from the contract. The else-if branch below handles a list that already
                // exists, for example one made by the notification or new-object constructor.
                if(_fieldHawkEyeAreas == null)
                {
                    if (IsResourceObject)
                    {
                        // Resource objects get a list with no association id and no change
                        // handlers. Edits on that list therefore do not reach the service through
                        // this class.
                        _fieldHawkEyeAreas = new ListProxy<HawkEyeArea>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        // Non-resource objects get the same association id and the same five
                        // handlers as in the notification and new-object constructors.
                        _fieldHawkEyeAreas = new ListProxy<HawkEyeArea>(SessionInstance, this, ProxyArchTypes.AssociationId.ParameterSetHawkEye_m_spHawkEyeAreas, false, false);
                        _fieldHawkEyeAreas.ListAdding += OnHawkEyeAreasAdding;
                        _fieldHawkEyeAreas.ListRemoving += OnHawkEyeAreasRemoving;
                        _fieldHawkEyeAreas.ListClearing += OnHawkEyeAreasClearing;
                        _fieldHawkEyeAreas.ListSwapping += OnHawkEyeAreasSwapping;
                        _fieldHawkEyeAreas.ListMoving += OnHawkEyeAreasMoving;
                    }
                    // A null area list on the first load leaves the newly created list empty.
                    if(data.HawkEyeAreas != null)
                    {
                        foreach (var obj in data.HawkEyeAreas)
                        {
                            // Areas are appended in contract order, so each position in the list
                            // matches the same position in data.HawkEyeAreas. -1L is passed to
                            // AddInternal as its second argument.
                            HawkEyeArea objectOfHawkEyeArea = ObjectInstanceHelper.GetOrCreateNonserver<HawkEyeAreaData, HawkEyeArea>(SessionInstance, obj, _fieldHawkEyeAreas, ProxyArchTypes.AssociationId.ParameterSetHawkEye_m_spHawkEyeAreas, false);
                            _fieldHawkEyeAreas.AddInternal(objectOfHawkEyeArea, -1L);
                        }
                    }
                }
                // are we updaing an existing collection
                else if (data.HawkEyeAreas != null)
                {
                    // get a list of all the versions and objects we need to update	
                    Dictionary<long, HawkEyeArea> versionIndexesAndObjects = CollectionHelper.GetNewIndexesAndObjects<HawkEyeAreaData, HawkEyeArea>(_fieldHawkEyeAreas, data.HawkEyeAreas);

                    // get a new collection for the data sent down													
                    List<HawkEyeArea> newCollection = new List<HawkEyeArea>(data.HawkEyeAreas.Count);
                    // nIndex counts contract positions from 0 and is the key into
                    // versionIndexesAndObjects, so the dictionary is read by position. Example:
                    // three incoming areas and a dictionary with keys 0 and 2 reload the existing
                    // proxies at positions 0 and 2 in place, and position 1 gets its proxy from
                    // GetOrCreateNonserver.
                    int nIndex = 0;

                    // loop through each data object						
                    foreach (var obj in data.HawkEyeAreas)
                    {
                        HawkEyeArea objectOfHawkEyeArea = null;

                        // did we get this object in the version collection
                        if (versionIndexesAndObjects.ContainsKey(nIndex))
                        {
                            // get that proxy object which matches the specified version
                            objectOfHawkEyeArea = versionIndexesAndObjects[nIndex];

                            // update the object
                            objectOfHawkEyeArea.LoadData(obj);
                        }
                        else
                        {
                            // get the object from the server or create a new instance
                            // this typically happens when an object was deleted but then its
                            // server instance was sent to client because it was sending a child of that
                            // object.
                            objectOfHawkEyeArea = ObjectInstanceHelper.GetOrCreateNonserver<HawkEyeAreaData, HawkEyeArea>(SessionInstance, obj, _fieldHawkEyeAreas, ProxyArchTypes.AssociationId.ParameterSetHawkEye_m_spHawkEyeAreas, false);
                        }

                        // add the object to the new collection							
                        newCollection.Add(objectOfHawkEyeArea);
                        // go to the next object							
                        nIndex++;
                    }

                    // now that we have a completely filled up collection sync it to our list.							
                    _fieldHawkEyeAreas.SyncInternal(newCollection);
                }
                else
                {
                    // no more objects on server, so let's clear
                    _fieldHawkEyeAreas.ClearInternal();
                }

                // For NonServer ResourceObjects we need to add them here
                if (IsResourceObject)
                {
                    // Resource objects are also placed in the static non-server cache, in addition
                    // to the newly-created cache entry made earlier, once their list has been
                    // built.
                    SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }
                // UpdateObjectType and OnLoadDataComplete run only after every field and the list
                // are in place, so the completion hook sees the loaded state. IsLoaded is raised
                // last.
                UpdateObjectType(ObjectType.ParameterSetHawkEye);
                OnLoadDataComplete(data);

                IsLoaded = true;
            }
        }

        /// <summary>
        /// Need this so we can re-create ourselves from the client
        /// Its called normally when our parent has changed somewhere
        /// but the client didn't know about it.
        /// </summary>
        public override void Reload()
        {
            // Fetches the current contract from the service using this object's OID, parent id and
            // server object id, then feeds it through LoadData, with the same retry pattern as the
            // constructors. For a resource object that is already loaded, LoadData returns at once
            // and the fetched data has no effect.
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog(@"Starting ParameterSetHawkEye.Reload()");
                }
                
                // The retry counter is reset for each Reload call and is not shared with other
                // operations.
                int nRetries = 0;
                lock (LockObject)
                {
                    while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // If the service is down, sends a ping to check whether service is alive now.
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                            }
                            else
                            {
                                // The fetch and LoadData both run inside the try. A network error
                                // during the fetch is retried; any other exception from either
                                // step is logged and rethrown.
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetHawkEye dataOfParameterSetHawkEye = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                                LoadData(dataOfParameterSetHawkEye);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commonException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetries, commonException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetries, socketException, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(@"ParameterSetHawkEye.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        //         
        // events
        //
        #region Events
        //

        /// <summary>
        /// Called when a HawkEyeAreas collection is about to change
        /// </summary>
        long OnHawkEyeAreasAdding(object sender, ListChangeArgs args)
        {
            // Sends an add to the service: the item's session is validated, then the area's OID is
            // sent. The return value is always -1. There is no retry loop here, so a communication
            // error propagates to whoever changed the list, and Commit is skipped.
            using (new Log4NetRuntimeContextScope("OnHawkEyeAreasAdding"))
            {
                long nVersion = -1;
                using(TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    // Validation runs outside LockObject and before the service call. args.Item is
                    // then cast to HawkEyeArea, so an item of any other type throws
                    // InvalidCastException.
                    ValidateObjectSessionInstances(args.Item);
                    lock (LockObject)
                    {
                        GetChannel().HawkEyeAreasAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((HawkEyeArea)args.Item).OID_Long);
                    }
                    
                    // Commit is reached only when validation and the service call both returned
                    // without throwing.
                    scope.Commit();
                }

                return nVersion;
            }
        }

        /// <summary>
        /// Called when an object is about to be removed from a HawkEyeAreas collection
        /// </summary>
        long OnHawkEyeAreasRemoving(object sender, ListChangeArgs args)
        {
            // The item is identified to the service by its position, not its OID.
            using (new Log4NetRuntimeContextScope("OnHawkEyeAreasRemoving"))
            {
                long nVersion = -1;
                using(TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // IndexOf is evaluated on HawkEyeAreas when the handler runs, so the item
                        // must still be in the list for the position to be meaningful. Example:
                        // removing the second of three areas sends index 1.
                        GetChannel().HawkEyeAreasRemove_Long(OID_Long, ParentId_Long, ServerObjectId, this.HawkEyeAreas.IndexOf((HawkEyeArea)args.Item));
                    }

                    scope.Commit();
                }

                return nVersion;
            }
        }

        /// <summary>
        /// Called when an HawkEyeAreas collection is about to be cleared
        /// </summary>
        long OnHawkEyeAreasClearing(object sender, ListChangeArgs args)
        {
            // Sends one clear request for the whole list; no per-item information is passed.
            using (new Log4NetRuntimeContextScope("OnHawkEyeAreasClearing"))
            {
                long nVersion = -1;
                using(TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Only the three ids of this object are sent, so the service clears its
                        // own copy of the collection.
                        GetChannel().HawkEyeAreasClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                    }

                    scope.Commit();
                }

                return nVersion;
            }
        }

        /// <summary>
        /// Called when elements in HawkEyeAreas swap positions
        /// </summary>
        long OnHawkEyeAreasSwapping(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnHawkEyeAreasSwapping"))
            {
                long nVersion = -1;
                using(TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // args.Value1 and args.Value2 are forwarded as given as the two positions
                        // to swap.
                        GetChannel().HawkEyeAreasSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }
                    
                    scope.Commit();
                }

                return nVersion;
            }
        }
    
        /// <summary>
        /// Called when an element in HawkEyeAreas is moved
        /// </summary>
        long OnHawkEyeAreasMoving(object sender, ListChangeArgs args)
        {
            // Follows the same transaction-and-lock pattern as the other list handlers, also
            // without retries.
            using (new Log4NetRuntimeContextScope("OnHawkEyeAreasMoving"))
            {
                long nVersion = -1;
                using(TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Value1 and Value2 are forwarded unchanged to the move call, in the order
                        // the list placed them in ListChangeArgs.
                        GetChannel().HawkEyeAreasMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }
                    
                    scope.Commit();
                }

                return nVersion;
            }
        }
        #endregion
        
        //
        // properties
        //

        /// <summary>
        /// For one-to-many collection finders
        /// </summary>
        [Documentation("")]
        [CollectionType("HawkEyeArea",CollectionTypeAttribute.PartType.Key,1,ObjectStereotype.Object,PropertyId.HawkEyeAreaCollection_Token1)]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.HawkEyeArea> HawkEyeAreas
        {
            get
            {
                // Returns the field itself, which is null until a constructor or LoadData has
                // created it. Mutating the returned list triggers the change handlers above
                // whenever they are attached.
                return _fieldHawkEyeAreas;
            }
        }

        ///
        /// ScreenVertical
        /// 
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [RangeValue(0, 15)]
        [System.ComponentModel.DefaultValue(12)]
        public int ScreenVertical
        {
            get { return _fieldScreenVertical; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_int ScreenVertical"))
                {
                    // Assigning the current value returns at once, with no service call, no
                    // transaction and no rollback entry.
                    if (_fieldScreenVertical.Equals(value))
                        return;
                    
                    // The whole retry loop runs inside a TransactionScope on the session, and
                    // Commit runs after the loop.
                    using(TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int nRetries = 0;
                        lock (LockObject)
                        {
                            while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // If the service is down, sends a ping to check whether service is alive now.
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                    }
                                    else
                                    {
                                        // The order is deliberate: the service is updated first,
                                        // then the old value goes to RollbackManager, then the
                                        // field changes. If the channel call throws, neither the
                                        // rollback entry nor the field is touched. IUndo.Undo
                                        // later uses the recorded old value to swap back.
                                        GetChannel().set_ScreenVertical_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldScreenVertical, PropertyId.ParameterSetHawkEye_ScreenVertical, this);
                                        _fieldScreenVertical = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException commonException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, commonException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, socketException, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog(@"ParameterSetHawkEye:int ScreenVertical: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        
                        scope.Commit();
                    }
                }
            }
        }
        ///
        /// ScreenOblique
        /// 
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [RangeValue(0, 15)]
        [System.ComponentModel.DefaultValue(12)]
        public int ScreenOblique
        {
            get { return _fieldScreenOblique; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_int ScreenOblique"))
                {
                    // Assigning the value the field already holds is a no-op, as in the other
                    // setters.
                    if (_fieldScreenOblique.Equals(value))
                        return;
                    
                    using(TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int nRetries = 0;
                        lock (LockObject)
                        {
                            while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // If the service is down, sends a ping to check whether service is alive now.
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                    }
                                    else
                                    {
                                        // Same order as ScreenVertical: service call, then
                                        // rollback record of the old value, then the local
                                        // assignment.
                                        GetChannel().set_ScreenOblique_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldScreenOblique, PropertyId.ParameterSetHawkEye_ScreenOblique, this);
                                        _fieldScreenOblique = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException commonException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, commonException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, socketException, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog(@"ParameterSetHawkEye:int ScreenOblique: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        
                        scope.Commit();
                    }
                }
            }
        }
        ///
        /// BoardVertical
        /// 
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [RangeValue(0, 15)]
        [System.ComponentModel.DefaultValue(8)]
        public int BoardVertical
        {
            get { return _fieldBoardVertical; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_int BoardVertical"))
                {
                    // The equality check is what keeps repeated assignments of the same value from
                    // making service calls or rollback entries.
                    if (_fieldBoardVertical.Equals(value))
                        return;
                    
                    using(TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int nRetries = 0;
                        lock (LockObject)
                        {
                            while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // If the service is down, sends a ping to check whether service is alive now.
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                    }
                                    else
                                    {
                                        // The field changes only after the channel call returns; a
                                        // thrown exception leaves both the field and the rollback
                                        // log as they were.
                                        GetChannel().set_BoardVertical_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldBoardVertical, PropertyId.ParameterSetHawkEye_BoardVertical, this);
                                        _fieldBoardVertical = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException commonException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, commonException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, socketException, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog(@"ParameterSetHawkEye:int BoardVertical: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        
                        scope.Commit();
                    }
                }
            }
        }
        ///
        /// BoardOblique
        /// 
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [RangeValue(0, 15)]
        [System.ComponentModel.DefaultValue(8)]
        public int BoardOblique
        {
            get { return _fieldBoardOblique; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_int BoardOblique"))
                {
                    // Same early return as the other setters when the value is unchanged.
                    if (_fieldBoardOblique.Equals(value))
                        return;
                    
                    using(TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int nRetries = 0;
                        lock (LockObject)
                        {
                            while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // If the service is down, sends a ping to check whether service is alive now.
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                    }
                                    else
                                    {
                                        // The rollback entry is recorded under
                                        // PropertyId.ParameterSetHawkEye_BoardOblique, the id that
                                        // IUndo.Undo and ProcessUpdateNotification also switch on
                                        // for this field.
                                        GetChannel().set_BoardOblique_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldBoardOblique, PropertyId.ParameterSetHawkEye_BoardOblique, this);
                                        _fieldBoardOblique = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException commonException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, commonException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, socketException, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog(@"ParameterSetHawkEye:int BoardOblique: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        
                        scope.Commit();
                    }
                }
            }
        }
        ///
        /// PostPrintAnalysis
        /// 
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PostPrintAnalysis.None)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PostPrintAnalysis PostPrintAnalysis
        {
            get { return _fieldPostPrintAnalysis; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.PostPrintAnalysis PostPrintAnalysis"))
                {
                    // Enum equality here compares the underlying values.
                    if (_fieldPostPrintAnalysis.Equals(value))
                        return;
                    
                    using(TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int nRetries = 0;
                        lock (LockObject)
                        {
                            while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // If the service is down, sends a ping to check whether service is alive now.
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                    }
                                    else
                                    {
                                        // The enum is sent as its int value, matching how LoadData
                                        // reads it from the contract's int field. RollbackManager
                                        // records the enum value, which Undo casts back to the
                                        // enum.
                                        GetChannel().set_PostPrintAnalysis_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                                        RollbackManager.Set(_fieldPostPrintAnalysis, PropertyId.ParameterSetHawkEye_PostPrintAnalysis, this);
                                        _fieldPostPrintAnalysis = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException commonException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, commonException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, socketException, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog(@"ParameterSetHawkEye:ProxyBizTypes.PostPrintAnalysis PostPrintAnalysis: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        
                        scope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Called when the association information is changed
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // Tells the service that the association held in _aid changed, using the same lock and
            // retry pattern as the constructors. The association id is sent as its int value.
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog(@"Starting ParameterSetHawkEye.OnUpdatedAssociation()");
                }

                int nRetries = 0;
                lock (LockObject)
                {
                    while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // If the service is down, sends a ping to check whether service is alive now.
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                            }
                            else
                            {
                                // The only local state this changes is IsServiceAlive. _aid holds
                                // whatever the constructor that received an association id stored.
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commonException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetries, commonException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetries, socketException, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(@"ParameterSetHawkEye.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        
        
        //
        // implemented methods
        //
        private IParameterSetHawkEye GetChannel()
        {
            // A channel is requested from SessionManager on every call rather than stored in a
            // field. It is keyed by the contract name and this object's session, so each call uses
            // whatever channel the manager hands out for this session at that moment.
            return SessionManager.GetChannel<IParameterSetHawkEye>("IParameterSetHawkEye", SessionInstance);
        }

        object IProxy.GetProxy()
        {
            // Exposes the same channel through IProxy; callers receive it typed as object.
            return GetChannel();
        }
        
        /// <summary>
        /// Called when a create notification is being handled
        /// Responsible for creating a new instance of the type
        /// for a collection
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // The notification's association id picks the target. AID 1216 is handled by the
            // HawkEyeAreas list, and every other AID goes to OnCustomProcessCreateNotification.
            switch (notificationCreate.AID_Int)
            {
                case 1216:
                    _fieldHawkEyeAreas.ProcessCreateNotification(notificationCreate);
                    break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Called when we want to remove a delete from a collection.
        /// This scans for the OID in the collections, and if found removes it.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // The list gets the first chance at the deleted OID, and the custom hook is asked only
            // when the list reports false. The result is true if either one handled it.
            if (_fieldHawkEyeAreas.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid) == true)
            {
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        
        /// <summary>
        /// Called when notifications about updated values are sent.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Packets are applied one by one in order. The property id decides which field
            // SetVersionAndUpdate writes through its ref argument, together with the packet's
            // version.
            foreach(var packet in notificationUpdate.Packets)
            {
                int nVersion = packet.Version;

                switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.ParameterSetHawkEye_ScreenVertical:
                        // NewValue is unboxed with a cast, so a packet boxed as some other type
                        // throws InvalidCastException and the packets after it are not applied.
                        this.SetVersionAndUpdate(PropertyId.ParameterSetHawkEye_ScreenVertical, nVersion, ref _fieldScreenVertical, (int)packet.NewValue);
                        break;
                    case PropertyId.ParameterSetHawkEye_ScreenOblique:
                        this.SetVersionAndUpdate(PropertyId.ParameterSetHawkEye_ScreenOblique, nVersion, ref _fieldScreenOblique, (int)packet.NewValue);
                        break;
                    case PropertyId.ParameterSetHawkEye_BoardVertical:
                        this.SetVersionAndUpdate(PropertyId.ParameterSetHawkEye_BoardVertical, nVersion, ref _fieldBoardVertical, (int)packet.NewValue);
                        break;
                    case PropertyId.ParameterSetHawkEye_BoardOblique:
                        this.SetVersionAndUpdate(PropertyId.ParameterSetHawkEye_BoardOblique, nVersion, ref _fieldBoardOblique, (int)packet.NewValue);
                        break;
                    case PropertyId.ParameterSetHawkEye_PostPrintAnalysis:
                        this.SetVersionAndUpdate(PropertyId.ParameterSetHawkEye_PostPrintAnalysis, nVersion, ref _fieldPostPrintAnalysis, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PostPrintAnalysis)packet.NewValue);
                        break;
                    default:
                        // Property ids this class does not name are passed to the custom hook
                        // rather than dropped.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        /// <summary>
        /// Finds a child proxy object within this hierarchy
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int overloads only widen to long and forward, so all the logic lives in the long
            // overloads.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Finds a child proxy object within this hierarchy
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            // Public wrapper that delegates to InternalFindObject, logs and rethrows any
            // exception, and in finally records whether something was found. The finally block
            // runs on success and failure alike.
            IObject objectOfThis = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting ParameterSetHawkEye[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try
            {
                objectOfThis = InternalFindObject(nOid);
                return objectOfThis;
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"ParameterSetHawkEye.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // objectOfThis is still null in finally when the search threw, so a failure is
                // logged as not found in addition to the error entry.
                if (objectOfThis != null)
                {
                    Logger.DoLog(@"ParameterSetHawkEye[{2}].FindObject({0}) found object type: {1}", nOid, objectOfThis.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog(@"ParameterSetHawkEye[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        /// <summary>
        /// Finds a child proxy object within this hierarchy from any object.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Finds a child proxy object within this hierarchy from any object.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
             // Same wrapper pattern as FindObject, delegating to InternalFindObjectDeep inside a
             // named log context.
             using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject objectOfThis = null;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog(@"Starting ParameterSetHawkEye[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }
                
                try
                {
                    objectOfThis = InternalFindObjectDeep(nOid);
                    return objectOfThis;
                }
                catch (Exception ex)
                {
                    Logger.DoLog(@"ParameterSetHawkEye.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    if (objectOfThis != null)
                    {
                        Logger.DoLog(@"ParameterSetHawkEye[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objectOfThis.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog(@"ParameterSetHawkEye[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }
            }
        }

        ///
        /// Get all the children of this object
        /// 
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // The null check runs before the try, so a null dictionary raises
                // ArgumentNullException without reaching the finally block, which reads
                // dictServerObjects.Count.
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }
                
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog(@"Starting ParameterSetHawkEye[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }
                
                try
                {
                    // Results are added to the caller's dictionary. The value stored with each
                    // object comes from the hierarchy level passed down.
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex)
                {
                    Logger.DoLog(@"ParameterSetHawkEye.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    // Reports the dictionary's total count, which includes any entries the caller
                    // put there before this call.
                    Logger.DoLog(@"ParameterSetHawkEye[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }
        
        /// <summary>
        /// Gets all the child IObjects.
        /// The List is already created.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // The caller supplies the list and this method only appends to it, starting with this
            // object itself.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            
            try
            {
                // Delegates to InternalGetChildSubObjects, which adds this object first and then
                // its children.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"ParameterSetHawkEye.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Finds a ServerObject based on its Server Object ID
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Widens the id to long and forwards.
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Finds a ServerObject based on its Server Object ID
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject objectOfThis = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting ParameterSetHawkEye[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                // Delegates to InternalFindServerObject, which searches only the children and the
                // hook.
                objectOfThis = InternalFindServerObject(nServerObjectId);
                return objectOfThis;
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"ParameterSetHawkEye.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objectOfThis != null)
                {
                    Logger.DoLog(@"ParameterSetHawkEye[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objectOfThis.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog(@"ParameterSetHawkEye[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }

        /// <summary>
        /// Check whether a specific object is existing within this ParameterSetHawkEye
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Check whether a specific object is existing within this ParameterSetHawkEye
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                // bResult starts false, so the finally log shows false when
                // InternalIsReferencedInHierarchy throws.
                bool bResult = false;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog(@"Starting ParameterSetHawkEye[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }
                
                try
                {
                    bResult = InternalIsReferencedInHierarchy(nOid);
                    return bResult;
                }
                catch (Exception ex)
                {
                    Logger.DoLog(@"ParameterSetHawkEye.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog(@"ParameterSetHawkEye[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bResult, OID_Long);
                }
            }
        }

        /// <summary>
        /// Restores one recorded property. It reads the first entry of the operation, assigns the
        /// stored value to the matching field, and keeps the replaced value in the local variable
        /// value.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only index 0 of the operation is read.
            UndoProperty property = operation[0];
            PropertyId propertyType = property.Id;
            object value = property.Value;

            switch (propertyType)
            {
                case PropertyId.ParameterSetHawkEye_ScreenVertical:
                    // The log line shows the current field value before the swap and the recorded
                    // value, printing an empty string when the recorded value is null.
                    Logger.DoLog(@"Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyType.ToString() + "] Value ] [" + _fieldScreenVertical.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : "") + "].", "Undo");
                    // The current value is boxed before the assignment so it survives being
                    // overwritten. The cast then unboxes the recorded value, which must be a boxed
                    // int for this case.
                    object fieldScreenVertical = _fieldScreenVertical;
                    _fieldScreenVertical = (int)value;
                    value = fieldScreenVertical;
                    break;
                case PropertyId.ParameterSetHawkEye_ScreenOblique:
                    Logger.DoLog(@"Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyType.ToString() + "] Value ] [" + _fieldScreenOblique.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : "") + "].", "Undo");
                    object fieldScreenOblique = _fieldScreenOblique;
                    _fieldScreenOblique = (int)value;
                    value = fieldScreenOblique;
                    break;
                case PropertyId.ParameterSetHawkEye_BoardVertical:
                    Logger.DoLog(@"Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyType.ToString() + "] Value ] [" + _fieldBoardVertical.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : "") + "].", "Undo");
                    // Same swap as the ScreenVertical case: keep the current value, assign the
                    // recorded one.
                    object fieldBoardVertical = _fieldBoardVertical;
                    _fieldBoardVertical = (int)value;
                    value = fieldBoardVertical;
                    break;
                case PropertyId.ParameterSetHawkEye_BoardOblique:
                    Logger.DoLog(@"Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyType.ToString() + "] Value ] [" + _fieldBoardOblique.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : "") + "].", "Undo");
                    object fieldBoardOblique = _fieldBoardOblique;
                    _fieldBoardOblique = (int)value;
                    value = fieldBoardOblique;
                    break;
                case PropertyId.ParameterSetHawkEye_PostPrintAnalysis:
                    Logger.DoLog(@"Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyType.ToString() + "] Value ] [" + _fieldPostPrintAnalysis.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : "") + "].", "Undo");
                    object fieldPostPrintAnalysis = _fieldPostPrintAnalysis;
                    // The recorded value is cast back to the enum; RollbackManager stored it as
                    // the enum in the PostPrintAnalysis setter.
                    _fieldPostPrintAnalysis = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PostPrintAnalysis)value;
                    value = fieldPostPrintAnalysis;
                    break;
                default:
                    // Property ids not handled in this class are restored by OnCustomUndo, whose
                    // return value replaces value.
                    value = OnCustomUndo(propertyType, value);
                    break;
            }
        }

        /// <summary>
        /// Internal method when finding a child proxy object in this hierarchy.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Internal method when finding a child proxy object in this hierarchy.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            IObject objectOfThis;

            try
            {
                // The search order is this object's own OID, then the list's OID, then a search
                // inside the list, then OnInternalFindObject. The first match wins, so if this
                // object and a child share an OID, this object is returned.
                if (OID_Long == nOid)
                {
                    objectOfThis = this;
                    return objectOfThis;
                }
                else
                {
                    IObject objectOfChild = null;
                    if (_fieldHawkEyeAreas != null)
                    {
                        if (_fieldHawkEyeAreas.OID_Long == nOid)
                        {
                            return _fieldHawkEyeAreas;
                        }
                        // The cast to InternalIObject reaches the list's internal search directly,
                        // without the logging that the public wrappers add.
                        objectOfChild = ((InternalIObject)_fieldHawkEyeAreas).InternalFindObject(nOid);
                        if (objectOfChild != null)
                        {
                            return objectOfChild;
                        }
                    }
                    // Reached only when neither this object nor the list matched; the hook's
                    // result, possibly null, is returned as is.
                    objectOfChild = OnInternalFindObject(nOid);
                    return objectOfChild;
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"ParameterSetHawkEye.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Internal method when finding a child proxy object in this hierarchy from any object.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Internal method when finding a child proxy object in this hierarchy from any object.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject objectOfThis;
                IObject objectOfChild = null;
                // Uses the same order as InternalFindObject, calling the deep variant on the list
                // and the deep hook.
                if (OID_Long == nOid)
                {
                    objectOfThis = this;
                    return objectOfThis;
                }
                if (_fieldHawkEyeAreas != null)
                {
                    if (_fieldHawkEyeAreas.OID_Long == nOid)
                    {
                        return _fieldHawkEyeAreas;
                    }
                    objectOfChild = ((InternalIObject)_fieldHawkEyeAreas).InternalFindObjectDeep(nOid);
                    if (objectOfChild != null)
                    {
                        return objectOfChild;
                    }
                }
                objectOfChild = OnInternalFindObjectDeep(nOid);
                return objectOfChild;
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"ParameterSetHawkEye.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Internal method when finding a child server object in this hierarchy.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Internal method when finding a child server object in this hierarchy.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject objectOfChild = null;
                // This object's own ids are not compared here; only the list and then
                // OnInternalFindServerObject are searched. Null comes back when neither finds the
                // id.
                if (_fieldHawkEyeAreas != null)
                {
                    objectOfChild = ((InternalIObject)_fieldHawkEyeAreas).InternalFindServerObject(nServerObjectId);
                    if (objectOfChild != null)
                    {
                        return objectOfChild;
                    }
                }
                objectOfChild = OnInternalFindServerObject(nServerObjectId);
                return objectOfChild;
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"ParameterSetHawkEye.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        ///
        /// Get all the children of this object
        ///
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised once before descending, so the list and the hook both see
                // the caller's level plus one. Example: called with 0, both the list and
                // OnInternalGetChildServerObjects receive 1.
                nHierarchyLevel++;
                // A list flagged as a resource object is skipped, so its server objects are not
                // collected through this object, but the hook below still runs.
                if (_fieldHawkEyeAreas != null && !_fieldHawkEyeAreas.IsResourceObject)
                {
                    ((InternalIObject)_fieldHawkEyeAreas).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"ParameterSetHawkEye.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Internal method for getting all the child IObjects.
        /// The List is already created.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before its children, giving parent-before-child order. A
                // list that is a resource or named object is not descended into, though the hook
                // still runs.
                childObjects.Add(this);
                if (_fieldHawkEyeAreas != null && !_fieldHawkEyeAreas.IsResourceObject && !_fieldHawkEyeAreas.IsNamedObject)
                {
                    ((InternalIObject)_fieldHawkEyeAreas).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"ParameterSetHawkEye.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Internal method when checking if an object is being referenced in the hierarchy.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Internal method when checking if an object is being referenced in the hierarchy.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // Uses the same order as InternalFindObject but returns true at the first match.
                // The hook decides the result only when neither this object nor the list matches.
                if (OID_Long == nOid)
                {
                    return true;
                }
                if (_fieldHawkEyeAreas != null)
                {
                    if (_fieldHawkEyeAreas.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldHawkEyeAreas).InternalIsReferencedInHierarchy(nOid) == true)
                    {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"ParameterSetHawkEye.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }
}

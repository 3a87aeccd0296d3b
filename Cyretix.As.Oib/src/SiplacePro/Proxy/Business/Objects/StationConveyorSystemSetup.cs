/*
 * Client-side proxy for a station conveyor system setup that mirrors a clearance value, a
 * placement mode and a lane-keyed map of fixed rail offsets held by a remote service. Constructors
 * either ask the service to create the object (optionally seeded with initial values) or build it
 * from data, a parent or a create notification, and every path funnels into LoadData or sets up
 * the same dictionary with change handlers. Setters and remote reads share one pattern: take
 * LockObject, loop until SessionInstance.MaxNumberOfRetryAttempts, probe liveness, call the
 * channel, and mark the service alive on success. Server notifications, undo operations and the
 * Find/GetChild tree walks keep the cached fields and the dictionary child in step with the
 * service.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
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
    using ContractsDataBizObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using ContractsDataBizTypes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using ContractsServiceBizObjects = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using ProxyBizObjects = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Sealed, serializable proxy that is not itself a server object; it implements
    /// IDeserializationCallback to re-attach to a session after deserialization, IProxy to expose
    /// its service channel, and IUndo so RollbackManager can restore its cached property values.
    /// </summary>
    [Serializable]
    sealed public class StationConveyorSystemSetup : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        /// <summary>
        /// Local copy of the lane-to-offset map; it stays null until LoadData or one of the
        /// parent/notification constructors builds it, which is why every Find and GetChild walk
        /// checks it for null first.
        /// </summary>
        private DictionaryProxy<System.Int32, System.Double> _fieldFixedRailPositions;
        /// <summary>
        /// Cached placement mode, filled from the integer PlacementMode_Int of incoming data and
        /// written back as an int when set.
        /// </summary>
        private ProxyBizTypes.StationPlacementMode _fieldPlacementMode;
        /// <summary>
        /// Cached clearance; it starts at 40, matching the DefaultValue(40) attribute on its
        /// property, until data from the service overwrites it in LoadData.
        /// </summary>
        private double _fieldConveyorClearanceUnderBoard = 40d;

        /// <summary>
        /// Creates the object on the service with optional initial values, using the session
        /// supplied by the parameterless base constructor; otherwise it follows the same steps as
        /// the session-taking overload below.
        /// </summary>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use StationConveyorSystemSetup(ProxyArch.Session session) if you are connecting to more than one adapter.")] 
        public StationConveyorSystemSetup(System.Nullable<double> dConveyorClearanceUnderBoard, System.Nullable<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationPlacementMode> objPlacementMode)
        {
            // The start message is built and written only when debug logging is on, while the
            // error log in the catch below is written at any level.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StationConveyorSystemSetup(dConveyorClearanceUnderBoard,(DataContractBizTypes.StationPlacementMode)(int)objPlacementMode)");
            }

            // The create call runs inside a transaction scope that is committed only after the
            // retry loop leaves normally; an exception rethrown from the loop leaves the scope
            // without reaching Commit.
            using (TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                // Counter shared with the helper calls below by ref, so both the liveness probe
                // and the error handler can advance it toward the retry limit.
                int countAttempts = 0;
                // Holding LockObject across the whole loop keeps LoadData, setters and
                // notifications on this instance from interleaving with the creation.
                lock (LockObject)
                {
                    // The loop ends by break after a successful create, by a rethrown exception,
                    // or once the helpers have pushed countAttempts up to the session limit.
                    while (countAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the service is marked dead and the session is not initializing,
                            // only a liveness probe runs; continue then re-tests the loop
                            // condition without attempting the create.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref countAttempts);
                                continue;
                            }

                            // Contract object sent to the service as the initial state of the new
                            // setup.
                            ContractsDataBizObjects.StationConveyorSystemSetup  data = new ContractsDataBizObjects.StationConveyorSystemSetup();
							// A null argument leaves that contract field at whatever the contract
							// class initialises it to, so only supplied values are sent to the
							// service.
							if (dConveyorClearanceUnderBoard.HasValue)
							{
								data.ConveyorClearanceUnderBoard = dConveyorClearanceUnderBoard.Value;
							}

							if (objPlacementMode.HasValue)
							{
								// The enum travels as its integer value; LoadData later casts
								// PlacementMode_Int back to the enum.
								data.PlacementMode_Int = (int)objPlacementMode.Value;
							}

                            // The service returns the fully created object, and LoadData copies
                            // its OID, clearance, mode and rail map into this proxy.
                            LoadData(GetChannel().CreateWithInitialData(data));
                            // A successful call is what marks the service alive again for every
                            // other proxy sharing this session.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException comEx)
                        {
                            // Communication and socket failures are handed to the helper with the
                            // counter by ref instead of being rethrown, so the loop can retry
                            // them.
                            ReliableChannelHelper.HandleCommunicationError(ref countAttempts, comEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref countAttempts, socketEx, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            // Any other exception is logged at error level and rethrown unchanged,
                            // which ends the loop without retrying.
                            Logger.DoLog("StationConveyorSystemSetup(double? dConveyorClearanceUnderBoard,ProxyBizTypes.StationPlacementMode? objPlacementMode): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                // Commit runs after the lock is released, once the loop has finished.
                scope.Commit();
            }            
        }

        /// <summary>
        /// Same creation flow as the overload above, but bound to an explicit session passed to the
        /// base class, which is what SessionInstance then returns for every service call.
        /// </summary>
        public StationConveyorSystemSetup(System.Nullable<double> dConveyorClearanceUnderBoard, System.Nullable<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationPlacementMode> objPlacementMode, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StationConveyorSystemSetup(dConveyorClearanceUnderBoard,(DataContractBizTypes.StationPlacementMode)(int)objPlacementMode)");
            }

            using (TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                int countAttempts = 0;
                lock (LockObject)
                {
                    while (countAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref countAttempts);
                                continue;
                            }

                            ContractsDataBizObjects.StationConveyorSystemSetup  data = new ContractsDataBizObjects.StationConveyorSystemSetup();
							if (dConveyorClearanceUnderBoard.HasValue)
							{
								data.ConveyorClearanceUnderBoard = dConveyorClearanceUnderBoard.Value;
							}

							if (objPlacementMode.HasValue)
							{
								data.PlacementMode_Int = (int)objPlacementMode.Value;
							}

                            // The returned object is loaded before IsServiceAlive is set, so a
                            // LoadData failure falls into the generic catch and is rethrown.
                            LoadData(GetChannel().CreateWithInitialData(data));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException comEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref countAttempts, comEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref countAttempts, socketEx, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("StationConveyorSystemSetup(double? dConveyorClearanceUnderBoard,ProxyBizTypes.StationPlacementMode? objPlacementMode, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                scope.Commit();
            }            
        }

        
        /// <summary>
        /// Runs after the runtime has deserialized the object graph and re-attaches this instance
        /// to the session used for deserialization.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(System.Object sender)
        {
            // The session has to be set first because the cache registration below and parent
            // resolution both go through it.
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            // Only resource objects are put into the session's static non-server cache, keyed by
            // their long OID.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
#pragma warning disable 618
            SetParentsAfterDeserialization();
#pragma warning restore 618
        }

        /// <summary>
        /// Creates an empty object on the service without a transaction scope, using the base
        /// class's default session.
        /// </summary>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use StationConveyorSystemSetup(ProxyArch.Session session) if you are connecting to more than one adapter.")] 
        public StationConveyorSystemSetup()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StationConveyorSystemSetup()");
            }

            int countAttempts = 0;
            lock (LockObject)
            {
                while(countAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref countAttempts);
                            continue;
                        }

                        // Create takes no arguments, so the service decides every initial value
                        // and LoadData takes them over.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        // Returning here leaves both the loop and the constructor; no Commit is
                        // needed because no scope was opened.
                        return;
                    }
                    catch (System.ServiceModel.CommunicationException comEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref countAttempts, comEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref countAttempts, socketEx, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog("StationConveyorSystemSetup(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Session-bound counterpart of the parameterless constructor: one retried Create call with
        /// no transaction scope.
        /// </summary>
        public StationConveyorSystemSetup(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            :
            base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StationConveyorSystemSetup()");
            }

            int countAttempts = 0;
            lock (LockObject)
            {
                while(countAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref countAttempts);
                            continue;
                        }

                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                    catch (System.ServiceModel.CommunicationException comEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref countAttempts, comEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref countAttempts, socketEx, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog("StationConveyorSystemSetup(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a proxy for data already fetched as part of a parent; the parent is set before
        /// LoadData and the object is registered in the parent's sub-object cache afterwards.
        /// </summary>
        internal StationConveyorSystemSetup(ContractsDataBizObjects.StationConveyorSystemSetup data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            :
            base(session)
        {
            // The first boolean is true here and false in the other internal constructors; its
            // meaning lives in SetParent.
            SetParent(parent, true, true);
            LoadData(data);
            // Registration comes last, after the OID has been set by LoadData.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Variant that also records which association of the parent this object fills.
        /// </summary>
        internal StationConveyorSystemSetup(ContractsDataBizObjects.StationConveyorSystemSetup data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, ProxyTypes.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            :
            base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // _aid is assigned after LoadData, and OnUpdatedAssociation later sends it to the
            // service as an int.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a server create notification; the base constructor receives the
        /// notification, and property values come from its nested update packets rather than from a
        /// contract data object.
        /// </summary>
        internal StationConveyorSystemSetup(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            :
            base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            // The object type is set explicitly because this path never calls LoadData, which is
            // where the other constructors set it.
            UpdateObjectType(ProxyTypes.ObjectType.StationConveyorSystemSetup);
            // A create notification may arrive without an update part; only then are the cached
            // fields left at their initial values.
            if (notificationCreate.NotificationUpdate != null)
            {
                // This runs before the dictionary below exists, so only clearance, mode and the
                // custom hook can be affected here.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // One false flag is passed per conversion slot to DictionaryProxy, the same list used
            // everywhere the map is built.
            List<bool> convertList = new List<bool>();
            convertList.Add(false);
            // Unlike the resource branch in LoadData, this dictionary is tied to its association
            // id and gets the three change handlers that forward edits to the service.
            _fieldFixedRailPositions = new DictionaryProxy<System.Int32, System.Double>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationConveyorSystemSetup_m_spFixedRailPositions, false, convertList);
            _fieldFixedRailPositions.DictionaryAdding += OnFixedRailPositionsAdding;
            _fieldFixedRailPositions.DictionaryRemoving += OnFixedRailPositionsRemoving;
            _fieldFixedRailPositions.DictionaryClearing += OnFixedRailPositionsClearing;
            // The object counts as loaded at this point, so a later LoadData call takes the
            // synchronising branch for the existing dictionary.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds an empty, loaded proxy for a parent association without any service call or data;
        /// the dictionary starts empty and wired to the service handlers.
        /// </summary>
        internal StationConveyorSystemSetup(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, ProxyTypes.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            :
            base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ProxyTypes.ObjectType.StationConveyorSystemSetup);

            List<bool> convertList = new List<bool>();
            convertList.Add(false);
            _fieldFixedRailPositions = new DictionaryProxy<System.Int32, System.Double>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationConveyorSystemSetup_m_spFixedRailPositions, false, convertList);
            _fieldFixedRailPositions.DictionaryAdding += OnFixedRailPositionsAdding;
            _fieldFixedRailPositions.DictionaryRemoving += OnFixedRailPositionsRemoving;
            _fieldFixedRailPositions.DictionaryClearing += OnFixedRailPositionsClearing;
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Typed entry point from the base class; data of any other contract type fails the as-cast
        /// and is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            ContractsDataBizObjects.StationConveyorSystemSetup castedData = data as ContractsDataBizObjects.StationConveyorSystemSetup;
            if (castedData != null)
            {
                LoadData(castedData);
            }
        }

        /// <summary>
        /// Copies service data into the proxy under LockObject, maps offline OIDs, caches the
        /// object and either builds or reconciles the fixed rail dictionary, setting IsLoaded only
        /// at the end.
        /// </summary>
        internal void LoadData(ContractsDataBizObjects.StationConveyorSystemSetup data)
        {
            lock (LockObject)
            {
                // Since all the data is already loaded from the BaseConstructor with arguments, we should not be doing it again.
                if (this.IsLoaded && IsResourceObject)
                {
                    return;
                }

                // Logged for every load, regardless of the debug flag checked elsewhere.
                Logger.DoLog("Loading StationConveyorSystemSetup with OID: {0}", data.OID_Long);

                // IsLoaded stays false during the copy, so code that tests it while the load is in
                // progress sees the object as not yet loaded.
                IsLoaded = false;
                // It may happen that we get an object that was mapped with another oid before (e.g: Object was created offline and has been mapped to an online oid). 					
								if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
								{
									// Negative OIDs with an entry in MapOids are replaced in the
									// incoming data itself before use; for example OID -5 with
									// MapOids[-5] = 1200 makes this proxy and the cache use 1200.
									data.OID_Long = SessionInstance.MapOids[data.OID_Long];
								}			
                // The OID must be set before the cache call below, which keys the entry by
                // OID_Long.
                SetOid(data.OID_Long);

                // Base-class fields are loaded before this class's own properties.
                base.LoadData(data);
                // Add this object to the Object Cache
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
            
                // Fields are written directly here, bypassing the setters, so loading never calls
                // the service or records rollback entries.
                _fieldConveyorClearanceUnderBoard = data.ConveyorClearanceUnderBoard;
                _fieldPlacementMode = (ProxyBizTypes.StationPlacementMode)data.PlacementMode_Int;
                // A null dictionary means a first load; otherwise the existing dictionary is
                // reconciled with the incoming entries.
                if (_fieldFixedRailPositions == null)
                {
                    List<bool> convertList = new List<bool>();
                    convertList.Add(false);
                    // Resource objects get a dictionary with no association id and no change
                    // handlers, so edits to it are not forwarded by this class; all other objects
                    // get the service-backed variant.
                    if (IsResourceObject)
                    {
                        _fieldFixedRailPositions = new DictionaryProxy<System.Int32, System.Double>(SessionInstance, this, false, convertList);
                    }
                    else
                    {
                        _fieldFixedRailPositions = new DictionaryProxy<System.Int32, System.Double>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationConveyorSystemSetup_m_spFixedRailPositions, false, convertList);
                        _fieldFixedRailPositions.DictionaryAdding += OnFixedRailPositionsAdding;
                        _fieldFixedRailPositions.DictionaryRemoving += OnFixedRailPositionsRemoving;
                        _fieldFixedRailPositions.DictionaryClearing += OnFixedRailPositionsClearing;
                    }

					// Each incoming entry pairs a lane key with a collection record OID and an
					// offset; a null collection leaves the new dictionary empty.
					if (data.FixedRailPositions_CR_Long != null)
					{
						foreach (KeyValuePair<Int32, KeyValuePair<Int64, Double>> de in data.FixedRailPositions_CR_Long)
						{
							var key = (de.Key);
							var value = (double)(de.Value.Value);
							var collectionRecordOid = de.Value.Key;
							// Entries are added through AddInternal together with their record
							// OID, not through the public Add that the Adding handler is attached
							// to.
							_fieldFixedRailPositions.AddInternal(key, value, collectionRecordOid);
						}
					}
                }
                else
                {
					if (data.FixedRailPositions_CR_Long != null)
					{
						// Holds the local keys for the cleanup pass at the end; keys that are
						// re-added below are taken out of it first so they survive.
						var listOfKeysToBeDeleted = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldFixedRailPositions, data.FixedRailPositions_CR_Long);
						foreach (KeyValuePair<Int32, KeyValuePair<Int64, Double>> de in data.FixedRailPositions_CR_Long)
						{
							var newKey = (de.Key);
							var newValue = (double)(de.Value.Value);
							var collectionRecordOid = de.Value.Key;
							
												
							// An entry already present with the same key and the same record OID
							// is left alone, even if its offset value differs.
							if (!_fieldFixedRailPositions.ContainsCollectionRecord(newKey, collectionRecordOid))
							{
								// A key present under a different record OID is replaced rather
								// than updated, e.g. local {1: rec 10} and incoming {1: rec 11, 2:
								// rec 12} removes key 1, re-adds it with rec 11 and adds key 2
								// with rec 12.
								if (_fieldFixedRailPositions.ContainsKey(newKey))
								{
									_fieldFixedRailPositions.RemoveInternal(newKey);
									// Dropping the key from the list keeps the cleanup loop below
									// from deleting the entry just re-added.
									listOfKeysToBeDeleted.Remove(newKey);
								}

								_fieldFixedRailPositions.AddInternal(newKey, newValue, collectionRecordOid);
							}
						}
						// Removal runs after all additions, so the list is not modified while the
						// incoming collection is being walked.
						foreach (var key in listOfKeysToBeDeleted)
						{
							_fieldFixedRailPositions.RemoveInternal(key);
						}
					}
					else
					{
						// On a reload, a null collection from the service empties the local map
						// instead of leaving it unchanged.
						_fieldFixedRailPositions.ClearInternal();
					}
                }
                
                // Resource objects are also placed in the static cache in addition to the
                // newly-created cache entry made above.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                UpdateObjectType(ProxyTypes.ObjectType.StationConveyorSystemSetup);
                // The completion hook runs before IsLoaded becomes true, so it still sees the
                // object as loading.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }            
        }

        /// <summary>
        /// Fetches the current state from the service by OID, parent and server object id and loads
        /// it through LoadData, retrying communication failures.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StationConveyorSystemSetup.Reload()");
            }

            int countAttempts = 0;
            lock (LockObject)
            {
                while (countAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref countAttempts);
                            continue;
                        }

                        // For a resource object that is already loaded, LoadData returns at once,
                        // so this fetch does not change its fields.
                        ContractsDataBizObjects.StationConveyorSystemSetup data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        LoadData(data);

                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                    catch (System.ServiceModel.CommunicationException comEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref countAttempts, comEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref countAttempts, socketEx, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog("StationConveyorSystemSetup.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

		/// <summary>
		/// Handler attached to the dictionary's DictionaryAdding event; it sends the new lane key
		/// and offset to the service and returns the long the service answers with, or -1 if no
		/// call was made.
		/// </summary>
		private long OnFixedRailPositionsAdding(object sender, DictionaryChangeArgs args)
		{
			long returnValue = -1;
			using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					// The call is not retried; a communication exception passes straight up to
					// whoever changed the dictionary, and the scope is not committed.
					returnValue =
						GetChannel().FixedRailPositionsAdd2_Long(OID_Long, ParentId_Long, ServerObjectId, (((int)(args.Key))), (((double)(args.Value))));
				}
				scope.Commit();
			}
			return returnValue;
		}

		/// <summary>
		/// Forwards removal of a lane key to the service inside its own transaction scope; the
		/// return value stays -1 because the service call returns nothing that is used.
		/// </summary>
		private long OnFixedRailPositionsRemoving(object sender, DictionaryChangeArgs args)
		{
			long returnValue = -1;
			using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().FixedRailPositionsRemove_Long(OID_Long, ParentId_Long, ServerObjectId, (((int)(args.Key))));
				}
				scope.Commit();
			}
			return returnValue;
		}

		/// <summary>
		/// Forwards clearing of the whole map to the service in one call; like the removing
		/// handler, it always returns -1.
		/// </summary>
		private long OnFixedRailPositionsClearing(object sender, DictionaryChangeArgs args)
		{
			long returnValue = -1;
			using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().FixedRailPositionsClear_Long(OID_Long, ParentId_Long, ServerObjectId);
				}
				scope.Commit();
			}
			return returnValue;
		}



 
		/// <summary>
		/// Map which stores the positions for the fixed rail for each 
		/// conveyor lane.
		/// Key: Lane Id
		/// Value: Offset
		/// </summary>
		[DocumentationAttribute("Map which stores the positions for the fixed rail for each conveyor lane. Key: Lane Id; Value: Offset.")]
		[ModelAttribute(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[CollectionTypeAttribute("int", CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.Int, ProxyTypes.PropertyId.LongDoubleCollection_Token1)]
		[CollectionTypeAttribute("double", CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.Double, ProxyTypes.PropertyId.LongDoubleCollection_Token2)]
		[PropertyStereoType(PropertyType.Collection)]
		public DictionaryProxy<int, double> FixedRailPositions
		{
			// Returns the live dictionary instance, which is null until one of the load paths has
			// created it.
			get
			{
				
				return _fieldFixedRailPositions;
			}
		}

  
		/// <summary>
		/// Value for the Conveyor clearance under board, the former 
		/// TransportSpace.
		/// </summary>
		[DocumentationAttribute("Value for the Conveyor clearance under board, the former TransportSpace.")]
		[ModelAttribute(true)]
		[PropertyStereoType(PropertyType.Primitive ), System.ComponentModel.DefaultValue(40) ]
		public double ConveyorClearanceUnderBoard 
		{
			
			get
			{
				return _fieldConveyorClearanceUnderBoard;
			}
			
			set
			{
				// Assigning the current value returns at once, with no service call, rollback
				// entry or transaction.
				if (_fieldConveyorClearanceUnderBoard.Equals(value))
				{
					return;
				}
				
				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int countAttempts = 0;
					lock (LockObject)
					{
						while (countAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref countAttempts);
									continue;
								}
								// The service is updated first; if that call throws, the cached
								// field and rollback state are left untouched.
								GetChannel().set_ConveyorClearanceUnderBoard_Long(OID_Long, ParentId_Long, ServerObjectId, (((double)(value))));
								// The old value is handed to RollbackManager before the field
								// changes, e.g. setting 45 over 40 records 40 under this property
								// id so an undo can restore it.
								RollbackManager.Set(_fieldConveyorClearanceUnderBoard, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationConveyorSystemSetup_ConveyorClearanceUnderBoard, this);
								_fieldConveyorClearanceUnderBoard = value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException comEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref countAttempts, comEx, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref countAttempts, socketEx, SessionInstance);
							}
							catch (System.Exception ex)
							{
								Logger.DoLog("StationConveyorSystemSetup:double ConveyorClearanceUnderBoard: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					scope.Commit();
				}
			}
			
		}
		
		[ModelAttribute(true)]
    
		public ProxyBizTypes.StationPlacementMode PlacementMode 
		{
			
			get
			{
				return _fieldPlacementMode;
			}
			
			set
			{
				// Same equality shortcut as the clearance setter, compared on the enum value.
				if (_fieldPlacementMode.Equals(value))
				{
					return;
				}
				
				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int countAttempts = 0;
					lock (LockObject)
					{
						while (countAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref countAttempts);
									continue;
								}
								// Sent as an int, matching the PlacementMode_Int field used when
								// loading.
								GetChannel().set_PlacementMode_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (((int)(value))));
								// Records the previous mode for rollback, then the new mode is
								// cached locally.
								RollbackManager.Set(_fieldPlacementMode, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationConveyorSystemSetup_PlacementMode, this);
								_fieldPlacementMode = value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException comEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref countAttempts, comEx, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref countAttempts, socketEx, SessionInstance);
							}
							catch (System.Exception ex)
							{
								Logger.DoLog("StationConveyorSystemSetup:ProxyBizTypes.StationPlacementMode PlacementMode: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					scope.Commit();
				}
			}
			
		}

		/// <summary>
		/// Not cached locally: every get and set of this property is a remote call, and nothing in
		/// this class refreshes it from notifications.
		/// </summary>
		[ModelAttribute(false)]
    
		public ProxyBizTypes.PlacementAreaPlacementMode FrontPlacingAreaPlacementMode 
		{
			
			get
			{
				// Undefined is what the getter returns if the retry loop ends without a successful
				// call.
				ProxyBizTypes.PlacementAreaPlacementMode  returnValue = ProxyBizTypes.PlacementAreaPlacementMode.Undefined;
				lock (LockObject)
				{
					int countAttempts = 0;
					while (countAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref countAttempts);
								continue;
							}

							// The service returns an int that is cast to the enum without range
							// checking, so an unknown number becomes an unnamed enum value.
							returnValue =
								((ProxyBizTypes.PlacementAreaPlacementMode)(GetChannel().get_FrontPlacingAreaPlacementMode_Int_Long(OID_Long, ParentId_Long, ServerObjectId)));

							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException comEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref countAttempts, comEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref countAttempts, socketEx, SessionInstance);
						}
						catch (System.Exception ex)
						{
							Logger.DoLog("StationConveyorSystemSetup:ProxyBizTypes.PlacementAreaPlacementMode FrontPlacingAreaPlacementMode: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}

				return returnValue;
			}
			
			// This setter has no equality shortcut and records nothing for rollback; every
			// assignment goes to the service inside a transaction.
			set
			{
				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int countAttempts = 0;
					lock (LockObject)
					{
						while (countAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref countAttempts);
									continue;
								}

								GetChannel().set_FrontPlacingAreaPlacementMode_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (((int)(value))));

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException comEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref countAttempts, comEx, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref countAttempts, socketEx, SessionInstance);
							}
							catch (System.Exception ex)
							{
								Logger.DoLog("StationConveyorSystemSetup:ProxyBizTypes.PlacementAreaPlacementMode FrontPlacingAreaPlacementMode: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					scope.Commit();
				}
			}
			
		}

		/// <summary>
		/// Back-area counterpart of FrontPlacingAreaPlacementMode, with the same uncached get,
		/// unconditional set and Undefined fallback.
		/// </summary>
		[ModelAttribute(false)]
    
		public ProxyBizTypes.PlacementAreaPlacementMode BackPlacingAreaPlacementMode 
		{
			
			get
			{
				// Returned unchanged when all attempts fail.
				ProxyBizTypes.PlacementAreaPlacementMode  returnValue = ProxyBizTypes.PlacementAreaPlacementMode.Undefined;
				lock (LockObject)
				{
					int countAttempts = 0;
					while (countAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref countAttempts);
								continue;
							}

							returnValue =
								((ProxyBizTypes.PlacementAreaPlacementMode)(GetChannel().get_BackPlacingAreaPlacementMode_Int_Long(OID_Long, ParentId_Long, ServerObjectId)));

							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException comEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref countAttempts, comEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref countAttempts, socketEx, SessionInstance);
						}
						catch (System.Exception ex)
						{
							Logger.DoLog("StationConveyorSystemSetup:ProxyBizTypes.PlacementAreaPlacementMode BackPlacingAreaPlacementMode: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}

				return returnValue;
			}
			
			// Like the front setter, this writes straight to the service with no local field and
			// no rollback entry.
			set
			{
				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int countAttempts = 0;
					lock (LockObject)
					{
						while (countAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref countAttempts);
									continue;
								}

								GetChannel().set_BackPlacingAreaPlacementMode_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (((int)(value))));

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException comEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref countAttempts, comEx, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref countAttempts, socketEx, SessionInstance);
							}
							catch (System.Exception ex)
							{
								Logger.DoLog("StationConveyorSystemSetup:ProxyBizTypes.PlacementAreaPlacementMode BackPlacingAreaPlacementMode: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					scope.Commit();
				}
			}
			
		}
        
         /// <summary>
         /// Informs the service that the association this object fills has changed, passing _aid as
         /// an int, with the usual retry loop under LockObject.
         /// </summary>
         protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StationConveyorSystemSetup.OnUpdatedAssociation()");
            }
            
            int countAttempts = 0;
            lock (LockObject)
            {
                while (countAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref countAttempts);
                            continue;
                        }

                        // _aid is set only by the aid-taking internal constructors; in other
                        // objects it keeps the field's default value.
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                    catch (System.ServiceModel.CommunicationException comEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref countAttempts, comEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref countAttempts, socketEx, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog("StationConveyorSystemSetup.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        
        /// <summary>
        /// Looks the typed channel up by interface name and session on every call, so each service
        /// call uses whatever channel the session manager currently holds.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStationConveyorSystemSetup GetChannel()
         {
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStationConveyorSystemSetup>("IStationConveyorSystemSetup", SessionInstance);
        }
        
        /// <summary>
        /// Explicit IProxy member that exposes the raw service channel rather than this proxy.
        /// </summary>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }         
                
        /// <summary>
        /// Routes a create-sub-object notification: AID 452 goes to the fixed rail dictionary, and
        /// everything else goes to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            if (notificationCreate.AID_Int == 452)
            {
                _fieldFixedRailPositions.ProcessCreateNotification(notificationCreate);
                return;
            }
            
            OnCustomProcessCreateNotification(notificationCreate);
        }
        
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // The dictionary gets the first chance at a delete; the custom hook runs only if it
            // reports that the OID was not one of its entries.
            if (_fieldFixedRailPositions.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        
        /// <summary>
        /// Applies each packet of a server update to the matching cached field; packets are
        /// processed in order, so a later packet for the same property is applied after an earlier
        /// one.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // The packet version is passed along with the field so SetVersionAndUpdate can
                // compare versions before writing.
                int version = packet.Version;

                switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)packet.PropertyId_Int)
                {
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationConveyorSystemSetup_ConveyorClearanceUnderBoard:
                        // The field is passed by ref, so the base helper writes it directly
                        // without calling the setter, the service or RollbackManager.
                        SetVersionAndUpdate<Double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationConveyorSystemSetup_ConveyorClearanceUnderBoard, version, ref _fieldConveyorClearanceUnderBoard, (Double)packet.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationConveyorSystemSetup_PlacementMode:
                        SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationPlacementMode>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationConveyorSystemSetup_PlacementMode, version, ref _fieldPlacementMode, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationPlacementMode)packet.NewValue);
                        break;
                    // Unknown property ids, including both placing-area modes, go to the custom
                    // hook.
                    default:
                        {
                            OnCustomProcessUpdateNotification(packet);
                            break;
                        }
                }
            }
        }
        
        /// <summary>
        /// Int overload kept for callers still using int OIDs; it widens the value and delegates to
        /// the long version.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")] 
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }
        
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnValue = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StationConveyorSystemSetup[{1}]:FindObject({0})", nOid, OID_Long);
            }
            
            // Delegates the search to InternalFindObject and only adds logging around it.
            try
            {
                returnValue = InternalFindObject(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("StationConveyorSystemSetup.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Runs even when the search throws, in which case returnValue is still null and
                // the log reports that nothing was found.
                if (returnValue != null)
                {
                    Logger.DoLog("StationConveyorSystemSetup[{2}].FindObject({0}) found object type: {1}", nOid, returnValue.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("StationConveyorSystemSetup[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }

            return returnValue;
        }
        
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")] 
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }
        
        /// <summary>
        /// Logging wrapper around InternalFindObjectDeep, with the same finally-block reporting as
        /// FindObject.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnValue = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StationConveyorSystemSetup[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            
            try
            {
                returnValue = InternalFindObjectDeep(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("StationConveyorSystemSetup.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (returnValue != null)
                {
                    Logger.DoLog("StationConveyorSystemSetup[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnValue.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("StationConveyorSystemSetup[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }

            return returnValue;
        }
        
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase,int> dictServerObjects)
        {
            // The null check comes before any logging so that the finally block below can read
            // dictServerObjects.Count.
            if (dictServerObjects == null)
            {
                throw new System.ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled)
            {
				Logger.DoLog("Starting StationConveyorSystemSetup[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("StationConveyorSystemSetup.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
				// Written on every call, not just at debug level, and reports the total count in
				// the dictionary, including any entries it held before the call.
				Logger.DoLog("StationConveyorSystemSetup[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }
        
        /// <summary>
        /// Null-checked wrapper that fills childObjects through InternalGetChildSubObjects and logs
        /// any exception before rethrowing it.
        /// </summary>
        public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new System.ArgumentNullException("childObjects");
            }
            
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("StationConveyorSystemSetup.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")] 
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
		}
        
        /// <summary>
        /// Logging wrapper around InternalFindServerObject, following the FindObject pattern.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnValue = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StationConveyorSystemSetup[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            
            try
            {
                returnValue = InternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("StationConveyorSystemSetup.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (returnValue != null)
                {
                    Logger.DoLog("StationConveyorSystemSetup[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnValue.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("StationConveyorSystemSetup[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }

            return returnValue;
        }
        
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")] 
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }
        
        /// <summary>
        /// Logging wrapper that records the boolean result of InternalIsReferencedInHierarchy in
        /// its finally block.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool returnValue = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StationConveyorSystemSetup[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            
            try
            {
                returnValue = InternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("StationConveyorSystemSetup.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("StationConveyorSystemSetup[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, OID_Long);
            }

            return returnValue;
        }

        /// <summary>
        /// Restores a cached field from the first property of an undo operation; only operation[0]
        /// is read, so any further properties in the operation are ignored here.
        /// </summary>
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty undoProperty = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId key = undoProperty.Id;
            object value = undoProperty.Value;
			
            switch (key)
            {
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationConveyorSystemSetup_ConveyorClearanceUnderBoard:
					{
						// Logs the current field value and the stored value before the field is
						// overwritten.
						Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString()
							+ "] PropertyId [" + key.ToString() +"] Value ] [" + _fieldConveyorClearanceUnderBoard.ToString()
							+ "] Orig Value = [" + (value != null ? value.ToString() : null) +"].", "Undo");
						object oldValue = _fieldConveyorClearanceUnderBoard; 
						// The stored value is unboxed straight to double; a value of another boxed
						// type makes this cast throw.
						_fieldConveyorClearanceUnderBoard = (double)value;
						value = oldValue;
						break; 
					}

				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationConveyorSystemSetup_PlacementMode:
					{
						Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString()
							+ "] PropertyId [" + key.ToString() +"] Value ] [" + _fieldPlacementMode.ToString()
							+ "] Orig Value = [" + (value != null ? value.ToString() : null) +"].", "Undo");
						object oldValue = _fieldPlacementMode; 
						_fieldPlacementMode = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationPlacementMode)value;
						value = oldValue;
						break; 
					}

                default:
                    {
                        // Property ids this class does not handle, such as the placing-area modes,
                        // are passed to the custom undo hook.
                        value = OnCustomUndo(key, value);
                        break;
                    }
            }
        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")] 
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }
        
        /// <summary>
        /// Search order is this object, then the dictionary itself, then the dictionary's contents,
        /// then the custom hook; the first match wins.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnValue;
            
            try
            {
                if (OID_Long == nOid)
                {
                    returnValue = this;
                    return returnValue;
                }

                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;

                // A null dictionary is skipped, so an unloaded object can match only its own OID
                // or the custom hook.
                if (_fieldFixedRailPositions != null)
                {
                    if (_fieldFixedRailPositions.OID_Long == nOid)
                    {
                        returnValue = _fieldFixedRailPositions;
                        return returnValue;
                    }
                    
                    // The cast to InternalIObject reaches the dictionary's own search, which can
                    // find its entries' sub-objects.
                    foundObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldFixedRailPositions).InternalFindObject(nOid);
                    if (foundObject != null)
                    {
                        returnValue = foundObject;
                        return returnValue;
                    }
                }
                
                // Returns whatever the hook returns, which may be null when nothing matched.
                foundObject = OnInternalFindObject(nOid);
                returnValue = foundObject;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("StationConveyorSystemSetup.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }

            return returnValue;
        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")] 
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }
        
        /// <summary>
        /// Same order as InternalFindObject, but calls the deep variant on the dictionary and on
        /// the custom hook.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
                if (OID_Long == nOid)
                {
                    return this;
                }

                if (_fieldFixedRailPositions != null)
                {
                    if (_fieldFixedRailPositions.OID_Long == nOid)
                    {
                        return _fieldFixedRailPositions;
                    }
                    
                    foundObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldFixedRailPositions).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                
                foundObject = OnInternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("StationConveyorSystemSetup.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")] 
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
		}
        
        /// <summary>
        /// Unlike the OID searches, this one does not compare against this object or the
        /// dictionary's own id; it looks only inside the dictionary and then asks the custom hook.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
                if (_fieldFixedRailPositions != null)
                {
                    foundObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldFixedRailPositions).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                
                foundObject = OnInternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("StationConveyorSystemSetup.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Collects server objects found below this one into dictServerObjects, tagging them with a
        /// hierarchy level.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase,int> dictServerObjects)
        {
            try
            {
                // The level is raised by one before descending, e.g. a call with level 2 passes 3
                // to the dictionary and to the hook.
                nHierarchyLevel++;
                
                if (_fieldFixedRailPositions != null)
                {
                    // A resource dictionary is not descended into; the custom hook still runs
                    // either way.
                    if (!_fieldFixedRailPositions.IsResourceObject)
                    {
                        ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldFixedRailPositions).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("StationConveyorSystemSetup.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Appends this object and then its non-shared children to childObjects in depth-first
        /// order.
        /// </summary>
        public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                // This object is added before its children, so it always appears ahead of the
                // dictionary's entries in the list.
                childObjects.Add(this);

                if (_fieldFixedRailPositions != null)
                {
                    // Resource and named dictionaries are skipped here, which is stricter than
                    // InternalGetChildServerObjects, where only the resource check applies.
                    if (!_fieldFixedRailPositions.IsResourceObject && !_fieldFixedRailPositions.IsNamedObject)
                    {
                        ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldFixedRailPositions).InternalGetChildSubObjects(childObjects);
                    }
                }

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("StationConveyorSystemSetup.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")] 
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        
        /// <summary>
        /// Reports whether nOid is this object, the dictionary, or anything inside the dictionary,
        /// falling back to the custom hook only when none of these match.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }

                if (_fieldFixedRailPositions != null)
                {
                    if (_fieldFixedRailPositions.OID_Long == nOid)
                    {
                        return true;
                    }
                    
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldFixedRailPositions).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                
                // Reached with a null dictionary as well, so the hook has the final say whenever
                // the local checks find nothing.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("StationConveyorSystemSetup.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }
}

/*
 * Keeps the client-side ProductionData object in step with server contract data and forwards local
 * edits of its RecipeInformation dictionary to the server. Each constructor sets the parent, then
 * either loads contract data or builds an empty dictionary, and registers the object in the
 * parent's sub-object cache only after that. LoadData runs under LockObject: it maps a temporary
 * negative OID, then reconciles the dictionary with the incoming entries by adding new keys,
 * removing missing ones, or clearing it. The dictionary's change events send add, remove and clear
 * calls over the service channel inside a TransactionScope. The lookup and traversal methods check
 * this object, then the dictionary, then an On* hook; their public wrappers log the result and
 * rethrow any exception.
 */
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Logging = Cyretix.As.Oib.Common.Proxy.Logging;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public partial class ProductionData
    {
        #region Constructors 
        /// <summary>
        ///     Create a new object on the Server
        /// </summary>
        internal ProductionData(
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionData data, 
            IObject parent, 
            Session session)
            : base(session)
        {
            // SetParent runs before LoadData so the parent is in place while the contract data is
            // loaded.
            SetParent(parent, false, true);
            LoadData(data);
            // Registration comes after LoadData because LoadData is where SetOid assigns the OID,
            // so the cache sees the loaded OID rather than an unset one.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        ///     Create a new Object on the Server
        /// </summary>
        internal ProductionData(
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionData data, 
            IObject parent, 
            Types.AssociationId aid, 
            Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            // The object is new here, so _fieldRecipeInformation is still null and LoadData takes
            // its first-load branch, which builds the dictionary from the contract entries.
            LoadData(data);
            // _aid is assigned after LoadData, so during the load the object still has whatever
            // association id the base constructor left.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }


        /// <summary>
        ///     Create a new object as subObject as a result of an notification
        /// </summary>
        internal ProductionData(
            IObject parent, 
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, 
            Session session)
            : base(session, notificationCreate)
        {
            // parent
            SetParent(parent, false, true);
            // The object type is set explicitly because this path never calls LoadData, which is
            // where the other constructors get it.
            UpdateObjectType(Types.ObjectType.ProductionData);
            // update information
            if (notificationCreate.NotificationUpdate != null)
            {
                // Update packets are applied before the dictionary exists; the shown
                // ProcessUpdateNotification has only a default case and hands each packet to
                // OnCustomProcessUpdateNotification, so nothing in it reaches
                // _fieldRecipeInformation.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // The marker list holds one false entry, the same list the empty constructor and the
            // non-resource path of LoadData build.
            List<bool> volatileMarkers = new List<bool>();
            volatileMarkers.Add(false);
            // Unlike the resource path in LoadData, this dictionary gets the RecipeInformation
            // association id, which is also the id that ProcessCreateNotification matches before
            // forwarding a create to it.
            _fieldRecipeInformation = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity, RecipeProductionInfo>(
                SessionInstance, this, Types.AssociationId.ProductionData_m_spRecipeInformation, false, volatileMarkers);
            // From here on, Add, Remove and Clear on the dictionary reach the server through the
            // three handlers below; without these subscriptions local edits would stay local.
            _fieldRecipeInformation.DictionaryAdding += OnRecipeInformationAdding;
            _fieldRecipeInformation.DictionaryRemoving += OnRecipeInformationRemoving;
            _fieldRecipeInformation.DictionaryClearing += OnRecipeInformationClearing;
            // IsLoaded is set only after the dictionary exists, so no loaded state is reported
            // while _fieldRecipeInformation is still null.
            IsLoaded = true;
            // we're created and initialized at this point, we need to register ourselves
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        ///     Create an "empty" new Object
        /// </summary>
        internal ProductionData(IObject parent, Types.AssociationId aid, Session session)
            : base(session)
        {
            // This constructor takes no contract data: the object starts with an empty dictionary
            // and no OID from SetOid.
            SetParent(parent, false, true);
            // Without LoadData, this call is the only place the object type is set for an empty
            // object.
            UpdateObjectType(Types.ObjectType.ProductionData);
            // create collections
            List<bool> volatileMarkers = new List<bool>();
            // One false marker, matching the list used by every other construction path in this
            // file.
            volatileMarkers.Add(false);
            // Built with the association id and the three event handlers, the same as the
            // notification constructor, so later edits to this empty object go to the server.
            _fieldRecipeInformation = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity, RecipeProductionInfo>(
                SessionInstance, this, Types.AssociationId.ProductionData_m_spRecipeInformation, false, volatileMarkers);
            // These handlers forward dictionary changes; an empty object that skipped them would
            // accept edits that never reach the server.
            _fieldRecipeInformation.DictionaryAdding += OnRecipeInformationAdding;
            _fieldRecipeInformation.DictionaryRemoving += OnRecipeInformationRemoving;
            _fieldRecipeInformation.DictionaryClearing += OnRecipeInformationClearing;
            // set parameters
            _aid = aid;
            // IsLoaded is set after _aid so the object is complete before it reports itself loaded
            // and is registered.
            IsLoaded = true;
            // we're created and initialized at this point, we need to register ourselves
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion

        /// <summary>
        /// LoadData for actual Instances
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // The `as` cast turns a contract of any other type, or null, into null, so such input
            // is ignored without an error.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionData data2 = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionData;
            if (data2 != null)
            {
                // Reaches the typed LoadData, which does the actual work under the lock.
                LoadData(data2);
            }
        }

        /// <summary>
        /// Loads local state from contract data
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionData data)
        {
            // The lock makes the whole load, including the IsLoaded toggling and the dictionary
            // reconciliation, one step for other threads that take LockObject.
            lock (LockObject)
            {
                // data.OID is read here before any check, so data must not be null; a null
                // argument fails at this line.
                Logging.Logger.DoLog("Loading ProductionData with OID: {0}", data.OID);
                // deactivate loaded to not trigger any notifications locally!
                if (IsLoaded && IsResourceObject)
                {
                    // If this object is already loaded and we are a CachedName Resource,
                    // just simply return the already cached object.
                    return;
                }
                // If any step below throws, the lock is released with IsLoaded still false,
                // because it is set back to true only at the end.
                IsLoaded = false;

                // If this object was created on the HMI we have two OIds until the server assigned a real OId
                // for the newly created object. As soon as it gets loaded for the first time the new OId will
                // be available in the local session bookkeeping and we redirect to the real OId now.
                if (data.OID < 0)
                {
                    // A negative OID with no entry in MapOids is kept as it is, so the object
                    // loads under its temporary id.
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        // Example: data.OID of -5 with MapOids[-5] equal to 1200 makes the object
                        // load as OID 1200, and the contract object itself is changed to carry
                        // 1200.
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }

                // SetOid precedes base.LoadData and the cache call below, both of which then work
                // with the mapped OID.
                SetOid(data.OID);
                base.LoadData(data);

                // add newly created server object to cache after it got initialized
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
                
                // always update value holders!
                if (_fieldRecipeInformation == null)
                {
                    // create collections

                    List<bool> volatileMarkers_RecipeInformation = new List<bool>();
                    // One marker is added here as well, for either branch below.
                    volatileMarkers_RecipeInformation.Add(false);
                    // The cached name object are constructed with volatile = false
                    if (IsResourceObject)
                    {
                        // The resource path passes no association id and attaches no event
                        // handlers, so edits to this dictionary run no handler in this file and
                        // make no server call from here.
                        _fieldRecipeInformation = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity, RecipeProductionInfo>(
                            SessionInstance, this, false, volatileMarkers_RecipeInformation);
                    }
                    else
                    {
                        // The non-resource path matches the constructors: association id plus the
                        // three handlers that call the server.
                        _fieldRecipeInformation = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity, RecipeProductionInfo>(
                            SessionInstance, this, Types.AssociationId.ProductionData_m_spRecipeInformation, false, volatileMarkers_RecipeInformation);
                        // Handlers are attached before the entries are filled in, so the fill
                        // below runs with them subscribed.
                        _fieldRecipeInformation.DictionaryAdding += OnRecipeInformationAdding;
                        _fieldRecipeInformation.DictionaryRemoving += OnRecipeInformationRemoving;
                        _fieldRecipeInformation.DictionaryClearing += OnRecipeInformationClearing;
                    }

                    // On first load a null RecipeInformation leaves the new dictionary empty; the
                    // reload branch below clears it instead.
                    if (data.RecipeInformation != null)
                    {
                        // Entries are added in the order the contract enumerates them.
                        foreach (var item in data.RecipeInformation)
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity datacontractKey = item.Key;
                            // The contract key is resolved through the session's IdentityCache,
                            // and the resulting proxy Identity becomes the dictionary key.
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity itemKey = SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(datacontractKey);
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RecipeProductionInfo datacontractValue = item.Value;
                            // The value is obtained through GetOrCreateNonserver with this
                            // dictionary and the RecipeInformation association id, so it is tied
                            // to this collection.
                            RecipeProductionInfo itemValue = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RecipeProductionInfo, RecipeProductionInfo>(
                                SessionInstance, datacontractValue, _fieldRecipeInformation, Types.AssociationId.ProductionData_m_spRecipeInformation, false);
                            // Entries go in through AddInternal, the same call the reload branch
                            // uses for keys it does not yet hold.
                            _fieldRecipeInformation.AddInternal(itemKey, itemValue, -1);
                        }
                    }

                }
                else
                {
                    // always update value holders!
                    if (data.RecipeInformation != null)
                    {
                        // The removal list is taken before the add loop and applied after it, so
                        // keys added in the loop are not in that list.
                        List<Identity> itemsToBeRemoved =
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemoved(
                                ref _fieldRecipeInformation, data.RecipeInformation);
                        // Every incoming entry is walked, including those whose key is already
                        // present.
                        foreach (var item in data.RecipeInformation)
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity datacontractKey = item.Key;
                            // The key lookup at the ContainsKey check below depends on this
                            // resolution returning the Identity already stored for that key.
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity itemKey = SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(datacontractKey);
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RecipeProductionInfo datacontractValue = item.Value;
                            // The value is resolved for every entry, but it is stored only when
                            // its key is absent; for a present key the dictionary keeps its
                            // current value.
                            RecipeProductionInfo itemValue = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RecipeProductionInfo, RecipeProductionInfo>(
                                SessionInstance, datacontractValue, _fieldRecipeInformation, Types.AssociationId.ProductionData_m_spRecipeInformation, false);
                            // Example: local keys A and B with incoming B and C adds C here and
                            // leaves B untouched.
                            if (!_fieldRecipeInformation.ContainsKey(itemKey))
                            {
                                // New keys are added with AddInternal, as in the first-load
                                // branch.
                                _fieldRecipeInformation.AddInternal(itemKey, itemValue, -1);
                            }
                            else
                            {
                                // Should have been updated by the recursive loading before
                            }
                        }
                        // Removals run last, so a removal can never undo an add from the loop
                        // above.
                        foreach (var item in itemsToBeRemoved)
                        {
                            // Each key in the list from GetItemsToBeRemoved is taken out with
                            // RemoveInternal.
                            _fieldRecipeInformation.RemoveInternal(item);
                        }
                    }
                    else
                    {
                        // A null RecipeInformation on a reload empties the dictionary, while on
                        // first load it only leaves the new dictionary empty.
                        _fieldRecipeInformation.ClearInternal();
                    }
                }

                // add to static cache if necessary
                if (IsResourceObject)
                {
                    // Resource objects are placed in the static cache after reconciliation, under
                    // the OID set above.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }

                // always update Object Type
                UpdateObjectType(Types.ObjectType.ProductionData);

                // The hook runs while IsLoaded is still false, so it sees the reconciled
                // dictionary before the object reports itself loaded.
                OnLoadDataComplete(data);
                
                // Set last, and only when nothing above has thrown.
                IsLoaded = true;
            }
        }

        #region Implementation of IObject
        /// <summary>
        /// Fetches fresh contract data for this object over the channel and feeds it to LoadData,
        /// retrying on communication failures.
        /// </summary>
        public override void Reload()
        {
            if (Logging.Logger.IsDebugEnabled) Logging.Logger.DoLog("Starting ProductionData.Reload()");
            // The retry counter is passed by ref to the helpers, which are the only code in this
            // method that can change it.
            int nRetries = 0;

            // If nRetries reaches MaxNumberOfRetryAttempts, the loop ends and Reload returns
            // without having called LoadData, unless one of the helpers throws.
            while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // A dead service is probed first, except while the session is initializing.
                    if (!SessionInstance.IsServiceAlive &&
                        !SessionInstance.IsInitializing)
                    {
                        // continue checks the loop condition again with whatever nRetries
                        // ForceCheckAlive left.
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                        continue;
                    }

                    // The object is identified to the server by OID, ParentId and ServerObjectId
                    // together.
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionData data = GetChannel().Reload(OID, ParentId, ServerObjectId);
                    // For a loaded resource object, LoadData returns at once, so a reload leaves
                    // its local state as it was.
                    LoadData(data);

                    // Marking the service alive only after LoadData means a failure inside the
                    // load leaves the flag unchanged.
                    SessionInstance.IsServiceAlive = true;
                    return;      // good case, leave loop
                }
                #region CommunicationExveption handling
                catch (System.ServiceModel.CommunicationException exp)
                {
                    // Communication and socket failures are passed to the helper and the loop
                    // tries again; other exceptions are logged and rethrown at once.
                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, exp, SessionInstance);
                }
                // Since OIB-Proxy version 4.22 the SocketException is thrown directly after a failed connection 
                // try. This occures for example if CameraManager2 is powered off or if it is replaced 
                // by CameraManager. Even after the replacement every request of the proxy throws a
                // SocketException until the proxy is restarted. This especially happens in CHECK 
                // attribution 20690, if the CMT2Stations are reconncecting while CMT2OnlinePanelWork is started. 
                // Since CameraManager2 is a fictive station now, this will be "fixed" only for the HMI's
                // proxy by this change.
                // 
                catch (System.Net.Sockets.SocketException exp)
                {
                    // Same retry path as the CommunicationException handler above.
                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, exp, SessionInstance);
                }
                #endregion
                catch (System.Exception exp)
                {
                    // Any other exception ends the retry loop immediately.
                    Logging.Logger.DoLog("ProductionData.Reload(): Got exception!", Logging.Logger.LogLevel.Error, exp);
                    throw;
                }                
            }        
        }

        #endregion // IObject

        #region Event handling
        /// <summary>
        /// Handles a local Add on the dictionary by adding the key and value on the server within a
        /// transaction scope.
        /// </summary>
        private int OnRecipeInformationAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            // Each handler returns -1; no code in this file returns any other value.
            int cancelRemaining = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new TransactionScope(SessionInstance))
            {
                // Key and value are both checked against this object's session before their OIDs
                // are sent.
                ValidateObjectSessionInstances((Identity)args.Key);
                ValidateObjectSessionInstances(args.Value);
                // Only OIDs travel: the key Identity's OID and the value's OID, next to this
                // object's three ids.
                GetChannel().RecipeInformationAdd(OID, ParentId, ServerObjectId, ((Identity)args.Key).OID, ((RecipeProductionInfo)args.Value).OID);
                // If the channel call throws, Commit is skipped and the scope is disposed without
                // it.
                scope.Commit();
            }
            return cancelRemaining;
        }

        /// <summary>
        /// Handles a local Remove by sending only the key's OID; unlike the add handler, no session
        /// check is made.
        /// </summary>
        private int OnRecipeInformationRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            int cancelRemaining = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new TransactionScope(SessionInstance))
            {
                // The server removes by key OID alone; the value is not sent.
                GetChannel().RecipeInformationRemove(OID, ParentId, ServerObjectId, ((Identity)args.Key).OID);
                scope.Commit();
            }
            return cancelRemaining;
        }

        /// <summary>
        /// Handles a local Clear; the server call takes no keys and clears the whole collection
        /// there.
        /// </summary>
        private int OnRecipeInformationClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            int cancelRemaining = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new TransactionScope(SessionInstance))
            {
                // Only this object's three ids are sent.
                GetChannel().RecipeInformationClear(OID, ParentId, ServerObjectId);
                scope.Commit();
            }
            return cancelRemaining;
        }
        #endregion // Event handling

        #region Notification handling -> step 1 : Process everything but my own properties and varaibles
        /// <summary>
        /// Logging wrapper around InternalFindObject; the result is whatever that method returns.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject obj = null;
            // Only this start message is gated by IsDebugEnabled; the result messages in the
            // finally block are always written.
            if (Logging.Logger.IsDebugEnabled) Logging.Logger.DoLog("Starting ProductionData[{1}]:FindObject({0})", nOid, OID);
            try
            {
                obj = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                // The exception is logged here, and then the finally block also logs "did not
                // find", since obj is still null.
                Logging.Logger.DoLog("ProductionData.FindObject(): Got exception!", Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (obj != null)
                {
                    // The message names the runtime type of the object found.
                    Logging.Logger.DoLog("ProductionData[{2}].FindObject({0}) found object type: {1}", nOid, obj.GetType().Name, OID);
                }
                else
                {
                    Logging.Logger.DoLog("ProductionData[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
            // Null means neither this object, the dictionary, its contents nor the hook matched.
            return obj;
        }

        /// <summary>
        /// Logging wrapper around InternalFindObjectDeep, with the same logging pattern as
        /// FindObject.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject obj = null;
            if (Logging.Logger.IsDebugEnabled) Logging.Logger.DoLog("Starting ProductionData[{1}]:FindObjectDeep({0})", nOid, OID);
            
            try
            {
                // The deep variant searches in the same order as InternalFindObject but calls the
                // deep search on the dictionary.
                obj = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logging.Logger.DoLog("ProductionData.FindObjectDeep(): Got exception!", Logging.Logger.LogLevel.Error, ex);
                // As in FindObject, the finally block still runs and logs a miss after this error.
                throw;
            }
            finally
            {
                if (obj != null)
                {
                    Logging.Logger.DoLog("ProductionData[{2}].FindObjectDeep({0}) found object type: {1}", nOid, obj.GetType().Name, OID);
                }
                else
                {
                    // Written for both a true miss and an exception, since obj is null in both
                    // cases.
                    Logging.Logger.DoLog("ProductionData[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
            return obj;
        }

        /// <summary>
        /// Collects server objects under this object into dictServerObjects, which the caller owns
        /// and may already hold entries.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Checked here so a null dictionary fails with a named argument and not inside the
            // traversal, and the Count read in finally is safe.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");

            if (Logging.Logger.IsDebugEnabled) Logging.Logger.DoLog("Starting ProductionData[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            try
            {
                // The hierarchy level is raised inside the internal method, not here.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logging.Logger.DoLog("ProductionData.GetChildServerObjects(): Got exception!", Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Count is the size of the whole dictionary, including entries it held before this
                // call, not just those added here.
                Logging.Logger.DoLog("ProductionData[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Fills childObjects with this object and its sub-objects; unlike the other wrappers it
        /// writes no log on success.
        /// </summary>
        public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            try
            {
                // The caller's list is appended to; nothing already in it is removed.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logging.Logger.DoLog("ProductionData.GetChildSubObjects(): Got exception!", Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Logging wrapper around InternalFindServerObject, which looks only in the dictionary's
        /// contents and the hook, not at this object.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject obj = null;
            if (Logging.Logger.IsDebugEnabled) Logging.Logger.DoLog("Starting ProductionData[{1}]:FindServerObject({0})", nServerObjectId, OID);
            try
            {
                // Searched by server object id, not by OID.
                obj = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logging.Logger.DoLog("ProductionData.FindServerObject(): Got exception!", Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (obj != null)
                {
                    Logging.Logger.DoLog("ProductionData[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, obj.GetType().Name, OID);
                }
                else
                {
                    Logging.Logger.DoLog("ProductionData[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }
            return obj;
        }
        #endregion // Notification step 1

        #region Main path overrides
        /// <summary>
        /// Logging wrapper returning whether nOid is this object, the dictionary, or anything in it
        /// or the hook.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool bIsReferenced = false;
            if (Logging.Logger.IsDebugEnabled) Logging.Logger.DoLog("Starting ProductionData[{1}]:IsReferencedInHierarchy({0})", nOid, OID);

            try
            {
                // The result stays false if the internal call throws, and the finally block logs
                // that false before the rethrow.
                bIsReferenced = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logging.Logger.DoLog("ProductionData.IsReferencedInHierarchy(): Got exception!", Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Written on every call, not only when debug logging is enabled.
                Logging.Logger.DoLog("ProductionData[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferenced, OID);
            }
            return bIsReferenced;
        }
        #endregion // Main path overrides

        #region IUndo 

        /// <summary>
        /// Undo handles only the first property of the operation; any further properties in it are
        /// left alone.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Note this is only called on a top level object
            // It is assumed at least one property stores the OID of the object

            // Reference the active properties updated
            UndoProperty property = operation[0];
 
            // Create a varibles for the component members of the undo property for speed
            Types.PropertyId propertyId  = property.Id;
            // The value is copied out and written back after the switch, so the hook's return
            // value replaces the stored one.
            object val = property.Value;

            // The switch has only a default case, so every property id goes to OnCustomUndo.
            switch (propertyId)
            {
                default:
                    // OnCustomUndo receives the property id and the current value and returns the
                    // value to store.
                    val = OnCustomUndo(propertyId, val);
                    break;

            } // switch

            // Set properties out of component bits
            property.Value = val;
        }
        #endregion

        #region Recursive optimization 

        /// <summary>
        /// Search order is this object, then the dictionary's contents, then the dictionary itself,
        /// then the hook; the first match wins.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            try
            {
                // Example: if nOid equals this object's OID, this is returned even if an object in
                // the dictionary has the same OID.
                if (OID == nOid)
                {
                    return this;
                }
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject oResult = null;
                if (_fieldRecipeInformation != null)
                {
                    // Contents are searched before the dictionary's own OID is compared.
                    oResult = ((InternalIObject)_fieldRecipeInformation).InternalFindObject(nOid);
                    if (oResult != null)
                    {
                        return oResult;
                    }
                    // The dictionary proxy has its own OID and can itself be the match.
                    if( ((IObject)_fieldRecipeInformation).OID == nOid )
                    {
                        return _fieldRecipeInformation;
                    }
                }
                // Reached only when nothing above matched; the hook's result, null included, is
                // returned as it is.
                oResult = OnInternalFindObject(nOid);
                return oResult;
            }
            catch (Exception ex)
            {
                Logging.Logger.DoLog("ProductionData.InternalFindObject(): Got exception!", Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Same order as InternalFindObject, using the deep search on the dictionary.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject oResult = null;
                if (OID == nOid)
                {
                    return this;
                }
                if (_fieldRecipeInformation != null)
                {
                    // The deep search on the dictionary replaces the shallow one; otherwise the
                    // steps match InternalFindObject.
                    oResult = ((InternalIObject)_fieldRecipeInformation).InternalFindObjectDeep(nOid);
                    if (oResult != null)
                    {
                        return oResult;
                    }
                    if( ((IObject)_fieldRecipeInformation).OID == nOid )
                    {
                        return _fieldRecipeInformation;
                    }
                }
                // Reached only when neither this object nor the dictionary matched.
                oResult = OnInternalFindObjectDeep(nOid);
                return oResult;
            }
            catch (Exception ex)
            {
                Logging.Logger.DoLog("ProductionData.InternalFindObjectDeep(): Got exception!", Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Unlike the OID searches, this object and the dictionary's own id are not compared; only
        /// the dictionary's contents and the hook are checked.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                // look into items by my own
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject oResult = null;
                if (_fieldRecipeInformation != null)
                {
                    // Skipped when the dictionary has not been created yet.
                    oResult = ((InternalIObject)_fieldRecipeInformation).InternalFindServerObject(nServerObjectId);
                    if (oResult != null)
                    {
                        return oResult;
                    }
                }
                // The hook's result is returned even when it is null.
                oResult = OnInternalFindServerObject(nServerObjectId);
                return oResult;
            }
            catch (Exception ex)
            {
                Logging.Logger.DoLog("ProductionData.InternalFindServerObject(): Got exception!", Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Adds server objects under this object to dictServerObjects, passing a hierarchy level
        /// one deeper than the one received.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // Example: called with level 2, both the dictionary and the hook receive level 3.
                nHierarchyLevel++;
                // process own items
                if (_fieldRecipeInformation != null && !((IObject)_fieldRecipeInformation).IsResourceObject)
                {
                    ((InternalIObject)_fieldRecipeInformation).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // The hook runs even when the dictionary was skipped as a resource object or was
                // never created.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logging.Logger.DoLog("ProductionData.InternalGetChildServerObjects(): Got exception!", Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Appends this object first, then the dictionary's sub-objects, then whatever the hook
        /// adds.
        /// </summary>
        public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                // This object goes into the list before its descendants, so parents come before
                // their children.
                childObjects.Add(this);

                // process own items
                if (_fieldRecipeInformation != null && !((IObject)_fieldRecipeInformation).IsResourceObject && !((IObject)_fieldRecipeInformation).IsNamedObject)
                {
                    ((InternalIObject)_fieldRecipeInformation).InternalGetChildSubObjects(childObjects);
                }

                // Runs whether or not the dictionary was skipped as a resource or named object.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logging.Logger.DoLog("ProductionData.InternalGetChildSubObjects(): Got exception!", Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Uses the same order as InternalFindObject, returning true at the first match.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // A match on this object's own OID counts as referenced.
                if (OID == nOid)
                {
                    return true;
                }

                if (_fieldRecipeInformation != null)
                {
                    // The dictionary's contents are checked before its own OID.
                    if (((InternalIObject)_fieldRecipeInformation).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (((IObject)_fieldRecipeInformation).OID == nOid)
                    {
                        return true;
                    }
                }
                // False comes only from the hook, after this object, the dictionary and its
                // contents have all failed to match.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logging.Logger.DoLog("ProductionData.InternalIsReferencedInHierarchy(): Got exception!", Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
    }
}

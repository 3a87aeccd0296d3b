/*
 * Keeps a client-side copy of one "next manufactured recipe" record and mirrors each change to a
 * remote service. The copy holds three display strings, a bitset of selection reasons and two
 * lists of board-array items. Changes go to the service first. Each property setter and list
 * change handler makes its service call inside a session transaction, and the setters record the
 * old value with the rollback manager so Undo can restore it. Changes from the service arrive as
 * whole data objects through LoadData, which fills the lists the first time and syncs them on
 * later loads, or as create, delete and update notifications routed to the matching list or field.
 * Lookups over the object tree check this object, then BoardArray, then Board2Array, then a custom
 * hook.
 */
using System.Collections.Generic;
using ContractBase = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using ContractData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Notifications = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using ServiceContracts = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Logger = Cyretix.As.Oib.Common.Proxy.Logging.Logger;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    
    
    /// <summary>Used to encapsulate data for NextManufacturedRecipeDataPS data transfer.</summary>
    [System.Serializable]
    public sealed class NextManufacturedRecipeDataPS : ProxyArch.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo {
        
        /// <summary>
        /// Holds the selection-reason bitset; the RangeValue attribute on its property limits it to
        /// 0 to 7, so only the lowest three bits can be set.
        /// </summary>
        private int _fieldReasonForRecipeSelection;
        
        /// <summary>
        /// The list exposed as BoardArray; it stays null until a constructor or the first LoadData
        /// creates it, and the lookup methods below check for null before using it.
        /// </summary>
        private ProxyArch.Collections.ListProxy<NextManufacturedBoardArrayData> _fieldBoardArray;
        
        /// <summary>
        /// The list exposed as Board2Array, created and filled the same way as the BoardArray list
        /// but under its own association id and its own change handlers.
        /// </summary>
        private ProxyArch.Collections.ListProxy<NextManufacturedBoardArrayData> _fieldBoard2Array;
        
        /// <summary>
        /// The string fields start as "" so the setters' Equals check has an instance to call on
        /// before any data is loaded.
        /// </summary>
        private string _fieldRecipeDisplayPath = "";
        
        private string _fieldProductionScheduleElementID = "";
        
        private string _fieldSetupDisplayPath = "";
        
        /// <summary>
        /// Runs without a session argument, so the base constructor picks the session; the obsolete
        /// message says this only works with a single adapter.
        /// </summary>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use NextManufacturedRecipeDataPS(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public NextManufacturedRecipeDataPS(string strRecipeDisplayPath, string strProductionScheduleElementID, int? nReasonForRecipeSelection, string strSetupDisplayPath) {
            // Null strings and a null reason are not sent, so the service keeps its own defaults
            // for those fields.
            CreateWithInitialData(strRecipeDisplayPath, strProductionScheduleElementID, nReasonForRecipeSelection, strSetupDisplayPath,
                "NextManufacturedRecipeDataPS(string strRecipeDisplayPath,string strProductionScheduleElementID,int? nReasonForRecipeSelection,string strSetupDisplayPath): Got exception!");
        }
        
        /// <summary>
        /// Same as the constructor above, but it binds the object to the given session before the
        /// service creation call runs.
        /// </summary>
        public NextManufacturedRecipeDataPS(string strRecipeDisplayPath, string strProductionScheduleElementID, int? nReasonForRecipeSelection, string strSetupDisplayPath, ProxyArch.Objects.Session session) : base(session) {
            // The message passed here is only logged if the creation call throws something other
            // than a communication or socket error.
            CreateWithInitialData(strRecipeDisplayPath, strProductionScheduleElementID, nReasonForRecipeSelection, strSetupDisplayPath,
                "NextManufacturedRecipeDataPS(string strRecipeDisplayPath,string strProductionScheduleElementID,int? nReasonForRecipeSelection,string strSetupDisplayPath, ProxyArch.Session session): Got exception!");
        }
        
        /// <summary>
        /// Creates a blank record on the service with default values; like the other obsolete
        /// constructor it gets its session from the base constructor.
        /// </summary>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use NextManufacturedRecipeDataPS(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public NextManufacturedRecipeDataPS() {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting NextManufacturedRecipeDataPS()", new object[0]);
            }
            // The service's Create result is loaded into this object inside the retry loop, so a
            // communication failure repeats both the create and the load.
            CallWithRetry(() => LoadData(GetChannel().Create()), "NextManufacturedRecipeDataPS(): Got exception!");
        }
        
        /// <summary>
        /// Creates a blank record through the given session; this is the form to use when more than
        /// one adapter is connected.
        /// </summary>
        public NextManufacturedRecipeDataPS(ProxyArch.Objects.Session session) : base(session) {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting NextManufacturedRecipeDataPS()", new object[0]);
            }
            CallWithRetry(() => LoadData(GetChannel().Create()), "NextManufacturedRecipeDataPS(ProxyArch.Session session): Got exception!");
        }
        
        /// <summary>
        /// Builds a proxy for data that a parent already fetched, so no service call is made; the
        /// object is linked to its parent, loaded, and then registered in the parent's sub-object
        /// cache.
        /// </summary>
        internal NextManufacturedRecipeDataPS(ContractData.NextManufacturedRecipeDataPS data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session) : base(session) {
            // The parent link is set before LoadData so loading and list creation already see the
            // parent.
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Like the constructor above but also records the association id that links this object to
        /// its parent; OnUpdatedAssociation later sends that id to the service.
        /// </summary>
        internal NextManufacturedRecipeDataPS(ContractData.NextManufacturedRecipeDataPS data, ProxyArch.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session) : base(session) {
            // Only the second flag differs from the data-only constructor; the meaning of the
            // flags lies in the base class.
            SetParent(parent, false, true);
            LoadData(data);
            // Stored after LoadData, so nothing during loading sees this association id.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Builds the object from a create notification that another client's change raised, not
        /// from a data object; it never calls LoadData and marks itself loaded by hand.
        /// </summary>
        internal NextManufacturedRecipeDataPS(ProxyArch.Interfaces.IObject parent, Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session) : base(session, notificationCreate) {
            SetParent(parent, false, true);
            UpdateObjectType(ProxyTypes.ObjectType.NextManufacturedRecipeDataPS);
            // A create notification may carry the initial property values; applying them here
            // fills the string and reason fields.
            if (notificationCreate.NotificationUpdate != null) {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // The lists are created empty with their change handlers, because a create
            // notification carries no list contents.
            _fieldBoardArray = CreateBoardArrayList();
            _fieldBoard2Array = CreateBoard2ArrayList();
            // Set by hand since LoadData, which normally sets this flag, is never called on this
            // path.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Builds an empty, loaded object for an association id without any data; both lists are
        /// created empty with handlers and every field keeps its initial value.
        /// </summary>
        internal NextManufacturedRecipeDataPS(ProxyArch.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session) : base(session) {
            SetParent(parent, false, true);
            UpdateObjectType(ProxyTypes.ObjectType.NextManufacturedRecipeDataPS);
            _fieldBoardArray = CreateBoardArrayList();
            _fieldBoard2Array = CreateBoard2ArrayList();
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>Display Path of the recipe to produced next.</summary>
        [ProxyArch.Attributes.RangeValue(200)]
        [System.ComponentModel.DefaultValue("")]
        [ProxyArch.Attributes.Documentation("Display Path of the recipe to produced next.")]
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public string RecipeDisplayPath {
            // Returns the local copy; the value only changes through the setter, LoadData, an
            // update notification or Undo.
            get {
                return _fieldRecipeDisplayPath;
            }
            // Assigning the value it already has returns at once, with no service call and no
            // transaction.
            set {
                if (_fieldRecipeDisplayPath.Equals(value)) {
                    return;
                }
                // The transaction commits only if the retried call returns; if it throws, the
                // using block disposes the scope without reaching Commit.
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance)) {
                    // Order matters: the service call runs first, so if it throws, neither the
                    // rollback record nor the local field changes.
                    CallWithRetry(() => {
                        GetChannel().set_RecipeDisplayPath_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                        // Records the old value under this property's id; Undo later finds that id
                        // and writes the value back into the field.
                        RollbackManager.Set(_fieldRecipeDisplayPath, ProxyTypes.PropertyId.NextManufacturedRecipeDataPS_RecipeDisplayPath, this);
                        _fieldRecipeDisplayPath = value;
                    }, "NextManufacturedRecipeDataPS:string RecipeDisplayPath: Got exception!");
                    // Also reached when CallWithRetry uses up its retry attempts and returns
                    // without running the call, so the commit can happen with the field unchanged.
                    scope.Commit();
                }
            }
        }
        
        /// <summary>Production Schedule element ID that conatins the recipe to be produced next.</summary>
        [ProxyArch.Attributes.RangeValue(200)]
        [System.ComponentModel.DefaultValue("")]
        [ProxyArch.Attributes.Documentation("Production Schedule element ID that conatins the recipe to be produced next.")]
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public string ProductionScheduleElementID {
            // Returns the local copy of the schedule element ID, kept in step the same ways as
            // RecipeDisplayPath.
            get {
                return _fieldProductionScheduleElementID;
            }
            // Follows the same steps as the RecipeDisplayPath setter: skip when equal, call the
            // service, record the old value, then assign.
            set {
                if (_fieldProductionScheduleElementID.Equals(value)) {
                    return;
                }
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance)) {
                    CallWithRetry(() => {
                        // Sends the object's OID, parent id and server object id along with the
                        // new value so the service can locate the record.
                        GetChannel().set_ProductionScheduleElementID_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                        RollbackManager.Set(_fieldProductionScheduleElementID, ProxyTypes.PropertyId.NextManufacturedRecipeDataPS_ProductionScheduleElementID, this);
                        _fieldProductionScheduleElementID = value;
                    }, "NextManufacturedRecipeDataPS:string ProductionScheduleElementID: Got exception!");
                    // Committed only if CallWithRetry returns; an exception other than a handled
                    // communication error leaves it uncommitted.
                    scope.Commit();
                }
            }
        }
        
        /// <summary>Bitset of reasons for the recipe selection.</summary>
        [ProxyArch.Attributes.RangeValue(0, 7)]
        [System.ComponentModel.DefaultValue(0)]
        [ProxyArch.Attributes.Documentation("Bitset of reasons for the recipe selection.")]
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public int ReasonForRecipeSelection {
            // Returns the stored bitset; for example 5 is binary 101, so the first and third
            // reason bits are set.
            get {
                return _fieldReasonForRecipeSelection;
            }
            // The Equals check compares the int values, so assigning the same number skips the
            // service call.
            set {
                if (_fieldReasonForRecipeSelection.Equals(value)) {
                    return;
                }
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance)) {
                    CallWithRetry(() => {
                        // The bitset is sent to the service as one int; this setter does not check
                        // the 0 to 7 range.
                        GetChannel().set_ReasonForRecipeSelection_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                        // The old int is recorded boxed, which is why Undo casts it back with
                        // (int).
                        RollbackManager.Set(_fieldReasonForRecipeSelection, ProxyTypes.PropertyId.NextManufacturedRecipeDataPS_ReasonForRecipeSelection, this);
                        _fieldReasonForRecipeSelection = value;
                    }, "NextManufacturedRecipeDataPS:int ReasonForRecipeSelection: Got exception!");
                    scope.Commit();
                }
            }
        }
        
        /// <summary>Display Path of the setup to be produced next.</summary>
        [ProxyArch.Attributes.RangeValue(200)]
        [System.ComponentModel.DefaultValue("")]
        [ProxyArch.Attributes.Documentation("Display Path of the setup to be produced next.")]
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public string SetupDisplayPath {
            // Returns the local copy of the setup display path.
            get {
                return _fieldSetupDisplayPath;
            }
            // Uses the same skip, call, record, assign order as the other setters, so a failed
            // service call leaves the field unchanged.
            set {
                if (_fieldSetupDisplayPath.Equals(value)) {
                    return;
                }
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance)) {
                    CallWithRetry(() => {
                        // The value goes to the service before the local field changes, so reads
                        // of the property during the call still return the old value.
                        GetChannel().set_SetupDisplayPath_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                        RollbackManager.Set(_fieldSetupDisplayPath, ProxyTypes.PropertyId.NextManufacturedRecipeDataPS_SetupDisplayPath, this);
                        _fieldSetupDisplayPath = value;
                    }, "NextManufacturedRecipeDataPS:string SetupDisplayPath: Got exception!");
                    // The scope stays open across every retry attempt and is committed once, after
                    // the loop ends.
                    scope.Commit();
                }
            }
        }
        
        /// <summary>Board Array that is planed to be produced.</summary>
        [ProxyArch.Attributes.Documentation("Board Array that is planed to be produced.")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.CollectionType("NextManufacturedBoardArrayData", ProxyArch.Attributes.CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.Object, ProxyTypes.PropertyId.NextManufacturedBoardArrayDataCollection_Token1)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
        public ProxyArch.Collections.ListProxy<NextManufacturedBoardArrayData> BoardArray {
            // Returns the live list; adding, removing, clearing, swapping and moving items through
            // it reach the service through the OnBoardArray handlers wired up in
            // CreateBoardArrayList.
            get {
                return _fieldBoardArray;
            }
        }
        
        /// <summary>Board Array that is planed to be produced in synchronous dual conveyor.</summary>
        [ProxyArch.Attributes.Documentation("Board Array that is planed to be produced in synchronous dual conveyor.")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.CollectionType("NextManufacturedBoardArrayData", ProxyArch.Attributes.CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.Object, ProxyTypes.PropertyId.NextManufacturedBoardArrayDataCollection_Token1)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
        public ProxyArch.Collections.ListProxy<NextManufacturedBoardArrayData> Board2Array {
            // Returns the second live list, whose changes go through the OnBoard2Array handlers
            // and the Board2Array service calls.
            get {
                return _fieldBoard2Array;
            }
        }
        
        /// <summary>
        /// After .NET deserialization the object gets the session that is set up for
        /// deserialization, resource objects go back into the session's static cache, and parent
        /// links are rebuilt.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender) {
            SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
            // Only resource objects are cached here; the null check covers deserialization with no
            // session set up.
            if (_session != null && IsResourceObject) {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // Runs last so the parent links are restored after the session and cache are in place.
            SetParentsAfterDeserialization();
        }
        
        /// <summary>
        /// Builds the contract object from the non-null arguments, asks the service to create the
        /// record from it, and loads the result, all inside one transaction and the retry loop.
        /// </summary>
        private void CreateWithInitialData(string recipeDisplayPath, string productionScheduleElementID, int? reasonForRecipeSelection, string setupDisplayPath, string errorMessage) {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting NextManufacturedRecipeDataPS(strRecipeDisplayPath,strProductionScheduleElementID,nReasonForRecipeSelection,strSetupDisplayPath)", new object[0]);
            }
            using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance)) {
                CallWithRetry(() => {
                    // Built anew on each retry attempt, so a retried creation always sends the
                    // same values.
                    ContractData.NextManufacturedRecipeDataPS initialData = new ContractData.NextManufacturedRecipeDataPS();
                    if (recipeDisplayPath != null) {
                        initialData.RecipeDisplayPath = recipeDisplayPath;
                    }
                    if (productionScheduleElementID != null) {
                        initialData.ProductionScheduleElementID = productionScheduleElementID;
                    }
                    // The nullable int lets callers leave the reason unset; for example null sends
                    // no reason, while 3 sets the lowest two bits.
                    if (reasonForRecipeSelection.HasValue) {
                        initialData.ReasonForRecipeSelection = reasonForRecipeSelection.Value;
                    }
                    if (setupDisplayPath != null) {
                        initialData.SetupDisplayPath = setupDisplayPath;
                    }
                    // The service's reply, not initialData, is what gets loaded, so the values in
                    // this object come from the service.
                    LoadData(GetChannel().CreateWithInitialData(initialData));
                }, errorMessage);
                // Commit runs once after the retry loop returns; an exception that CallWithRetry
                // rethrows skips it.
                scope.Commit();
            }
        }
        
        /// <summary>
        /// Runs a service call under the object lock and repeats it on communication or socket
        /// errors until the session's retry limit is reached. The attempt counter is passed by
        /// reference to the helper methods, which are the only place it can change. When it reaches
        /// MaxNumberOfRetryAttempts the loop ends and this method returns without running the call
        /// or throwing.
        /// </summary>
        private void CallWithRetry(System.Action call, string errorMessage) {
            int attempt = 0;
            // The lock is held for every attempt, so other calls on this object that take
            // LockObject wait until the retry loop ends; LoadData can still take it again from
            // inside the call because the same thread already holds it.
            lock (LockObject) {
                while (attempt < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        // While the service is marked dead and the session is not initializing,
                        // the call is not tried; the helper checks whether the service is alive
                        // again and works on the counter instead.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                        } else {
                            call();
                            // A successful call marks the service alive, so later calls on this
                            // session try the service directly again.
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    } catch (System.ServiceModel.CommunicationException ex) {
                        // Communication errors are passed to the helper together with the counter
                        // rather than rethrown, and the loop tries again.
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                    } catch (System.Net.Sockets.SocketException ex) {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                    } catch (System.Exception ex) {
                        Logger.DoLog(errorMessage, Logger.LogLevel.Error, ex, new object[0]);
                        throw;
                    }
                }
            }
        }
        
        /// <summary>
        /// Creates the BoardArray list with its association id and the five OnBoardArray handlers
        /// that forward list changes to the service.
        /// </summary>
        private ProxyArch.Collections.ListProxy<NextManufacturedBoardArrayData> CreateBoardArrayList() {
            return CreateListWithHandlers(ProxyTypes.AssociationId.NextManufacturedRecipeDataPS_m_spBoardArray,
                OnBoardArrayAdding, OnBoardArrayRemoving, OnBoardArrayClearing, OnBoardArraySwapping, OnBoardArrayMoving);
        }
        
        /// <summary>
        /// Same as CreateBoardArrayList, but with the Board2Array association id and the
        /// OnBoard2Array handlers.
        /// </summary>
        private ProxyArch.Collections.ListProxy<NextManufacturedBoardArrayData> CreateBoard2ArrayList() {
            return CreateListWithHandlers(ProxyTypes.AssociationId.NextManufacturedRecipeDataPS_m_spBoard2Array,
                OnBoard2ArrayAdding, OnBoard2ArrayRemoving, OnBoard2ArrayClearing, OnBoard2ArraySwapping, OnBoard2ArrayMoving);
        }
        
        /// <summary>
        /// Builds a list owned by this object and subscribes the given handlers to its five change
        /// events; both list factories share it so both lists are set up the same way.
        /// </summary>
        private ProxyArch.Collections.ListProxy<NextManufacturedBoardArrayData> CreateListWithHandlers(ProxyTypes.AssociationId aid,
                ProxyArch.Collections.ListChangeEvent adding, ProxyArch.Collections.ListChangeEvent removing, ProxyArch.Collections.ListChangeEvent clearing,
                ProxyArch.Collections.ListChangeEvent swapping, ProxyArch.Collections.ListChangeEvent moving) {
            // The list gets this object as its owner and the association id; the two false flags
            // are passed through to ListProxy unchanged.
            ProxyArch.Collections.ListProxy<NextManufacturedBoardArrayData> list = new ProxyArch.Collections.ListProxy<NextManufacturedBoardArrayData>(SessionInstance, (ProxyArch.Interfaces.IObject)this, aid, false, false);
            list.ListAdding += adding;
            list.ListRemoving += removing;
            list.ListClearing += clearing;
            list.ListSwapping += swapping;
            list.ListMoving += moving;
            return list;
        }
        
        /// <summary>
        /// Lets the base class load generic data; data of any other contract type is ignored, with
        /// no error.
        /// </summary>
        internal override void LoadDataFromBase(ContractBase.ObjectBase data) {
            ContractData.NextManufacturedRecipeDataPS recipeData = data as ContractData.NextManufacturedRecipeDataPS;
            if (recipeData != null) {
                LoadData(recipeData);
            }
        }
        
        /// <summary>
        /// Copies a data object from the service into this proxy under the object lock. It sets the
        /// OID and base data, registers the object in the session cache, copies the four values,
        /// creates or syncs the two lists, and then marks the object loaded.
        /// </summary>
        internal void LoadData(ContractData.NextManufacturedRecipeDataPS data) {
            lock (LockObject) {
                // A resource object that is already loaded is never reloaded, so Reload and later
                // loads leave it unchanged.
                if (IsLoaded && IsResourceObject) {
                    return;
                }
                Logger.DoLog("Loading NextManufacturedRecipeDataPS with OID: {0}", new object[]{data.OID_Long});
                // Cleared first so the flag stays false until every step below has finished; an
                // exception part way leaves the object marked not loaded.
                IsLoaded = false;
                // Only a negative OID that the session has a mapping for is replaced; for example,
                // if MapOids maps -5 to 1200, both this object and the data object end up with OID
                // 1200.
                if (data.OID_Long < 0L && SessionInstance.MapOids.ContainsKey(data.OID_Long)) {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);
                base.LoadData(data);
                // Registered after SetOid, so the cache key is the mapped OID and not the negative
                // one.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                _fieldRecipeDisplayPath = data.RecipeDisplayPath;
                _fieldProductionScheduleElementID = data.ProductionScheduleElementID;
                _fieldReasonForRecipeSelection = data.ReasonForRecipeSelection;
                _fieldSetupDisplayPath = data.SetupDisplayPath;
                // On the first load each list is created and filled; on later loads the existing
                // list is synced so item objects that other code holds on to are reused.
                if (_fieldBoardArray == null) {
                    // Resource objects get a list with no association id and no change handlers,
                    // so changes to their lists are not sent to the service by this class.
                    _fieldBoardArray = IsResourceObject
                        ? new ProxyArch.Collections.ListProxy<NextManufacturedBoardArrayData>(SessionInstance, (ProxyArch.Interfaces.IObject)this, false, false)
                        : CreateBoardArrayList();
                    FillList(_fieldBoardArray, data.BoardArray, ProxyTypes.AssociationId.NextManufacturedRecipeDataPS_m_spBoardArray);
                } else {
                    // A later load whose data has a null BoardArray clears the local list through
                    // SyncList.
                    SyncList(_fieldBoardArray, data.BoardArray, ProxyTypes.AssociationId.NextManufacturedRecipeDataPS_m_spBoardArray);
                }
                if (_fieldBoard2Array == null) {
                    _fieldBoard2Array = IsResourceObject
                        ? new ProxyArch.Collections.ListProxy<NextManufacturedBoardArrayData>(SessionInstance, (ProxyArch.Interfaces.IObject)this, false, false)
                        : CreateBoard2ArrayList();
                    // Filled with the second association id so items created here are linked to
                    // Board2Array and not BoardArray.
                    FillList(_fieldBoard2Array, data.Board2Array, ProxyTypes.AssociationId.NextManufacturedRecipeDataPS_m_spBoard2Array);
                } else {
                    SyncList(_fieldBoard2Array, data.Board2Array, ProxyTypes.AssociationId.NextManufacturedRecipeDataPS_m_spBoard2Array);
                }
                // Resource objects also go into the static cache, the same cache that
                // OnDeserialization fills.
                if (IsResourceObject) {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                UpdateObjectType(ProxyTypes.ObjectType.NextManufacturedRecipeDataPS);
                // The completion hook runs before IsLoaded is set to true, so it still sees the
                // object as loading.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        
        /// <summary>
        /// Adds a proxy item for each data item, getting an existing one or creating a new one
        /// through ObjectInstanceHelper; a null list of items leaves the list empty.
        /// </summary>
        private void FillList(ProxyArch.Collections.ListProxy<NextManufacturedBoardArrayData> list, List<ContractData.NextManufacturedBoardArrayData> items, ProxyTypes.AssociationId aid) {
            if (items == null) {
                return;
            }
            foreach (ContractData.NextManufacturedBoardArrayData itemData in items) {
                // The list itself is passed as the item's parent, so each board-array item belongs
                // to the list and not directly to this object.
                NextManufacturedBoardArrayData item = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ContractData.NextManufacturedBoardArrayData, NextManufacturedBoardArrayData>(SessionInstance, itemData, (ProxyArch.Interfaces.IObject)list, aid, false);
                // AddInternal adds the item directly, without going through the adding handler, so
                // loading service data does not send it back to the service.
                list.AddInternal(item, -1L);
            }
        }
        
        /// <summary>
        /// Makes the local list match the data list in order. Items that CollectionHelper matches
        /// by position are reloaded in place, others are fetched or created, and the finished list
        /// replaces the old contents. A null data list clears it.
        /// </summary>
        private void SyncList(ProxyArch.Collections.ListProxy<NextManufacturedBoardArrayData> list, List<ContractData.NextManufacturedBoardArrayData> items, ProxyTypes.AssociationId aid) {
            if (items == null) {
                // ClearInternal empties the list without firing the clearing handler, so the
                // service is not told to clear.
                list.ClearInternal();
                return;
            }
            // Maps positions in the data list to existing proxy items that can be reused;
            // positions missing from the map get a new or cached item in the loop.
            Dictionary<long, NextManufacturedBoardArrayData> existingByIndex = ProxyArch.Collections.CollectionHelper.GetNewIndexesAndObjects<ContractData.NextManufacturedBoardArrayData, NextManufacturedBoardArrayData>(list, items);
            List<NextManufacturedBoardArrayData> synced = new List<NextManufacturedBoardArrayData>(items.Count);
            int index = 0;
            foreach (ContractData.NextManufacturedBoardArrayData itemData in items) {
                NextManufacturedBoardArrayData item;
                // The int index is converted to long for the lookup; for example, with a map
                // holding 0 and 1 and three data items, items 0 and 1 are reloaded and item 2
                // comes from the helper.
                if (existingByIndex.ContainsKey(index)) {
                    item = existingByIndex[index];
                    // A reused item is refreshed with the new data, so callers holding that item
                    // see the new values.
                    item.LoadData(itemData);
                } else {
                    item = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ContractData.NextManufacturedBoardArrayData, NextManufacturedBoardArrayData>(SessionInstance, itemData, (ProxyArch.Interfaces.IObject)list, aid, false);
                }
                synced.Add(item);
                index++;
            }
            // Passes the whole new order at once, so items missing from the data list drop out of
            // the local list.
            list.SyncInternal(synced);
        }
        
        /// <summary>
        /// Fetches the current state of this record from the service and loads it; because of the
        /// guard in LoadData this has no effect on a loaded resource object.
        /// </summary>
        public override void Reload() {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting NextManufacturedRecipeDataPS.Reload()", new object[0]);
            }
            CallWithRetry(() => {
                ContractData.NextManufacturedRecipeDataPS data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                LoadData(data);
            }, "NextManufacturedRecipeDataPS.Reload(): Got exception!");
        }
        
        /// <summary>
        /// Runs a list-change service call under the object lock inside a committed transaction and
        /// always returns -1L as the handler result; unlike CallWithRetry it does not retry.
        /// </summary>
        private long CallInTransaction(System.Action call) {
            using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance)) {
                // The lock sits inside the transaction, so the scope is opened before the lock is
                // taken and committed after it is released.
                lock (LockObject) {
                    call();
                }
                scope.Commit();
            }
            // The result is the same whatever the call did; an exception from the call skips both
            // Commit and this return.
            return -1L;
        }
        
        /// <summary>
        /// Sends a newly added item's OID to the service; the item's session is checked before the
        /// lock is taken, so an item from another session fails before any service call.
        /// </summary>
        private long OnBoardArrayAdding(object sender, ProxyArch.Collections.ListChangeArgs args) {
            using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance)) {
                ValidateObjectSessionInstances(args.Item);
                lock (LockObject) {
                    // The cast assumes the added item is a NextManufacturedBoardArrayData, and the
                    // service receives its OID and not a position.
                    GetChannel().BoardArrayAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((NextManufacturedBoardArrayData)args.Item).OID_Long);
                }
                scope.Commit();
            }
            return -1L;
        }
        
        /// <summary>
        /// Sends the item's position in BoardArray, looked up when the handler runs, so the service
        /// removes the item at that index.
        /// </summary>
        private long OnBoardArrayRemoving(object sender, ProxyArch.Collections.ListChangeArgs args) {
            return CallInTransaction(() => GetChannel().BoardArrayRemove_Long(OID_Long, ParentId_Long, ServerObjectId, BoardArray.IndexOf((NextManufacturedBoardArrayData)args.Item)));
        }
        
        /// <summary>
        /// Tells the service to empty BoardArray; no item details are sent.
        /// </summary>
        private long OnBoardArrayClearing(object sender, ProxyArch.Collections.ListChangeArgs args) {
            return CallInTransaction(() => GetChannel().BoardArrayClear_Long(OID_Long, ParentId_Long, ServerObjectId));
        }
        
        /// <summary>
        /// Passes the two values from the event args to the service unchanged as the swap
        /// arguments.
        /// </summary>
        private long OnBoardArraySwapping(object sender, ProxyArch.Collections.ListChangeArgs args) {
            return CallInTransaction(() => GetChannel().BoardArraySwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2));
        }
        
        /// <summary>
        /// Passes the two values from the event args to the service unchanged as the move
        /// arguments.
        /// </summary>
        private long OnBoardArrayMoving(object sender, ProxyArch.Collections.ListChangeArgs args) {
            return CallInTransaction(() => GetChannel().BoardArrayMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2));
        }
        
        /// <summary>
        /// Works the same as OnBoardArrayAdding but calls the Board2Array add operation, so an item
        /// added to the second list is stored in that association.
        /// </summary>
        private long OnBoard2ArrayAdding(object sender, ProxyArch.Collections.ListChangeArgs args) {
            using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance)) {
                ValidateObjectSessionInstances(args.Item);
                lock (LockObject) {
                    GetChannel().Board2ArrayAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((NextManufacturedBoardArrayData)args.Item).OID_Long);
                }
                scope.Commit();
            }
            return -1L;
        }
        
        /// <summary>
        /// Sends the item's position in Board2Array, not in BoardArray, looked up when the handler
        /// runs.
        /// </summary>
        private long OnBoard2ArrayRemoving(object sender, ProxyArch.Collections.ListChangeArgs args) {
            return CallInTransaction(() => GetChannel().Board2ArrayRemove_Long(OID_Long, ParentId_Long, ServerObjectId, Board2Array.IndexOf((NextManufacturedBoardArrayData)args.Item)));
        }
        
        /// <summary>
        /// Tells the service to empty Board2Array only; BoardArray is left as it is.
        /// </summary>
        private long OnBoard2ArrayClearing(object sender, ProxyArch.Collections.ListChangeArgs args) {
            return CallInTransaction(() => GetChannel().Board2ArrayClear_Long(OID_Long, ParentId_Long, ServerObjectId));
        }
        
        /// <summary>
        /// Sends the swap of two entries in Board2Array, passing the event values unchanged.
        /// </summary>
        private long OnBoard2ArraySwapping(object sender, ProxyArch.Collections.ListChangeArgs args) {
            return CallInTransaction(() => GetChannel().Board2ArraySwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2));
        }
        
        /// <summary>
        /// Sends the move within Board2Array, passing the event values unchanged.
        /// </summary>
        private long OnBoard2ArrayMoving(object sender, ProxyArch.Collections.ListChangeArgs args) {
            return CallInTransaction(() => GetChannel().Board2ArrayMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2));
        }
        
        /// <summary>
        /// Reports to the service, with retry, that this object's association changed, sending the
        /// association id stored by the constructors as an int.
        /// </summary>
        protected override void OnUpdatedAssociation() {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting NextManufacturedRecipeDataPS.OnUpdatedAssociation()", new object[0]);
            }
            CallWithRetry(() => GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid),
                "NextManufacturedRecipeDataPS.OnUpdatedAssociation(): Got exception!");
        }
        
        /// <summary>
        /// Gets the service channel for this contract from the session manager on every call, so
        /// each service call uses the session the object is bound to at that moment.
        /// </summary>
        private ServiceContracts.INextManufacturedRecipeDataPS GetChannel() {
            return ProxyArch.Objects.SessionManager.GetChannel<ServiceContracts.INextManufacturedRecipeDataPS>("INextManufacturedRecipeDataPS", SessionInstance);
        }
        
        /// <summary>
        /// Returns a channel and not this object, so callers of GetProxy get the service contract
        /// for this record.
        /// </summary>
        object ProxyArch.Interfaces.IProxy.GetProxy() {
            return GetChannel();
        }
        
        /// <summary>
        /// Routes a create notification to the list whose association id it carries; any other id
        /// goes to the custom hook. Both lists must already exist, because they are used here
        /// without a null check.
        /// </summary>
        internal override void ProcessCreateNotification(Notifications.NotificationCreateSubObject notificationCreate) {
            switch ((ProxyTypes.AssociationId)notificationCreate.AID_Int) {
            case ProxyTypes.AssociationId.NextManufacturedRecipeDataPS_m_spBoardArray:
                _fieldBoardArray.ProcessCreateNotification(notificationCreate);
                break;
            case ProxyTypes.AssociationId.NextManufacturedRecipeDataPS_m_spBoard2Array:
                _fieldBoard2Array.ProcessCreateNotification(notificationCreate);
                break;
            default:
                OnCustomProcessCreateNotification(notificationCreate);
                break;
            }
        }
        
        /// <summary>
        /// Offers the deleted OID to BoardArray first, then Board2Array, then the custom hook; the
        /// first one that reports handling it stops the search.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid) {
            if (_fieldBoardArray.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) {
                return true;
            }
            if (_fieldBoard2Array.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) {
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        
        /// <summary>
        /// Applies each packet in turn by property id, passing its version along with the new value
        /// so SetVersionAndUpdate can decide about the update; unknown ids go to the custom hook.
        /// </summary>
        internal override void ProcessUpdateNotification(Notifications.NotificationUpdate notificationUpdate) {
            foreach (Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets) {
                int version = packet.Version;
                switch ((ProxyTypes.PropertyId)packet.PropertyId_Int) {
                case ProxyTypes.PropertyId.NextManufacturedRecipeDataPS_RecipeDisplayPath:
                    // The new value is cast to the field's type, so a packet whose value has a
                    // different type throws InvalidCastException and the packets after it are not
                    // applied.
                    this.SetVersionAndUpdate<string>(ProxyTypes.PropertyId.NextManufacturedRecipeDataPS_RecipeDisplayPath, version, ref _fieldRecipeDisplayPath, (string)packet.NewValue);
                    break;
                case ProxyTypes.PropertyId.NextManufacturedRecipeDataPS_ProductionScheduleElementID:
                    this.SetVersionAndUpdate<string>(ProxyTypes.PropertyId.NextManufacturedRecipeDataPS_ProductionScheduleElementID, version, ref _fieldProductionScheduleElementID, (string)packet.NewValue);
                    break;
                case ProxyTypes.PropertyId.NextManufacturedRecipeDataPS_ReasonForRecipeSelection:
                    // Unboxes to int, so the packet must hold a boxed int; a boxed long here would
                    // throw.
                    this.SetVersionAndUpdate<int>(ProxyTypes.PropertyId.NextManufacturedRecipeDataPS_ReasonForRecipeSelection, version, ref _fieldReasonForRecipeSelection, (int)packet.NewValue);
                    break;
                case ProxyTypes.PropertyId.NextManufacturedRecipeDataPS_SetupDisplayPath:
                    this.SetVersionAndUpdate<string>(ProxyTypes.PropertyId.NextManufacturedRecipeDataPS_SetupDisplayPath, version, ref _fieldSetupDisplayPath, (string)packet.NewValue);
                    break;
                default:
                    OnCustomProcessUpdateNotification(packet);
                    break;
                }
            }
        }
        
        /// <summary>
        /// Casts the int OID to long and forwards it; every int fits in long, so the value is
        /// unchanged.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObject(int nOid) {
            return FindObject((long)nOid);
        }
        
        /// <summary>
        /// Wraps InternalFindObject with logging; the start message is written only with debug on,
        /// while the result message in finally is written whether the lookup found something, found
        /// nothing or threw.
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindObject(long nOid) {
            ProxyArch.Interfaces.IObject found = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting NextManufacturedRecipeDataPS[{1}]:FindObject({0})", new object[]{nOid, OID_Long});
            }
            try {
                found = InternalFindObject(nOid);
                return found;
            } catch (System.Exception ex) {
                Logger.DoLog("NextManufacturedRecipeDataPS.FindObject(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
            } finally {
                if (found != null) {
                    Logger.DoLog("NextManufacturedRecipeDataPS[{2}].FindObject({0}) found object type: {1}", new object[]{nOid, found.GetType().Name, OID_Long});
                } else {
                    Logger.DoLog("NextManufacturedRecipeDataPS[{1}].FindObject({0}) did not find Object", new object[]{nOid, OID_Long});
                }
            }
        }
        
        /// <summary>
        /// Forwards to the long overload with the OID widened, so the result is the same.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid) {
            return FindObjectDeep((long)nOid);
        }
        
        /// <summary>
        /// Wraps InternalFindObjectDeep in the same logging and rethrow steps as FindObject.
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindObjectDeep(long nOid) {
            ProxyArch.Interfaces.IObject found = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting NextManufacturedRecipeDataPS[{1}]:FindObjectDeep({0})", new object[]{nOid, OID_Long});
            }
            try {
                found = InternalFindObjectDeep(nOid);
                return found;
            } catch (System.Exception ex) {
                Logger.DoLog("NextManufacturedRecipeDataPS.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
            } finally {
                if (found != null) {
                    Logger.DoLog("NextManufacturedRecipeDataPS[{2}].FindObjectDeep({0}) found object type: {1}", new object[]{nOid, found.GetType().Name, OID_Long});
                } else {
                    Logger.DoLog("NextManufacturedRecipeDataPS[{1}].FindObjectDeep({0}) did not find Object", new object[]{nOid, OID_Long});
                }
            }
        }
        
        /// <summary>
        /// Collects server objects below this one into the caller's dictionary by calling
        /// InternalGetChildServerObjects, with logging around it.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            // Checked before anything else because the finally block below reads
            // dictServerObjects.Count and would fail on null.
            if (dictServerObjects == null) {
                throw new System.ArgumentNullException("dictServerObjects");
            }
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting NextManufacturedRecipeDataPS[{2}]:GetChildServerObjects({0},{1})", new object[]{bOnlyIncludeLoaded, nHierarchyLevel, OID_Long});
            }
            try {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            } catch (System.Exception ex) {
                Logger.DoLog("NextManufacturedRecipeDataPS.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
            } finally {
                // Logs the dictionary's total count, which includes entries the caller added
                // before this call.
                Logger.DoLog("NextManufacturedRecipeDataPS[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", new object[]{bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count});
            }
        }
        
        /// <summary>
        /// Fills the caller's list with this object and its sub-objects; a null list is rejected
        /// before the search starts.
        /// </summary>
        public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects) {
            if (childObjects == null) {
                throw new System.ArgumentNullException("childObjects");
            }
            try {
                InternalGetChildSubObjects(childObjects);
            } catch (System.Exception ex) {
                Logger.DoLog("NextManufacturedRecipeDataPS.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
        }
        
        /// <summary>
        /// Widens the int id to long and forwards it.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId) {
            return FindServerObject((long)nServerObjectId);
        }
        
        /// <summary>
        /// Wraps InternalFindServerObject with the same logging and rethrow steps as FindObject.
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId) {
            ProxyArch.Interfaces.IObject found = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting NextManufacturedRecipeDataPS[{1}]:FindServerObject({0})", new object[]{nServerObjectId, OID_Long});
            }
            try {
                found = InternalFindServerObject(nServerObjectId);
                return found;
            } catch (System.Exception ex) {
                Logger.DoLog("NextManufacturedRecipeDataPS.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
            } finally {
                if (found != null) {
                    Logger.DoLog("NextManufacturedRecipeDataPS[{2}].FindServerObject({0}) found object type: {1}", new object[]{nServerObjectId, found.GetType().Name, OID_Long});
                } else {
                    Logger.DoLog("NextManufacturedRecipeDataPS[{1}].FindServerObject({0}) did not find Object", new object[]{nServerObjectId, OID_Long});
                }
            }
        }
        
        /// <summary>
        /// Widens the int OID to long and forwards it.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid) {
            return IsReferencedInHierarchy((long)nOid);
        }
        
        /// <summary>
        /// Wraps InternalIsReferencedInHierarchy; the finally block logs false when the check
        /// throws, since referenced keeps its initial value then.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid) {
            bool referenced = false;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting NextManufacturedRecipeDataPS[{1}]:IsReferencedInHierarchy({0})", new object[]{nOid, OID_Long});
            }
            try {
                referenced = InternalIsReferencedInHierarchy(nOid);
                return referenced;
            } catch (System.Exception ex) {
                Logger.DoLog("NextManufacturedRecipeDataPS.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
            } finally {
                Logger.DoLog("NextManufacturedRecipeDataPS[{2}].IsReferencedInHierarchy({0}) returning: {1}", new object[]{nOid, referenced, OID_Long});
            }
        }
        
        /// <summary>
        /// Restores one field from a rollback record: only the first property in the operation is
        /// read, its id picks the field, and the stored old value is written back without any
        /// service call. Ids that belong to no field go to the custom hook.
        /// </summary>
        void ProxyArch.Interfaces.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation) {
            ProxyArch.Rollback.UndoProperty property = operation[0];
            ProxyTypes.PropertyId propertyId = property.Id;
            // The value is cast back to the field's type below, matching what the setters gave
            // RollbackManager.Set; strings come back as string, the reason as a boxed int.
            object originalValue = property.Value;
            switch (propertyId) {
            case ProxyTypes.PropertyId.NextManufacturedRecipeDataPS_RecipeDisplayPath:
                LogUndo(propertyId, _fieldRecipeDisplayPath, originalValue);
                _fieldRecipeDisplayPath = (string)originalValue;
                return;
            case ProxyTypes.PropertyId.NextManufacturedRecipeDataPS_ProductionScheduleElementID:
                LogUndo(propertyId, _fieldProductionScheduleElementID, originalValue);
                _fieldProductionScheduleElementID = (string)originalValue;
                return;
            case ProxyTypes.PropertyId.NextManufacturedRecipeDataPS_ReasonForRecipeSelection:
                // The int field is turned into a string only for the log message.
                LogUndo(propertyId, _fieldReasonForRecipeSelection.ToString(), originalValue);
                _fieldReasonForRecipeSelection = (int)originalValue;
                return;
            case ProxyTypes.PropertyId.NextManufacturedRecipeDataPS_SetupDisplayPath:
                LogUndo(propertyId, _fieldSetupDisplayPath, originalValue);
                _fieldSetupDisplayPath = (string)originalValue;
                return;
            default:
                OnCustomUndo(propertyId, originalValue);
                return;
            }
        }
        
        /// <summary>
        /// Writes one log line with the object type, OID, property id, current value and original
        /// value, tagged "Undo"; a null original value is logged as empty.
        /// </summary>
        private void LogUndo(ProxyTypes.PropertyId propertyId, string currentValue, object originalValue) {
            Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + currentValue + "] Orig Value = [" + (originalValue != null ? originalValue.ToString() : null) + "].", new object[]{"Undo"});
        }
        
        /// <summary>
        /// Widens the int OID to long and forwards it.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid) {
            return InternalFindObject((long)nOid);
        }
        
        /// <summary>
        /// Searches in a fixed order: this object, the BoardArray list itself, its contents, the
        /// Board2Array list itself, its contents, then the custom hook; the first match is
        /// returned.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindObject(long nOid) {
            try {
                if (OID_Long == nOid) {
                    return this;
                }
                ProxyArch.Interfaces.IObject found = null;
                // A list that was never created is skipped, so the search also works on an object
                // that has not loaded its lists yet.
                if (_fieldBoardArray != null) {
                    if (_fieldBoardArray.OID_Long == nOid) {
                        return _fieldBoardArray;
                    }
                    found = ((ProxyArch.Interfaces.InternalIObject)_fieldBoardArray).InternalFindObject(nOid);
                    if (found != null) {
                        return found;
                    }
                }
                if (_fieldBoard2Array != null) {
                    if (_fieldBoard2Array.OID_Long == nOid) {
                        return _fieldBoard2Array;
                    }
                    found = ((ProxyArch.Interfaces.InternalIObject)_fieldBoard2Array).InternalFindObject(nOid);
                    if (found != null) {
                        return found;
                    }
                }
                // Reached only when neither list holds the OID; the hook's result, null included,
                // is returned as it is.
                return OnInternalFindObject(nOid);
            } catch (System.Exception ex) {
                Logger.DoLog("NextManufacturedRecipeDataPS.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
        }
        
        /// <summary>
        /// Widens the int OID to long and forwards it.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid) {
            return InternalFindObjectDeep((long)nOid);
        }
        
        /// <summary>
        /// Same order as InternalFindObject, but each list is asked for a deep search of its
        /// contents.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid) {
            try {
                if (OID_Long == nOid) {
                    return this;
                }
                ProxyArch.Interfaces.IObject found = null;
                if (_fieldBoardArray != null) {
                    if (_fieldBoardArray.OID_Long == nOid) {
                        return _fieldBoardArray;
                    }
                    found = ((ProxyArch.Interfaces.InternalIObject)_fieldBoardArray).InternalFindObjectDeep(nOid);
                    if (found != null) {
                        return found;
                    }
                }
                if (_fieldBoard2Array != null) {
                    if (_fieldBoard2Array.OID_Long == nOid) {
                        return _fieldBoard2Array;
                    }
                    found = ((ProxyArch.Interfaces.InternalIObject)_fieldBoard2Array).InternalFindObjectDeep(nOid);
                    if (found != null) {
                        return found;
                    }
                }
                // Used only when no list matched; whatever the hook returns becomes the result.
                return OnInternalFindObjectDeep(nOid);
            } catch (System.Exception ex) {
                Logger.DoLog("NextManufacturedRecipeDataPS.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
        }
        
        /// <summary>
        /// Widens the int id to long and forwards it.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId) {
            return InternalFindServerObject((long)nServerObjectId);
        }
        
        /// <summary>
        /// Does not compare the id with this object's own ids; only the two lists and then the
        /// custom hook are searched, in that order.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId) {
            try {
                ProxyArch.Interfaces.IObject found = null;
                if (_fieldBoardArray != null) {
                    found = ((ProxyArch.Interfaces.InternalIObject)_fieldBoardArray).InternalFindServerObject(nServerObjectId);
                    if (found != null) {
                        return found;
                    }
                }
                if (_fieldBoard2Array != null) {
                    found = ((ProxyArch.Interfaces.InternalIObject)_fieldBoard2Array).InternalFindServerObject(nServerObjectId);
                    if (found != null) {
                        return found;
                    }
                }
                return OnInternalFindServerObject(nServerObjectId);
            } catch (System.Exception ex) {
                Logger.DoLog("NextManufacturedRecipeDataPS.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
        }
        
        /// <summary>
        /// Adds server objects found below this object to the dictionary, skipping lists that are
        /// resource objects.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            try {
                // Raised once before going down, so both lists and the hook get the same level;
                // for example, a call with level 2 passes 3 to each list and to the hook.
                nHierarchyLevel++;
                if (_fieldBoardArray != null && !_fieldBoardArray.IsResourceObject) {
                    ((ProxyArch.Interfaces.InternalIObject)_fieldBoardArray).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldBoard2Array != null && !_fieldBoard2Array.IsResourceObject) {
                    ((ProxyArch.Interfaces.InternalIObject)_fieldBoard2Array).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // Runs even when both lists were skipped, so the hook always gets the chance to
                // add its own entries.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            } catch (System.Exception ex) {
                Logger.DoLog("NextManufacturedRecipeDataPS.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
        }
        
        /// <summary>
        /// Adds this object first, then the contents of each list that is neither a resource nor a
        /// named object, then the hook's additions, so the parent always comes before its
        /// sub-objects.
        /// </summary>
        public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects) {
            try {
                childObjects.Add(this);
                if (_fieldBoardArray != null && !_fieldBoardArray.IsResourceObject && !_fieldBoardArray.IsNamedObject) {
                    ((ProxyArch.Interfaces.InternalIObject)_fieldBoardArray).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldBoard2Array != null && !_fieldBoard2Array.IsResourceObject && !_fieldBoard2Array.IsNamedObject) {
                    ((ProxyArch.Interfaces.InternalIObject)_fieldBoard2Array).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            } catch (System.Exception ex) {
                Logger.DoLog("NextManufacturedRecipeDataPS.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
        }
        
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        
        /// <summary>
        /// Returns true if the OID is this object's, either list's own OID, or found inside either
        /// list; otherwise the custom hook decides.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid) {
            try {
                if (OID_Long == nOid) {
                    return true;
                }
                if (_fieldBoardArray != null) {
                    if (_fieldBoardArray.OID_Long == nOid) {
                        return true;
                    }
                    if (((ProxyArch.Interfaces.InternalIObject)_fieldBoardArray).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                if (_fieldBoard2Array != null) {
                    if (_fieldBoard2Array.OID_Long == nOid) {
                        return true;
                    }
                    if (((ProxyArch.Interfaces.InternalIObject)_fieldBoard2Array).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                // Gets the final answer from the hook only after both lists, or their absence,
                // have been checked.
                return OnInternalIsReferencedInHierarchy(nOid);
            } catch (System.Exception ex) {
                Logger.DoLog("NextManufacturedRecipeDataPS.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
        }
    }
}

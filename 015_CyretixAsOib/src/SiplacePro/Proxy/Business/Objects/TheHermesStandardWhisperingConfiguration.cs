/*
 * Keeps a client-side copy of one remote configuration object: two boolean switches and an
 * int-keyed dictionary of lane configuration objects, with every change sent to a service channel.
 * Data arrives through LoadData, from server contract data at construction or Reload, and through
 * the ProcessCreate/Update/Delete notification methods, which keep the local copy in step with
 * changes made elsewhere. Writes, lane-based queries and server-computed port and interface
 * properties each call the channel inside the same loop: take LockObject, check the session's
 * liveness flags, call, and pass communication or socket failures to ReliableChannelHelper until
 * the session's retry limit is reached. Boolean writes record the old value with RollbackManager
 * so that IUndo.Undo can restore it, and edits to the dictionary go to the server through its
 * Adding, Removing and Clearing event handlers.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    /// <summary>
    /// Marked serializable, so every instance field is written with the object, including the
    /// dictionary proxy. After a binary round-trip, IDeserializationCallback.OnDeserialization
    /// attaches the copy to a session and re-links parents. NonServerObjectBase supplies the
    /// session, OID, parent and cache plumbing used throughout. IProxy exposes the service channel,
    /// and IUndo lets the rollback machinery restore the two boolean fields.
    /// </summary>
    [Serializable]
    sealed public class TheHermesStandardWhisperingConfiguration : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Local copy of the server's activation switch. It is written only by LoadData, by the
        /// IsActivated setter after a successful server call, by update notifications and by Undo.
        /// It starts at the CLR default of false, which matches the property's DefaultValue
        /// attribute.
        /// </summary>
        private System.Boolean _fieldIsActivated;
        /// <summary>
        /// Int-keyed collection proxy holding the lane configuration objects. It is created either
        /// by the notification and AddNew constructors or by LoadData when it is still null.
        /// Outside resource objects, its Adding, Removing and Clearing events are wired to the
        /// three handlers below, which send each edit to the server. The Find, GetChild and
        /// IsReferenced methods search it, and the notification methods route sub-object create and
        /// delete messages to it.
        /// </summary>
        private DictionaryProxy<int, TheHermesStandardWhisperingLaneConfiguration> _fieldCustomPortConfiguration;

        #region Business Rules

        /// <summary>
        /// Called by SetCustomTheHermesStandardPortNumber only after the server call's transaction
        /// has been committed. If the call throws, this hook is never reached. The lane and port
        /// arguments are accepted but not read; the whole effect is the BusinessRuleReload call.
        /// </summary>
        void OnSetCustomTheHermesStandardPortNumber_IntBusinessRuleCheck(ConveyorLaneType lane, Int32 portNumber)
        {
            // To ensure that the UI remains accurate this function forces the UI to refresh
            BusinessRuleReload();
        }

        /// <summary>
        /// Counterpart hook for SetCustomTheHermesStandardInterfaceId, run after its transaction
        /// commits. As with the port hook, both parameters are ignored and only BusinessRuleReload
        /// is called.
        /// </summary>
        void OnSetCustomTheHermesStandardInterfaceId_IntBusinessRuleCheck(ConveyorLaneType lane, System.String interfaceId)
        {
            // To ensure that the UI remains accurate this function forces the UI to refresh
            BusinessRuleReload();
        }

        #endregion

        #region IDeserializationCallback Members

        /// <summary>
        /// Runs after the serializer has rebuilt the whole object graph, so the fields and the
        /// collection are already filled when session and cache registration happen here.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object sender)
        {
            // A deserialized object has no session of its own, so it adopts the session that
            // Session.InitializingSessionForDeserialization currently holds. This must be set
            // before the cache registration below, which reads _session.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Only resource objects go into the session's static non-server cache, keyed by
            // OID_Long. If no initializing session is present, _session is null and registration
            // is skipped without error.
            if (_session != null && IsResourceObject)
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);

            // Restores the parent links for the object and its children after deserialization,
            // once the session is in place.
            SetParentsAfterDeserialization();
        }

        #endregion

        /// <summary>
        /// Its initializer runs before the body of every constructor, so a new object reports
        /// UseDefaultPorts as true until LoadData or an update notification says otherwise. This
        /// matches the DefaultValue(true) on the property.
        /// </summary>
        private System.Boolean _fieldUseDefaultPorts = true;

        /// <summary>
        /// Parameterless constructor that uses the base class's default session rather than one
        /// passed in. It asks the server to create a new object and loads the returned contract
        /// data, using the same retry loop as the session-taking overload.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TheHermesStandardWhisperingConfiguration(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public TheHermesStandardWhisperingConfiguration()
        {
            // The scope names this constructor in the logging context for every log line written
            // inside it, and it is disposed when the using block ends.
            using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("TheHermesStandardWhisperingConfiguration()"))
            {
                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting TheHermesStandardWhisperingConfiguration()");

                // The attempt count is shared with ReliableChannelHelper through ref parameters;
                // the loop below stops once it reaches SessionInstance.MaxNumberOfRetryAttempts.
                Int32 attempts = 0;
                // The whole retry loop, including the LoadData call, holds LockObject, so other
                // threads cannot run LoadData or a property call on this object while creation is
                // in progress.
                lock (LockObject)
                {
                    // Three exits: a successful Create returns, an unexpected exception is
                    // rethrown, or the attempt count reaches the session maximum and the loop
                    // simply ends.
                    while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // The server is skipped when the session is flagged as not alive,
                            // unless the session is still initializing. In that case
                            // ForceCheckAlive gets the attempt counter by reference and the loop
                            // tries again with continue.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                continue;
                            }
                            else
                            {
                                // Create asks the service to make the object and returns its
                                // contract data. LoadData then copies the OID, both booleans and
                                // the lane dictionary into this proxy.
                                LoadData(GetChannel().Create());
                                // A successful round-trip marks the session alive again, so later
                                // calls on any object of this session skip the ForceCheckAlive
                                // branch.
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            // WCF communication errors do not escape. They go to
                            // ReliableChannelHelper with the attempt counter by reference, and the
                            // while condition then decides whether another attempt is made.
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other exception type is logged at error level and rethrown
                            // unchanged, ending the retry loop at once.
                            Logger.DoLog("TheHermesStandardWhisperingConfiguration(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Preferred constructor. It binds to the given session through the base constructor before
        /// the retry loop, so SessionInstance and GetChannel resolve against that session's adapter
        /// when the object is created on the server.
        /// </summary>
        public TheHermesStandardWhisperingConfiguration(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) :
            base(session)
        {
            using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("TheHermesStandardWhisperingConfiguration(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting TheHermesStandardWhisperingConfiguration()");

                // Same retry protocol as the parameterless constructor: LockObject is held for the
                // whole loop and attempts is passed by reference to the helper methods.
                Int32 attempts = 0;
                lock (LockObject)
                {
                    while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Only a session marked dead and not initializing triggers a liveness
                            // check. During initialization the server is called even if the alive
                            // flag is false.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                continue;
                            }
                            else
                            {
                                // The server creates the object. LoadData, called while LockObject
                                // is already held, fills this instance from the returned contract
                                // data; the lock is re-entrant for the same thread.
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("TheHermesStandardWhisperingConfiguration(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        #region Constructor using contract data

        /// <summary>
        /// Builds a proxy from contract data the server already sent as part of a parent object. No
        /// server call is made here.
        /// </summary>
        internal TheHermesStandardWhisperingConfiguration(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TheHermesStandardWhisperingConfiguration data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) :
            base(session)
        {
            // The parent is set before loading. Unlike the association-id overload below, this
            // call passes true as the second argument of SetParent.
            SetParent(parent, true, true);
            LoadData(data);
            // The object is registered in the parent's sub-object cache only after LoadData has
            // set its OID and contents.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the constructor above, but for an object reached through a specific association
        /// of its parent. It passes false to SetParent and keeps the association id.
        /// </summary>
        internal TheHermesStandardWhisperingConfiguration(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TheHermesStandardWhisperingConfiguration data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) :
            base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // _aid is stored after LoadData. OnUpdatedAssociation later sends it to the server as
            // an int.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion

        #region Constructor using notification

        /// <summary>
        /// Builds a proxy from a server create notification. The base constructor receives the
        /// notification, and initial property values come from its optional update part rather than
        /// from contract data.
        /// </summary>
        internal TheHermesStandardWhisperingConfiguration(IObject parent, NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) :
            base(session, notificationCreate)
        {
            SetParent(parent, false, true);

            // Sets the object type explicitly, because this path never runs LoadData, which is
            // where the type is otherwise set.
            UpdateObjectType(ObjectType.TheHermesStandardWhisperingConfiguration);

            // Call ProcessUpdateNotification which will initialize all 
            // properties to the state they have on the server
            if (notificationCreate.NotificationUpdate != null)
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);

            // A one-entry list holding false, passed to the collection proxy to describe its
            // single int key. The same list is built in the AddNew constructor and in LoadData.
            List<bool> hasConfigurableSimpleKeys = new List<bool>();
            hasConfigurableSimpleKeys.Add(false);
            // The collection starts empty. Entries arrive later through ProcessCreateNotification,
            // which forwards matching association ids to it.
            _fieldCustomPortConfiguration = new DictionaryProxy<int, TheHermesStandardWhisperingLaneConfiguration>(SessionInstance, this, AssociationId.TheHermesStandardWhisperingConfiguration_m_spCustomPortConfiguration, false, hasConfigurableSimpleKeys);
            // Wiring the three events means local edits such as Add, Remove or Clear on the
            // collection are sent to the server by the handlers further down.
            _fieldCustomPortConfiguration.DictionaryAdding += new DictionaryChangeEvent(OnCustomPortConfigurationAdding);
            _fieldCustomPortConfiguration.DictionaryRemoving += new DictionaryChangeEvent(OnCustomPortConfigurationRemoving);
            _fieldCustomPortConfiguration.DictionaryClearing += new DictionaryChangeEvent(OnCustomPortConfigurationClearing);

            // The object counts as loaded without a LoadData call. It is then registered in the
            // parent's sub-object cache.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion

        #region Constructor without data (for AddNew-function

        /// <summary>
        /// Creates a fresh, server-less instance for an AddNew on a parent association. No contract
        /// data or server call is involved, so both booleans keep their field defaults (false and
        /// true) until something changes them.
        /// </summary>
        internal TheHermesStandardWhisperingConfiguration(IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) :
            base(session)
        {
            SetParent(parent, false, true);

            UpdateObjectType(ObjectType.TheHermesStandardWhisperingConfiguration);

            List<bool> hasConfigurableSimpleKeys = new List<bool>();
            hasConfigurableSimpleKeys.Add(false);
            _fieldCustomPortConfiguration = new DictionaryProxy<int, TheHermesStandardWhisperingLaneConfiguration>(SessionInstance, this, AssociationId.TheHermesStandardWhisperingConfiguration_m_spCustomPortConfiguration, false, hasConfigurableSimpleKeys);
            _fieldCustomPortConfiguration.DictionaryAdding += new DictionaryChangeEvent(OnCustomPortConfigurationAdding);
            _fieldCustomPortConfiguration.DictionaryRemoving += new DictionaryChangeEvent(OnCustomPortConfigurationRemoving);
            _fieldCustomPortConfiguration.DictionaryClearing += new DictionaryChangeEvent(OnCustomPortConfigurationClearing);
            // The association id is kept so that OnUpdatedAssociation can report it to the server.
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }


        #endregion

        #region Load-specific data functions

        /// <summary>
        /// Generic entry point used by base-class code. Only contract data of this object's own
        /// type is loaded; data of any other type, or null, is ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // The as-cast check makes a mismatched type a no-op, where a direct cast would throw.
            if (data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TheHermesStandardWhisperingConfiguration != null)
                LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TheHermesStandardWhisperingConfiguration)data);
        }

        #endregion

        #region LoadData

        /// <summary>
        /// Copies a contract snapshot into this proxy under LockObject. It remaps temporary OIDs,
        /// sets the base data, copies both booleans and reconciles the lane dictionary. The
        /// reconcile keeps existing lane object instances where it can, because other code may hold
        /// references to them. IsLoaded is false for the whole load and becomes true only at the
        /// end.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TheHermesStandardWhisperingConfiguration data)
        {
            // Holding the lock keeps concurrent loads and remote calls apart. A resource object
            // that is already loaded is never reloaded, so a later Reload on it changes nothing
            // locally.
            lock (LockObject)
            {
                // to ensure no other threads use this method, we have to synchronize
                if ((IsLoaded == true) && (IsResourceObject))
                    return;

                // This log line is written at every log level, not only debug, and it shows the
                // incoming OID before any remapping.
                Logger.DoLog("Loading TheHermesStandardWhisperingConfiguration with OID: {0}", data.OID_Long);

                // IsLoaded is cleared for the duration of the load; if an exception escapes, it
                // stays false.
                IsLoaded = false;


                // Negative OIDs are temporary ids. If the session has recorded a mapping for one,
                // for example a temporary OID of -5 mapped to a server-assigned 1200, the incoming
                // data is rewritten to 1200 before the OID is set. Unmapped negative ids are kept
                // as they are.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];

                // The OID is fixed before base.LoadData and the cache registrations below, which
                // all key on OID_Long.
                SetOid(data.OID_Long);

                // The base class loads the shared contract fields before this class's own fields
                // are copied.
                base.LoadData(data);
                // The object is placed in the session's cache of newly created non-server objects
                // under its possibly remapped OID.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                // Plain field writes. They do not go through the setters, so no server call or
                // rollback entry is produced.
                _fieldIsActivated = data.IsActivated;
                _fieldUseDefaultPorts = data.UseDefaultPorts;
 
                // CustomPortConfiguration
                if (_fieldCustomPortConfiguration == null)
                {
                    // This branch runs when the dictionary does not exist yet, as on the first
                    // load via a constructor. It builds a new proxy and fills it from the contract
                    // data.
                    List<bool> hasConfigurableSimpleKeys = new List<bool>();
                    hasConfigurableSimpleKeys.Add(false);
                    // For resource objects the proxy is created without an association id and
                    // without event wiring, so local edits to its entries are never sent to the
                    // server.
                    if (IsResourceObject)
                        _fieldCustomPortConfiguration = new DictionaryProxy<int, TheHermesStandardWhisperingLaneConfiguration>(SessionInstance, this, false, hasConfigurableSimpleKeys);
                    else
                    {
                        // For ordinary objects the proxy carries the association id that the
                        // notification code compares against in ProcessCreateNotification.
                        _fieldCustomPortConfiguration = new DictionaryProxy<int, TheHermesStandardWhisperingLaneConfiguration>(SessionInstance, this, AssociationId.TheHermesStandardWhisperingConfiguration_m_spCustomPortConfiguration, false, hasConfigurableSimpleKeys);

                        // The events are wired before any entries are added. The fill below uses
                        // AddInternal, so these handlers are not expected to fire while contract
                        // data is being loaded.
                        _fieldCustomPortConfiguration.DictionaryAdding += new DictionaryChangeEvent(OnCustomPortConfigurationAdding);
                        _fieldCustomPortConfiguration.DictionaryRemoving += new DictionaryChangeEvent(OnCustomPortConfigurationRemoving);
                        _fieldCustomPortConfiguration.DictionaryClearing += new DictionaryChangeEvent(OnCustomPortConfigurationClearing);
                    }
                    // create a new collection and add items to it
                    if (data.CustomPortConfiguration != null)
                    {
                        // A null contract dictionary leaves the new proxy empty. Otherwise each
                        // key/value pair becomes one entry.
                        foreach (KeyValuePair<Int32, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TheHermesStandardWhisperingLaneConfiguration> kvpContractData in data.CustomPortConfiguration)
                        {
                            Int32 nKey = kvpContractData.Key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TheHermesStandardWhisperingLaneConfiguration contractCustomPortConfigurationDataValue = kvpContractData.Value;

                            // Returns an existing lane object for this contract value if the
                            // session already has one, or creates it with the collection as its
                            // owner and the collection's association id.
                            TheHermesStandardWhisperingLaneConfiguration objCustomPortConfigurationValue = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TheHermesStandardWhisperingLaneConfiguration, TheHermesStandardWhisperingLaneConfiguration>(SessionInstance, contractCustomPortConfigurationDataValue, _fieldCustomPortConfiguration, AssociationId.TheHermesStandardWhisperingConfiguration_m_spCustomPortConfiguration, false);
                            // AddInternal inserts without raising the server-bound Adding event.
                            _fieldCustomPortConfiguration.AddInternal(nKey, objCustomPortConfigurationValue);
                        }
                    }
                }
                else
                {
                    // We need to keep original object instances in the collection, so we will sync with the 
                    // contract data collection instead of overwriting the entire collection
                    if (data.CustomPortConfiguration != null)
                    {
                        // Receives, through the out parameter of the helper below, the keys the
                        // helper judges to need a new entry.
                        Dictionary<Int32, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TheHermesStandardWhisperingLaneConfiguration> setKeysToBeAdded = null;

                        // Compares the current proxy with the contract dictionary. It returns the
                        // entries to drop and, through the out parameter, the keys to add or
                        // replace.
                        Dictionary<Int32, TheHermesStandardWhisperingLaneConfiguration> setItemsToBeRemoved =
                            CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType<Int32, TheHermesStandardWhisperingLaneConfiguration, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TheHermesStandardWhisperingLaneConfiguration>(_fieldCustomPortConfiguration, data.CustomPortConfiguration, out setKeysToBeAdded);

                        // First pass: add or replace entries for every key present in the contract
                        // data. Removals are applied afterwards.
                        foreach (KeyValuePair<Int32, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TheHermesStandardWhisperingLaneConfiguration> kvpContractData in data.CustomPortConfiguration)
                        {
                            Int32 nKey = kvpContractData.Key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TheHermesStandardWhisperingLaneConfiguration contractDataCustomPortConfigurationValue = kvpContractData.Value;

                            // A lane object is resolved for every contract entry, even when the
                            // existing entry at that key ends up kept.
                            TheHermesStandardWhisperingLaneConfiguration objCustomPortConfigurationValue = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TheHermesStandardWhisperingLaneConfiguration, TheHermesStandardWhisperingLaneConfiguration>(SessionInstance, contractDataCustomPortConfigurationValue, _fieldCustomPortConfiguration, AssociationId.TheHermesStandardWhisperingConfiguration_m_spCustomPortConfiguration, false);

                            // A missing key is simply added. A present key is replaced only if the
                            // helper listed it in setKeysToBeAdded; otherwise the existing
                            // instance stays in place. Example: local keys {1, 2} and contract
                            // keys {2, 3} give an add for 3, a kept or replaced 2 depending on the
                            // helper's set, and a removal for 1 if the helper lists it.
                            if (!_fieldCustomPortConfiguration.ContainsKey(nKey))
                                _fieldCustomPortConfiguration.AddInternal(nKey, objCustomPortConfigurationValue);
                            else if (setKeysToBeAdded.ContainsKey(nKey))
                            {
                                // Replacement is a remove followed by an add, both internal, so
                                // neither step raises the server-bound events.
                                _fieldCustomPortConfiguration.RemoveInternal(nKey);
                                _fieldCustomPortConfiguration.AddInternal(nKey, objCustomPortConfigurationValue);
                            }
                        }

                        // Second pass: drop every entry the helper listed for removal, again
                        // without raising server events.
                        foreach (KeyValuePair<Int32, TheHermesStandardWhisperingLaneConfiguration> removedItem in setItemsToBeRemoved)
                        {
                            _fieldCustomPortConfiguration.RemoveInternal(removedItem.Key);
                        }

                        // Third pass, after all removals: every removed lane object that is not
                        // null is re-parented to the collection proxy and added back to its
                        // sub-object cache.
                        foreach (KeyValuePair<Int32, TheHermesStandardWhisperingLaneConfiguration> removedItem in setItemsToBeRemoved)
                        {
                            if (removedItem.Value != null)
                            {
                                // The removed object keeps a parent link to the collection even
                                // though it is no longer one of its entries.
                                removedItem.Value.SetParent(_fieldCustomPortConfiguration, false, true);
                                removedItem.Value.AddToServerObjectSubObjectCache(_fieldCustomPortConfiguration);
                            }
                        }

                    }
                    else
                    {
                        // A null contract dictionary on an existing proxy clears every entry
                        // internally, without the server-bound Clearing event.
                        _fieldCustomPortConfiguration.ClearInternal();
                    }
                }

                // Resource objects also go into the session's static non-server cache, the same
                // registration OnDeserialization performs.
                if (IsResourceObject)
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
 
                // The object type is set on every load path, so objects created from contract data
                // end up with the same type as those built by the notification and AddNew
                // constructors.
                UpdateObjectType(ObjectType.TheHermesStandardWhisperingConfiguration);

                // The completion hook receives the same contract data before the object is marked
                // as loaded.
                OnLoadDataComplete(data);
                // Only now does IsLoaded become true, so checks made during the load see the
                // object as unloaded.
                IsLoaded = true;
            }
        }

        #endregion

        #region Reload

        /// <summary>
        /// Fetches a fresh snapshot from the server for this OID, parent id and server object id,
        /// then feeds it through LoadData. A resource object that is already loaded keeps its
        /// current values because of LoadData's early return.
        /// </summary>
        public override void Reload()
        {
            using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting TheHermesStandardWhisperingConfiguration.Reload()");

                Int32 attempts = 0;
                lock (LockObject)
                {
                    while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                continue;
                            }
                            else
                            {
                                // Reload_Long identifies the object by three ids, which the
                                // property and function calls below also pass. LoadData runs
                                // inside the same lock.
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TheHermesStandardWhisperingConfiguration data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                                LoadData(data);
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("TheHermesStandardWhisperingConfiguration.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        #endregion

        #region Collection Event Handling

        #region CustomPortConfiguration

        /// <summary>
        /// Runs when an entry is added through the public collection API of a non-resource proxy.
        /// It sends the key and the lane object's OID to the server inside a TransactionScope on
        /// this session. Unlike the property calls, it has no retry loop, so a communication error
        /// propagates to the caller.
        /// </summary>
        private long OnCustomPortConfigurationAdding(object sender, DictionaryChangeArgs args)
        {
            using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("OnCustomPortConfigurationAdding"))
            {
                // Stays -1 on every path; the handler never assigns a server sub-object id.
                long nServerSubObjectId = -1;

                using (TransactionScope trans = new TransactionScope(SessionInstance))
                {
                    // The value must belong to the same session as this object before the server
                    // is told about it. The call runs inside the transaction, before the lock is
                    // taken.
                    ValidateObjectSessionInstances(args.Value);

                    lock (LockObject)
                    {
                        // The key is unboxed to int and the value cast to the lane configuration
                        // type; a value of any other type throws InvalidCastException.
                        GetChannel().CustomPortConfigurationAdd_Long(OID_Long, ParentId_Long, ServerObjectId, (int)args.Key, ((TheHermesStandardWhisperingLaneConfiguration)args.Value).OID_Long);
                    }
                    // Commit is reached only if the server call returned. If it throws, the scope
                    // is disposed without Commit.
                    trans.Commit();
                }
                // The -1 sentinel is returned to the collection proxy that raised the event.
                return nServerSubObjectId;
            }
        }

        /// <summary>
        /// Sends the removal of one key to the server. Only the key is passed, not the removed
        /// object's OID, and there is no retry loop.
        /// </summary>
        private long OnCustomPortConfigurationRemoving(object sender, DictionaryChangeArgs args)
        {
            using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("OnCustomPortConfigurationRemoving"))
            {
                long nServerSubObjectId = -1;

                using (TransactionScope trans = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // The server is told which key to drop before the transaction commits.
                        GetChannel().CustomPortConfigurationRemove_Long(OID_Long, ParentId_Long, ServerObjectId, (int)args.Key);
                    }
                    trans.Commit();
                }

                return nServerSubObjectId;
            }
        }


        /// <summary>
        /// Sends a clear of every lane entry to the server in one call. No key or value is used
        /// from the event arguments.
        /// </summary>
        private long OnCustomPortConfigurationClearing(object sender, DictionaryChangeArgs args)
        {
            using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("OnCustomPortConfigurationClearing"))
            {
                long nServerSubObjectId = -1;

                using (TransactionScope trans = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Identifies the object by the same three ids as every other channel call
                        // in this class.
                        GetChannel().CustomPortConfigurationClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                    }
                    trans.Commit();
                }

                return nServerSubObjectId;
            }
        }

        #endregion
        #endregion

        #region IsActivated

        /// <summary>
        /// Switch that turns the whispering feature on or off. The getter returns the local copy.
        /// The setter changes the server first, records the old value for rollback and only then
        /// updates the field.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Switches the HERMES board whispering on and off")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public System.Boolean IsActivated
        {
            get
            {
                // No server round-trip on read; the value reflects the last load, successful set,
                // update notification or undo.
                return _fieldIsActivated;
            }
            set
            {
                using (Log4NetRuntimeContextScope scope1 = new Log4NetRuntimeContextScope("set_bool IsActivated"))
                {
                    // Setting the current value again returns at once, with no transaction, server
                    // call or rollback entry.
                    if (_fieldIsActivated == value)
                        return;

                    // The transaction wraps the retry loop, so the server write and the
                    // RollbackManager entry belong to the same scope.
                    using (TransactionScope trans = new TransactionScope(SessionInstance))
                    {
                        Int32 attempts = 0;
                        lock (LockObject)
                        {
                            while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                        continue;
                                    }
                                    else
                                    {
                                        // The server call comes first. If it throws, the field and
                                        // rollback state are left untouched.
                                        GetChannel().set_IsActivated_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                        // The previous value is recorded under this property's id,
                                        // so IUndo.Undo can later restore it through the matching
                                        // case.
                                        RollbackManager.Set(_fieldIsActivated, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TheHermesStandardWhisperingConfiguration_IsActivated, this);

                                        // The field changes only after both the server write and
                                        // the rollback record have succeeded.
                                        _fieldIsActivated = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("TheHermesStandardWhisperingConfiguration:bool IsActivated: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        trans.Commit();
                    }
                }
            }
        }
        #endregion 
        #region UseDefaultPorts

        /// <summary>
        /// Whether the default port set applies instead of the custom entries. It follows the same
        /// check-equal, server-first, record-rollback, then assign sequence as IsActivated.
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Determines whether the default port configuration should be used.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public System.Boolean UseDefaultPorts
        {
            get
            {
                return _fieldUseDefaultPorts;
            }
            set
            {
                using (Log4NetRuntimeContextScope scope1 = new Log4NetRuntimeContextScope("set_bool UseDefaultPorts"))
                {
                    // Equal values short-circuit. Because the field starts at true, setting true
                    // on a new object sends nothing to the server.
                    if (_fieldUseDefaultPorts == value)
                        return;

                    using (TransactionScope trans = new TransactionScope(SessionInstance))
                    {
                        Int32 attempts = 0;
                        lock (LockObject)
                        {
                            while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                        continue;
                                    }
                                    else
                                    {
                                        // The new value goes to the server before any local
                                        // change, so a failed call leaves _fieldUseDefaultPorts as
                                        // it was.
                                        GetChannel().set_UseDefaultPorts_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                        RollbackManager.Set(_fieldUseDefaultPorts, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TheHermesStandardWhisperingConfiguration_UseDefaultPorts, this);

                                        _fieldUseDefaultPorts = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("TheHermesStandardWhisperingConfiguration:bool UseDefaultPorts: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        trans.Commit();
                    }
                }
            }
        }
        #endregion 
        #region CustomPortConfiguration

        /// <summary>
        /// Exposes the proxy itself rather than a copy, so callers edit entries directly and the
        /// wired event handlers send those edits to the server. For resource objects no handlers
        /// are wired and edits stay local.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("In case non default ports are used, the ports will be stored here.")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("int", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.TheHermesStandardWhisperingLaneConfigurationCollection_Token1), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("TheHermesStandardWhisperingLaneConfiguration", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.TheHermesStandardWhisperingLaneConfigurationCollection_Token2), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public DictionaryProxy<System.Int32, TheHermesStandardWhisperingLaneConfiguration> CustomPortConfiguration
        {
            get
            {
                // May return null if no constructor path or LoadData has created the collection
                // yet.
                return _fieldCustomPortConfiguration;
            }
        }
        #endregion 
        #region TheHermesStandardServerPortNumberLeft

        /// <summary>
        /// Model(false) marks this as a value with no local field: every get and set goes to the
        /// server.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public System.Int32 TheHermesStandardServerPortNumberLeft
        {
            get
            {
                using (Log4NetRuntimeContextScope scope1 = new Log4NetRuntimeContextScope("get_int TheHermesStandardServerPortNumberLeft"))
                {
                    // The default of 0 is returned if the session is null, or if every retry
                    // attempt failed without an exception escaping.
                    Int32 retval = 0;

                    // Without a session, no channel is opened and the getter returns 0.
                    if (SessionInstance != null)
                    {
                        Int32 attempts = 0;
                        lock (LockObject)
                        {
                            while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                        continue;
                                    }
                                    else
                                    {
                                        // Each read is a fresh server query; the result is not
                                        // cached.
                                        retval = GetChannel().get_TheHermesStandardServerPortNumberLeft_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("TheHermesStandardWhisperingConfiguration:int TheHermesStandardServerPortNumberLeft: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }
                    return retval;
                }
            }
            // The setter has no equality check, rollback entry or local field. It sends the value
            // to the server inside a transaction on every assignment.
            set
            {
                using (Log4NetRuntimeContextScope scope1 = new Log4NetRuntimeContextScope("set_int TheHermesStandardServerPortNumberLeft"))
                {
                    using (TransactionScope trans = new TransactionScope(SessionInstance))
                    {
                        Int32 attempts = 0;
                        lock (LockObject)
                        {
                            while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                        continue;
                                    }
                                    else
                                    {
                                        // Only the server holds this value. A later get returns
                                        // whatever the server reports after the call.
                                        GetChannel().set_TheHermesStandardServerPortNumberLeft_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("TheHermesStandardWhisperingConfiguration:int TheHermesStandardServerPortNumberLeft: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Commit follows the lock-guarded loop, once the loop has exited by break
                        // or by running out of attempts.
                        trans.Commit();
                    }
                }
            }
        }
        #endregion 
        #region TheHermesStandardServerPortNumberRight

        /// <summary>
        /// Right-lane counterpart of the left port number, with identical read-through and
        /// write-through behaviour.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public System.Int32 TheHermesStandardServerPortNumberRight
        {
            get
            {
                using (Log4NetRuntimeContextScope scope1 = new Log4NetRuntimeContextScope("get_int TheHermesStandardServerPortNumberRight"))
                {
                    // Returns 0 without a session or when no attempt got an answer.
                    Int32 retval = 0;

                    if (SessionInstance != null)
                    {
                        Int32 attempts = 0;
                        lock (LockObject)
                        {
                            while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                        continue;
                                    }
                                    else
                                    {
                                        retval = GetChannel().get_TheHermesStandardServerPortNumberRight_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("TheHermesStandardWhisperingConfiguration:int TheHermesStandardServerPortNumberRight: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }
                    return retval;
                }
            }
            set
            {
                using (Log4NetRuntimeContextScope scope1 = new Log4NetRuntimeContextScope("set_int TheHermesStandardServerPortNumberRight"))
                {
                    using (TransactionScope trans = new TransactionScope(SessionInstance))
                    {
                        Int32 attempts = 0;
                        lock (LockObject)
                        {
                            while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                        continue;
                                    }
                                    else
                                    {
                                        // The value goes straight to the server; nothing is stored
                                        // or recorded for undo locally.
                                        GetChannel().set_TheHermesStandardServerPortNumberRight_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("TheHermesStandardWhisperingConfiguration:int TheHermesStandardServerPortNumberRight: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        trans.Commit();
                    }
                }
            }
        }
        #endregion 
        #region TheHermesStandardServerInterfaceIdLeft

        /// <summary>
        /// String read-through property for the left lane's interface id. Like the port numbers, it
        /// has no local field.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public System.String TheHermesStandardServerInterfaceIdLeft
        {
            get
            {
                using (Log4NetRuntimeContextScope scope1 = new Log4NetRuntimeContextScope("get_string TheHermesStandardServerInterfaceIdLeft"))
                {
                    // Starts as null and is returned as null when there is no session or no
                    // attempt got an answer.
                    System.String retval = null;

                    if (SessionInstance != null)
                    {
                        Int32 attempts = 0;
                        lock (LockObject)
                        {
                            while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                        continue;
                                    }
                                    else
                                    {
                                        retval = GetChannel().get_TheHermesStandardServerInterfaceIdLeft_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("TheHermesStandardWhisperingConfiguration:string TheHermesStandardServerInterfaceIdLeft: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }
                    return retval;
                }
            }
            // Unconditional write-through: the same value is sent again even if it matches the
            // server's current value.
            set
            {
                using (Log4NetRuntimeContextScope scope1 = new Log4NetRuntimeContextScope("set_string TheHermesStandardServerInterfaceIdLeft"))
                {
                    using (TransactionScope trans = new TransactionScope(SessionInstance))
                    {
                        Int32 attempts = 0;
                        lock (LockObject)
                        {
                            while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                        continue;
                                    }
                                    else
                                    {
                                        GetChannel().set_TheHermesStandardServerInterfaceIdLeft_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("TheHermesStandardWhisperingConfiguration:string TheHermesStandardServerInterfaceIdLeft: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        trans.Commit();
                    }
                }
            }
        }
        #endregion 
        #region TheHermesStandardServerInterfaceIdRight

        /// <summary>
        /// Right-lane interface id, read from and written to the server on each access.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public System.String TheHermesStandardServerInterfaceIdRight
        {
            get
            {
                using (Log4NetRuntimeContextScope scope1 = new Log4NetRuntimeContextScope("get_string TheHermesStandardServerInterfaceIdRight"))
                {
                    System.String retval = null;

                    // A missing session skips the server and yields null.
                    if (SessionInstance != null)
                    {
                        Int32 attempts = 0;
                        lock (LockObject)
                        {
                            while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                        continue;
                                    }
                                    else
                                    {
                                        retval = GetChannel().get_TheHermesStandardServerInterfaceIdRight_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("TheHermesStandardWhisperingConfiguration:string TheHermesStandardServerInterfaceIdRight: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }
                    return retval;
                }
            }
            set
            {
                using (Log4NetRuntimeContextScope scope1 = new Log4NetRuntimeContextScope("set_string TheHermesStandardServerInterfaceIdRight"))
                {
                    using (TransactionScope trans = new TransactionScope(SessionInstance))
                    {
                        Int32 attempts = 0;
                        lock (LockObject)
                        {
                            while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                        continue;
                                    }
                                    else
                                    {
                                        GetChannel().set_TheHermesStandardServerInterfaceIdRight_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("TheHermesStandardWhisperingConfiguration:string TheHermesStandardServerInterfaceIdRight: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        trans.Commit();
                    }
                }
            }
        }
        #endregion 
        #region functions
        /// <summary>
        /// Asks the server for the port number in effect for a lane. The name suggests the server
        /// chooses between custom and default values; nothing in this method reads UseDefaultPorts
        /// or the local dictionary.
        /// </summary>
        public System.Int32 GetEffectiveTheHermesStandardPortNumber(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType lane)
        {
            using (Log4NetRuntimeContextScope scope1 = new Log4NetRuntimeContextScope("GetEffectiveTheHermesStandardPortNumber_Int_Long"))
            {
                try
                {
                    // The lane enum goes to the channel as its underlying int.
                    Int32 laneAsInt=(Int32)lane;
                     Int32 retval = 0;
                    Int32 attempts = 0;
                    lock (LockObject)
                    {
                        while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                    continue;
                                }
                                else
                                {
                                    // Only communication and socket errors are retried inside the
                                    // loop. Any other exception reaches the outer catch, which
                                    // logs it and rethrows.
                                    retval = GetChannel().GetEffectiveTheHermesStandardPortNumber_Int_Long(OID_Long, ParentId_Long, ServerObjectId, laneAsInt);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                            }
                        }
                    }
                    // Returns 0 if the attempts ran out without a result.
                    return retval;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("TheHermesStandardWhisperingConfiguration.GetEffectiveTheHermesStandardPortNumber_Int(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        /// <summary>
        /// Asks the server for a lane's custom port number. The local CustomPortConfiguration
        /// entries are not consulted.
        /// </summary>
        public System.Int32 GetCustomTheHermesStandardPortNumber(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType lane)
        {
            using (Log4NetRuntimeContextScope scope1 = new Log4NetRuntimeContextScope("GetCustomTheHermesStandardPortNumber_Int_Long"))
            {
                try
                {
                    Int32 laneAsInt=(Int32)lane;
                     Int32 retval = 0;
                    Int32 attempts = 0;
                    lock (LockObject)
                    {
                        while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                    continue;
                                }
                                else
                                {
                                    // Same ids plus the lane as int; the server's answer is
                                    // returned unchanged.
                                    retval = GetChannel().GetCustomTheHermesStandardPortNumber_Int_Long(OID_Long, ParentId_Long, ServerObjectId, laneAsInt);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                            }
                        }
                    }
                    return retval;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("TheHermesStandardWhisperingConfiguration.GetCustomTheHermesStandardPortNumber_Int(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        /// <summary>
        /// Sets a lane's custom port on the server inside a transaction, then runs the
        /// business-rule hook, which reloads via BusinessRuleReload. The hook runs only if no
        /// exception escapes the transaction block.
        /// </summary>
        public void SetCustomTheHermesStandardPortNumber(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType lane,System.Int32 portNumber)
        {
            using (Log4NetRuntimeContextScope scope1 = new Log4NetRuntimeContextScope("SetCustomTheHermesStandardPortNumber_Int_Long"))
            {
                try
                {
                    Int32 laneAsInt=(Int32)lane;
                    // The port is copied into a local before the server call; the original
                    // parameter is what the business-rule hook receives.
                    Int32 portNumberValue=portNumber;
                    using (TransactionScope trans = new TransactionScope(SessionInstance))
                    {
                        Int32 attempts = 0;
                        lock (LockObject)
                        {
                            while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                        continue;
                                    }
                                    else
                                    {
                                        // The server applies the change. No local field,
                                        // dictionary entry or rollback record is updated here.
                                        GetChannel().SetCustomTheHermesStandardPortNumber_Int_Long(OID_Long, ParentId_Long, ServerObjectId, laneAsInt, portNumberValue);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                            }
                        }
                        // The transaction is committed before the business-rule hook, so the
                        // reload sees the committed change.
                        trans.Commit();
                    }
                    // The hook runs outside the lock and after the transaction scope has been
                    // disposed.
                    OnSetCustomTheHermesStandardPortNumber_IntBusinessRuleCheck(lane,portNumber);
                    return;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("TheHermesStandardWhisperingConfiguration.SetCustomTheHermesStandardPortNumber_Int(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        /// <summary>
        /// Asks the server for a lane's default port number; there is no local calculation.
        /// </summary>
        public System.Int32 GetTheHermesStandardDefaultPortNumber(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType lane)
        {
            using (Log4NetRuntimeContextScope scope1 = new Log4NetRuntimeContextScope("GetTheHermesStandardDefaultPortNumber_Int_Long"))
            {
                try
                {
                    Int32 laneAsInt=(Int32)lane;
                     Int32 retval = 0;
                    Int32 attempts = 0;
                    lock (LockObject)
                    {
                        while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                    continue;
                                }
                                else
                                {
                                    // Returns the server value, or 0 if no attempt succeeded.
                                    retval = GetChannel().GetTheHermesStandardDefaultPortNumber_Int_Long(OID_Long, ParentId_Long, ServerObjectId, laneAsInt);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                            }
                        }
                    }
                    return retval;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("TheHermesStandardWhisperingConfiguration.GetTheHermesStandardDefaultPortNumber_Int(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        /// <summary>
        /// Asks the server for the interface id in effect for a lane.
        /// </summary>
        public System.String GetEffectiveTheHermesStandardInterfaceId(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType lane)
        {
            using (Log4NetRuntimeContextScope scope1 = new Log4NetRuntimeContextScope("GetEffectiveTheHermesStandardInterfaceId_Int_Long"))
            {
                try
                {
                    Int32 laneAsInt=(Int32)lane;
                     // Null is returned if no attempt produced an answer.
                     System.String retval = null;
                    Int32 attempts = 0;
                    lock (LockObject)
                    {
                        while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                    continue;
                                }
                                else
                                {
                                    retval = GetChannel().GetEffectiveTheHermesStandardInterfaceId_Int_Long(OID_Long, ParentId_Long, ServerObjectId, laneAsInt);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                            }
                        }
                    }
                    return retval;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("TheHermesStandardWhisperingConfiguration.GetEffectiveTheHermesStandardInterfaceId_Int(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        /// <summary>
        /// Stores a lane's custom interface id on the server, then runs the matching business-rule
        /// hook once the transaction has committed.
        /// </summary>
        public void SetCustomTheHermesStandardInterfaceId(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType lane,System.String interfaceId)
        {
            using (Log4NetRuntimeContextScope scope1 = new Log4NetRuntimeContextScope("SetCustomTheHermesStandardInterfaceId_Int_Long"))
            {
                try
                {
                    Int32 laneAsInt=(Int32)lane;
                    // The string is passed as given, including null; no validation is done
                    // locally.
                    System.String interfaceIdValue=interfaceId;
                    using (TransactionScope trans = new TransactionScope(SessionInstance))
                    {
                        Int32 attempts = 0;
                        lock (LockObject)
                        {
                            while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                        continue;
                                    }
                                    else
                                    {
                                        GetChannel().SetCustomTheHermesStandardInterfaceId_Int_Long(OID_Long, ParentId_Long, ServerObjectId, laneAsInt, interfaceIdValue);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                                }
                            }
                        }
                        trans.Commit();
                    }
                    // Reached only after a committed transaction with no exception; the hook
                    // triggers BusinessRuleReload.
                    OnSetCustomTheHermesStandardInterfaceId_IntBusinessRuleCheck(lane,interfaceId);
                    return;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("TheHermesStandardWhisperingConfiguration.SetCustomTheHermesStandardInterfaceId_Int(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        #endregion 
        #region Other Functions

        /// <summary>
        /// Informs the server that the association recorded in _aid has changed, using the same
        /// retry loop as the constructors. It returns on success and rethrows unexpected
        /// exceptions.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting TheHermesStandardWhisperingConfiguration.OnUpdatedAssociation()");

                Int32 attempts = 0;
                lock (LockObject)
                {
                    while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                continue;
                            }
                            else
                            {
                                // ServerObjectId is passed both as the first argument and as the
                                // third, together with ParentId_Long and _aid cast to int.
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("TheHermesStandardWhisperingConfiguration.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the service channel for this interface name in the session's SessionManager on
        /// every call. No channel is stored on the object.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITheHermesStandardWhisperingConfiguration GetChannel()
        {
            return SessionManager.GetChannel<ITheHermesStandardWhisperingConfiguration>("ITheHermesStandardWhisperingConfiguration", SessionInstance);
        }

        #region IProxy Members

        /// <summary>
        /// The IProxy implementation returns the same channel that GetChannel resolves, for callers
        /// that need the raw service interface.
        /// </summary>
        Object IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion

        #region ProcessNotification functions

        /// <summary>
        /// Routes a sub-object create notification. Notifications whose association id matches the
        /// lane dictionary go to the collection proxy, and all others go to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {


            // Compared as int against the dictionary's association id, the same id given to the
            // collection proxy at construction.
            if (notificationCreate.AID_Int == (Int32)AssociationId.TheHermesStandardWhisperingConfiguration_m_spCustomPortConfiguration)
            {
                // This call will create new objects or update existing objects (such as the CollectionParent property)
                _fieldCustomPortConfiguration.ProcessCreateNotification(notificationCreate);
            }
            else
            {
                // Any other association is passed to the custom extension point unchanged.
                OnCustomProcessCreateNotification(notificationCreate);
            }
        }

        #endregion

        #region ProcessDeleteSubObjectNotification

        /// <summary>
        /// Returns true as soon as some part of the hierarchy has handled the deletion of the given
        /// sub-object OID.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // The lane dictionary gets the first chance; when it reports a match, the custom hook
            // is not called.
            if (_fieldCustomPortConfiguration.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;


            // Otherwise the custom hook decides the result.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        #endregion

        #region ProcessUpdateNotification

        /// <summary>
        /// Applies each packet of a server update notification to the local fields. Only the two
        /// boolean properties are handled here, and every other property id goes to the custom
        /// hook.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {


            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // The packet version goes to SetVersionAndUpdate together with the new value.
                Int32 version = packet.Version;

                // The packet's int property id is cast to PropertyId to choose the target field.
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.TheHermesStandardWhisperingConfiguration_IsActivated:
                        // The field is passed by ref, so SetVersionAndUpdate writes it directly.
                        // NewValue is unboxed to bool and throws if it holds another type.
                        SetVersionAndUpdate<System.Boolean>(PropertyId.TheHermesStandardWhisperingConfiguration_IsActivated, version, ref _fieldIsActivated, (System.Boolean)packet.NewValue);
                        break;
                    case PropertyId.TheHermesStandardWhisperingConfiguration_UseDefaultPorts:
                        SetVersionAndUpdate<System.Boolean>(PropertyId.TheHermesStandardWhisperingConfiguration_UseDefaultPorts, version, ref _fieldUseDefaultPorts, (System.Boolean)packet.NewValue);
                        break;
                    default:
                        // Unknown ids, including any that belong to the dictionary, are passed on
                        // rather than ignored.
                        OnCustomProcessUpdateNotification(packet);
                        break;

                }



            }
        }

        #endregion

        #region FindObject functions

        /// <summary>
        /// Int overload kept for older callers; it widens the OID to long and forwards.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Wraps InternalFindObject with logging. The finally block logs the outcome at every
        /// level, including after an exception, when retval is still null and the log reports no
        /// object found.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject retval = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting TheHermesStandardWhisperingConfiguration[{1}]:FindObject({0})", nOid, OID_Long);
            try
            {
                retval = InternalFindObject(nOid);
                return retval;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TheHermesStandardWhisperingConfiguration.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Only the found object's runtime type name is logged, not its OID.
                if (retval != null)
                    Logger.DoLog("TheHermesStandardWhisperingConfiguration[{2}].FindObject({0}) found object type: {1}", nOid, retval.GetType().Name, OID_Long);
                else
                    Logger.DoLog("TheHermesStandardWhisperingConfiguration[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
            }
        }

        /// <summary>
        /// Int overload of the deep search, widened to long.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Logging wrapper around InternalFindObjectDeep. It mirrors FindObject but also runs
        /// inside a named logging scope.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject retval = null;
                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting TheHermesStandardWhisperingConfiguration[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                try
                {
                    retval = InternalFindObjectDeep(nOid);
                    return retval;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("TheHermesStandardWhisperingConfiguration.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    if (retval != null)
                        Logger.DoLog("TheHermesStandardWhisperingConfiguration[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retval.GetType().Name, OID_Long);
                    else
                        Logger.DoLog("TheHermesStandardWhisperingConfiguration[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        #endregion

        #region GetChildObjects functions

        /// <summary>
        /// Collects server objects beneath this object into dictServerObjects, mapped to their
        /// hierarchy level. All the work happens in InternalGetChildServerObjects.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // The null check comes before the try block, so a null argument throws before the
                // finally block would read dictServerObjects.Count.
                if (dictServerObjects == null)
                    throw new ArgumentNullException("dictServerObjects");

                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting TheHermesStandardWhisperingConfiguration[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("TheHermesStandardWhisperingConfiguration.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    // Logs the dictionary's total count, which includes any entries the caller put
                    // in before this call.
                    Logger.DoLog("TheHermesStandardWhisperingConfiguration[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Appends this object and its sub-objects to the caller's list, after checking the list
        /// for null.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");


            try
            {
                // Exceptions from the internal collection are logged and rethrown unchanged.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TheHermesStandardWhisperingConfiguration.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }

        }


        #endregion

        #region Support functions for compiled Object Model

        /// <summary>
        /// Int overload for server-object lookup, forwarded as long.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Logging wrapper around InternalFindServerObject, with the result or its absence logged
        /// in the finally block.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject retval = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting TheHermesStandardWhisperingConfiguration[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            try
            {
                retval = InternalFindServerObject(nServerObjectId);
                return retval;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TheHermesStandardWhisperingConfiguration.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (retval != null)
                    Logger.DoLog("TheHermesStandardWhisperingConfiguration[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retval.GetType().Name, OID_Long);
                else
                    Logger.DoLog("TheHermesStandardWhisperingConfiguration[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Reports whether an OID appears in this object's hierarchy and logs the boolean result
        /// after every call.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool retval = false;
                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting TheHermesStandardWhisperingConfiguration[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                try
                {
                    retval = InternalIsReferencedInHierarchy(nOid);
                    return retval;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("TheHermesStandardWhisperingConfiguration.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    // On an exception, retval is still false, so false is logged.
                    Logger.DoLog("TheHermesStandardWhisperingConfiguration[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retval, OID_Long);
                }
            }
        }

        #endregion

        #region IUndo Members
        /// <summary>
        /// Restores one boolean field from a rollback record made by a setter. Only the first
        /// property in the operation is read. The field is assigned directly, with no server call
        /// or notification.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // operation[0] is the only property examined; an operation holding several properties
            // undoes just the first.
            UndoProperty property = operation[0];
            PropertyId   id       = property.Id;
            Object       value    = property.Value;

            switch (id)
            {
                case PropertyId.TheHermesStandardWhisperingConfiguration_IsActivated:
                    Logger.DoLog(@"Object [" + ObjectTypeName + @"] OID [" + OID_Long + @"] PropertyId [" + id.ToString() + @"] Value ] [" + _fieldIsActivated.ToString() + @"] Orig Value = [" + (value == null ? null : value.ToString()) + @"].", "Undo");
                    Object previousIsActivated = _fieldIsActivated;
                    // The recorded value is unboxed to bool and written into the field; a null or
                    // non-bool value throws here.
                    _fieldIsActivated = (System.Boolean)value;
                    value = previousIsActivated;
                    break;
                case PropertyId.TheHermesStandardWhisperingConfiguration_UseDefaultPorts:
                    Logger.DoLog(@"Object [" + ObjectTypeName + @"] OID [" + OID_Long + @"] PropertyId [" + id.ToString() + @"] Value ] [" + _fieldUseDefaultPorts.ToString() + @"] Orig Value = [" + (value == null ? null : value.ToString()) + @"].", "Undo");
                    Object previousUseDefaultPorts = _fieldUseDefaultPorts;
                    _fieldUseDefaultPorts = (System.Boolean)value;
                    value = previousUseDefaultPorts;
                    break;
                default:
                    // Property ids not handled here go to the custom undo hook with the recorded
                    // value.
                    value = OnCustomUndo(id, value);
                    break;
            }
        }
        #endregion

        #region Support functions for compiled Object Model

        /// <summary>
        /// Int overload of the non-logging search, widened to long.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Search order: this object, then the dictionary proxy, then the proxy's own contents,
        /// then the custom hook. The first match is returned.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                IObject resultObject = null;
                // A match on this object's own OID ends the search at once.
                if (OID_Long == nOid)
                    return this;

                if (_fieldCustomPortConfiguration != null)
                {
                    // The collection proxy has an OID of its own and can be found as an object in
                    // its own right.
                    if (_fieldCustomPortConfiguration.OID_Long == nOid)
                        return _fieldCustomPortConfiguration;
                    // The proxy is searched through the internal interface, which reaches the lane
                    // entries it holds.
                    resultObject = ((InternalIObject)_fieldCustomPortConfiguration).InternalFindObject(nOid);
                    if (resultObject != null)
                        return resultObject;
                }
                // The custom hook runs only when neither this object nor the dictionary matched;
                // its result, possibly null, is returned.
                resultObject = OnInternalFindObject(nOid);
                return resultObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TheHermesStandardWhisperingConfiguration.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same order as InternalFindObject, but it calls the deep variant on the dictionary proxy
        /// and the deep custom hook.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject resultObject = null;
                if (OID_Long == nOid)
                    return this;

                if (_fieldCustomPortConfiguration != null)
                {
                    if (_fieldCustomPortConfiguration.OID_Long == nOid)
                        return _fieldCustomPortConfiguration;
                    resultObject = ((InternalIObject)_fieldCustomPortConfiguration).InternalFindObjectDeep(nOid);
                    if (resultObject != null)
                        return resultObject;
                }
                resultObject = OnInternalFindObjectDeep(nOid);
                return resultObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TheHermesStandardWhisperingConfiguration.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Searches for a server object by server id. This object is not itself compared, so only
        /// the dictionary's contents and the custom hook can produce a match.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject resultObject = null;

                // When the dictionary is null, the search goes straight to the custom hook.
                if (_fieldCustomPortConfiguration != null)
                {
                    resultObject = ((InternalIObject)_fieldCustomPortConfiguration).InternalFindServerObject(nServerObjectId);
                    if (resultObject != null)
                        return resultObject;
                }
                resultObject = OnInternalFindServerObject(nServerObjectId);
                return resultObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TheHermesStandardWhisperingConfiguration.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Adds the server objects found under this object to the dictionary, one level deeper than
        /// the caller's level.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            try
            {
                // The increment changes only this call's copy of the parameter. Children and the
                // custom hook get level + 1; for example, a caller at level 2 makes the lane
                // entries register at level 3.
                nHierarchyLevel++;
                // A resource-object collection is not descended into.
                if ((_fieldCustomPortConfiguration != null) && (!_fieldCustomPortConfiguration.IsResourceObject))
                    ((InternalIObject)_fieldCustomPortConfiguration).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TheHermesStandardWhisperingConfiguration.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Adds this object to the list first, then the dictionary's sub-objects, then whatever the
        /// custom hook adds, so the parent comes before its children.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added unconditionally, even when it has no children.
                childObjects.Add(this);
                // The dictionary is skipped when it is a resource object or a named object.
                if ((_fieldCustomPortConfiguration != null) && (!_fieldCustomPortConfiguration.IsResourceObject) && (!_fieldCustomPortConfiguration.IsNamedObject))
                    ((InternalIObject)_fieldCustomPortConfiguration).InternalGetChildSubObjects(childObjects);

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TheHermesStandardWhisperingConfiguration.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// True if the OID is this object's, the dictionary's, or one found inside the dictionary;
        /// otherwise the custom hook decides.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                    return true;

                // A null dictionary is skipped, and the answer then depends only on the own-OID
                // check and the hook.
                if (_fieldCustomPortConfiguration != null)
                {
                    if (_fieldCustomPortConfiguration.OID_Long == nOid)
                        return true;
                    if (((InternalIObject)_fieldCustomPortConfiguration).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }
                // Reached only when no local check matched.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TheHermesStandardWhisperingConfiguration.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
        #endregion
    }
}

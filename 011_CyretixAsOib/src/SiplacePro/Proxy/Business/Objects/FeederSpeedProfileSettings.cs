/*
 * Client-side proxy for a non-server settings object whose only data is an int-to-int dictionary,
 * FeederCycleTimes, kept in step with a remote service through the IFeederSpeedProfileSettings
 * channel. The public constructors ask the service to create the object and load the returned data
 * inside a retry loop. The internal constructors build the proxy from data passed in, from a
 * create notification, or empty for cloning. Most paths end with the dictionary created and the
 * object registered in the session's caches. Local edits to a non-resource dictionary raise events
 * whose handlers call the service inside a transaction scope, while server notifications arrive
 * through the Process methods. The find and child-collection methods search this object, then the
 * dictionary, then the OnInternal hooks, and all of them share SessionInstance, LockObject and
 * IsLoaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Server.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Event;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Tracing;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Validation;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Generated Object for FeederSpeedProfileSettings.
    /// </summary>
    [Serializable]
    public sealed class FeederSpeedProfileSettings : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {

        /// <summary>
        /// Backing store for FeederCycleTimes, null until a constructor or LoadData creates it.
        /// Where it is built with the association id, the three change handlers below are attached,
        /// so adds, removes and clears are sent to the service. A resource object's dictionary
        /// created in LoadData has neither the association id nor the handlers.
        /// </summary>
        private DictionaryProxy< int, int > _fieldFeederCycleTimes;



        /// <summary>
        /// Called by the framework right after the default deserializer has successfully processed all serialization data.
        /// </summary>
        /// <param name="sender">The sender.</param>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session is not part of the serialized state, so the object is first bound to the
            // session set aside for deserialization. This must happen before the cache step below,
            // which reads _session.
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            // Only resource objects go into the static non-server cache. With a null session the
            // registration is skipped, but parent links are still restored.
            if ((_session != null) && IsResourceObject)
            {
                // The object is cached under the OID that came back with the serialized data.
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            // Parent links are rebuilt last, once the session and the cache entry are in place.
            SetParentsAfterDeserialization();
        }

		#region "Constructors"

        /// <summary>
        /// Public constructor. Creates a new Oid and an appropriate resource or non-resource Proxy Object.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FeederSpeedProfileSettings(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FeederSpeedProfileSettings() {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FeederSpeedProfileSettings()");
            }
            // retryCount only moves forward when a helper changes it through ref. Each pass either
            // returns after a successful create or lets a helper count a failed attempt. Once the
            // count reaches MaxNumberOfRetryAttempts, the loop ends and the constructor returns
            // with no data loaded.
            for(var retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    // While the service is marked down and the session is not still starting, only
                    // the alive check runs, and the loop then re-tests the counter without calling
                    // Create.
                    if (!SessionInstance.IsServiceAlive
                        && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        continue;
                    }

                    // The service creates the object and returns its data, which LoadData copies
                    // into this proxy. Only after that succeeds is the service marked alive again.
                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (CommunicationException error)
                {
                    // Communication and socket failures go to the shared error helper, which
                    // updates retryCount, and the loop tries again.
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, error, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException error)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, error, SessionInstance);
                }
                catch (Exception error)
                {
                    // Any other exception ends construction at once: it is logged at error level
                    // and rethrown with no retry.
                    Logger.DoLog("FeederSpeedProfileSettings(): Got exception!", Logger.LogLevel.Error, error);
                    throw;
                }
            }
        }

        /// <summary>
        /// Public constructor. Creates a new Oid and an appropriate resource or non-resource Proxy Object.
        /// </summary>
        /// <param name="session">The session.</param>
        public FeederSpeedProfileSettings(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FeederSpeedProfileSettings(ProxyArch.Session session)");
            }
            // Runs the same create-and-retry loop as the parameterless constructor, using the
            // session given to the base constructor.
            for(var retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive
                        && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        continue;
                    }

                    // If Create or LoadData throws a communication or socket error, IsServiceAlive
                    // is left as the helper set it and the pass is repeated.
                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (CommunicationException error)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, error, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException error)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, error, SessionInstance);
                }
                catch (Exception error)
                {
                    Logger.DoLog("FeederSpeedProfileSettings(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, error);
                    throw;
                }
            }
        }


        /// <summary>
        /// Internal constructor. Can perform a bulk load. Used by the infrastructure.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="session">The session.</param>
        internal FeederSpeedProfileSettings(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederSpeedProfileSettings data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            :
			base(session)
        {
            // The parent is set before the data is loaded. The sub-object cache entry is added
            // last, after LoadData has fixed the OID.
            SetParent(parent, false, true);
            LoadData(data);
            // Registration under the parent runs only once the object is fully loaded.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Internal constructor. Can perform a bulk load. Used by the infrastructure.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="aid">The aid.</param>
        /// <param name="session">The session.</param>
        internal FeederSpeedProfileSettings(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederSpeedProfileSettings data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            :
			base(session)
        {
            // Same bulk load as the constructor above, plus the association id.
            SetParent(parent, false, true);
            LoadData(data);
            // _aid is stored after LoadData and before the cache step. OnUpdatedAssociation later
            // sends this id to the service.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Internal constructor. Is called from NotificationCreateSubObjectCommand.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="notificationCreate">The notificationCreate.</param>
        /// <param name="session">The session.</param>
        internal FeederSpeedProfileSettings(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session, notificationCreate)
        {
            // The base constructor receives the create notification. Any update bundled with it is
            // applied right away, before the dictionary exists, so that update can only reach the
            // custom hook.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.FeederSpeedProfileSettings);
            // A create notification without an update is fine; the object then starts with only
            // what the base took from the notification.
            if (notificationCreate.NotificationUpdate != null) {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // Each dictionary proxy in this class is built with the same one-entry list holding
            // false.
            var paramList = new List<bool>();
            paramList.Add(false);
            // Unlike LoadData, this path always builds the dictionary with the association id and
            // the change handlers, without checking IsResourceObject.
            _fieldFeederCycleTimes = new DictionaryProxy< int, int >(SessionInstance, this, AssociationId.FeederSpeedProfileSettings_m_spFeederCycleTimes, false, paramList);
            _fieldFeederCycleTimes.DictionaryAdding += new DictionaryChangeEvent(OnFeederCycleTimesAdding);
            _fieldFeederCycleTimes.DictionaryRemoving += new DictionaryChangeEvent(OnFeederCycleTimesRemoving);
            _fieldFeederCycleTimes.DictionaryClearing += new DictionaryChangeEvent(OnFeederCycleTimesClearing);
            // No LoadData runs here, so IsLoaded is set directly. A later LoadData on a
            // non-resource object then takes the update branch and reconciles the existing
            // dictionary.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }


        /// <summary>
        /// Internal constructor. Can be used by the infrastructure for cloning proxy objects.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="aid">The aid.</param>
        /// <param name="session">The session.</param>
        internal FeederSpeedProfileSettings(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            :
			base(session)
        {
            // Builds an empty, already loaded proxy under the given parent. Nothing is read from
            // the service.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.FeederSpeedProfileSettings);

            var paramList = new List<bool>();
            paramList.Add(false);
            _fieldFeederCycleTimes = new DictionaryProxy< int, int >(SessionInstance, this, AssociationId.FeederSpeedProfileSettings_m_spFeederCycleTimes, false, paramList);
            _fieldFeederCycleTimes.DictionaryAdding += new DictionaryChangeEvent(OnFeederCycleTimesAdding);
            _fieldFeederCycleTimes.DictionaryRemoving += new DictionaryChangeEvent(OnFeederCycleTimesRemoving);
            _fieldFeederCycleTimes.DictionaryClearing += new DictionaryChangeEvent(OnFeederCycleTimesClearing);
            // The association id is set after the handlers are attached and before the object is
            // marked loaded.
            _aid = aid;
            // Marked loaded with an empty dictionary. For a resource object a later LoadData would
            // return without reading any data.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
		#endregion


		#region "Misc"


		/// <summary>
		/// Called by the infrastructure. Should call LoadData.
		/// </summary>
        /// <param name="data">The data.</param>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
            // Data of any other type is ignored without error, and the object stays unchanged.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederSpeedProfileSettings fieldData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederSpeedProfileSettings;
            if (fieldData != null)
            {
                LoadData(fieldData);
            }
		}


        /// <summary>
        /// Loads the data.
        /// </summary>
        /// <param name="data">The data.</param>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederSpeedProfileSettings data)
        {

            // The whole load runs under LockObject, so two threads loading or reloading the same
            // proxy cannot interleave.
            lock (LockObject)
            {

                // The OID logged here is the incoming one, before any mapping below.
                Logger.DoLog("Loading FeederSpeedProfileSettings with OID: {0}", data.OID);
                //If LoadData is called twice on a resource object, just return because the data is already loaded.

                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
                // IsLoaded stays false until the last step, so if anything below throws, the
                // object remains marked as not loaded.
                IsLoaded = false;

                // A negative OID that has an entry in MapOids is replaced by the mapped value, and
                // the data object itself is changed. A negative OID without an entry is kept as
                // is. Example: data.OID -3 with MapOids[-3] = 120 leaves both data.OID and this
                // object's OID at 120.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                // The OID is fixed before the base data is loaded and before the object is cached
                // under it.
                SetOid(data.OID);

                // The base part of the data is loaded before the dictionary, which is built with
                // this object as its owner.
                base.LoadData(data);

                //Add object to cache
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

                #region "Dictionaries"
                // The first load creates and fills the dictionary. Later loads reconcile the
                // existing instance instead of replacing it, so its handlers and any references
                // held to FeederCycleTimes stay valid.
                if (_fieldFeederCycleTimes == null)
                { //Create a new ProxyDictionary.
                  //A missing FeederCycleTimes_CR in the data is OK.
                    var paramList = new List<bool>();
                    paramList.Add(false);
                    // A resource object gets a dictionary with no association id and no change
                    // handlers, so edits to it never reach the handlers of this class.
                    if (IsResourceObject)
                    {
                        _fieldFeederCycleTimes = new DictionaryProxy< int, int >(SessionInstance, this, false, paramList);
                    }
                    else
                    {
                        // A non-resource object gets the association id and the three handlers, as
                        // in the notification and clone constructors.
                        _fieldFeederCycleTimes = new DictionaryProxy< int, int >(SessionInstance, this, AssociationId.FeederSpeedProfileSettings_m_spFeederCycleTimes, false, paramList);
                        _fieldFeederCycleTimes.DictionaryAdding += new DictionaryChangeEvent(OnFeederCycleTimesAdding);
                        _fieldFeederCycleTimes.DictionaryRemoving += new DictionaryChangeEvent(OnFeederCycleTimesRemoving);
                        _fieldFeederCycleTimes.DictionaryClearing += new DictionaryChangeEvent(OnFeederCycleTimesClearing);
                    }

                    //Check if there is data.
                    if (data.FeederCycleTimes_CR != null)
                    {
                        //Copy data into the collection.
                        foreach (var record in data.FeederCycleTimes_CR)
                        {
                            // Each record's Key is used as the local key. Its Value is itself a
                            // pair whose Key and Value become refKey and refValue. Both key and
                            // value hold record.Key.
                            int key = record.Key;
                            int value = record.Key;
                            int refKey = record.Value.Key;
                            int refValue = record.Value.Value;
                            // The arguments are passed in the order: local key, reference value,
                            // reference key.
                            _fieldFeederCycleTimes.AddInternal(value, refValue, refKey);

                        }
                    }
                }
                else
                {
                    //Update the dictionary with new data.

                    //Check if there is data.
                    if (data.FeederCycleTimes_CR != null)
                    {
                        //Create a temp list with all data of the collection that is currently loaded.
                        //After we processed the data, the list will contain the items that don't exist remotly anymore.
                        //This algorithm assumes that, if there is data in the collection (local+remote), that the
                        //all data has been loaded.
                        List<int> collectionItemsToBeDeleted = Architecture.Collections.CollectionHelper.GetItemsToBeRemovedSimple<int, int, int, int>(ref _fieldFeederCycleTimes, data.FeederCycleTimes_CR); ;

                        //Copy data into the collection.
                        foreach (var record in data.FeederCycleTimes_CR)
                        {
                            //We only want to add items that don't exist yet or
                            //the record exists but with a different value.
                            int localKey = record.Key;
                            // As in the first load, record.Key is the local key, and record.Value
                            // supplies the reference key and reference value.
                            int localValue = record.Key;
                            int refKey = record.Value.Key;
                            int refValue = record.Value.Value;
                            // A record whose local key is already held with the same reference key
                            // is left untouched. Example: local key 5 stored with reference key
                            // 10, and an incoming record for 5 with reference key 12. The check
                            // fails, so the old entry for 5 is removed and 5 is added again with
                            // reference key 12.
                            if (!_fieldFeederCycleTimes.ContainsCollectionRecord(localValue, refKey))                              //If record doesn't exist
                            {
                                // The existing entry under this key has to be removed before
                                // AddInternal, because it is being replaced rather than added.
                                if (_fieldFeederCycleTimes.ContainsKey(localValue))
                                {
                                    _fieldFeederCycleTimes.RemoveInternal(localValue);
                                    // Taking the key off the deletion list keeps the final sweep
                                    // from removing the entry that is re-added just below.
                                    collectionItemsToBeDeleted.Remove(localValue);
                                }

                                //Now add the new one.
                                _fieldFeederCycleTimes.AddInternal(localValue, refValue, refKey);
                            }
                        }

                        //Delete remaining items in the temp list.
                        foreach (int itemToBeDeleted in collectionItemsToBeDeleted)
                        {
                            // Keys still on the list are removed only after all incoming records
                            // have been processed.
                            _fieldFeederCycleTimes.RemoveInternal(itemToBeDeleted);
                        }

                    }
                    else
                    {
                        //If source is empty, clear the collection.
                        _fieldFeederCycleTimes.ClearInternal();
                    }
                }
                #endregion


                // Resource objects are added to the static non-server cache only once their
                // dictionary is ready.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }

                // The object type is set after loading, so it holds whatever the base load
                // assigned before.
                UpdateObjectType(ObjectType.FeederSpeedProfileSettings);

                // OnLoadDataComplete runs before IsLoaded is set, so code in that hook still sees
                // the object as not loaded.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

		/// <summary>
		/// Reloads this instance.
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FeederSpeedProfileSettings.Reload()");
			}
            // Uses the same retry loop as the constructors. For a resource object that is already
            // loaded, LoadData returns at once, so a Reload leaves its data unchanged.
            for(var retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive
                        && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        continue;
                    }

                    // Fresh data is requested by this object's OID, its parent id and its server
                    // object id, and is then merged by LoadData.
                    var data = GetChannel().Reload(OID, ParentId, ServerObjectId);
                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (CommunicationException error)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, error, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException error)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, error, SessionInstance);
                }
                catch (Exception error)
                {
                    Logger.DoLog("FeederSpeedProfileSettings.Reload(): Got exception!", Logger.LogLevel.Error, error);
                    throw;
                }
            }
        }
		#endregion

        #region Collection Property Events
        /// <summary>
        /// Handles an add to the dictionary. The key and value are cast to int and sent to the
        /// service inside a transaction scope. The id the service returns is handed back to the
        /// dictionary proxy.
        /// </summary>
        private int OnFeederCycleTimesAdding(object sender, Architecture.Collections.DictionaryChangeArgs args)
        {
            int resultOid = -1;
            using (var scope = new Architecture.Objects.TransactionScope(SessionInstance))
            { // begin transaction scope
                // The arguments are sent in the order: this object's OID, parent id, server object
                // id, then the entry's key and value.
                resultOid = GetChannel().FeederCycleTimesAdd2(OID, ParentId, ServerObjectId, (int)(args.Key), (int)(args.Value));
                // Commit is reached only if the channel call returns. If the call throws, the
                // scope is disposed without Commit and the exception propagates, with no retry
                // here.
                scope.Commit();
            } // end transaction scope

            return resultOid;
        }


        /// <summary>
        /// A remove only needs the entry's key, and the same transaction scope pattern applies.
        /// </summary>
        private int OnFeederCycleTimesRemoving(object sender, Architecture.Collections.DictionaryChangeArgs args)
        {
            int resultOid = -1;
            using (var scope = new Architecture.Objects.TransactionScope(SessionInstance))
            { // begin transaction scope
                GetChannel().FeederCycleTimesRemove(OID, ParentId, ServerObjectId, (int)(args.Key));
                scope.Commit();
            } // end transaction scope

            // resultOid is never reassigned, so a remove always reports -1.
            return resultOid;
        }


        /// <summary>
        /// A clear sends only the object's ids. It always returns -1, and the remote call is
        /// wrapped in a transaction scope.
        /// </summary>
        private int OnFeederCycleTimesClearing(object sender, Architecture.Collections.DictionaryChangeArgs args)
        {
            int resultOid = -1;
            using (var scope = new Architecture.Objects.TransactionScope(SessionInstance))
            { // begin transaction scope
                GetChannel().FeederCycleTimesClear(OID, ParentId, ServerObjectId);
                scope.Commit();
            } // end transaction scope

            return resultOid;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Map that contains tape pitch dependent tape cycle time information.
        /// </summary>
        [Documentation("Map that contains tape pitch dependent tape cycle time information.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("int",CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int)]
        [CollectionType("int",CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Int)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy< int, int > FeederCycleTimes
        {
            // Returns the field as it is. It is null if no constructor or load created the
            // dictionary, for example when a public constructor's retries run out.
            get
            {
                return _fieldFeederCycleTimes;
            }
        }


		#endregion


		#region "Associations"

		/// <summary>
		/// Called by the infrastructure if the parent wants to update an association.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FeederSpeedProfileSettings.OnUpdatedAssociation()");
			}
            // Uses the same retry loop as Reload. Communication and socket errors are retried, and
            // other exceptions are logged and rethrown.
            for(var retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive
                        && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        continue;
                    }

                    // The stored association id is sent as an int. ServerObjectId is passed both
                    // as the first and as the third argument.
                    GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                    SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (CommunicationException error)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, error, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException error)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, error, SessionInstance);
                }
                catch (Exception error)
                {
                    Logger.DoLog("FeederSpeedProfileSettings.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, error);
                    throw;
                }
            }
        }
		#endregion

		#region "Internal Channel"

		/// <summary>
		/// The channel is fetched from the SessionManager on every call, keyed by the contract name
		/// and this proxy's session. This class never caches it.
		/// </summary>
		private IFeederSpeedProfileSettings GetChannel()
		{
			return Architecture.Objects.SessionManager.GetChannel<IFeederSpeedProfileSettings>("IFeederSpeedProfileSettings", SessionInstance);
		}

        /// <summary>
        /// Returns the same channel GetChannel fetches, for callers that work through IProxy.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
		#endregion


        #region "Commit event handlers"

        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // The association id in the notification picks the target.
            int aid = notificationCreate.AID_Int;

            // Create notifications for the FeederCycleTimes association go to the dictionary
            // proxy. Any other association id goes to the custom hook.
            switch ((AssociationId)aid)
            {
                case AssociationId.FeederSpeedProfileSettings_m_spFeederCycleTimes:
                    _fieldFeederCycleTimes.ProcessCreateNotification(notificationCreate);
                    break;

                default:
                    //Custom commit
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }


        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            // The dictionary gets the first chance to handle the delete. The custom hook is asked
            // only if the dictionary returns false.
            if (_fieldFeederCycleTimes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }

            //Custom commit
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // The switch has no cases of its own, so every packet goes to the custom hook in the
            // order it appears in the update.
            foreach (var notificationPacket in notificationUpdate.Packets)
            {
                int version = notificationPacket.Version;
                PropertyId propertyId = (PropertyId)notificationPacket.PropertyId_Int;

                switch ((PropertyId)notificationPacket.PropertyId_Int)
                {

                    //Custom commit
                    default:
                        OnCustomProcessUpdateNotification(notificationPacket);
                        break;
                }
            }
        }

        #endregion
        /// <summary>
        /// Finds this object by oid.
        /// </summary>
        /// <param name="nOid">The oid.</param>
        /// <returns>The found object.</returns>
        public override Architecture.Interfaces.IObject FindObject(int nOid)
        {
            Architecture.Interfaces.IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FeederSpeedProfileSettings[{1}]:FindObject({0})", nOid, OID);
            }
            // The start line is logged only at debug level. The result line in finally is always
            // written, including after an exception, where result is still null and the log says
            // nothing was found.
            try
            {
                result = InternalFindObject(nOid);
            }
            catch (Exception error)
            {
                Logger.DoLog("FeederSpeedProfileSettings.FindObject(): Got exception!", Logger.LogLevel.Error, error);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("FeederSpeedProfileSettings[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("FeederSpeedProfileSettings[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
            return result;
        }

        /// <summary>
        /// Finds this object by oid, searching deep into the hierarchy.
        /// </summary>
        /// <param name="nOid">The oid.</param>
        /// <returns>The found object.</returns>
        public override Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            Architecture.Interfaces.IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FeederSpeedProfileSettings[{1}]:FindObjectDeep({0})", nOid, OID);
            }
            // Same logging pattern as FindObject, with the search delegated to the deep variant.
            try
            {
                result = InternalFindObjectDeep(nOid);
            }
            catch (Exception error)
            {
                Logger.DoLog("FeederSpeedProfileSettings.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, error);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("FeederSpeedProfileSettings[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("FeederSpeedProfileSettings[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
            return result;
        }

        /// <summary>
        /// Gets all the child server objects (down the containment tree).
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">if set to <c>true</c>, only loaded objects will be added.</param>
        /// <param name="nHierarchyLevel">Starts with 0. Is incremented for each additional level.</param>
        /// <param name="dictServerObjects">The list with the results.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // A null dictionary is rejected before anything is logged or searched.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FeederSpeedProfileSettings[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
            // The count in finally is logged even when the search threw, and then reflects
            // whatever had been added before the failure.
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception error)
            {
                Logger.DoLog("FeederSpeedProfileSettings.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, error);
                throw;
            }
            finally
            {
                Logger.DoLog("FeederSpeedProfileSettings[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Gets all the child sub objects (down the containment tree).
        /// </summary>
        /// <param name="childObjects">The child objects.</param>
        public override void GetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
        {
            // A null list is rejected at once. Unlike the other public wrappers, this one writes
            // no start or result log lines.
            if (childObjects == null) throw new ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception error)
            {
                Logger.DoLog("FeederSpeedProfileSettings.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, error);
                throw;
            }
        }

        /// <summary>
        /// Finds the server object by server object oid, searching down the containment tree.
        /// </summary>
        /// <param name="nServerObjectId">The server object Oid.</param>
        /// <returns>The found object.</returns>
        public override Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            Architecture.Interfaces.IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FeederSpeedProfileSettings[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }
            // Same logging pattern as FindObject, with the search delegated to
            // InternalFindServerObject.
            try
            {
                result = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception error)
            {
                Logger.DoLog("FeederSpeedProfileSettings.FindServerObject(): Got exception!", Logger.LogLevel.Error, error);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("FeederSpeedProfileSettings[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("FeederSpeedProfileSettings[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }
            return result;
        }

        /// <summary>
        /// Determines whether the object is referenced in the containment hierarchy.
        /// </summary>
        /// <param name="nOid">The oid.</param>
        /// <returns>
        /// 	<c>true</c> if the object is referenced; otherwise, <c>false</c>.
        /// </returns>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool isReferenced = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FeederSpeedProfileSettings[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }
            // If the check throws, finally still logs the initial false before the exception is
            // rethrown.
            try
            {
                isReferenced = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception error)
            {
                Logger.DoLog("FeederSpeedProfileSettings.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, error);
                throw;
            }
            finally
            {
                Logger.DoLog("FeederSpeedProfileSettings[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, isReferenced, OID);
            }
            return isReferenced;
        }


        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is undone. The switch has no cases of its
            // own, so the value is always passed through OnCustomUndo.
            UndoProperty nextUndoProperty = operation[0];

            PropertyId propertyId = nextUndoProperty.Id;
            object propertyValue = nextUndoProperty.Value;

            switch (propertyId)
            {

                //Custom undo operation
                default:
                    {
                        // Whatever the hook returns is written back into the same undo entry.
                        propertyValue = OnCustomUndo(propertyId, propertyValue);
                        break;
                    }
            }

            nextUndoProperty.Value = propertyValue;
        }


        #region Internal methods

        /// <summary>
        /// Internals find object.
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        /// <returns></returns>
        public override Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            // Search order is this object first, then anything inside the dictionary, then the
            // dictionary itself by its own OID, then the OnInternalFindObject hook. The first
            // match wins, and null means nothing was found.
            try
            {
                //Test each containment association
                if (base.OID == nOid)
                {
                    return this;
                }

                Architecture.Interfaces.IObject result = null;
                if (_fieldFeederCycleTimes != null)
                {
                    result = ((Architecture.Interfaces.InternalIObject)_fieldFeederCycleTimes).InternalFindObject(nOid);
                    if (result != null)
                    {
                        return result;
                    }
                    // The dictionary's own OID is compared only after its contents have been
                    // searched.
                    if (((Architecture.Interfaces.IObject)_fieldFeederCycleTimes).OID == nOid)
                    {
                        return _fieldFeederCycleTimes;
                    }
                }
                
                result = OnInternalFindObject(nOid); //Call the OnInternal... method for intern objects.
                return result;
            }
            catch (Exception error)
            {
                Logger.DoLog("FeederSpeedProfileSettings.InternalFindObject(): Got exception!", Logger.LogLevel.Error, error);
                throw;
            }
        }



        /// <summary>
        /// Internals find object deep.
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        /// <returns></returns>
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            // Uses the same order as InternalFindObject, but calls the deep search on the
            // dictionary and the deep hook.
            try
            {
                //Test each containment association
                Architecture.Interfaces.IObject result = null;
                if (base.OID == nOid)
                {
                    return this;
                }

                if (_fieldFeederCycleTimes != null)
                {
                    result = ((Architecture.Interfaces.InternalIObject)_fieldFeederCycleTimes).InternalFindObjectDeep(nOid);
                    if (result != null)
                    {
                        return result;
                    }
                    if (((Architecture.Interfaces.IObject)_fieldFeederCycleTimes).OID == nOid)
                    {
                        return _fieldFeederCycleTimes;
                    }
                }
                
                result = OnInternalFindObjectDeep(nOid); //Call the OnInternal... method for intern objects.
                return result;
            }
            catch (Exception error)
            {
                Logger.DoLog("FeederSpeedProfileSettings.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, error);
                throw;
            }
        }

        /// <summary>
        /// Internals find server object.
        /// </summary>
        /// <param name="nServerObjectId">The n server object id.</param>
        /// <returns></returns>
        public override Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            // Unlike InternalFindObject, this object's own id is never compared. Only the
            // dictionary and the hook are searched, in that order.
            try
            {
                //Test each containment association
                Architecture.Interfaces.IObject result = null;
                if (_fieldFeederCycleTimes != null)
                {
                    result = ((Architecture.Interfaces.InternalIObject)_fieldFeederCycleTimes).InternalFindServerObject(nServerObjectId);
                    if (result != null)
                    {
                        return result;
                    }
                }
                

                result = OnInternalFindServerObject(nServerObjectId);//Call the OnInternal... method for intern objects.
                return result;
            }
            catch (Exception error)
            {
                Logger.DoLog("FeederSpeedProfileSettings.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, error);
                throw;
            }
        }

        /// <summary>
        /// Internals the child server objects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">if set to <c>true</c> [when true, only child objects that are loaded are included].</param>
        /// <param name="nHierarchyLevel">The n hierarchy level.</param>
        /// <param name="dictServerObjects">The Dictionary of server objects.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised once before descending, so the dictionary and the hook both
                // see the incremented value. For example, a call with 0 passes 1.
                nHierarchyLevel++;

                // A dictionary that is a resource object is not descended into, but the hook below
                // still runs.
                if (_fieldFeederCycleTimes != null && !_fieldFeederCycleTimes.IsResourceObject)
                {
                    ((Architecture.Interfaces.InternalIObject)_fieldFeederCycleTimes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception error)
            {
                Logger.DoLog("FeederSpeedProfileSettings.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, error);
                throw;
            }
        }

        /// <summary>
        /// Gets the child sub objects.
        /// </summary>
        /// <param name="childObjects">The child objects.</param>
        public override void InternalGetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                // This object is added before its children, so the list holds each parent ahead of
                // what it contains.
                childObjects.Add(this);

                // Dictionaries that are resource objects or named objects are not descended into.
                if (_fieldFeederCycleTimes != null && !_fieldFeederCycleTimes.IsResourceObject && !_fieldFeederCycleTimes.IsNamedObject)
                {
                    ((Architecture.Interfaces.InternalIObject)_fieldFeederCycleTimes).InternalGetChildSubObjects(childObjects);
                }
                
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception error)
            {
                Logger.DoLog("FeederSpeedProfileSettings.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, error);
                throw;
            }
        }

        /// <summary>
        /// Determines whether the object is referenced in the containment hierarchy.
        /// </summary>
        /// <param name="nOid">The oid.</param>
        /// <returns>
        /// 	<c>true</c> if the object is referenced; otherwise, <c>false</c>.
        /// </returns>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Checks in the same order as InternalFindObject but returns true instead of the
            // object. The hook decides only when nothing above matched.
            try
            {
                if (base.OID == nOid)
                {
                    return true;
                }
                //Test each containment association
                if (_fieldFeederCycleTimes != null)
                {
                    if (((Architecture.Interfaces.InternalIObject)_fieldFeederCycleTimes).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (((Architecture.Interfaces.IObject)_fieldFeederCycleTimes).OID == nOid)
                    {
                        return true;
                    }
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception error)
            {
                Logger.DoLog("FeederSpeedProfileSettings.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, error);
                throw;
            }
        }

        #endregion
    }
}

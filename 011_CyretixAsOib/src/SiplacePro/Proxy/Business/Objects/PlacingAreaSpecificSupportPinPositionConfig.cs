/*
 * Keeps a client-side proxy of a placing-area object whose single field is a string-keyed
 * dictionary of SpecificSupportPinPositionConfig children, kept in step with a remote service
 * through a channel obtained from SessionManager. Data arrives from three places: from service
 * calls (the public constructors and Reload), from contract data handed in by a parent, or from
 * create and update notifications. LoadData merges that data into the dictionary proxy under
 * LockObject. When a caller edits the dictionary, it raises Adding, Removing and Clearing events,
 * and their handlers send each edit to the service inside a TransactionScope. Lookup and
 * child-listing methods check this object first, then the dictionary proxy, then fall back to the
 * base class On... hooks.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Net.Sockets;
using System.Runtime.Serialization;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;

using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Proxy = Cyretix.As.Oib.SiplacePro.Proxy;
using ORef = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.ObjectReference;
using Contract = Cyretix.As.Oib.SiplacePro.Contracts;
using Cyretix.As.Oib.SiplacePro.Contracts.Service;
using Cyretix.As.Oib.SiplacePro.Contracts.Data;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Serializable, so the proxy can be serialized together with its dictionary. After
	/// deserialization the IDeserializationCallback member binds it to a session again and
	/// registers it in the cache again. IProxy exposes the service channel, and IUndo lets property
	/// undo operations be replayed.
	/// </summary>
	[Serializable]
	public sealed class PlacingAreaSpecificSupportPinPositionConfig : NonServerObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo, IDeserializationCallback
	{
		/// <summary>
		/// Runs once the deserialized graph is complete. It attaches the initializing session, puts
		/// resource objects back into the session's static non-server cache under their OID, and
		/// then restores parent links.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(Object sender)
		{
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			// _session can be null here. In that case caching is skipped, but
			// SetParentsAfterDeserialization below still runs.
			if ((_session != null) && IsResourceObject)
			{
			    _session.ObjectCache.AddStaticNonServer(OID, this);
			}

            SetParentsAfterDeserialization();
		}

    // Member variables
		DictionaryProxy<string, SpecificSupportPinPositionConfig> _fieldSpecificSupportPinPositionConfigurations;



    // Constructors
		/// <exclude />
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use PlacingAreaSpecificSupportPinPositionConfig(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public PlacingAreaSpecificSupportPinPositionConfig()
		{
            // Asks the service channel to Create an object and loads the returned data into this
            // proxy. No session is passed in, so SessionInstance here is whatever the
            // parameterless base constructor leaves.
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
               Common.Proxy.Logging.Logger.DoLog("Starting PlacingAreaSpecificSupportPinPositionConfig()");
			}

            // Retry loop. The counter starts at zero and is passed by reference to the
            // ReliableChannelHelper calls, so those helpers decide how far it advances. The loop
            // ends in one of three ways: by returning after a successful load, by rethrowing a
            // non-communication exception, or when the counter reaches MaxNumberOfRetryAttempts.
            // In that last case the constructor finishes without any data loaded, and the
            // dictionary stays null.
            int nNumberOfRetriesRemaining = 0;
            while (nNumberOfRetriesRemaining < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // When the service is neither known to be alive nor initializing,
                    // ForceCheckAlive is handed the counter. The continue then tests the loop
                    // bound again before any Create call is tried.
                    if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetriesRemaining);
                        continue;	// go around again
                    }

			        // The object returned by Create is passed straight to LoadData, which sets the
			        // OID and fills the dictionary.
			        LoadData(GetChannel().Create());

			        // The service is marked alive only after a full round trip and load, so the
			        // next call skips the alive probe.
			        SessionInstance.IsServiceAlive = true;

                    return;
				} 
                catch (CommunicationException ex)
                {
                    // Communication failures go to the shared handler together with the counter
                    // and the session. If the bound still allows it, the loop then tries again.
                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetriesRemaining, ex, SessionInstance);
                }
                catch(SocketException ex)
                {
                    // Socket failures are handled exactly like communication failures.
                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetriesRemaining, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    // Any other exception is logged at error level and rethrown unchanged, with no
                    // retry.
                    Common.Proxy.Logging.Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
			    }
            }
		}

		/// <exclude />
		public PlacingAreaSpecificSupportPinPositionConfig(Session session):base(session)
		{
            // Same creation flow as the parameterless constructor, but the session is given
            // explicitly through the base constructor, so all channel calls below use that
            // session.
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
               Common.Proxy.Logging.Logger.DoLog("Starting PlacingAreaSpecificSupportPinPositionConfig(ProxyArch.Session session)");
			}

            // Same retry rules as the parameterless constructor: the loop ends by returning, by
            // rethrowing, or when the counter reaches the session's bound.
            int nNumberOfRetriesRemaining = 0;
            while (nNumberOfRetriesRemaining < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetriesRemaining);
                        continue;	// go around again
                    }

			        // The service result goes straight into LoadData. A failure inside LoadData is
			        // caught by the same handlers as a failure of the Create call.
			        LoadData(GetChannel().Create());

			        SessionInstance.IsServiceAlive = true;

                    return;
				} 
                catch (CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetriesRemaining, ex, SessionInstance);
                }
                catch(SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetriesRemaining, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Common.Proxy.Logging.Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig(ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
			    }
            }
		}

		/// <exclude />
		internal PlacingAreaSpecificSupportPinPositionConfig(Contract.Data.Business.Objects.PlacingAreaSpecificSupportPinPositionConfig data, Proxy.Architecture.Interfaces.IObject parent, Proxy.Architecture.Objects.Session session):base(session)
		{
			// SetParent runs before LoadData. The object joins its parent's sub-object cache only
			// after LoadData has set its final OID.
			SetParent(parent, false, true);
			LoadData(data); 
			AddToServerObjectSubObjectCache(parent);
		}

		/// <exclude />
		internal PlacingAreaSpecificSupportPinPositionConfig(Contract.Data.Business.Objects.PlacingAreaSpecificSupportPinPositionConfig data, Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, Proxy.Architecture.Objects.Session session):base(session)
		{
			// Same as the previous constructor, but also records the association id that
			// OnUpdatedAssociation later sends to the service as an int.
			SetParent(parent, false, true);
			LoadData(data); 
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <exclude />
		internal PlacingAreaSpecificSupportPinPositionConfig(IObject parent, Contract.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session):base(session,notificationCreate)
		{
			// Builds the proxy from a create notification instead of contract data. The base
			// constructor also receives the notification, and an attached update notification is
			// applied at once.
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.PlacingAreaSpecificSupportPinPositionConfig);
			// The update part is optional. When present, its packets go through
			// ProcessUpdateNotification, which here hands each one to
			// OnCustomProcessUpdateNotification.
			if(notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			// A single read-only flag, false, leaves the dictionary writable. The dictionary is
			// bound to this object's association id, and its three change events are wired so
			// caller edits reach the service. It starts empty; children arrive later through
			// ProcessCreateNotification.
			System.Collections.Generic.List<bool> readOnlyFlags = new System.Collections.Generic.List<bool>();
			readOnlyFlags.Add (false);
			_fieldSpecificSupportPinPositionConfigurations = new DictionaryProxy<string, SpecificSupportPinPositionConfig>(SessionInstance, this, AssociationId.PlacingAreaSpecificSupportPinPositionConfig_m_spSpecificSupportPinPositionConfigurations, false, readOnlyFlags);
			_fieldSpecificSupportPinPositionConfigurations.DictionaryAdding +=new DictionaryChangeEvent(OnSpecificSupportPinPositionConfigurationsAdding);
			_fieldSpecificSupportPinPositionConfigurations.DictionaryRemoving +=new DictionaryChangeEvent(OnSpecificSupportPinPositionConfigurationsRemoving);
			_fieldSpecificSupportPinPositionConfigurations.DictionaryClearing +=new DictionaryChangeEvent(OnSpecificSupportPinPositionConfigurationsClearing);
			// No LoadData call follows, so the object is flagged as loaded here with its empty
			// dictionary before it joins the parent's cache.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <exclude />
		internal PlacingAreaSpecificSupportPinPositionConfig(Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, Proxy.Architecture.Objects.Session session):base(session)
		{
			// Creates an empty proxy for a given association with no server data. No OID is set in
			// this constructor, the dictionary starts empty with its events wired, and the
			// association id is kept for OnUpdatedAssociation.
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.PlacingAreaSpecificSupportPinPositionConfig);
			System.Collections.Generic.List<bool> readOnlyFlags = new System.Collections.Generic.List<bool>();
			readOnlyFlags.Add (false);
			_fieldSpecificSupportPinPositionConfigurations = new DictionaryProxy<string, SpecificSupportPinPositionConfig>(SessionInstance, this, AssociationId.PlacingAreaSpecificSupportPinPositionConfig_m_spSpecificSupportPinPositionConfigurations, false, readOnlyFlags);
			_fieldSpecificSupportPinPositionConfigurations.DictionaryAdding +=new DictionaryChangeEvent(OnSpecificSupportPinPositionConfigurationsAdding);
			_fieldSpecificSupportPinPositionConfigurations.DictionaryRemoving +=new DictionaryChangeEvent(OnSpecificSupportPinPositionConfigurationsRemoving);
			_fieldSpecificSupportPinPositionConfigurations.DictionaryClearing +=new DictionaryChangeEvent(OnSpecificSupportPinPositionConfigurationsClearing);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

	    /// <exclude />
	    internal override void LoadDataFromBase(Contract.Data.Architecture.BaseClasses.ObjectBase data)
	    {
            // Base-class entry point. Data that is not this contract type, including null, is
            // ignored without error.
            var psppcData = data as Contract.Data.Business.Objects.PlacingAreaSpecificSupportPinPositionConfig;
            if (psppcData != null)
            {
                LoadData(psppcData);
            }
        }

    // Methods
		/// <exclude />
		internal void LoadData(Contract.Data.Business.Objects.PlacingAreaSpecificSupportPinPositionConfig data) 
		{
			// The whole merge runs under LockObject, so concurrent loads into one proxy happen one
			// after another. data must not be null, because its OID is read for the log line
			// first.
			lock (LockObject)
			{
				Common.Proxy.Logging.Logger.DoLog("Loading PlacingAreaSpecificSupportPinPositionConfig with OID: {0}", data.OID);

				// Prevent from loading resource objects more than once
                if (IsLoaded && IsResourceObject)
					return;

			    // IsLoaded stays false while the merge runs and becomes true only at the very end.
			    // An exception part-way through leaves it false.
			    IsLoaded = false;
        
				// It is possible that the data contains a temporary oid. If so, we get the mapped one.
				if (data.OID < 0)
				{
					// A temporary negative OID is replaced only when the session's MapOids has an
					// entry for it. The mapped value is written back into the data object itself,
					// so later readers of data see it too. For example, -5 mapped to 1200 is
					// stored as 1200; an unmapped -5 stays -5.
					if (SessionInstance.MapOids.ContainsKey(data.OID))
					{
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}
				SetOid(data.OID); 

				// The base class loads its shared fields only after the OID is final.
				base.LoadData(data); 

				// Registered in the session cache of newly created non-server objects under the
				// final OID, on every load.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);


				// Just create them if they are null
				if (_fieldSpecificSupportPinPositionConfigurations == null)
				{
					// First load: the dictionary proxy does not exist yet, so it is built here. A
					// resource object gets a dictionary with no association id and no change
					// events, so edits to it are not sent to the service. Any other object gets
					// the association-bound, event-wired variant.
					System.Collections.Generic.List<bool> readOnlyFlags = new System.Collections.Generic.List<bool>();
					readOnlyFlags.Add (false);
					if (IsResourceObject)
					{
						_fieldSpecificSupportPinPositionConfigurations = new DictionaryProxy<string, SpecificSupportPinPositionConfig>(SessionInstance, this, false, readOnlyFlags);
					}
					else
					{
						_fieldSpecificSupportPinPositionConfigurations = new DictionaryProxy<string, SpecificSupportPinPositionConfig>(SessionInstance, this, AssociationId.PlacingAreaSpecificSupportPinPositionConfig_m_spSpecificSupportPinPositionConfigurations, false, readOnlyFlags);
						_fieldSpecificSupportPinPositionConfigurations.DictionaryAdding +=new DictionaryChangeEvent(OnSpecificSupportPinPositionConfigurationsAdding);
						_fieldSpecificSupportPinPositionConfigurations.DictionaryRemoving +=new DictionaryChangeEvent(OnSpecificSupportPinPositionConfigurationsRemoving);
						_fieldSpecificSupportPinPositionConfigurations.DictionaryClearing +=new DictionaryChangeEvent(OnSpecificSupportPinPositionConfigurationsClearing);
					}
					// A null collection in the data leaves the new dictionary empty. Otherwise
					// each entry is resolved to a child proxy through GetOrCreateNonserver, with
					// the dictionary as container, and stored under its key with AddInternal.
					if (data.SpecificSupportPinPositionConfigurations != null)
						foreach (System.Collections.Generic.KeyValuePair<string, Contract.Data.Business.Objects.SpecificSupportPinPositionConfig> kvp in data.SpecificSupportPinPositionConfigurations)
						{
							string key = kvp.Key ;
							string keyToAdd = key;
							Contract.Data.Business.Objects.SpecificSupportPinPositionConfig value = kvp.Value;
							SpecificSupportPinPositionConfig newObject = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contract.Data.Business.Objects.SpecificSupportPinPositionConfig,  SpecificSupportPinPositionConfig>(SessionInstance, value, _fieldSpecificSupportPinPositionConfigurations, AssociationId.PlacingAreaSpecificSupportPinPositionConfig_m_spSpecificSupportPinPositionConfigurations, false);
							_fieldSpecificSupportPinPositionConfigurations.AddInternal(keyToAdd, newObject);
						}
				} 
				else 
				{
					// Later loads merge into the existing dictionary instead of rebuilding it, so
					// child proxies already present keep their identity unless their key is
					// replaced.
					if (data.SpecificSupportPinPositionConfigurations != null)
					{
						System.Collections.Generic.Dictionary<string, Contract.Data.Business.Objects.SpecificSupportPinPositionConfig> newItems;
						// The helper compares the current dictionary with the incoming data. It
						// returns the entries to drop, and through newItems a set of incoming keys
						// used below to decide which existing keys get their value swapped.
						System.Collections.Generic.Dictionary<string, SpecificSupportPinPositionConfig> removedItems = CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType<string, SpecificSupportPinPositionConfig, Contract.Data.Business.Objects.SpecificSupportPinPositionConfig>(_fieldSpecificSupportPinPositionConfigurations,  data.SpecificSupportPinPositionConfigurations, out newItems);
						// We update or add all that comes back in the data
						foreach (System.Collections.Generic.KeyValuePair<string, Contract.Data.Business.Objects.SpecificSupportPinPositionConfig> kvp in data.SpecificSupportPinPositionConfigurations)
						{
							string key = kvp.Key ;
							string keyToAdd = key;
							Contract.Data.Business.Objects.SpecificSupportPinPositionConfig value = kvp.Value;
							// The child proxy is resolved before the key check, so it is fetched
							// or created for every incoming entry, even when it ends up not being
							// stored.
							SpecificSupportPinPositionConfig newObject = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contract.Data.Business.Objects.SpecificSupportPinPositionConfig, SpecificSupportPinPositionConfig>(SessionInstance, value, _fieldSpecificSupportPinPositionConfigurations, AssociationId.PlacingAreaSpecificSupportPinPositionConfig_m_spSpecificSupportPinPositionConfigurations, false);

							// A key that is not present is added. A key that is present is
							// replaced by remove-then-add only if newItems holds it; otherwise the
							// current child stays. For example, with current keys A and B and
							// incoming B and C: C is added, B is swapped only if newItems has B,
							// and A goes only if removedItems lists it.
							if (!_fieldSpecificSupportPinPositionConfigurations.ContainsKey(keyToAdd))
							{
								_fieldSpecificSupportPinPositionConfigurations.AddInternal(keyToAdd, newObject);
							}
							else
							{
								if(newItems.ContainsKey(keyToAdd))
								{
									_fieldSpecificSupportPinPositionConfigurations.RemoveInternal(keyToAdd);
									_fieldSpecificSupportPinPositionConfigurations.AddInternal(keyToAdd, newObject);
								}
							}
						}
			
						// Handle Removed Items
						foreach (System.Collections.Generic.KeyValuePair<string, SpecificSupportPinPositionConfig> kvp in removedItems)
						{
							// Just remove them from client since they are removed from server
							_fieldSpecificSupportPinPositionConfigurations.RemoveInternal(kvp.Key); 
						}

						// Update Object References to be the new container
						foreach (System.Collections.Generic.KeyValuePair<string, SpecificSupportPinPositionConfig> kvp in removedItems)
						{
							// Removed children stay reachable as objects. Each one that is not
							// null gets the dictionary proxy as its parent and is added again to
							// that container's sub-object cache.
							if (kvp.Value != null)
							{
								kvp.Value.SetParent(_fieldSpecificSupportPinPositionConfigurations, false, true ); 
                                kvp.Value.AddToServerObjectSubObjectCache(_fieldSpecificSupportPinPositionConfigurations);
							}
						}
					}
					else 
					{
						// A null collection in the data empties the local dictionary through
						// ClearInternal.
						_fieldSpecificSupportPinPositionConfigurations.ClearInternal();
					}
				}

				// Resource objects are also placed in the static non-server cache. Together with
				// the early return at the top, this means a resource object is loaded only once.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
				}

				// The object type and the completion hook are set before IsLoaded becomes true, so
				// OnLoadDataComplete still runs while the object reads as not loaded.
				UpdateObjectType(ObjectType.PlacingAreaSpecificSupportPinPositionConfig);
				OnLoadDataComplete(data);

			    IsLoaded = true;
            }
		}

		/// <summary>
		/// Initializes the data in this object with the data from the SiplacePro server.
		/// </summary>
		public override void Reload()
		{
            // Fetches current server data by OID, ParentId and ServerObjectId and merges it
            // through LoadData. For a resource object that is already loaded, LoadData returns at
            // once, so a reload leaves it unchanged.
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                Common.Proxy.Logging.Logger.DoLog("Starting PlacingAreaSpecificSupportPinPositionConfig.Reload()");

            // Same retry rules as the constructors: the loop ends by returning, by rethrowing
            // non-communication errors, or when the counter reaches the bound, and in that last
            // case nothing is reloaded.
            int nNumberOfRetriesRemaining = 0;
            while (nNumberOfRetriesRemaining < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetriesRemaining);
                        continue;	// go around again
                    }

                    // Reload takes the three ids, so ParentId and ServerObjectId must already be
                    // known when this runs.
                    Contract.Data.Business.Objects.PlacingAreaSpecificSupportPinPositionConfig data = GetChannel().Reload(OID,ParentId,ServerObjectId);
                    LoadData(data);

                    SessionInstance.IsServiceAlive = true;
                    return;
				} 
                catch (CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetriesRemaining, ex, SessionInstance);
                }
                catch(SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetriesRemaining, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Common.Proxy.Logging.Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig.Reload(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
			    }
            }
        }

		// Methods for OpenDictionaryProxy
	private int OnSpecificSupportPinPositionConfigurationsAdding(object sender, DictionaryChangeArgs args) 
	{
		// Handler for the dictionary's Adding event. It checks the value's session instances, then
		// sends the key and the child's OID to the service inside a transaction. The value must be
		// a SpecificSupportPinPositionConfig or the cast throws. The handler always returns -1.
		int nOid = -1; 

		using (TransactionScope transaction = new TransactionScope(SessionInstance))
		{
			ValidateObjectSessionInstances(args.Value);

			// If this call throws, Commit is skipped and the exception leaves the handler.
			GetChannel().SpecificSupportPinPositionConfigurationsAdd(OID, ParentId, ServerObjectId, (string)args.Key , ((SpecificSupportPinPositionConfig)args.Value).OID);
			transaction.Commit();
		}

		return nOid;
	}

	/// <summary>
	/// Handler for the Removing event. Only the key is sent, so the service finds the entry by key
	/// alone. Always returns -1.
	/// </summary>
	private int OnSpecificSupportPinPositionConfigurationsRemoving(object sender, DictionaryChangeArgs args) 
	{
		int nOid = -1; 

		using (TransactionScope transaction = new TransactionScope(SessionInstance))
		{
			// As with adding, a failing call skips Commit and the exception leaves the handler.
			GetChannel().SpecificSupportPinPositionConfigurationsRemove(OID, ParentId, ServerObjectId, (string)args.Key );
			transaction.Commit();
		}

		return nOid;
	}

	/// <summary>
	/// Handler for the Clearing event. A single service call clears all entries of this object, and
	/// like the other handlers it returns -1.
	/// </summary>
	private int OnSpecificSupportPinPositionConfigurationsClearing(object sender, DictionaryChangeArgs args) 
	{
		int nOid = -1; 
		using (TransactionScope transaction = new TransactionScope(SessionInstance))
		{
			// The object is identified by OID, ParentId and ServerObjectId, as in the add and
			// remove calls.
			GetChannel().SpecificSupportPinPositionConfigurationsClear(OID, ParentId, ServerObjectId );
			transaction.Commit();
		}
		return nOid;
	}
	



    #region Properties
		/// <summary>
		/// All support pin position specific settings of the placement area
		/// </summary>
		[Model(true)]
		[CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String)]
		[CollectionType("SpecificSupportPinPositionConfig", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
		[PropertyStereoType(PropertyType.Collection)]
		[Documentation("All support pin position specific settings of the placement area")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		public DictionaryProxy<string, SpecificSupportPinPositionConfig> SpecificSupportPinPositionConfigurations
		{
			// Returns the live dictionary proxy itself, not a copy. It is null until a constructor
			// or LoadData creates it.
			get
			{
				return _fieldSpecificSupportPinPositionConfigurations;
			}
		}
    #endregion Properties
    #region Callbacks

		/// <exclude />
		protected override void OnUpdatedAssociation()
		{
            // Tells the service that the association changed, passing _aid as an int together with
            // ServerObjectId and ParentId. It uses the same retry loop as the constructors.
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
                Common.Proxy.Logging.Logger.DoLog("Starting PlacingAreaSpecificSupportPinPositionConfig.OnUpdatedAssociation()");
			}

            // Same loop bound and helper calls as in the constructors and Reload.
            int nNumberOfRetriesRemaining = 0;
            while (nNumberOfRetriesRemaining < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetriesRemaining);
                        continue;	// go around again
                    }

			        // _aid is set only by the constructors that take an association id. Otherwise
			        // it holds whatever value the base class left.
			        GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);

			        SessionInstance.IsServiceAlive = true;
					return;
				} 
                catch (CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetriesRemaining, ex, SessionInstance);
                }
                catch(SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetriesRemaining, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Common.Proxy.Logging.Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig.OnUpdatedAssociation(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
				}
            }
        }

        #endregion Callbacks
    #region Methods
		/// <summary>
		/// Each call fetches the channel from SessionManager, keyed by the service interface name
		/// and the session. Nothing is cached in this class.
		/// </summary>
		private Contract.Service.Business.Objects.IPlacingAreaSpecificSupportPinPositionConfig GetChannel()
		{
			return SessionManager.GetChannel<Contract.Service.Business.Objects.IPlacingAreaSpecificSupportPinPositionConfig>(typeof(Contract.Service.Business.Objects.IPlacingAreaSpecificSupportPinPositionConfig).Name , SessionInstance);
		}

		/// <summary>
		/// Explicit IProxy member that exposes the same channel used for every service call here.
		/// </summary>
		object Proxy.Architecture.Interfaces.IProxy.GetProxy()
		{
			return GetChannel();
		}

		/// <exclude />
		internal override void ProcessCreateNotification(Contract.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			// Note enum type casting to specific type from int.
			AssociationId aid = (AssociationId)notificationCreate.AID_Int;

			// Create notifications for the dictionary's association go to the dictionary proxy,
			// and every other association goes to the custom hook. The dictionary must already
			// exist, or the dictionary case throws.
			switch (aid)
			{
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;

                case AssociationId.PlacingAreaSpecificSupportPinPositionConfig_m_spSpecificSupportPinPositionConfigurations:
					_fieldSpecificSupportPinPositionConfigurations.ProcessCreateNotification(notificationCreate);
					break;
			}
		}

		/// <exclude />
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			// The dictionary proxy gets the first chance at the deleted OID. The custom hook is
			// asked only when the dictionary reports false.
			if (_fieldSpecificSupportPinPositionConfigurations.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
				return true;
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <exclude />
		internal override void ProcessUpdateNotification(Contract.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// This class handles no property ids of its own, so every packet goes to
			// OnCustomProcessUpdateNotification in the order received.
			foreach(Contract.Data.Architecture.Notifications.NotificationUpdatePacket packets in notificationUpdate.Packets)
			{
				int nVersion = packets.Version;

				// Note enum type casting to specific type from int.
				PropertyId pid = (PropertyId)packets.PropertyId_Int;

				switch (pid)
				{
                    default:
                        OnCustomProcessUpdateNotification(packets);
                        break;
				}
			}
		}

		/// <summary>
		/// Public method to find object in DictionaryProxies based on objectId.
		/// This is a wrapper around InternalFindObject.
		/// </summary>
		/// <param name="nOid">The oid to search for</param>
		/// <returns>Instance of object</returns>
		public override IObject FindObject(int nOid)
		{
			// The start line is logged only with debug logging on, but the finally block logs the
			// outcome without that check. Exceptions are logged and rethrown.
			IObject ret = null;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting PlacingAreaSpecificSupportPinPositionConfig[{1}]:FindObject({0})", nOid, OID);
            }
            try
            {
			    ret = InternalFindObject(nOid);
		    } 
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig.FindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (ret != null)
                {
                    Common.Proxy.Logging.Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig[{2}].FindObject({0}) found object type: {1}", nOid, ret.GetType().Name, OID);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
            return ret;
		}

		/// <summary>
		/// Public method to find object in DictionaryProxies base on objectId.
		/// This is the deep version that will search all levels of child objects. 
		/// This is a wrapper around InternalFindObjectDeep.
		/// </summary>
		/// <param name="nOid">The oid to search for</param>
		/// <returns>Instance of object</returns>
		public override IObject FindObjectDeep(int nOid)
		{
			// Same wrapper as FindObject, over the deep search.
			IObject ret = null;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting PlacingAreaSpecificSupportPinPositionConfig[{1}]:FindObjectDeep({0})", nOid, OID);
            }
            try
            {
			    ret = InternalFindObjectDeep(nOid);
		    } 
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig.FindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (ret != null)
                {
                    Common.Proxy.Logging.Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig[{2}].FindObjectDeep({0}) found object type: {1}", nOid, ret.GetType().Name, OID);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
			return ret;
		}

		/// <summary>
		/// Gets all child ServerObjects.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">bOnlyIncludeLoaded=true means that only immediate children that are loaded will be returned, without the server being triggered to load data, false means that are all children are returned regardless of loaded state</param>
		/// <param name="nHierarchyLevel">The hierarchy level to grab child objects from. 1 = childen of this object, 2 = children of children objects, -1 = all children</param>
		/// <param name="dictServerObjects">The dictionary that will have server objects added to it</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase,int> dictServerObjects)
		{
            // A null dictionary is rejected before anything else. The count logged in finally is
            // the dictionary's size after the call, so it includes entries the caller added
            // beforehand.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting PlacingAreaSpecificSupportPinPositionConfig[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
            try
            {
			    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
		    } 
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig.GetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Common.Proxy.Logging.Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
		}

		/// <summary>
		/// Gets all child SubObjects of the current object.
		/// </summary>
		/// <param name="childObjects">The list of objects to add child objects to</param>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
            // A null list is rejected up front. Other failures from the internal walk are logged
            // and rethrown.
            if (childObjects == null) throw new ArgumentNullException("childObjects");
            try
            {
			    InternalGetChildSubObjects(childObjects);
		    } 
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig.GetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
		}

		/// <summary>
		/// Recursive method to find a server object
		/// </summary>
		/// <param name="nServerObjectId">The object oid to search for</param>
		/// <returns>The object which has the server object id nServerObjectId</returns>
		public override IObject FindServerObject(int nServerObjectId)
		{
			// Same wrapper pattern as FindObject, over the server-object search.
			IObject ret = null;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting PlacingAreaSpecificSupportPinPositionConfig[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }
            try
            {
			    ret = InternalFindServerObject(nServerObjectId);
		    } 
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig.FindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (ret != null)
                {
                    Common.Proxy.Logging.Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, ret.GetType().Name, OID);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }
			return ret;
		}

		/// <summary>
		/// Check if this object or any of its children is referenced in the provided hierarchy.
		/// This call just calls InternalIsReferencedInHierarchy().
		/// </summary>
		/// <returns>True if object found, false otherwise.</returns>
		public override bool IsReferencedInHierarchy(int nOid)
		{
            // Same wrapper pattern, and the finally block logs the boolean result even when an
            // exception is rethrown.
            bool found = false;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting PlacingAreaSpecificSupportPinPositionConfig[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }
            try
            {
			    found = InternalIsReferencedInHierarchy(nOid);
		    } 
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig.IsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Common.Proxy.Logging.Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, found, OID);
            }
            return found;
		}

		/// <summary>
		/// Reads only the first property of the operation. No property ids are handled here, so the
		/// custom hook computes the value, and that value is written back into the operation.
		/// </summary>
		void Proxy.Architecture.Interfaces.IUndo.Undo(UndoOperation operation)
		{
			UndoProperty property = operation[0];
			PropertyId pid = property.Id;	// Get the propertyId for the attribute
			object value = property.Value;
			switch (pid)
			{
                default:
                    value = OnCustomUndo(pid, value);
                    break;
            }
            // Assign back in case something has changed in the code above.
            property.Value = value;
		}
	
		/// <exclude />
		public override IObject InternalFindObject(int nOid)
		{
			// Search order: this object, then the children inside the dictionary, then the
			// dictionary proxy itself, then the custom hook. The result is null only if all four
			// miss.
			try
			{
				// See if it is me that the client is looking for
				if (OID == nOid)
				{
					return this;
				}
 
				IObject nullObject = null;
				if (_fieldSpecificSupportPinPositionConfigurations != null)
				{
					// The dictionary is searched through InternalIObject, so its own internal
					// lookup runs without the public wrapper's logging.
					nullObject = ((InternalIObject)_fieldSpecificSupportPinPositionConfigurations).InternalFindObject(nOid);
					if (nullObject != null)
					{
						return nullObject;
					}

					// See if it was the DictionaryProxy that the client is looking for
					if (((IObject)_fieldSpecificSupportPinPositionConfigurations).OID == nOid)
					{
						return _fieldSpecificSupportPinPositionConfigurations;
					}
				}

                nullObject = OnInternalFindObject(nOid);
				return nullObject;
		    }
		    catch (Exception ex)
		    {
                Common.Proxy.Logging.Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig.InternalFindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
		}

		/// <exclude />
		public override IObject InternalFindObjectDeep(int nOid)
		{
		    // Same order as InternalFindObject, but the dictionary is searched with
		    // InternalFindObjectDeep, which goes down into nested children.
		    try
		    {
				IObject nullObject = null;

				// See if it is me that the client is looking for
				if (OID == nOid)
				{
					return this;
				}
			
				if (_fieldSpecificSupportPinPositionConfigurations != null)
				{
					nullObject = ((InternalIObject)_fieldSpecificSupportPinPositionConfigurations).InternalFindObjectDeep(nOid);
					if (nullObject != null)
					{
						return nullObject;
					}

					// See if it was the DictionaryProxy that the client is looking for
					if (((IObject)_fieldSpecificSupportPinPositionConfigurations).OID == nOid)
					{
						return _fieldSpecificSupportPinPositionConfigurations;
					}
				}

                nullObject = OnInternalFindObjectDeep(nOid);
				return nullObject;
		    }
		    catch (Exception ex)
		    {
                Common.Proxy.Logging.Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig.InternalFindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
		}

		/// <exclude />
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
            // Unlike the other lookups, this one does not compare this object's own ids. Only the
            // dictionary and the custom hook are searched.
            try
            {
                IObject nullObject = null;

                // Server objects can only be referenced from top-level objects.
                // Objects directly inside a top-level object won't be it.

                if (_fieldSpecificSupportPinPositionConfigurations != null)
                {
                    nullObject = ((InternalIObject)_fieldSpecificSupportPinPositionConfigurations).InternalFindServerObject(nServerObjectId);
                    if (nullObject != null) return nullObject;
                }

                nullObject = OnInternalFindServerObject(nServerObjectId);
                return nullObject;
            }
		    catch (Exception ex)
		    {
                Common.Proxy.Logging.Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig.InternalFindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
		}

		/// <summary>
		/// Gets all child ServerObjects.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">bOnlyIncludeLoaded=true means that only immediate children that are loaded will be returned, without the server being triggered to load data, false means that are all children are returned regardless of loaded state</param>
		/// <param name="nHierarchyLevel">The hierarchy level to grab child objects from. 1 = childen of this object, 2 = children of children objects, -1 = all children</param>
		/// <param name="dictServerObjects">The dictionary that will have server objects added to it</param>

		/// <exclude />
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
            try
            {
                // The level is raised before it is passed on, so the dictionary and the hook see
                // it one step deeper. For example, a call with 1 hands 2 to the dictionary.
                nHierarchyLevel++;


                // A dictionary that is itself a resource object is not walked. The hook still runs
                // afterwards.
                if (_fieldSpecificSupportPinPositionConfigurations != null && !((IObject)_fieldSpecificSupportPinPositionConfigurations).IsResourceObject)
                {
                    ((InternalIObject)_fieldSpecificSupportPinPositionConfigurations).InternalGetChildServerObjects(bOnlyIncludeLoaded,nHierarchyLevel, dictServerObjects); 
                }

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
		    catch (Exception ex)
		    {
                Common.Proxy.Logging.Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig.InternalGetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
		}

		/// <summary>
		/// Gets all child SubObjects of the current object.
		/// Used for dirty check purposes.
		/// </summary>
		/// <param name="childObjects">The list of objects to add child objects to</param>

		/// <exclude />
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
            try
            {
                // This object is added before its children, so the list is in parent-first order.
                // The dictionary is walked only when it is neither a resource nor a named object.
                // A null list makes Add throw, and that exception is logged and rethrown.
                childObjects.Add(this);
                if (_fieldSpecificSupportPinPositionConfigurations != null && !((IObject)_fieldSpecificSupportPinPositionConfigurations).IsResourceObject && !((IObject)_fieldSpecificSupportPinPositionConfigurations).IsNamedObject)
                {
                    ((InternalIObject)_fieldSpecificSupportPinPositionConfigurations).InternalGetChildSubObjects(childObjects); 
                }
                OnInternalGetChildSubObjects(childObjects);
            }
		    catch (Exception ex)
		    {
                Common.Proxy.Logging.Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig.InternalGetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
		}

		/// <summary>
		/// Check if this object or any of its children is referenced in the provided hierarchy.
		/// Internal version that will first call IsReferencedInHierarchy() on the main dictionary proxy object.
		/// </summary>
		/// <returns>True if object found, false otherwise.</returns>

		/// <exclude />
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
            // True for this object's OID, for a match anywhere inside the dictionary, or for the
            // dictionary proxy's own OID. Otherwise the custom hook decides.
            try
            {
                // See if it is me that the client is looking for
                if (OID == nOid)
                    return true;

                if (_fieldSpecificSupportPinPositionConfigurations != null)
                {
                    if (((InternalIObject)_fieldSpecificSupportPinPositionConfigurations).InternalIsReferencedInHierarchy(nOid))
                        return true;

                    // See if it was the DictionaryProxy that the client is looking for
                    if (((IObject)_fieldSpecificSupportPinPositionConfigurations).OID == nOid)
                        return true;
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
		    catch (Exception ex)
		    {
                Common.Proxy.Logging.Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig.InternalIsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
		}

	#endregion Methods
    }
}
